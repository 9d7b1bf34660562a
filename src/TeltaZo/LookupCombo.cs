using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo
{
    /// <summary>
    /// Lookup editor whose list can be rebuilt from a select definition when the bound field is an
    /// enum.
    /// </summary>
    public class LookupCombo : DevExpress.XtraEditors.LookUpEdit, IRWDataField, ICanSuspendChangeEvent
    {

        #region === Variabili ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        private string tableName;
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        private string fieldName;
        private bool disableChangeEvent;
        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        private bool requiredValue;
        /// <summary>Definizione del campo quando previsto da analoga classe in Fields.cs.</summary>
        private string fieldDef;
        /// <summary>Si tratta di una combo editabile o dalla selezione guidata? (Serve a stabilire il messaggio da visualizzare se manca un campo richiesto)</summary>
        private string editMode;
        #endregion

        #region === Costruttori ===

        public LookupCombo() { }

        #endregion

        #region === Interfaccia IRDataField ===

        /// <summary>Ritorna il nome del controllo</summary>
        public string ControlName { get { return Name; } }


        /// <summary>Valore del dato nel controllo</summary>
        public object DataValue
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        #endregion

        #region === Interfaccia IRField ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>Tipo del campo dati da gestire</summary>
        public Type FieldType
        {
            get
            {
                if (DraftHelper.IsInDesignMode(this))
                    return typeof(string);
                return this.FieldDataType();
            }
        }

        /// <summary>Lunghezza massima del campo</summary>
        public int MaxLength { get { return 0; } set { } }

        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        public bool Required { get { return requiredValue; } set { requiredValue = value; } }

        /// <summary>Definizione del campo presente in Fields.cs</summary>
        public string fieldDefinition { get { return fieldDef; } set { fieldDef = value; } }
        public string editType { get { return editMode; } set { editMode = value; } }

        /// <summary>Azzera il dato nel controllo</summary>
        public void Clear() { EditValue = DBNull.Value; }

        /// <summary>Resetta lo stato di errore</summary>
        public void SetError() { }

        /// <summary>
        /// Settings are applied only when the registered definition is an ISelect; other definition
        /// kinds are ignored here.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (!DraftHelper.IsInDesignMode(this))
            {
                if (!string.IsNullOrEmpty(fieldDef) && Fields.definitions.ContainsKey(fieldDef))
                {
                    Fields.ISelect def = Fields.definitions[fieldDef] as Fields.ISelect;
                    if (def != null)
                    {
                        this.ApplySettings(def);
                        // The design-mode check repeats the outer one, so at this point dataType
                        // comes from FieldDataType.
                        Type dataType = DraftHelper.IsInDesignMode(this) ? null : this.FieldDataType();
                        // Only enum fields get a generated list; for any other type the data
                        // source set elsewhere is left as is.
                        if (dataType != null && dataType.IsEnum)
                        {
                            List<Tuple<string, object>> columns = new List<Tuple<string, object>>();
                            // Each column value is converted to the enum type, so the selected
                            // value is an enum, not the raw code in the definition.
                            foreach ((string Name, object Value) col in def.items)
                                columns.Add(Tuple.Create(col.Name, dataType.AssistedConvert(col.Value.AssistedString(), false, false)));
                            // The source is a list of (name, value) Tuple entries, and the member
                            // and column settings below are tied to that shape.
                            Properties.DataSource = columns;
                            Properties.DisplayMember = "";
                            Properties.ValueMember = "";
                            Properties.Columns.Add(new LookUpColumnInfo(""));
                            // The header is hidden so the single unnamed column does not show an
                            // empty title.
                            Properties.ShowHeader = false;
                        }
                    }
                }
            }
        }

        #region === Eventi ===

        /// <summary>
        /// The base method is not called; only SignalDataChanged reports changes, and nothing while
        /// suspended.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            if (disableChangeEvent)
                return;

            SirioFieldsUtil.SetModified(this);
        }
        /// <summary>
        /// A plain flag: nested suspends are ended by the first resume.
        /// </summary>
        public void SuspendChangedEvent()
        {
            disableChangeEvent = true;
        }

        public void ResumeChangedEvent()
        {
            disableChangeEvent = false;
        }

        #endregion
        #endregion

        #region === Interfaccia IRWField ===

        bool IRWField.ReadOnly { get { return this.Disabled(); } }

        bool IRWField.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }


        #endregion
    }
}

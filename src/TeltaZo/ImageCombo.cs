using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;

namespace TeltaZo
{
    /// <summary>
    /// Combo whose items may come from an enum or an object list; it remembers the enum type so
    /// DataValue can return a typed value.
    /// </summary>
    public class ImageCombo : DevExpress.XtraEditors.ImageComboBoxEdit, IRWDataField, ICanSuspendChangeEvent, IFieldChangeEvent
    {
        #region === Variabili ===

        /// <summary>
        /// Null means plain values; set to the enum type when DataValue receives an enum, so the
        /// getter can convert the stored code back.
        /// </summary>
        private Type dataValueType = null;
        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        private string tableName;
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        private string fieldName;
        /// <summary>Definizione del campo quando previsto da analoga classe in Fields.cs.</summary>
        private string fieldDef;
        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        private bool requiredValue;
        /// <summary>Si tratta di una combo editabile o dalla selezione guidata? (Serve a stabilire il messaggio da visualizzare se manca un campo richiesto)</summary>
        private string editMode;
        /// <summary>Gestore dell'evento change</summary>
        private EventHandler _OnChange;
        ///<summary>Flag per evento change disabilitato</summary>
        private bool disableChangeEvent = false;
        #endregion

        public ImageCombo() { }

        #region === Interfaccia IRDataField ===

        /// <summary>Ritorna il nome del controllo</summary>
        [System.ComponentModel.Browsable(false)]
        public string ControlName { get { return Name; } }

        /// <summary>Valore del dato nel controllo</summary>
        [System.ComponentModel.Browsable(false)]
        public object DataValue
        {
            // Without a remembered enum type the raw EditValue is returned unchanged, including
            // null and DBNull.
            get
            {
                if (EditValue != null)
                    if (dataValueType != null)
                        if ((EditValue as Enum) == null)
                            return dataValueType.AssistedConvert(EditValue.AssistedString(), false, false);
                        else
                            return EditValue;
                return EditValue;
            }
            set
            {
                // An enum is stored as its code, matching the item values added by Populate<T>()
                // for enums.
                if(value != null)
                {
                    if(value.GetType().IsEnum)
                    {
                        EditValue = ((Enum)value).GetCode();
                        dataValueType = value.GetType();
                        return;
                    }
                }
                // A null assignment keeps the remembered enum type, so a later code read back is
                // still converted to that enum.
                if (value != null)
                    dataValueType = null;
                EditValue = value;
            }
        }

        #endregion

        #region === Interfaccia IRField ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        [System.ComponentModel.Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
        [System.ComponentModel.Category("TeltaZo")]
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        [System.ComponentModel.Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore")]
        [System.ComponentModel.Category("TeltaZo")]
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>Riferimento ad una eventuale definizione presente nel file Fields.xml</summary>
        [System.ComponentModel.Category("TeltaZo")]
        [System.ComponentModel.Description("Riferimento ad una eventuale definizione presente nel file Fields.xml")]
        public string FieldDefinition { get { return fieldDefinition; } set { fieldDefinition = value; } }

        /// <summary>Memorizza l'eventuale definizione del campo</summary>
        [System.ComponentModel.Browsable(false)]
        public string fieldDefinition { get { return fieldDef; } set { fieldDef = value; } }
        /// <summary>Tipo del campo dati da gestire</summary>
        [System.ComponentModel.Browsable(false)]
        public Type FieldType
        {
            // In the designer the bound type cannot be resolved, so string is reported instead.
            get
            {
                if (DraftHelper.IsInDesignMode(this))
                    return typeof(string);
                return this.FieldDataType();
            }
        }

        /// <summary>Lunghezza massima del campo</summary>
        [System.ComponentModel.Browsable(false)]
        public int MaxLength { get { return 0; } set { } }

        /// <summary>Impostazione da codice del campo in sola lettura (Read only)</summary>
        [System.ComponentModel.Category("TeltaZo")]
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }

        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        [System.ComponentModel.Category("TeltaZo")]
        [System.ComponentModel.Description("Indica se un valore è richiesto ai fini di una eventuale validazione")]
        public bool Required { get { return requiredValue; } set { requiredValue = value; } }
        [System.ComponentModel.Browsable(false)]
        public string editType { get { return editMode; } set { editMode = value; } }

        /// <summary>Azzera il dato nel controllo</summary>
        public void Clear() { EditValue = DBNull.Value; }

        /// <summary>Resetta lo stato di errore</summary>
        public void SetError() { }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        #region === Gestione Eventi ===
        
        /// <summary>
        /// The base method is not called; listeners receive SignalDataChanged and OnChange only,
        /// and nothing while suspended.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            if (disableChangeEvent)
                return;

            SirioFieldsUtil.SetModified(this);
            _OnChange?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Handlers are combined by hand into _OnChange; adding the same handler twice makes it run
        /// twice.
        /// </summary>
        public event EventHandler OnChange
        {
            add { _OnChange = (EventHandler)Delegate.Combine(_OnChange, value); }
            remove { _OnChange = (EventHandler)Delegate.Remove(_OnChange, value); }
        }

        /// <summary>
        /// A plain flag, not a counter: one resume cancels any number of suspends.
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

        #region === Gestione controllo ===

        /// <summary>
        /// Popola la combobox con i valori di un enumeratore
        /// </summary>
        /// <typeparam name="T">Tipo dell'enumeratore</typeparam>
        public void Populate<T>() where T : Enum
        {
            // Existing items are always dropped, so calling this twice does not duplicate entries.
            Properties.Items.Clear();
            foreach (var value in Enum.GetValues(typeof(T)))
                this.Add(((Enum)value).GetDescription(), ((Enum)value).GetCode());
        }

        /// <summary>
        /// Popola la combobox con i valori di una lista di classi oggetto indicando
        /// un campo che memorizza l'id dell'oggetto, e l'altro il nome da visualizzare in listacome testo del campo di selezione.
        /// Se non indicato, il contenuto preesistente della combo verrà cancellato.
        /// </summary>    
        /// <typeparam name="T">Tipo della classe oggetto</typeparam>
        /// <param name="list">Lista di oggetti di tipo T</param>
        /// <param name="idFieldName">Nome del campo in cui è memorizzato l'id</param>
        /// <param name="nameFieldName">Nome del campo da visualizzare nella comboBox quale testo selezionabile</param>
        /// <param name="clearBefore">Indica se svuotare la combo prima di popolarla</param>
        public void Populate<T>(IEnumerable<T> list, string idFieldName, string nameFieldName, bool clearBefore = true) where T : class
        {
            // With clearBefore false new items are appended; duplicate values are not checked.
            if (clearBefore)
                Properties.Items.Clear();
            // A null list leaves the combo empty when clearBefore is true, or untouched otherwise,
            // and throws nothing.
            if (list == null) return;
            Type t = typeof(T);
            // Member lookup ignores case, so "id" and "Id" both match; a missing member throws
            // before any item is added.
            MemberInfo idProperty = t.MemberWithGetter(idFieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (idProperty == null)
                throw new Exception($"La Property '{idFieldName}' non esiste");
            MemberInfo nameProperty = t.MemberWithGetter(nameFieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (nameProperty == null)
                throw new Exception($"La Property '{nameFieldName}' non esiste");

            foreach (T item in list)
            {
                ImageComboBoxItem comboItem = new ImageComboBoxItem();
                object name = nameProperty.GetValue(item);
                // A null display name falls back to DataDefault.String instead of leaving the
                // description null.
                comboItem.Description = name == null ? DataDefault.String : name.AssistedString();
                comboItem.Value = idProperty.GetValue(item);
                Properties.Items.Add(comboItem);
            }
        }

        public void Add(string text, string value)
        {
            this.Add(text, (object)value);
        }

        public void Add(string text, object value)
        {
            ImageComboBoxItem comboItem = new ImageComboBoxItem();
            comboItem.Description = text;
            comboItem.Value = value;
            Properties.Items.Add(comboItem);
        }

        #endregion

        #region === Interfaccia IRWField ===

        bool IRWField.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        #endregion
    }
}

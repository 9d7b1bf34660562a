/*
 * A string text editor with the same field-binding members as the spin editor: table and field
 * names, an optional Fields.definitions entry, a required flag, MaxLength, and DataValue mapped to
 * EditValue. On load, only the required flag is copied from the definition. Unit and decimal count
 * are read-only and come only from a numeric definition. Change notification follows the same
 * suspend and resume pattern, marking the field modified and raising OnChange.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;

namespace TeltaZo {
  public class TextEdit : DevExpress.XtraEditors.TextEdit, IRWDataField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent {
    string tableName;
    [Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore"), Category("TeltaZo")]
    public string TableName {
      get {
        return this.tableName;
      }
      set {
        this.tableName = value;
      }
    }

    string fieldName;
    [Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore"), Category("TeltaZo")]
    public string FieldName {
      get {
        return this.fieldName;
      }
      set {
        this.fieldName = value;
      }
    }

    /// <summary>
    /// Backed by the auto-property fieldDefinition, so either name reaches the same value.
    /// </summary>
    [Description("Riferimento ad una eventuale definizione presente nel file Fields.xml"), Category("TeltaZo")]
    public string FieldDefinition {
      get {
        return this.fieldDefinition;
      }
      set {
        this.fieldDefinition = value;
      }
    }

    [Browsable(false)]
    public Type FieldType {
      get {
        return typeof(System.String);
      }
    }

    /// <summary>
    /// Forwards to Properties.MaxLength instead of keeping its own field.
    /// </summary>
    [Description("Lunghezza massima della stringa"), Category("TeltaZo")]
    public int MaxLength {
      get {
        return this.Properties.MaxLength;
      }
      set {
        this.Properties.MaxLength = value;
      }
    }

    bool required;
    [Description("Indica se un valore è richiesto ai fini di una eventuale validazione"), Category("TeltaZo")]
    public bool Required {
      get {
        return this.required;
      }
      set {
        this.required = value;
      }
    }

    bool _noScale;
    [DefaultValue(false), Category("TeltaZo")]
    public bool NoScale {
      get {
        return this._noScale;
      }
      set {
        this._noScale = value;
      }
    }

    [Browsable(false)]
    public object DataValue {
      get {
        return this.EditValue;
      }
      set {
        this.EditValue = value;
      }
    }

    [Browsable(false)]
    public string ControlName {
      get {
        return this.Name;
      }
    }

    [Browsable(false)]
    public string fieldDefinition {
      get;
      set;
    }

    /// <summary>
    /// Stores DBNull, rather than null or an empty string, to mark the field as having no value.
    /// </summary>
    public void Clear() {
      this.EditValue = DBNull.Value;
    }

    public void SetError() {
    }

    protected override void OnLoaded() {
      base.OnLoaded();

      // Any definition type applies here, not only numeric ones, and only its required flag is
      // taken.
      if( !String.IsNullOrEmpty(this.FieldDefinition) ) {
        if( Fields.definitions.ContainsKey(this.FieldDefinition) ) {
          Fields.IDefinition fd = Fields.definitions[this.FieldDefinition];
          if( fd != null ) {
            this.Required = fd.required;
          }
        }
      }
    }

    [Browsable(false)]
    public string unit {
      get {
        // Returns null when the definition name is empty or unknown, or when the control is in
        // design mode; a definition that is not numeric also yields null.
        if( String.IsNullOrEmpty(this.FieldDefinition) || !Fields.definitions.ContainsKey(this.FieldDefinition) || DraftHelper.IsInDesignMode(this) ) return null;

        Fields.INumeric fd = Fields.definitions[this.FieldDefinition] as Fields.INumeric;
        return fd != null ? fd.unit : null;
      }
    }

    [Browsable(false)]
    public int decimalsCount {
      get {
        // In design mode the Defs.Null value is returned. With no usable definition name the count
        // is 0, and a known but non-numeric definition gives Defs.Null again.
        if( DraftHelper.IsInDesignMode(this) ) return Convert.ToInt32(Defs.Null);

        if( String.IsNullOrEmpty(this.FieldDefinition) || !Fields.definitions.ContainsKey(this.FieldDefinition) ) return 0;

        Fields.INumeric fd = Fields.definitions[this.FieldDefinition] as Fields.INumeric;
        return fd != null ? fd.decimals : Convert.ToInt32(Defs.Null);
      }
    }

    /// <summary>
    /// While suspended, neither the modified mark nor OnChange handlers run, and the base
    /// notification is not raised either.
    /// </summary>
    protected override void RaiseEditValueChanged() {
      // While suspended the change is dropped entirely, so ResumeChangedEvent never reports a
      // value set in the meantime.
      if( !this._suspendChanged ) {
        base.RaiseEditValueChanged();
        SirioFieldsUtil.SetModified(this);

        EventHandler handler = this.OnChangeEvent;
        if( handler != null ) handler(this, EventArgs.Empty);
      }
    }

    bool _suspendChanged;
    public void SuspendChangedEvent() {
      this._suspendChanged = true;
    }
    public void ResumeChangedEvent() {
      this._suspendChanged = false;
    }

    EventHandler OnChangeEvent;
    /// <summary>
    /// Subscriptions are stored in the private OnChangeEvent delegate that RaiseEditValueChanged
    /// reads.
    /// </summary>
    public event EventHandler OnChange {
      add {
        this.OnChangeEvent = OnChangeEvent + value;
      }
      remove {
        this.OnChangeEvent = OnChangeEvent - value;
      }
    }

    bool IRWField.Enabled {
      get {
        return base.Enabled;
      }
      set {
        base.Enabled = value;
      }
    }

    /// <summary>
    /// Through IRWField, ReadOnly is a getter only and cannot be changed.
    /// </summary>
    bool IRWField.ReadOnly {
      get {
        return base.ReadOnly;
      }
    }
  }
}

/*
 * A numeric spin editor that binds to a table or object field by name and can take its required
 * flag, limits, unit and decimals from a named entry in Fields.definitions. Values pass through
 * DataValue, which is the EditValue, and Clear stores DBNull. Each edit-value change marks the
 * field modified and raises OnChange unless notification is suspended with SuspendChangedEvent and
 * ResumeChangedEvent. The unit and decimalsCount getters prefer values set on the control and fall
 * back to the definition.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;

namespace TeltaZo {
  public class SpinEdit : DevExpress.XtraEditors.SpinEdit, IRWDataField, ICanSuspendChangeEvent, IFieldChangeEvent, INumericField {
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
    /// Stored through the lower-case fieldDefinition property, so both names read and write the
    /// same value.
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

    string _fieldDefinition;
    public string fieldDefinition {
      get {
        return this._fieldDefinition;
      }
      set {
        this._fieldDefinition = value;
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

    [Browsable(false)]
    public object DataValue {
      get {
        return this.EditValue;
      }
      set {
        this.EditValue = value;
      }
    }

    public string ControlName {
      get {
        return this.Name;
      }
    }

    [Browsable(false)]
    public Type FieldType {
      // Reports decimal as the value type whatever EditValue currently holds.
      get {
        return typeof(System.Decimal);
      }
    }

    [Browsable(false)]
    public int MaxLength {
      get {
        return this.Properties.MaxLength;
      }
      set {
        this.Properties.MaxLength = value;
      }
    }

    public void Clear() {
      this.EditValue = DBNull.Value;
    }

    public void SetError() {
    }

    [DefaultValue(false)]
    public bool NoScale {
      get;
      set;
    }

    protected override void OnLoaded() {
      base.OnLoaded();

      // Runs once the editor has loaded. An empty definition name, or one not found in
      // Fields.definitions, leaves the designed settings as they are, and a definition that is not
      // numeric is skipped.
      if( !String.IsNullOrEmpty(this.FieldDefinition) && Fields.definitions.ContainsKey(this.FieldDefinition) ) {
        Fields.INumeric fd = Fields.definitions[this.FieldDefinition] as Fields.INumeric;
        if( fd != null ) {
          this.Required = fd.required;
          // Limits are applied only when min and max differ, so a definition with equal bounds
          // leaves them untouched. A NaN bound leaves that side unchanged. Suspending notification
          // means any value-change notification raised while the limits are set is ignored.
          if( fd.min != fd.max ) {
            this._suspendChanged = true;
            if( !Double.IsNaN(fd.min) ) this.Properties.MinValue = (decimal)fd.min;
            if( !Double.IsNaN(fd.max) ) this.Properties.MaxValue = (decimal)fd.max;
            this._suspendChanged = false;
          }
        }
      }
    }

    bool _suspendChanged;
    public void SuspendChangedEvent() {
      this._suspendChanged = true;
    }
    public void ResumeChangedEvent() {
      this._suspendChanged = false;
    }

    /// <summary>
    /// While suspended, neither the modified mark nor OnChange handlers run, and the base
    /// notification is not raised either.
    /// </summary>
    protected override void RaiseEditValueChanged() {
      if( !this._suspendChanged ) {
        base.RaiseEditValueChanged();
        SirioFieldsUtil.SetModified(this);

        // Copying the delegate to a local before the null check means a concurrent unsubscribe
        // cannot leave a null to invoke.
        EventHandler handler = this.OnChangeEvent;
        if( handler != null ) handler(this, EventArgs.Empty);
      }
    }

    EventHandler OnChangeEvent;
    /// <summary>
    /// Handlers are combined into the private delegate field that RaiseEditValueChanged reads.
    /// </summary>
    public event EventHandler OnChange {
      add {
        this.OnChangeEvent = OnChangeEvent + value;
      }
      remove {
        this.OnChangeEvent = OnChangeEvent - value;
      }
    }

    string _unit;
    [Browsable(true), DefaultValue((string)null)]
    public string Unit {
      get {
        return this._unit;
      }
      set {
        this._unit = value;
      }
    }

    int decimals;
    [Browsable(true), DefaultValue(0)]
    public int Decimals {
      get {
        return this.decimals;
      }
      set {
        this.decimals = value;
      }
    }

    [Browsable(false)]
    public string unit {
      get {
        // Resolution order: design mode gives null, then an explicit Unit, then the unit of a
        // numeric definition, and otherwise null.
        if( DraftHelper.IsInDesignMode(this) ) return null;

        if( !String.IsNullOrEmpty(this.Unit) ) return this.Unit;

        if( String.IsNullOrEmpty(this.FieldDefinition) || !Fields.definitions.ContainsKey(this.FieldDefinition) ) return null; 

        Fields.INumeric fd = Fields.definitions[this.FieldDefinition] as Fields.INumeric;
        return fd != null ? fd.unit : null;
      }
      set {
        this.Unit = value;
      }
    }

    [Browsable(false)]
    public int decimalsCount {
      get {
        // Decimals matter only when a unit resolves; otherwise the Defs.Null value is returned.
        // Next, the local Decimals wins unless Defs.IsNull reports it as null. After that the
        // definition decides, giving 0 when there is none. For example, with Unit "kg" and
        // Decimals 2 the result is 2.
        if( String.IsNullOrEmpty(this.unit) ) return Convert.ToInt32(Defs.Null);

        if( !Defs.IsNull(this.Decimals) ) return this.Decimals;

        if( String.IsNullOrEmpty(this.FieldDefinition) || !Fields.definitions.ContainsKey(this.FieldDefinition) ) return 0;

        Fields.INumeric fd = Fields.definitions[this.FieldDefinition] as Fields.INumeric;
        return fd != null ? fd.decimals : Convert.ToInt32(Defs.Null);
      }
      set {
        this.Decimals = value;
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
    /// Through the interface, ReadOnly can only be read.
    /// </summary>
    bool IRWField.ReadOnly {
      get {
        return base.ReadOnly;
      }
    }
  }
}

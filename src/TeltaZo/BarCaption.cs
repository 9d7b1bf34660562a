/*
 * Defines data-bound DevExpress editor subclasses and a skinned caption panel. BarCaption draws
 * its own text in OnPaint through the static FillGroup. A child label that is never given text
 * serves only as the holder of the font, which is kept in step with the panel's Appearance.
 * ButtonEdit and CheckEdit expose EditValue as DataValue, together with table and field names.
 * When loaded, they look up an optional entry in Fields.definitions and apply it. Callers can
 * silence their change events with SuspendChangedEvent until they call ResumeChangedEvent.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaZo {
    /// <summary>
    /// Panel that paints a caption with the tab header-line skin element; the docked label keeps
    /// the empty text set here and only carries the font handed to FillGroup.
    /// </summary>
    public class BarCaption : PanelControl {
        string text;
        LabelControl lbl = new LabelControl();
        public BarCaption() {
            // Docked left with AutoSizeMode None, so the label's size is not driven by its empty
            // text.
            lbl.Dock = DockStyle.Left;
            lbl.Text = "";
            this.Controls.Add(lbl);
            lbl.AutoSizeMode = LabelAutoSizeMode.None;
        }
        /// <summary>
        /// Repaints once the control is loaded, so the caption is drawn with the settings in place
        /// at that point.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            Invalidate();
        }
        /// <summary>
        /// Visible attributes put Text in the property grid and in designer code, since the
        /// override keeps its own storage.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text {
            get {
                return text;
            }
            set {
                text = value;
                Refresh();
            }
        }
        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Font Font {
            get {
                return this.Appearance.Font;
            }
            // Writes the font both to Appearance and to the label, because OnPaint takes the font
            // from the label rather than from the panel.
            set {
                this.Appearance.Font = value;
                lbl.Appearance.Font = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Keeps the label's font equal to Appearance.Font when the font changes without going
        /// through the Font setter.
        /// </summary>
        protected override void OnFontChanged(EventArgs e) {
            base.OnFontChanged(e);
            lbl.Appearance.Font = this.Appearance.Font;
            Invalidate();
        }
        /// <summary>
        /// Resyncs the label with the panel Font once initialization ends.
        /// </summary>
        public override void EndInit() {
            base.EndInit();
            lbl.Appearance.Font = this.Font;
        }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            string text_to_paint = this.Text;
            // HorzAlignment maps Center to Center and Far to Far; any other value, Near and
            // Default included, maps to Near.
            StringAlignment alignment = 
                (this.Appearance.TextOptions.HAlignment == HorzAlignment.Center) ?
                    StringAlignment.Center : 
                    this.Appearance.TextOptions.HAlignment == HorzAlignment.Far ?
                        StringAlignment.Far : StringAlignment.Near;
            BarCaption.FillGroup(this, lbl.Font, text_to_paint, alignment, this.Padding, e);
        }
        /// <summary>
        /// Empty override, so nothing is raised from the caption custom-draw hook and OnPaint alone
        /// decides what is drawn.
        /// </summary>
        protected override void RaiseCustomDrawCaption(GroupCaptionCustomDrawEventArgs e) {
        }
        /// <summary>
        /// Static so any control can paint this caption. The skin comes from
        /// UserLookAndFeel.Default, not from the control's own look and feel, and a null font falls
        /// back to c.Font. The rectangle covers the whole control from (0,0): a 200×24 control
        /// gives Rectangle(0,0,200,24), and padding is passed through to DevExpressUti.FillGroup.
        /// </summary>
        public static void FillGroup(Control c, Font font, string text, StringAlignment alignment, Padding padding, PaintEventArgs e) {
            SkinElement headerLine = TabSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default)[DevExpress.Skins.TabSkins.SkinTabHeaderLine];
            Font fnt = (font == null) ? c.Font : font;
            DevExpressUti.FillGroup(
                headerLine,
                fnt,
                text,
                new Rectangle(0, 0, c.Size.Width, c.Size.Height), alignment, padding, e);
        }
    }
    /// <summary>
    /// Button editor bound to a table field; FieldType is always string, whatever EditValue holds.
    /// </summary>
    public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField {
        string tableName;
        string name;
        bool required;
        private bool _NoScale;
        string _fieldDefinition;
        /// <summary>
        /// While true, RaiseEditValueChanged returns early and EditValueChanged is not raised.
        /// </summary>
        bool _DisableChangedEvent = false;
        public ButtonEdit() {
        }
        [System.ComponentModel.Browsable(false)]
        public string ControlName {
            get { return SirioControl.GetControlName(this); }
        }
        [System.ComponentModel.Browsable(false)]
        public object DataValue {
            get {
                return this.EditValue;
            }
            set {
                this.EditValue = value;
            }
        }
        public string TableName {
            get { return tableName; }
            set { tableName = value; }
        }
        public string FieldName {
            get { return name; }
            set { name = value; }
        }
        public Type FieldType {
            get { return typeof(string); }
        }
        public int MaxLength {
            get { return this.Properties.MaxLength; }
            set { this.Properties.MaxLength = value; }
        }
        public bool ReadOnly {
            get {
                return this.Properties.ReadOnly;
            }
            set {
                this.Properties.ReadOnly = value;
            }
        }
        public bool Required {
            get { return required; }
            set { required = value; }
        }
        [DefaultValue(false)]
        public bool NoScale {
            get {
                return _NoScale;
            }
            set {
                _NoScale = value;
            }
        }
        public string fieldDefinition {
            get { return this._fieldDefinition; }
            set { this._fieldDefinition = value; }
        }
        /// <summary>
        /// Clears to DBNull.Value rather than to null or an empty string.
        /// </summary>
        public void Clear() {
            this.EditValue = DBNull.Value;
        }
        public void SetError() {
        }
        /// <summary>
        /// The definition is applied only when the name is non-empty, present in Fields.definitions
        /// and mapped to a non-null entry; an unknown name is silently ignored.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            if (!string.IsNullOrEmpty(this.fieldDefinition)) {
                if (Fields.definitions.ContainsKey(this.fieldDefinition)) {
                    Fields.IDefinition fdef = Fields.definitions[this.fieldDefinition];
                    if (fdef != null) {
                        this.ApplySettings(fdef);
                    }
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string unit {
            get {
                if (!string.IsNullOrEmpty(this.fieldDefinition) && Fields.definitions.ContainsKey(this.fieldDefinition) && !DraftHelper.IsInDesignMode(this)) {
                    Fields.INumeric fdef = Fields.definitions[this.fieldDefinition] as Fields.INumeric;
                    if (fdef != null) {
                        return fdef.unit;
                    }
                }
                return null;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int decimalsCount {
            get {
                if (DraftHelper.IsInDesignMode(this)) {
                    return Defs.Null;
                }
                if (!string.IsNullOrEmpty(this.fieldDefinition)) {
                    if (Fields.definitions.ContainsKey(this.fieldDefinition)) {
                        Fields.INumeric fdef = Fields.definitions[this.fieldDefinition] as Fields.INumeric;
                        if (fdef == null) {
                            return Defs.Null;
                        }
                        return fdef.decimals;
                    }
                    else {
                        return 0;
                    }
                }
                else {
                    return 0;
                }
            }
        }
        protected override void RaiseEditValueChanged() {
            if (_DisableChangedEvent) return;
            base.RaiseEditValueChanged();
        }
        /// <summary>
        /// A single flag, not a counter: two Suspend calls are undone by one Resume, so calls must
        /// be paired around a block of programmatic updates.
        /// </summary>
        public void SuspendChangedEvent() {
            _DisableChangedEvent = true;
        }
        public void ResumeChangedEvent() {
            _DisableChangedEvent = false;
        }

        /// <summary>
        /// Explicit interface member forwarding to the control's own Enabled.
        /// </summary>
        bool IRWField.Enabled {
            get {
                return this.Enabled;
            }
            set {
                this.Enabled = value;
            }
        }
    }

    /// <summary>
    /// Boolean check editor bound to a table field, with an extra OnChange event raised after
    /// EditValueChanged.
    /// </summary>
    public class CheckEdit : DevExpress.XtraEditors.CheckEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, IFieldChangeEvent {
        string tableName;
        string name;
        bool required;
        string _fieldDefinition;
        EventHandler onchange;
        bool _DisableChangedEvent = false;
        public CheckEdit() {
        }
        public string ControlName {
            get { return SirioControl.GetControlName(this); }
        }
        public object DataValue {
            get {
                return this.EditValue;
            }
            set {
                this.EditValue = value;
            }
        }
        [System.ComponentModel.Category("TeltaZo")]
        [System.ComponentModel.Description("Tabella o oggetto di riferimento per il caricamento/salvataggio del valore")]
        public string TableName {
            get { return tableName; }
            set { tableName = value; }
        }
        [System.ComponentModel.Description("Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore")]
        [System.ComponentModel.Category("TeltaZo")]
        public string FieldName {
            get { return name; }
            set { name = value; }
        }
        [Category("TeltaZo")]
        [Description("Riferimento ad una eventuale definizione presente nel file Fields.xml")]
        public string FieldDefinition {
            get { return fieldDefinition; }
            set { fieldDefinition = value; }
        }
        [Browsable(false)]
        public Type FieldType {
            get { return typeof(bool); }
        }
        [Browsable(false)]
        public int MaxLength {
            get { return 0; }
            set { }
        }
        public bool Required {
            get { return required; }
            set { required = value; }
        }
        [Browsable(false)]
        public string fieldDefinition {
            get { return this._fieldDefinition; }
            set { this._fieldDefinition = value; }
        }
        /// <summary>
        /// Clears to false, not DBNull, so a cleared box reads as unchecked.
        /// </summary>
        public void Clear() {
            this.EditValue = false;
        }
        public void SetError() {
        }
        protected override void OnLoaded() {
            base.OnLoaded();
            if (!string.IsNullOrEmpty(this.fieldDefinition)) {
                if (Fields.definitions.ContainsKey(this.fieldDefinition)) {
                    Fields.IDefinition fdef = Fields.definitions[this.fieldDefinition];
                    if (fdef != null) {
                        this.ApplySettings(fdef);
                    }
                }
            }
        }
        /// <summary>
        /// Modified is suppressed too, so a suspended programmatic change raises neither Modified
        /// nor EditValueChanged.
        /// </summary>
        protected override void RaiseModified() {
            if (_DisableChangedEvent) return;
            base.RaiseModified();
        }
        protected override void RaiseEditValueChanged() {
            if (_DisableChangedEvent) return;
            base.RaiseEditValueChanged();
            // OnChange handlers run after the base EditValueChanged subscribers and are skipped
            // along with them while suspended.
            if (onchange != null)
                onchange(this, EventArgs.Empty);
        }
        /// <summary>
        /// Custom accessors keep handlers in the onchange field through Delegate.Combine and
        /// Delegate.Remove; removing a handler that was never added leaves the list unchanged.
        /// </summary>
        public event EventHandler OnChange {
            add {
                this.onchange = (EventHandler)Delegate.Combine(this.onchange, value);
            }
            remove {
                this.onchange = (EventHandler)Delegate.Remove(this.onchange, value);
            }
        }
        public void SuspendChangedEvent() {
            _DisableChangedEvent = true;
        }
        public void ResumeChangedEvent() {
            _DisableChangedEvent = false;
        }

        bool IRWField.Enabled {
            get {
                return this.Enabled;
            }
            set {
                this.Enabled = value;
            }
        }
        /// <summary>
        /// Get-only explicit implementation reflecting Properties.ReadOnly; IRWField callers cannot
        /// set it through this member.
        /// </summary>
        bool IRWField.ReadOnly {
            get {
                return this.Properties.ReadOnly;
            }
        }
    }
}

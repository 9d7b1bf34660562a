/*
 * Holds the save, change-notification and enable logic of a panel of generated field editors, plus
 * the attribute types that describe each field. SaveData writes the pending editor's FieldEntry
 * back, reloads every entry and calls RaiseChanged. RaiseChanged fires OnChange, then
 * OnChangeField, then either Init or OnDefaultValueSet, and finishes with RefreshEnabled.
 * RefreshEnabled lets OnEnabled handlers adjust each entry's enabled and read-only state. The
 * methods share pendingEditor, ignoreChanges, entries, tabsByName and scales.
 * DataDefinitionAttribute carries the common layout settings, and each subclass fixes a FieldType
 * and adds its own options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace TeltaZo
{
    #region AutoFieldsControl
    public partial class AutoFieldsControl : PanelControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Saves the edit in progress, reloads the field entries and raises the change
        /// notification. It does nothing while a save is already running or when no editor is
        /// pending.
        /// </summary>
        public void SaveData()
        {
            // Monitor locks are reentrant, so a nested call on the same thread gets past this
            // lock. The ignoreChanges check below is what stops such a nested save.
            lock (this)
            {
                // ignoreChanges is true only inside the try block below. Any SaveData call made
                // during a save, such as one from a validation or change handler, returns here
                // without saving.
                if (ignoreChanges)
                    return;
                if (pendingEditor == null) return;
                try
                {
                    // The flag is set before DoValidate, so a handler triggered by validation
                    // cannot start a second save of the same editor.
                    ignoreChanges = true;
                    TextEdit edit = pendingEditor as TextEdit;
                    // DoValidate pushes the typed text into the editor value before the field
                    // entries are refreshed. Editors that are not TextEdit skip this step.
                    edit?.DoValidate();

                    // entry is null when the editor's Tag is missing or is not a FieldEntry. The
                    // write-back and reload are then skipped, but the timer is still stopped and
                    // the pending editor still cleared.
                    FieldEntry entry = pendingEditor.Tag as FieldEntry;
                    if (entry != null)
                    {
                        // The pending editor's own entry writes its value back first. Every entry in
                        // entries then reloads its editor, with false as the second argument.
                        entry.WriteValue(scales);
                        // Every entry is reloaded, not just the edited one, so other editors show
                        // values changed by the write-back.
                        foreach (FieldEntry item in entries)
                            item.ReadValue(scales, false);
                    }
                    // The timer is stopped once the edit has been handled. A null saveTimer is
                    // skipped.
                    if (saveTimer != null)
                    {
                        saveTimer.Stop();
                    }

                    // The pending editor is cleared before raising change events. A handler that
                    // calls SaveData or Init then sees no pending edit. An editor that carries no
                    // entry saved nothing, so no change is raised for it.
                    pendingEditor = null;
                    if (entry != null)
                        RaiseChanged(entry.fieldName, entry.fi);
                }
                finally
                {
                    // The flag is reset in finally. Without this, an exception in WriteValue,
                    // ReadValue or a change handler would leave ignoreChanges true, and every
                    // later SaveData would return at once.
                    ignoreChanges = false;
                }
            }
        }
        /// <summary>
        /// The three HashSet fields start as empty sets. vScale, vFields, vClasses and
        /// vAttributeKeys start null until someone assigns them.
        /// </summary>
        public class OnInitArgs : EventArgs
        {
            public object obj;
            public string prefix;
            public HashSet<string> vAccept = new HashSet<string>();
            public HashSet<string> vReject = new HashSet<string>();
            public HashSet<string> vAcceptClasses = new HashSet<string>();
            public bool ignoreMainClass;
            public Dictionary<object, double> vScale;
            public Dictionary<string, DataDefinitionAttribute> vFields;
            public Dictionary<string, ClassDefinitionAttribute> vClasses;
            public List<string> vAttributeKeys;
        }

        public class OnButtonClickArgs : EventArgs
        {
            public string name;
        }

        public class OnPopulateSelectArgs : EventArgs
        {
            public string name;
            public RepositoryItemComboBox select;
        }

        public class OnDefaultValueArgs : EventArgs
        {
            public string name;
            public object value;
        }

        public class OnChangeFieldArgs : EventArgs
        {
            public string fieldName;
            public MemberInfo fi;
            /// <summary>
            /// Split gets the characters '=' and '&gt;' as separate separators, not the
            /// two-character string, and the last piece is kept. For example, "a=&gt;b" splits into
            /// "a", "" and "b" and gives "b", and "x&gt;y=z" gives "z". A trailing separator gives
            /// an empty string. A null fieldName throws.
            /// </summary>
            public string shortFieldName => fieldName.Split("=>".ToCharArray()).Last();
            /// <summary>
            /// All OnChangeField handlers receive the same args object, so RaiseChanged reads the
            /// value left by the last handler. True makes RaiseChanged call Init instead of
            /// OnDefaultValueSet.
            /// </summary>
            public bool reset;
        }

        /// <summary>
        /// The order is fixed: OnChange (no field details), then OnChangeField, then either Init or
        /// OnDefaultValueSet, then RefreshEnabled. With no OnChangeField handler, reset cannot be
        /// requested, so OnDefaultValueSet always runs.
        /// </summary>
        public void RaiseChanged(string name, MemberInfo fi)
        {
            onChange?.Invoke(this, EventArgs.Empty);
            if (onChangeField != null)
            {
                OnChangeFieldArgs args = new OnChangeFieldArgs
                {
                    fieldName = name,
                    fi = fi
                };

                onChangeField(this, args);

                if (args.reset)
                    Init();
                else
                    OnDefaultValueSet();
            }
            else OnDefaultValueSet();

            // RefreshEnabled runs on every path, including after Init. OnEnabled handlers
            // therefore decide the final enabled and read-only state after each change.
            RefreshEnabled();
        }
        /// <summary>
        /// The add and remove accessors store handlers in the private onChangeField delegate, which
        /// RaiseChanged tests for null before building args.
        /// </summary>
        public event OnChangeFieldEvent OnChangeField
        {
            add { onChangeField += value; }
            remove { onChangeField -= value; }
        }
        /// <summary>
        /// Handlers are kept in onChange, which RaiseChanged invokes with EventArgs.Empty before
        /// any field-specific event.
        /// </summary>
        public event EventHandler OnChange
        {
            add { onChange += value; }
            remove { onChange -= value; }
        }

        /// <summary>
        /// Updates two possible registrations of the same field name: the tabsByName entry's editor and the
        /// first entry in entries with that name. Unknown names are ignored without error.
        /// </summary>
        public void Enable(String fieldname, bool enable)
        {
            // A tab registered under the name whose control is null is skipped. Enabled is only
            // assigned when it differs from the requested value.
            if (tabsByName.ContainsKey(fieldname))
            {
                FieldPage tab = tabsByName[fieldname];
                if (tab.control != null)
                {
                    if (tab.control.Enabled != enable)
                        tab.control.Enabled = enable;
                }
            }
            foreach (FieldEntry entry in entries)
                if (entry.fieldName == fieldname)
                {
                    // detailsControl is only updated together with a change to baseControl. If
                    // baseControl already has the requested state, detailsControl is left as it
                    // is, even if it differs.
                    if (entry.baseControl != null && entry.baseControl.Enabled != enable)
                    {
                        entry.baseControl.Enabled = enable;
                        if (entry.detailsControl != null)
                            entry.detailsControl.Enabled = enable;
                    }
                    // Only the first matching entry is affected; later duplicates keep their
                    // state.
                    break;
                }
        }

        /// <summary>
        /// Focuses the first entry whose fieldName matches. A missing name or a null baseControl
        /// does nothing.
        /// </summary>
        public void Focus(string fieldname)
        {
            foreach (FieldEntry entry in entries)
                if (entry.fieldName == fieldname)
                {
                    if (entry.baseControl != null)
                        entry.baseControl.Focus();
                    break;
                }
        }
        /// <summary>
        /// For each entry with a baseControl, the control's current Enabled and ReadOnly values are
        /// the starting values handed to OnEnabled. Whatever comes back is written to the controls,
        /// and detailsControl follows Enabled. With no handler, the same values are written back
        /// unchanged. Entries without a baseControl are skipped.
        /// </summary>
        private void RefreshEnabled()
        {
            foreach (FieldEntry entry in entries.Where(entry => entry.baseControl != null))
            {
                bool enable = entry.baseControl.Enabled;
                bool readOnly = entry.baseControl.Properties.ReadOnly;
                RaiseEnabled(entry.objs, entry.fi, entry.fieldName, ref enable, ref readOnly);
                if (entry.detailsControl != null)
                    entry.detailsControl.Enabled = enable;
                entry.baseControl.Enabled = enable;
                entry.baseControl.Properties.ReadOnly = readOnly;
            }
        }
        /// <summary>
        /// The ref values are copied into OnEnabledArgs, all handlers run on that one object, and
        /// the final args values are copied back. With no handler, the refs are left untouched. o
        /// receives the entry's objs value.
        /// </summary>
        private void RaiseEnabled(object o, MemberInfo fi, string name, ref bool enabled, ref bool readOnly)
        {
            if (onEnabled == null) return;
            OnEnabledArgs args = new OnEnabledArgs
            {
                o = o,
                fi = fi,
                name = name,
                enabled = enabled,
                readOnly = readOnly
            };
            onEnabled(this, args);
            enabled = args.enabled;
            readOnly = args.readOnly;
        }
        /// <summary>
        /// Handlers are stored in the private onVisible delegate.
        /// </summary>
        public event OnVisibleEvent OnVisible
        {
            add { onVisible += value; }
            remove { onVisible -= value; }
        }
        /// <summary>
        /// Handlers are stored in onEnabled, which RaiseEnabled tests before building its args.
        /// </summary>
        public event OnEnabledEvent OnEnabled
        {
            add { onEnabled += value; }
            remove { onEnabled -= value; }
        }

        #region Metadata/Annotations
        /// <summary>
        /// Can be placed on classes, properties and fields, and is inherited. Field initializers
        /// give scale and the three size fields the value 1, and labelAlignment Far. The main
        /// constructor then overwrites the sizes with its own arguments.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class DataDefinitionAttribute : Attribute
        {
            public string name;
            public string label;
            public string tooltip;
            public FieldType type;
            public bool visible;
            public int index;
            private bool _beginRow;
            public int separatorSize;
            public bool enabled;
            public bool readOnly;
            public string groupLabel;
            public string tabName;
            public string tabLabel;
            public int groupIndex;
            public double scale = 1;
            public int labelSize = 1;
            public int editSize = 1;
            public int columnSize = 1;
            public int leftOffsetSize;
            public bool noPrefixName;
            public int tabIndex;
            public bool isDummy;
            public bool hasButton;
            public int order;
            public bool hideOnMultiple;
            public bool resetAfterChange;

            public System.Drawing.StringAlignment labelAlignment = System.Drawing.StringAlignment.Far;

            /// <summary>
            /// The constructor does not set name, tabName, tabLabel, tabIndex, leftOffsetSize,
            /// readOnly, isDummy, hasButton or scale. These are public fields, so an attribute
            /// usage can set them with named arguments.
            /// </summary>
            public DataDefinitionAttribute(FieldType type = FieldType.Auto, int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null,
                                           int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue,
                                           bool hideOnMultiple = false, bool resetAfterChange = false)
            {
                this.type = type;
                this.label = label;
                this.tooltip = tooltip;
                this.visible = visible;
                this.index = index;
                this._beginRow = beginRow;
                this.separatorSize = separatorSize;
                this.enabled = enabled;
                this.groupLabel = groupLabel;
                this.groupIndex = groupIndex;
                this.labelSize = labelSize;
                this.editSize = editSize;
                this.columnSize = columnSize;
                this.noPrefixName = noPrefixName;
                this.order = order;
                this.hideOnMultiple = hideOnMultiple;
                this.resetAfterChange = resetAfterChange;

            }

            /// <summary>
            /// this() resolves to the main constructor with every default: FieldType.Auto, sizes 1,
            /// visible and enabled true, order Int32.MaxValue. Only name is then set.
            /// </summary>
            public DataDefinitionAttribute(String name) : this()
            {
                this.name = name;
            }

            /// <summary>
            /// Returns false here. Subclasses may override it.
            /// </summary>
            public virtual bool requiresField => false;

            /// <summary>
            /// A positive separatorSize forces a new row. For example, separatorSize 2 with
            /// beginRow false still reads true, and setting beginRow to false does not clear it.
            /// </summary>
            public virtual bool beginRow
            {
                get { return _beginRow || separatorSize > 0; }
                set { _beginRow = value; }
            }
        }

        /// <summary>
        /// The base class keeps its _beginRow private, so this class declares its own. Its
        /// constructor runs the base constructor with all defaults, so type stays FieldType.Auto
        /// and labelSize, editSize and columnSize stay 1.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class ClassDefinitionAttribute : DataDefinitionAttribute, ICloneable<ClassDefinitionAttribute>
        {
            public int size;
            private bool _beginRow;
            public bool separator;
            public bool useAsNamePrefix;

            /// <summary>
            /// useAsNamePrefix defaults to true and size to 0. The base separatorSize is not set
            /// here.
            /// </summary>
            public ClassDefinitionAttribute(String name = null, string groupLabel = null, int size = 0,bool visible = true,
                                            int index = 0, bool beginRow = false, bool separator = false, bool enabled = true, bool useAsNamePrefix = true, int order = Int32.MaxValue)
            {
                this.name = name;
                this.visible = visible;
                this.size = size;
                this.index = index;
                this._beginRow = beginRow;
                this.separator = separator;
                this.enabled = enabled;
                this.groupLabel = groupLabel;
                this.useAsNamePrefix = useAsNamePrefix;
                this.groupLabel = groupLabel;
                this.order = order;
            }

            /// <summary>
            /// The override reads this class's own _beginRow and separator flag. The base
            /// separatorSize rule does not apply to class definitions.
            /// </summary>
            public override bool beginRow
            {
                get { return _beginRow || separator; }
                set { _beginRow = value; }
            }

            /// <summary>
            /// The clone starts from an instance built with constructor defaults. CopyProperties
            /// then fills it from this instance, so the result is a separate object.
            /// </summary>
            public ClassDefinitionAttribute Clone()
            {
                ClassDefinitionAttribute result = new ClassDefinitionAttribute(null, null, 0, true, 0, false, false, true, true);
                this.CopyProperties(result);
                return result;
            }
        }

        /// <summary>
        /// Fixes the type to FieldType.String through the base constructor. hideOnMultiple and
        /// resetAfterChange stay at their defaults.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class StringDefinitionAttribute : DataDefinitionAttribute
        {
            public int maxLength;
            public bool isMemo;
            private int? _rows = null;
            /// <summary>
            /// An explicitly set value wins, even 0. Otherwise a memo gets 5 rows and a single-line
            /// field gets 1.
            /// </summary>
            public int rows
            {
                set { _rows = value; }
                get { return _rows ?? (isMemo ? 5 : 1); }
            }

            public StringDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.String, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order)
            {
                this.maxLength = maxLength;
            }

            /// <summary>
            /// Only noPrefixName is forwarded; every other setting keeps its default.
            /// </summary>
            public StringDefinitionAttribute(String name, bool noPrefixName = false) : this(noPrefixName: noPrefixName)
            {
                this.name = name;
            }
        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class ColorDefinitionAttribute : DataDefinitionAttribute
        {
            /// <summary>
            /// Adds no options of its own. It only fixes the type to FieldType.Color.
            /// </summary>
            public ColorDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.Color, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order)
            {
            }

            public ColorDefinitionAttribute(String name, bool noPrefixName = false) : this(noPrefixName: noPrefixName)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Fixes the type to FieldType.Number and forwards hideOnMultiple but not resetAfterChange.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class NumberDefinitionAttribute : DataDefinitionAttribute, IScaleAttribute
        {
            /// <summary>
            /// When not given, min and max default to Double.NaN and decimals to Int32.MaxValue
            /// through the constructor.
            /// </summary>
            public double min;
            public double max;
            public bool minIsOpen;
            public bool maxIsOpen;
            public object _unitType;
            public int decimals;
            public string measureUnit;
            public string measureUnitInline
            {
                get
                {
                    // Null, empty or whitespace-only units are returned unchanged, so null stays
                    // null and "  " stays "  ".
                    if (string.IsNullOrWhiteSpace(measureUnit))
                        return measureUnit;
                    string result = string.Empty;
                    // Each character is preceded by "|\n", so they stack. For example, "abc" gives
                    // "|\na|\nb|\nc".
                    for (int i = 0; i < measureUnit.Length; i++)
                    {
                        char c = measureUnit[i];
                        result += "|\n" + c;
                    }
                    return result;
                }
            }
            public ShowUnitTarget unitTarget;
            public string fieldNameDefault;

            /// <summary>
            /// Reads and writes the same storage as the public _unitType field, which the
            /// constructor fills from its unitType argument.
            /// </summary>
            public object unitType
            {
                get { return _unitType; }
                set { _unitType = value; }
            }

            public System.Drawing.StringAlignment alignment;

            public NumberDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1,
                                             double min = Double.NaN, double max = Double.NaN, int decimals = Int32.MaxValue,
                                             string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, object unitType = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue, bool hideOnMultiple = false)
                : base(FieldType.Number, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                    groupLabel, groupIndex, noPrefixName, order,hideOnMultiple)
            {
                this.min = min;
                this.max = max;
                this.decimals = decimals;
                this._unitType = unitType;
            }

            public NumberDefinitionAttribute(String name, bool noPrefixName = false) : this(noPrefixName: noPrefixName)
            {
                this.name = name;
            }

        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class CustomControlDefinitionAttribute : DataDefinitionAttribute
        {
            /// <summary>
            /// Both fields stay null unless set with named arguments on the attribute.
            /// </summary>
            public CustomControlDefinition cc;
            public Dictionary<string, string> attributes;

            public System.Drawing.StringAlignment alignment;

            public CustomControlDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1,
                                             string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, int groupIndex = 1, bool noPrefixName = false, int order = Int32.MaxValue)
                : base(FieldType.CustomControl, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled,
                    groupLabel, groupIndex, noPrefixName, order)
            {
            }

            public CustomControlDefinitionAttribute(String name, bool noPrefixName = false)
                : this(noPrefixName: noPrefixName)
            {
                this.name = name;
            }

        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class SelectDefinitionAttribute : DataDefinitionAttribute
        {
            /// <summary>
            /// The base constructor has no name parameter, so name is taken here and assigned
            /// directly. editEnable is not set by the constructor.
            /// </summary>
            public string selectName;
            public string emptyString;
            public bool editEnable;
            /// <summary>
            /// Fixes the type to FieldType.Select and forwards hideOnMultiple. emptyString and
            /// selectName default to null.
            /// </summary>
            public SelectDefinitionAttribute(string selectName = null, int labelSize = 1, int editSize = 1, int columnSize = 1, string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, int groupIndex = 1, string emptyString = null, bool noPrefixName = false, string name = null, int order = Int32.MaxValue, bool hideOnMultiple = false)
                : base(FieldType.Select, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, hideOnMultiple)
            {
                this.name = name;
                this.selectName = selectName;
                this.emptyString = emptyString;
            }
        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public partial class CheckDefinitionAttribute : DataDefinitionAttribute
        {
            public System.Drawing.StringAlignment alignment;
            public bool textOnTheRight;
            public bool nativeLabel;
            
            /// <summary>
            /// columnSize is fixed at 1, and noPrefixName and hideOnMultiple at false. Among the
            /// subclasses here, this constructor is the only one that forwards resetAfterChange to
            /// the base.
            /// </summary>
            public CheckDefinitionAttribute(int labelSize = 1, int editSize = 1, string label = null, string tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = null, int groupIndex = 1, int order = Int32.MaxValue, bool resetAfterChange = false)
                : base(FieldType.Check, labelSize, editSize, 1, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, false, order, false, resetAfterChange)
            {

            }
        }
        #endregion
    }
    #endregion
}

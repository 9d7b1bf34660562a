/*
 * Defines the attributes that mark members of a data class as generated fields of one kind or
 * another, the page and group holders that sort those fields, and the entry that writes an edited
 * value back into its member. Each attribute passes a fixed FieldType and its layout sizes to
 * DataDefinitionAttribute, and its name-only constructor builds a hidden definition before it sets
 * the name. FieldPage keeps its FieldGroup objects in a dictionary keyed by string, and both types
 * hold lists of FieldEntry and sort by their order field. FieldEntry.WriteValue reads the bound
 * editor's EditValue, converts it by the property's exact type, divides numbers by the unit factor
 * found for unitType, and then sets the property on objs.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DaltaraLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using XPF;

namespace TeltaZo
{
    public partial class AutoFieldsControl : PanelControl, ISupportInitialize
    {
        public partial class CheckDefinitionAttribute : DataDefinitionAttribute
        {
            /// <summary>
            /// The name-only form chains to the full positional constructor with fixed values and a
            /// trailing true, then stores the name in the body, after that constructor has run.
            /// </summary>
            public CheckDefinitionAttribute(string name)
                : this(1, 1, default, default, false, 0, false, 0, true, default, 1, int.MaxValue, true)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Marks a member for a radio-style editor. alignment, group, textOnTheRight and
        /// nativeLabel are public fields, so a usage sets them through named arguments in the
        /// attribute syntax rather than through the constructor.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class RadioDefinitionAttribute : DataDefinitionAttribute
        {
            public StringAlignment alignment;

            public int group;

            public bool textOnTheRight;

            public bool nativeLabel;

            /// <summary>
            /// Radio definitions are registered as String, so the chosen option is written
            /// back as text or parsed into an enum. The column size is always 1.
            /// </summary>
            public RadioDefinitionAttribute(int labelSize = 1, int editSize = 1, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, int groupIndex = 1, int order = int.MaxValue)
                : base(FieldType.String, labelSize, editSize, 1, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, false, order, false, false)
            {
            }

            /// <summary>
            /// Positionally this gives label sizes of 1, null label and tooltip, visible false,
            /// index 0, enabled true, group index 1 and order int.MaxValue, so a radio declared
            /// only by name starts out hidden.
            /// </summary>
            public RadioDefinitionAttribute(string name)
                : this(1, 1, default, default, false, 0, false, 0, true, default, 1, int.MaxValue)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Caption kind, with alignment, mini, bold and fontScale set as named fields. Unlike Radio
        /// and List, it forwards its own columnSize to the base.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class CaptionDefinitionAttribute : DataDefinitionAttribute
        {
            public StringAlignment alignment;

            public bool mini;

            public bool bold;

            public double fontScale;

            public CaptionDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.Caption, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
            }

            /// <summary>
            /// As with the other name-only forms, the fifth positional argument is visible = false,
            /// and noPrefixName is passed through unchanged.
            /// </summary>
            public CaptionDefinitionAttribute(string name, bool noPrefixName = false)
                : this(1, 1, 1, default, default, false, 0, false, 0, true, default, 1, 0, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }

            /// <summary>
            /// Always false for captions, whatever the constructor arguments were.
            /// </summary>
            public override bool requiresField
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Label kind. dummyName is a public field that can only be set as a named argument,
        /// because no constructor takes it.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class LabelDefinitionAttribute : DataDefinitionAttribute
        {
            public StringAlignment alignment;

            public string dummyName;

            public LabelDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.Label, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
            }

            public LabelDefinitionAttribute(string name, bool noPrefixName = false)
                : this(1, 1, 1, default, default, false, 0, false, 0, true, default, 1, 0, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }

            /// <summary>
            /// Always false for labels, the same as for CaptionDefinitionAttribute.
            /// </summary>
            public override bool requiresField
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The two constructors differ in their defaults. DummyDefinitionAttribute() gives label,
        /// edit and column sizes of 0 with group index 1, while DummyDefinitionAttribute("x") gives
        /// sizes of 1, 1 and 1 with group index 0.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class DummyDefinitionAttribute : DataDefinitionAttribute
        {
            public DummyDefinitionAttribute(int labelSize = 0, int editSize = 0, int columnSize = 0, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.Dummy, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
            }

            public DummyDefinitionAttribute(string name, bool noPrefixName = false)
                : this(1, 1, 1, default, default, false, 0, false, 0, true, default, 0, 0, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Separator kind, built like the label kind with FieldType.Separator and no extra fields.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class SeparatorDefinitionAttribute : DataDefinitionAttribute
        {
            public SeparatorDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.Separator, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
            }

            public SeparatorDefinitionAttribute(string name, bool noPrefixName = false)
                : this(1, 1, 1, default, default, false, 0, false, 0, true, default, 1, 0, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Custom kind. The base always receives a column size of 1, whatever columnSize is given.
        /// isCombo is a named-argument field.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class CustomDefinitionAttribute : DataDefinitionAttribute
        {
            public bool isCombo;

            public CustomDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, double min = double.NaN, double max = double.NaN, int decimals = int.MaxValue, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, object unitType = default, int groupIndex = 1, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.Custom, labelSize, editSize, 1, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
            }

            /// <summary>
            /// Passing default for min and max here yields 0.0, not the NaN defaults of the full
            /// constructor.
            /// </summary>
            public CustomDefinitionAttribute(string name, bool noPrefixName = false)
                : this(1, 1, 1, default, default, int.MaxValue, default, default, false, 0, false, 0, true, default, default, 1, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// List kind. itemType is stored by the constructors, while canAdd and canDelete can only
        /// be set as named arguments. The base always receives a column size of 1.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
        public class ListDefinitionAttribute : DataDefinitionAttribute
        {
            public bool canAdd;

            public bool canDelete;

            public Type itemType;

            public ListDefinitionAttribute(Type itemType = default, int labelSize = 1, int editSize = 1, int columnSize = 1, double min = double.NaN, double max = double.NaN, int decimals = int.MaxValue, string label = default, string tooltip = default, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, string groupLabel = default, object unitType = default, int groupIndex = 1, bool noPrefixName = false, int order = int.MaxValue)
                : base(FieldType.List, labelSize, editSize, 1, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
            {
                this.itemType = itemType;
            }

            /// <summary>
            /// Unlike the other name-only forms, this one also needs itemType, which it forwards as
            /// the first positional argument.
            /// </summary>
            public ListDefinitionAttribute(Type itemType, string name, bool noPrefixName = false)
                : this(itemType, 1, 1, 1, default, default, int.MaxValue, default, default, false, 0, false, 0, true, default, default, 1, noPrefixName, int.MaxValue)
            {
                this.name = name;
            }
        }

        /// <summary>
        /// Collects the entries that share one group within a page, together with the class
        /// definition in effect for them.
        /// </summary>
        internal class FieldGroup : IComparable<FieldGroup>
        {
            internal int order;

            internal string caption;

            internal int size;

            internal List<FieldEntry> fields = new List<FieldEntry>();

            internal ClassDefinitionAttribute classDefinition;

            /// <summary>
            /// True when the group has a name (caption), so that it gets a caption bar; an unnamed group
            /// gets none.
            /// </summary>
            internal bool HasCaption
            {
                get
                {
                    // A caption that is not empty can never equal null, so this is true exactly
                    // when caption is neither null nor empty.
                    return string.IsNullOrEmpty(caption) ? false : !string.Equals(caption, default(string), StringComparison.OrdinalIgnoreCase);
                }
            }

            /// <summary>
            /// Orders by order. A null other compares as equal rather than sorting first.
            /// </summary>
            public int CompareTo(FieldGroup other)
            {
                // Equal orders tie at 0, so groups with the same order have no fixed relative
                // position under an unstable sort.
                if (other == null || order == other.order)
                {
                    return 0;
                }

                // Plain integer comparison: order 2 against order 5 is negative, so the group with
                // order 2 comes first in ascending order.
                return order.CompareTo(other.order);
            }
        }

        /// <summary>
        /// One tab of generated fields: the tab page and its control, the entries on it, a stack of
        /// class definitions, and its groups.
        /// </summary>
        internal class FieldPage : IComparable<FieldPage>
        {
            internal Control control;

            internal int order;

            internal XtraTabPage page;

            internal string name;

            internal string label;

            internal List<FieldEntry> fields = new List<FieldEntry>();

            /// <summary>
            /// A stack, so the most recently pushed class definition is the one on top.
            /// </summary>
            internal Stack<ClassDefinitionAttribute> classes = new Stack<ClassDefinitionAttribute>();

            /// <summary>
            /// Keyed by string, so each key maps to a single FieldGroup on this page.
            /// </summary>
            internal Dictionary<string, FieldGroup> groups = new Dictionary<string, FieldGroup>();

            /// <summary>
            /// Pages sort by order. A null other compares as equal.
            /// </summary>
            public int CompareTo(FieldPage other)
            {
                // Same rule as FieldGroup.CompareTo: equal orders and null both return 0.
                if (other == null || order == other.order)
                {
                    return 0;
                }

                return order.CompareTo(other.order);
            }
        }

        /// <summary>
        /// Binds one generated editor (baseControl) to its member (fi) on the data object (objs). unitType is
        /// the key used to look up the member's unit factor.
        /// </summary>
        internal partial class FieldEntry
        {
            /// <summary>
            /// Set only by the constructor.
            /// </summary>
            private AutoFieldsControl owner;

            /// <summary>
            /// Starts at 0 unless it is assigned after construction.
            /// </summary>
            internal int decimals = 0;

            internal string fieldName;

            internal object objs;

            internal MemberInfo fi;

            internal int index;

            internal Control detailsControl;

            internal BaseEdit baseControl;

            internal int labelSize;

            internal int editSize;

            internal bool newLine;

            internal int separatorSize;

            internal object unitType;

            internal int leftOffsetSize;

            internal DataDefinitionAttribute definition;

            /// <summary>
            /// Only owner is set here. The other fields keep their defaults (null references, zero
            /// or false values) until they are assigned.
            /// </summary>
            internal FieldEntry(AutoFieldsControl owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Writes the editor's current value back into the bound property of objs. The field must
            /// be bound to a property, because fi is cast to PropertyInfo and any other member kind
            /// throws InvalidCastException. Members marked IgnoreSerialization are skipped
            /// entirely.
            /// </summary>
            internal void WriteValue(Dictionary<object, double> factors)
            {
                // This return comes before validation, so an ignored member's editor is neither
                // validated nor read.
                if (fi.HasAttribute<IgnoreSerializationAttribute>())
                {
                    return;
                }

                // The editor shows values multiplied by a unit factor, so the stored value is the
                // shown value divided by that factor. For example, with a factor of 1000, an
                // editor value of 2.5 is stored as 0.0025. If unitType is null, factors is null, or unitType
                // is not a key in factors, the factor stays 1 and the value is stored unchanged.
                double? scale = 1d;

                // scale starts at 1 and is only ever given a double, so the HasValue checks below
                // always pass.
                if (unitType != default(object) && factors != default(Dictionary<object, double>))
                {
                    // A unitType missing from factors falls back to 1. Note that a factor of 0
                    // stored in the dictionary would make the divisions below produce infinity for
                    // double or throw for decimal.
                    scale = factors.TryGetValue(unitType, out double factor) ? factor : 1d;
                }

                if (baseControl != null)
                {
                    // The editor is validated before EditValue is read, so the value the editor
                    // has accepted is the one converted below.
                    baseControl.DoValidate();
                }

                // The branches match the exact property type, so a property of type int?, float or
                // long matches none of them and is left unchanged.
                var memberType = ((PropertyInfo)fi).PropertyType;

                // Integers are converted without any unit factor. Convert.ToInt32 rounds a double
                // half to even, so 2.5 becomes 2 and 3.5 becomes 4.
                if (memberType == typeof(int))
                {
                    ((PropertyInfo)fi).SetValue(objs, Convert.ToInt32(baseControl.EditValue));
                }
                else if (memberType == typeof(double))
                {
                    var doubleValue = Convert.ToDouble(baseControl.EditValue);

                    if (scale.HasValue)
                    {
                        doubleValue /= scale.Value;
                    }

                    ((PropertyInfo)fi).SetValue(objs, doubleValue);
                }
                else if (memberType == typeof(decimal))
                {
                    // The factor is cast to decimal before dividing. With a factor of 1000, an
                    // editor value of 2.5 becomes 0.0025m.
                    decimal decimalValue = Convert.ToDecimal(baseControl.EditValue);

                    if (scale.HasValue)
                    {
                        decimalValue /= (decimal)scale.Value;
                    }

                    ((PropertyInfo)fi).SetValue(objs, decimalValue);
                }
                else if (memberType == typeof(TrackBar))
                {
                    // The TrackBar already held by the property is updated in place. With a factor
                    // of 10, an editor value of 79 gives 7.9, which the int cast truncates to 7.
                    double trackValue = Convert.ToDouble(baseControl.EditValue);

                    if (scale.HasValue)
                    {
                        trackValue /= scale.Value;
                    }

                    ((TrackBar)((PropertyInfo)fi).GetValue(objs)).Value = (int)trackValue;
                }
                else if (memberType.IsEnum)
                {
                    // Radio editors supply text, which reaches this branch, while other editors
                    // may supply an enum value directly. If neither is present, the property is
                    // left as it was.
                    object enumValue = default;

                    string text = baseControl.EditValue as string;
                    if (text != default)
                    {
                        // Names are matched ignoring case, so "left" and "LEFT" resolve to the
                        // same member. Numeric text is parsed as the underlying value. Unknown
                        // text throws ArgumentException.
                        enumValue = Enum.Parse(memberType, text, true);
                    }
                    else
                    {
                        // A boxed enum is used as it is, so it has to be of the property's enum
                        // type for SetValue to accept it.
                        System.Enum selected = baseControl.EditValue as System.Enum;

                        if (selected != null)
                        {
                            enumValue = selected;
                        }
                    }

                    if (enumValue != default(object))
                    {
                        ((PropertyInfo)fi).SetValue(objs, enumValue);
                    }
                }
                else if (memberType == typeof(string))
                {
                    // Both paths below produce the same thing: the value's text, or an empty
                    // string when EditValue is null or its text is empty, so the property is never
                    // set to null.
                    var text = string.Empty;
                    EditDefault editDefault = baseControl as EditDefault;
                    if (editDefault != null)
                    {
                        text = editDefault.EditValue == null || string.IsNullOrEmpty(editDefault.EditValue.ToString()) ? string.Empty : editDefault.EditValue.ToString();
                    }
                    else
                    {
                        text = baseControl.EditValue == null || string.IsNullOrEmpty(baseControl.EditValue.ToString()) ? string.Empty : baseControl.EditValue.ToString();
                    }

                    ((PropertyInfo)fi).SetValue(objs, text);
                }
                else if (memberType == typeof(bool))
                {
                    // The direct cast throws InvalidCastException if a bool property is bound to
                    // any editor other than a CheckEdit.
                    CheckEdit checkEdit = (CheckEdit)baseControl;
                    ((PropertyInfo)fi).SetValue(objs, checkEdit.Checked);
                }
                else if (memberType == typeof(Color))
                {
                    // The stored value is read from the editor's color member, not from EditValue,
                    // and the cast throws if the editor is not a ColorEdit.
                    ColorEdit colorEdit = (ColorEdit)baseControl;
                    ((PropertyInfo)fi).SetValue(objs, colorEdit.color);
                }
            }
        }
    }
}

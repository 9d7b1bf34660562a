/*
 * Moves values in both directions between one property-grid editor and the same member on every
 * object in the field's target list, so one row can edit several objects at once. WriteValue reads
 * the editor and converts the value to the member's type. Numbers are clamped to the definition's
 * range and divided by the unit factor before being assigned to each target. It then has the owner
 * reload and refresh, and notifies each target. ReadValue merges the targets' values, multiplies
 * by the factor and fills the editor, and both methods raise owner.ignoreChanges while they set
 * the editor from code. A registered custom spin edit carries the field and factors, and
 * UnboundRow presents a field to the grid as a property descriptor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraVerticalGrid;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DaltaraLib;
using AppleUtil;
using SirioBase;

namespace TeltaZo.Controls
{
    public partial class AutoPropertiesControl : PropertyGridControl, ISupportInitialize
    {
        protected internal partial class Field
        {
            /// <summary>
            /// Factors map a unit type to a display multiplier: the editor shows stored × factor,
            /// so this method stores edited ÷ factor. For example, with a factor of 1000 an entry
            /// of 2500 is stored as 2.5. The factor is 1.0 when the field has no unitType, when
            /// factors is null or when the unit is not in the map.
            /// </summary>
            internal void WriteValue(Dictionary<object, double> factors)
            {
                // factor is never null in this method, so the division below always runs, by 1.0
                // when no unit applies.
                double? factor = 1.0;
                if (this.unitType != null)
                {
                    if (factors != null)
                    {
                        double found;
                        factor = factors.TryGetValue(this.unitType, out found) ? found : 1.0;
                    }
                }

                if (this.editor != null)
                {
                    // The editor is validated first, so the EditValue read below is the validated
                    // one.
                    this.editor.DoValidate();
                }

                Type type = this.fi.GetMemberType();
                double number = Defs.Null;
                // int is in this list, so an int entry is clamped and scaled here, but the int
                // branch below reads the editor again through Defs.ToInt and does not use number.
                if (type == typeof(int) ||
                    type == typeof(long) ||
                    type == typeof(float) ||
                    type == typeof(double) ||
                    type == typeof(decimal) ||
                    type == typeof(NumberBase))
                {
                    number = Defs.ToDouble(this.editor.EditValue, double.NaN);
                }

                if (!double.IsNaN(number))
                {
                    // A NaN bound means that side is unlimited. With min 0 and max 10, an entry of
                    // 12 becomes 10 and −3 becomes 0; the else-if checks only one side, which is
                    // enough when min ≤ max.
                    AutoFieldsControl.NumberDefinitionAttribute definition = this.definition as AutoFieldsControl.NumberDefinitionAttribute;
                    if (definition != null)
                    {
                        bool hasMin = !double.IsNaN(definition.min);
                        bool hasMax = !double.IsNaN(definition.max);
                        if (hasMin && number < definition.min)
                        {
                            number = definition.min;
                        }
                        else if (hasMax && number > definition.max)
                        {
                            number = definition.max;
                        }
                    }

                    // Clamping happens before the division, so min and max are in displayed units.
                    // With max 10 and factor 1000, an entry of 12 is clamped to 10 and stored as
                    // 0.01.
                    if (factor.HasValue)
                    {
                        number /= factor.Value;
                    }

                    // The owner gets the final stored-unit number by reference and may change it
                    // before the type branches below assign it.
                    this.owner.OnValidateValue(this, ref number);
                }

                if (type == typeof(bool))
                {
                    // An indeterminate check box (shared values differ) has a null EditValue. It
                    // is forced to false so Convert.ToBoolean gets a value. ignoreChanges is raised
                    // meanwhile, and its earlier state restored, because this change comes from
                    // code, not the user.
                    if (this.editor.EditValue == null)
                    {
                        bool previous = this.owner.ignoreChanges;
                        this.owner.ignoreChanges = true;
                        try
                        {
                            this.editor.EditValue = false;
                        }
                        finally
                        {
                            this.owner.ignoreChanges = previous;
                        }
                    }

                    // Every target receives the same bool; by this point the editor value is
                    // non-null.
                    foreach (object item in this.targets)
                    {
                        this.AssignValue(this.fi, item, Convert.ToBoolean(this.editor.EditValue));
                    }
                }
                else if (type == typeof(int))
                {
                    foreach (object item in this.targets)
                    {
                        // Defs.ToInt falls back to 0, so an unreadable int entry is written as 0
                        // rather than skipped.
                        this.AssignValue(this.fi, item, Defs.ToInt(this.editor.EditValue, 0));
                    }
                }
                else if (type == typeof(double))
                {
                    foreach (object item in this.targets)
                    {
                        this.AssignValue(this.fi, item, number);
                    }
                }
                else if (type == typeof(float))
                {
                    foreach (object item in this.targets)
                    {
                        this.AssignValue(this.fi, item, (float)number);
                    }
                }
                else if (type == typeof(decimal))
                {
                    foreach (object item in this.targets)
                    {
                        this.AssignValue(this.fi, item, Convert.ToDecimal(number));
                    }
                }
                else if (type == typeof(NumberBase))
                {
                    // A NumberBase member is changed in place by setting Value on the object it
                    // already holds, not by replacing the member. A failure becomes the editor's
                    // ErrorText, and success here does not clear an earlier error.
                    foreach (object item in this.targets)
                    {
                        try
                        {
                            ((NumberBase)this.fi.GetValue(item)).Value = number;
                        }
                        catch (Exception ex)
                        {
                            this.editor.ErrorText = ex.Message;
                        }
                    }
                }
                else if (type.IsEnum)
                {
                    // A null edit value becomes an empty string. The name match is exact and
                    // case-sensitive, and when no enum name matches, nothing is assigned and the
                    // targets keep their old values.
                    string text = Convert.ToString(this.editor.EditValue ?? "");
                    string[] names = Enum.GetNames(this.fi.GetMemberType());
                    Enum enumValue = null;
                    int index = 0;
                    while (index < names.Length)
                    {
                        string name = names[index];
                        if (string.Equals(name, text))
                        {
                            enumValue = (Enum)Enum.Parse(this.fi.GetMemberType(), name);
                            break;
                        }

                        index += 1;
                    }

                    if (enumValue != null)
                    {
                        foreach (object item in this.targets)
                        {
                            this.AssignValue(this.fi, item, enumValue);
                        }
                    }
                }
                else if (type == typeof(string))
                {
                    // Null or whitespace-only text is stored as an empty string; any other text is
                    // stored as it is, without trimming. Both branches apply the same rule.
                    string text = string.Empty;
                    EditDefault editDefault = this.editor as EditDefault;
                    if (editDefault != null)
                    {
                        text = (editDefault.EditValue == null || string.IsNullOrWhiteSpace(Convert.ToString(editDefault.EditValue)))
                                    ? string.Empty
                                    : Convert.ToString(editDefault.EditValue);
                    }
                    else
                    {
                        text = (this.editor.EditValue == null || string.IsNullOrWhiteSpace(Convert.ToString(this.editor.EditValue)))
                                    ? string.Empty
                                    : Convert.ToString(this.editor.EditValue);
                    }

                    foreach (object item in this.targets)
                    {
                        this.AssignValue(this.fi, item, text);
                    }
                }

                // All fields are reloaded from the targets after the write, so other rows that
                // depend on this member show current values; the grid is then refreshed. Each
                // target is notified once, through IFieldChanged if it implements it and otherwise
                // through IOnFieldChanged.
                this.owner.ReadValues(factors);
                this.owner.Refresh();
                foreach (object item in this.targets)
                {
                    IFieldChanged fieldChanged = item as IFieldChanged;
                    if (fieldChanged != null)
                    {
                        fieldChanged.FieldChanged();
                    }
                    else
                    {
                        IOnFieldChanged onFieldChanged = item as IOnFieldChanged;
                        if (onFieldChanged != null)
                        {
                            onFieldChanged.OnFieldChanged();
                        }
                    }
                }
            }

            /// <summary>
            /// The values of all targets are merged into one. Class-typed values other than
            /// NumberBase are compared as strings, so separate objects with the same text count as
            /// equal. A null or a mismatch leaves value null, which shows as indeterminate or
            /// blank. For string or class members a mismatch instead shows "(different values)" and
            /// returns. For example, int targets of 3, 3 and 5 give a blank editor. With
            /// onlyIfDifferent, a value whose string form already matches the editor is not written
            /// again.
            /// </summary>
            internal void ReadValue(Dictionary<object, double> factors, bool onlyIfDifferent = false)
            {
                double? factor = null;
                int? decimals = null;
                object value = null;
                foreach (object item in this.targets)
                {
                    object itemValue = this.fi.GetValue(item);
                    if (itemValue != null)
                    {
                        // A class-typed value is turned into a string so that object.Equals
                        // compares content rather than identity.
                        if (itemValue.GetType().IsClass)
                        {
                            if (itemValue.GetType() != typeof(NumberBase))
                            {
                                itemValue = Convert.ToString(itemValue);
                            }
                        }
                    }

                    if (itemValue == null)
                    {
                        value = null;
                        break;
                    }

                    // The first non-null value becomes the reference that the later targets are
                    // compared against.
                    if (value == null)
                    {
                        value = itemValue;
                    }
                    else if (!object.Equals(value, itemValue))
                    {
                        value = null;
                        // For value-type members the loop stops with value null, which the null
                        // branch below shows as indeterminate or DBNull.
                        if (this.fi.GetMemberType() != typeof(string) && !this.fi.GetMemberType().IsClass)
                        {
                            break;
                        }

                        this.editor.Text = SirioUti.BuilderQuery("(different values)", false, false, string.Empty);
                        return;
                    }
                }

                // A list-defined field shows the merged ListBase through its ToString and returns
                // before any unit or precision handling; ignoreChanges is lowered to false
                // afterwards.
                if (this.definition is AutoFieldsControl.ListDefinitionAttribute)
                {
                    AutoPropertiesControl.ListBase list = value as AutoPropertiesControl.ListBase;
                    if (list != null)
                    {
                        this.owner.ignoreChanges = true;
                        try
                        {
                            this.editor.EditValue = list.ToString();
                        }
                        finally
                        {
                            this.owner.ignoreChanges = false;
                        }

                        return;
                    }
                }

                // This is the same factor lookup as in WriteValue, again defaulting to 1.0, so
                // factor always has a value below.
                factor = 1.0;
                decimals = null;
                if (this.unitType != null && factors != null)
                {
                    double found;
                    factor = factors.TryGetValue(this.unitType, out found) ? found : 1.0;
                }

                // decimals is set only when precision passes the Defs.IsNull check; it depends on
                // the factor and is used only by the NumberBase branch.
                if (!Defs.IsNull(this.precision))
                {
                    decimals = NumberUti.countDecimals(this.precision, factor.Value, false);
                }

                object editValue = null;
                Type type = this.fi.GetMemberType();
                // ignoreChanges is raised for the whole load so editor change events can tell that the
                // change comes from code; the finally block lowers it again even on failure.
                this.owner.ignoreChanges = true;
                try
                {
                    // A missing or mixed value puts a check box into the grayed Indeterminate
                    // state and clears any other editor with DBNull. WriteValue turns the
                    // resulting null back into false.
                    if (value == null)
                    {
                        CheckEdit check = this.editor as CheckEdit;
                        if (check != null)
                        {
                            check.Properties.AllowGrayed = true;
                            check.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            this.editor.EditValue = DBNull.Value;
                        }
                    }
                    else if (value is bool)
                    {
                        // The editor is cast to CheckEdit without a check. AllowGrayed is turned
                        // off so that a definite value cannot be cycled back to indeterminate, and
                        // layout is suspended around the change.
                        bool boolValue = (bool)value;
                        CheckEdit check = this.editor as CheckEdit;
                        check.SuspendLayout();
                        check.EditValue = boolValue;
                        check.Properties.AllowGrayed = false;
                        check.ResumeLayout();
                    }
                    else if (value is int)
                    {
                        // An int is shown unscaled and goes through the onlyIfDifferent check
                        // below. The float, double and decimal branches write the editor directly,
                        // skipping that check and rounding.
                        int intValue = (int)value;
                        editValue = intValue;
                    }
                    else if (value is float)
                    {
                        // This branch scales by the factor, so a stored 2.5 with a factor of 1000
                        // shows as 2500; WriteValue reverses this by dividing.
                        float floatValue = (float)value;
                        if (factor.HasValue)
                        {
                            floatValue = (float)(floatValue * factor.Value);
                        }

                        this.editor.EditValue = floatValue;
                    }
                    else if (value is double)
                    {
                        double doubleValue = (double)value;
                        if (factor.HasValue)
                        {
                            doubleValue *= factor.Value;
                        }

                        this.editor.EditValue = doubleValue;
                    }
                    else if (type == typeof(decimal))
                    {
                        // A decimal is shown as a scaled double, so the editor holds a double even
                        // though the member is decimal.
                        double doubleValue = (double)Convert.ToDecimal(value);
                        if (factor.HasValue)
                        {
                            doubleValue *= factor.Value;
                        }

                        this.owner.ignoreChanges = true;
                        this.editor.EditValue = doubleValue;
                    }
                    else if (type == typeof(NumberBase))
                    {
                        double doubleValue = ((NumberBase)value).Value;
                        if (factor.HasValue)
                        {
                            doubleValue *= factor.Value;
                        }

                        // Without a precision the scaled value is shown as it is; otherwise it is
                        // passed to Defs.Round with the computed number of decimals.
                        if (!decimals.HasValue)
                        {
                            editValue = doubleValue;
                        }
                        else
                        {
                            editValue = Defs.Round(doubleValue, decimals.Value, false);
                        }
                    }
                    else if (type == typeof(string) || type.IsEnum || value is string)
                    {
                        editValue = value;
                    }

                    if (editValue != null)
                    {
                        // The values are compared by their string form, so an editor holding
                        // 2500.0 is not rewritten with a new value of 2500.
                        if (!onlyIfDifferent || this.editor.EditValue == null || Convert.ToString(editValue) != Convert.ToString(this.editor.EditValue))
                        {
                            this.editor.EditValue = editValue;
                        }
                    }
                }
                finally
                {
                    // This is lowered to false rather than restored, unlike the save-and-restore
                    // in WriteValue.
                    this.owner.ignoreChanges = false;
                }
            }

            /// <summary>
            /// The row is named after the member plus "Row" and typed by the member's type.
            /// </summary>
            internal PropertyDescriptor CreateDescriptor()
            {
                return new UnboundRow(this, this.fi.Name + "Row", this.fi.GetMemberType());
            }

            /// <summary>
            /// A successful set clears the editor's error, so when several targets are written, the
            /// last one decides the ErrorText that remains. A failure shows the inner exception's
            /// message when there is one, which is the setter's own error when the exception wraps
            /// it.
            /// </summary>
            private void AssignValue(MemberInfo member, object target, object value)
            {
                try
                {
                    member.GetOrSetValue(target, value);
                    this.editor.ErrorText = string.Empty;
                }
                catch (Exception ex)
                {
                    this.editor.ErrorText = (ex.InnerException ?? ex).Message;
                }
            }
        }

        /// <summary>
        /// Registering under "FieldSpinEdit" ties FieldSpinEdit, this repository item, the spin
        /// view info and the button painter together, so the editor framework can create the custom
        /// editor by name.
        /// </summary>
        [UserRepositoryItem("RegisterCustomSpinEdit")]
        private class RepositoryItemFieldSpinEdit : RepositoryItemSpinEdit
        {
            /// <summary>
            /// These members let the editor reach its Field, name and unit factors through its
            /// Properties.
            /// </summary>
            internal string fieldName;
            internal AutoPropertiesControl.Field field;
            internal Dictionary<object, double> factors;
            public static string EditorName;

            static RepositoryItemFieldSpinEdit()
            {
                RegisterCustomSpinEdit();
            }

            public RepositoryItemFieldSpinEdit()
            {
            }

            public override string EditorTypeName
            {
                get
                {
                    return "FieldSpinEdit";
                }
            }

            public static void RegisterCustomSpinEdit()
            {
                Image image = null;
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("FieldSpinEdit", typeof(AutoPropertiesControl.FieldSpinEdit), typeof(AutoPropertiesControl.RepositoryItemFieldSpinEdit), typeof(BaseSpinEditViewInfo), new ButtonEditPainter(), true, image));
            }

            /// <summary>
            /// Another item of this type passes on only fieldName and field; factors are not
            /// copied. BeginUpdate and EndUpdate group the changes into one update.
            /// </summary>
            public override void Assign(RepositoryItem item)
            {
                BeginUpdate();
                try
                {
                    base.Assign(item);
                    AutoPropertiesControl.RepositoryItemFieldSpinEdit source = item as AutoPropertiesControl.RepositoryItemFieldSpinEdit;
                    if (source == null)
                    {
                        return;
                    }

                    this.fieldName = source.fieldName;
                    this.field = source.field;
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        private class FieldSpinEdit : SpinEdit
        {
            static FieldSpinEdit()
            {
                AutoPropertiesControl.RepositoryItemFieldSpinEdit.RegisterCustomSpinEdit();
            }

            public FieldSpinEdit()
            {
            }

            /// <summary>
            /// This constructor writes into Properties, which is null unless the base properties
            /// object is a RepositoryItemFieldSpinEdit.
            /// </summary>
            internal FieldSpinEdit(Dictionary<object, double> factors, AutoPropertiesControl.Field field, string fieldName)
            {
                this.Properties.factors = factors;
                this.Properties.field = field;
                this.Properties.fieldName = fieldName;
            }

            public override string EditorTypeName
            {
                get
                {
                    return "FieldSpinEdit";
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
            public new AutoPropertiesControl.RepositoryItemFieldSpinEdit Properties
            {
                get
                {
                    return (base.Properties as AutoPropertiesControl.RepositoryItemFieldSpinEdit);
                }
            }

            private Dictionary<object, double> Factors
            {
                get
                {
                    return Properties.factors;
                }
            }

            private AutoPropertiesControl.Field Field
            {
                get
                {
                    return Properties.field;
                }
            }

            private string FieldName
            {
                get
                {
                    return Properties.fieldName;
                }
            }

            /// <summary>
            /// Strings have their leading and trailing asterisks removed before storage, so
            /// "*12.5*" becomes "12.5"; other values pass through unchanged.
            /// </summary>
            public override object EditValue
            {
                get
                {
                    return base.EditValue;
                }

                set
                {
                    base.EditValue = (((value) is string) ? ((string)(value)).Trim('*') : value);
                }
            }
        }

        /// <summary>
        /// The field is exposed as a descriptor in the fixed "Properties" category. Its SetValue
        /// and ResetValue do nothing, so the descriptor only reports values, and ComponentType
        /// returns the property type as well.
        /// </summary>
        public class UnboundRow : PropertyDescriptor
        {
            private AutoPropertiesControl.Field field;
            private readonly Type propertyType;

            internal UnboundRow(AutoPropertiesControl.Field field, string name, Type propertyType) : base(name, null)
            {
                this.field = field;
                this.propertyType = propertyType;
            }

            protected UnboundRow(string name, Attribute[] attrs) : base(name, attrs)
            {
            }

            protected UnboundRow(MemberDescriptor descr) : base(descr)
            {
            }

            protected UnboundRow(MemberDescriptor descr, Attribute[] attrs) : base(descr, attrs)
            {
            }

            public override string Category
            {
                get
                {
                    return "Properties";
                }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override Type ComponentType
            {
                get
                {
                    return this.propertyType;
                }
            }

            public override bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public override Type PropertyType
            {
                get
                {
                    return this.propertyType;
                }
            }

            public override string Description
            {
                get
                {
                    // The tooltip is passed through SirioUti.BuilderQuery; the description is null
                    // when there is no definition or no tooltip.
                    AutoFieldsControl.DataDefinitionAttribute definition = this.field.definition;
                    if ((definition == null))
                    {
                        return null;
                    }

                    string tooltip = definition.tooltip;
                    if ((tooltip == null))
                    {
                        return null;
                    }

                    return SirioUti.BuilderQuery(tooltip, false, false, string.Empty);
                }
            }

            public override void ResetValue(object component)
            {
            }

            /// <summary>
            /// The component argument is ignored and the field's targets are merged, as in
            /// ReadValue but without string conversion. Targets of 4 and 4 give 4, while 4 and 5,
            /// any null or an empty target list give null.
            /// </summary>
            public override object GetValue(object component)
            {
                object result = null;
                foreach (object item in this.field.targets)
                {
                    object itemValue = this.field.fi.GetValue(item);
                    if ((itemValue == null))
                    {
                        result = null;
                        break;
                    }

                    if ((result == null))
                    {
                        result = itemValue;
                    }
                    else if (!object.Equals(result, itemValue))
                    {
                        result = null;
                        break;
                    }
                }

                return result;
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            /// <summary>
            /// A grouped field gets one child descriptor for each field in its group, in the
            /// group's order; an ungrouped field uses the default child properties.
            /// </summary>
            public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
            {
                if ((this.field.group == null))
                {
                    return base.GetChildProperties(instance, filter);
                }

                List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
                foreach (AutoPropertiesControl.Field child in this.field.group.fields)
                {
                    descriptors.Add(child.CreateDescriptor());
                }

                return new PropertyDescriptorCollection(descriptors.ToArray());
            }
        }
    }
}

/*
 * Builds the editor for one member whose definition is of a radio or a select kind; Walk calls it
 * with the member, its owner object and the group map of its page. Both overloads take the same
 * path. First the name must pass acceptedNames, rejectedNames and fieldDefinitions. Then a
 * caller's definition of the same kind replaces the member's, the top class definition supplies
 * defaults, and the member's group is found or made by label. Finally a FieldEntry ties the editor
 * to its member and reads the value in; it joins entries and, ordered by index, the group's
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SirioBase;

namespace TeltaZo
{
    public partial class AutoFieldsControl
    {
        /// <summary>
        /// Builds one radio-style check box for a member and files it into the group named by its
        /// label. Returns false when the member is filtered out or hidden, true once the editor is
        /// added to both this.entries and the group list.
        /// </summary>
        private bool AddField(Stack<AutoFieldsControl.ClassDefinitionAttribute> classStack, Dictionary<string, AutoFieldsControl.FieldGroup> groups, AutoFieldsControl.RadioDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object source)
        {
            // A non-empty this.acceptedNames acts as an allow-list, and an empty one lets every name through.
            // Names in this.rejectedNames are always skipped.
            if (this.acceptedNames.Count > 0 && !this.acceptedNames.Contains(fieldName))
                return false;
            if (this.rejectedNames.Contains(fieldName))
                return false;
            // With an object present, only names with an entry in this.fieldDefinitions get an editor. Without
            // an object the lookup below still runs, so this.fieldDefinitions must then hold the name or the
            // indexer throws.
            if (!this.fieldDefinitions.ContainsKey(fieldName) && source != null)
                return false;

            // An entry in this.fieldDefinitions of the same attribute kind replaces the attribute from the
            // member. An entry of another kind is ignored.
            AutoFieldsControl.RadioDefinitionAttribute overrideDefinition = this.fieldDefinitions[fieldName] as AutoFieldsControl.RadioDefinitionAttribute;
            // Walk has already registered the name, holding the caller's definition for the
            // member's key or null. A null entry here keeps the member's own attribute.
            if (overrideDefinition != null)
                definition = overrideDefinition;
            // When the peek gives null, the shared defaultClassDefinition supplies the group label
            // and the group size.
            AutoFieldsControl.ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            // Visibility is tested after the replacement, so the caller's definition decides
            // whether the member shows, whatever its own attribute says.
            if (!definition.visible)
                return false;

            // For example, a member with no groupLabel under a class labelled "Options" goes to
            // group "Options". With neither label set, it joins the one unnamed group.
            string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
            AutoFieldsControl.FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                // The first member to reach a group fixes it: that member's groupIndex becomes the
                // group's order, and the class sets its size. The unnamed group always gets order
                // 0.
                group = new AutoFieldsControl.FieldGroup { classDefinition = classDefinition, order = string.IsNullOrEmpty(groupName) ? 0 : definition.groupIndex, caption = SirioUti.BuilderQuery(groupName, true, true, this.localizerPrefix), size = classDefinition.size };
                groups[groupName] = group;
            }
            // newLine and separator are pending separator values. They are copied into this
            // editor's args and then reset, so a separator applies only to the first editor that
            // gets it.
            if (definition.beginRow)
                newLine = true;

            // A separatorSize of zero or less keeps the value passed in.
            if (definition.separatorSize > 0)
                separator = definition.separatorSize;

            AutoFieldsControl.FieldEntry entry = new AutoFieldsControl.FieldEntry(this){ objs = source, fi = member, definition = definition, fieldName = fieldName };
            CheckEdit checkEdit = new CheckEdit();
            // The box starts without text, because the label normally goes in a separate control
            // made below.
            checkEdit.Text = string.Empty;
            checkEdit.Tag = entry;
            checkEdit.ToolTip = SirioUti.BuilderQuery(definition.tooltip, true, true, this.localizerPrefix);
            checkEdit.Properties.CheckStyle = CheckStyles.Radio;
            // Check edits that share a groupIndex form one radio set, so checking one clears the
            // others. The same number also orders a new group.
            checkEdit.Properties.RadioGroupIndex = definition.groupIndex;
            // With nativeLabel set but no label text, the box stays textless and no separate label
            // is made either.
            if (definition.nativeLabel && !string.IsNullOrEmpty(definition.label))
            {
                checkEdit.Properties.AllowHtmlDraw = DefaultBoolean.True;
                checkEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
                checkEdit.Text = SirioUti.BuilderQuery(definition.label, true, true, this.localizerPrefix);
                // textOnTheRight puts the glyph at the near side, so the text follows it.
                checkEdit.Properties.GlyphAlignment = definition.textOnTheRight ? HorzAlignment.Near : HorzAlignment.Far;
                // The default alignment (Near) maps to Far and Center maps to Center. Any other
                // value, Far included, maps to Near.
                checkEdit.Properties.Appearance.TextOptions.HAlignment = definition.alignment == default ? HorzAlignment.Far : ((definition.alignment == System.Drawing.StringAlignment.Center) ? HorzAlignment.Center : HorzAlignment.Near);
            }
            // The tooltip takes HTML whether or not a native label was set.
            checkEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
            checkEdit.Enabled = definition.enabled;
            checkEdit.EditValueChanged += new EventHandler(this.OnEditorEditValueChanged);
            checkEdit.LostFocus += new EventHandler(this.SaveIfPending);
            checkEdit.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
            entry.baseControl = checkEdit;
            entry.index = definition.index;
            // A native label lives inside the check edit, so no width is reserved for a separate
            // one.
            entry.labelSize = (definition.nativeLabel ? 0 : definition.labelSize);
            entry.editSize = definition.editSize;
            entry.newLine = newLine;
            entry.separatorSize = separator;
            entry.leftOffsetSize = definition.leftOffsetSize;
            // newLine and separator are value parameters, so these resets change only this call's
            // copies.
            newLine = false;
            separator = 0;
            if (!definition.nativeLabel)
                entry.detailsControl = this.CreateLabel(definition);

            // The entry goes after every field whose index is at most its own, so equal indexes
            // keep arrival order. For example, indexes [1, 3, 3, 5] plus a new 3 puts it at
            // position 3, before the 5.
            int index = 0;
            while (index < group.fields.Count)
            {
                int num = group.fields[index].index;
                if (definition.index < num)
                    break;
                index++;
            }
            // The member's current value is loaded before the entry is registered.
            entry.ReadValue(scales, false);
            // entries is the list that OnDefaultValueSet reloads, while group.fields drives the
            // layout.
            this.entries.Add(entry);
            group.fields.Insert(index, entry);
            return true;
        }

        /// <summary>
        /// Same filtering, replacement, grouping and insertion as the radio overload, but the
        /// editor is a drop-down list, and a separate label is always made.
        /// </summary>
        private bool AddField(Stack<AutoFieldsControl.ClassDefinitionAttribute> classStack, Dictionary<string, AutoFieldsControl.FieldGroup> groups, AutoFieldsControl.SelectDefinitionAttribute definition, string fieldName, bool newLine, int separator, MemberInfo member, object source)
        {
            if (this.acceptedNames.Count > 0 && !this.acceptedNames.Contains(fieldName))
                return false;
            if (this.rejectedNames.Contains(fieldName))
                return false;
            if (!this.fieldDefinitions.ContainsKey(fieldName) && source != null)
                return false;

            // The replacing attribute inherits selectName when it has none, and inherits
            // editEnable when the member's attribute sets it. This changes the stored this.fieldDefinitions
            // entry for later builds too.
            AutoFieldsControl.SelectDefinitionAttribute overrideDefinition = this.fieldDefinitions[fieldName] as AutoFieldsControl.SelectDefinitionAttribute;
            if (overrideDefinition != null)
            {
                if (string.IsNullOrEmpty(overrideDefinition.selectName))
                    overrideDefinition.selectName = definition.selectName;
                // editEnable can only be switched on from the member's attribute: a member's true
                // wins over a caller's false, while a member's false keeps the caller's value.
                if (definition.editEnable)
                    overrideDefinition.editEnable = definition.editEnable;
                definition = overrideDefinition;
            }
            AutoFieldsControl.ClassDefinitionAttribute classDefinition = DaltaraUti.PeekSecure(classStack) ?? AutoFieldsControl.defaultClassDefinition;

            if (!definition.visible)
                return false;

            string groupName = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
            AutoFieldsControl.FieldGroup group;
            if (groups.ContainsKey(groupName))
            {
                group = groups[groupName];
            }
            else
            {
                // As for radio fields, the first member of a group sets its order and size.
                group = new AutoFieldsControl.FieldGroup { classDefinition = classDefinition, order = string.IsNullOrEmpty(groupName) ? 0 : definition.groupIndex, caption = SirioUti.BuilderQuery(groupName, true, true, this.localizerPrefix), size = classDefinition.size };
                groups[groupName] = group;
            }
            if (definition.beginRow)
                newLine = true;

            if (definition.separatorSize > 0)
                separator = definition.separatorSize;

            // Unlike the radio case, labelSize is taken as given, because a select always gets its
            // own label.
            AutoFieldsControl.FieldEntry entry = new AutoFieldsControl.FieldEntry(this){ objs = source, fi = member, definition = definition, fieldName = fieldName, index = definition.index, labelSize = definition.labelSize, editSize = definition.editSize, newLine = newLine, separatorSize = separator, leftOffsetSize = definition.leftOffsetSize };
            newLine = false;
            separator = 0;
            entry.detailsControl = this.CreateLabel(definition);
            ComboBoxEdit comboBoxEdit;
            // Without editEnable the editor is an ImageComboBoxEdit that only lets the user pick;
            // with it, a plain ComboBoxEdit that also takes typed text. ImageComboBoxEdit derives
            // from ComboBoxEdit, so both fit comboBoxEdit.
            if (!definition.editEnable)
            {
                ImageComboBoxEdit imageCombo = new ImageComboBoxEdit();
                imageCombo.ToolTip = SirioUti.BuilderQuery(definition.tooltip, true, true, this.localizerPrefix);
                imageCombo.AllowHtmlTextInToolTip = DefaultBoolean.True;
                imageCombo.Enabled = definition.enabled;
                imageCombo.Properties.ReadOnly = definition.readOnly;
                imageCombo.Enabled = definition.enabled;
                // Null input is allowed only when emptyString is given, and NullText shows its
                // localized text while the value is null.
                imageCombo.Properties.AllowNullInput = string.IsNullOrEmpty(definition.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
                imageCombo.Properties.NullText = SirioUti.BuilderQuery(definition.emptyString, true, true, this.localizerPrefix);
                if (!definition.editEnable)
                {
                    // This inner test always holds in this branch. One click opens the list, and
                    // the text cannot be edited.
                    imageCombo.Properties.ShowDropDown = ShowDropDown.SingleClick;
                    imageCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }
                // Both kinds use OnImageComboKeyDown instead of the OnEditorKeyDown that radio
                // fields use.
                imageCombo.KeyDown += new KeyEventHandler(this.OnImageComboKeyDown);
                imageCombo.EditValueChanged += new EventHandler(this.OnEditorEditValueChanged);
                imageCombo.Tag = entry;
                entry.baseControl = imageCombo;
                comboBoxEdit = imageCombo;
            }
            else
            {
                ComboBoxEdit combo = new ComboBoxEdit();
                combo.ToolTip = SirioUti.BuilderQuery(definition.tooltip, true, true, this.localizerPrefix);
                combo.AllowHtmlTextInToolTip = DefaultBoolean.True;
                combo.Enabled = definition.enabled;
                combo.Properties.ReadOnly = definition.readOnly;
                combo.Enabled = definition.enabled;
                combo.Properties.AllowNullInput = string.IsNullOrEmpty(definition.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
                combo.Properties.NullText = SirioUti.BuilderQuery(definition.emptyString, true, true, this.localizerPrefix);
                combo.KeyDown += new KeyEventHandler(this.OnImageComboKeyDown);
                combo.EditValueChanged += new EventHandler(this.OnEditorEditValueChanged);
                combo.Tag = entry;
                entry.baseControl = combo;
                comboBoxEdit = combo;
            }
            // The instance handler takes precedence over the static one. With neither set, an
            // enum member still lists its values and every member shows its current value.
            OnPopulateSelectEvent populateSelectEvent = this.onPopulateSelect ?? AutoFieldsControl.onPopulateSelectDefault;
            // With no member, no items, value or empty item are set, so a pick-only editor ends up
            // disabled below.
            if (member != null)
            {
                PropertyInfo propertyInfo = member as PropertyInfo;
                FieldInfo fieldInfo = member as FieldInfo;
                // A member that is neither a property nor a field counts as object, so it never
                // gets enum items.
                Type memberType = propertyInfo != null ? propertyInfo.PropertyType : (fieldInfo != null ? fieldInfo.FieldType : typeof(object));
                // The handler gets the combo's Properties to fill, and it is called only when
                // selectName is set.
                if (populateSelectEvent != null && !string.IsNullOrEmpty(definition.selectName))
                    populateSelectEvent(this, new OnPopulateSelectArgs() { name = definition.selectName, select = comboBoxEdit.Properties });
                // Enum values are listed only when the handler added nothing. Each item's Value is
                // the enum value, which matches the EditValue set below.
                if (comboBoxEdit.Properties.Items.Count == 0 && memberType.IsEnum)
                {
                    comboBoxEdit.Properties.Items.Clear();
                    foreach (Enum enumValue in Enum.GetValues(memberType))
                    {
                        ImageComboBoxItem comboBoxItem = new ImageComboBoxItem();
                        comboBoxItem.Description = enumValue.GetHint();
                        comboBoxItem.Value = enumValue;
                        comboBoxEdit.Properties.Items.Add((object)comboBoxItem);
                    }
                }
                // The value is read straight from the member by reflection, before ReadValue runs.
                object memberValue = source == null ? null : (propertyInfo != null ? propertyInfo.GetValue(source) : (fieldInfo != null ? fieldInfo.GetValue(source) : null));
                if (memberValue != null)
                {
                    // this.ignoreChanges is raised while the initial value is set, and its previous value
                    // is restored even if an exception is thrown. This lets the change handler
                    // tell this load apart from user edits.
                    bool wasIgnoringChanges = this.ignoreChanges;
                    this.ignoreChanges = true;
                    try
                    {
                        // For example, an enum value is set as itself, while an int 5 is set as
                        // the text "5".
                        if (memberType.IsEnum)
                            comboBoxEdit.EditValue = (Enum)memberValue;
                        else
                            comboBoxEdit.EditValue = memberValue.ToString();
                    }
                    finally
                    {
                        this.ignoreChanges = wasIgnoringChanges;
                    }
                }
                entry.ReadValue(scales, false);
                // The empty item is inserted after the value load, at position 0, so it heads the
                // list with a DBNull value and the same text as NullText.
                if (!string.IsNullOrEmpty(definition.emptyString))
                {
                    ImageComboBoxItem comboBoxItem = new ImageComboBoxItem();
                    comboBoxItem.Description = SirioUti.BuilderQuery(definition.emptyString, true, true, this.localizerPrefix);
                    comboBoxItem.Value = DBNull.Value;
                    comboBoxEdit.Properties.Items.Insert(0, (object)comboBoxItem);
                }
            }
            // Same ordered insertion as for radio fields: after every field whose index is at most
            // this one's.
            int index = 0;
            while (index < group.fields.Count)
            {
                int num = group.fields[index].index;
                if (definition.index < num)
                    break;
                index++;
            }
            if (comboBoxEdit != null)
            {
                // A pick-only list with nothing to pick is disabled together with its label. This
                // happens when there are no handler items, no enum values and no emptyString; an
                // editable combo stays enabled, since text can be typed.
                if (comboBoxEdit.Properties.Items.Count == 0 && !definition.editEnable)
                {
                    comboBoxEdit.Enabled = false;
                    if (entry.detailsControl != null)
                        entry.detailsControl.Enabled = false;
                }
            }
            // Registered in entries for later reloads, and in the group for layout.
            this.entries.Add(entry);
            group.fields.Insert(index, entry);
            return true;
        }
    }
}

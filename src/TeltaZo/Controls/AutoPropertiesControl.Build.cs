using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AppleUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using SirioBase;
using static TeltaZo.AutoFieldsControl;

namespace TeltaZo.Controls
{
    public partial class AutoPropertiesControl
    {
        /// <summary>
        /// The rebuild: keeps the scales for a later Renew, drops the rows, and makes an editor
        /// row, under the category row of its group, for each annotated member of the edited
        /// objects' class that the definitions accept. A member keeps the Field of its name, with
        /// its editor and its enabled and visible state, and now reads the current objects; one
        /// with no Field yet gets a new one and its editor (Reset() drops them first). A member's
        /// definition is the caller's in vFields under its key (prefix, the class name unless
        /// ignoreClassName or its class definition says otherwise, and the member name, joined by
        /// "/", as AutoFieldsControl keys them), else its own. Then every value is read.
        /// </summary>
        private void Rebuild(Dictionary<object, double> vScale)
        {
            scales = vScale;
            Rows.Clear();
            var groups = new Dictionary<string, FieldGroup>();
            if (selectedObjects.Count > 0)
            {
                objectType = selectedObjects[0].GetType();
                ClassDefinitionAttribute classDefinition = ClassDefinition(classDefinitions, objectType.Name, objectType) ?? defaultClassDefinition;
                string key = prefix;
                if (!ignoreClassName && classDefinition.useAsNamePrefix)
                    key = JoinKey(key, classDefinition.name ?? objectType.Name);
                Walk(selectedObjects, objectType, null, key, classDefinition, groups);
            }
            // Set after the fields are made: the grid then asks them for its properties.
            SelectedObjects = selectedObjects.ToArray();
            foreach (FieldGroup group in groups.Values.OrderBy(g => g))
                AddGroupRows(Controls, group, true);
            ReadValues(scales);
        }

        /// <summary>
        /// Makes the fields of the objects' annotated members, in definition order, and puts each
        /// in its group (the member's group label, else the class's). A member with a class
        /// definition shows its value read-only and gets the fields of its value's class as its own
        /// group (child rows) when no object holds null there; their names follow the member's and
        /// "=>" unless the class or the member says otherwise. Names left out by vAccept or named
        /// in vReject get no field.
        /// </summary>
        private List<Field> Walk(List<object> objects, Type type, string namePrefix, string keyPrefix, ClassDefinitionAttribute classDefinition, Dictionary<string, FieldGroup> groups)
        {
            var walked = new List<Field>();
            var members = type.GetDataMembers(BindingFlags.Instance | BindingFlags.Public, true)
                .Select(m => new { member = m, definition = m.GetCustomAttribute<DataDefinitionAttribute>(true) })
                .Where(m => m.definition != null).OrderBy(m => m.definition.order);
            foreach (var item in members)
            {
                MemberInfo member = item.member;
                string key = JoinKey(keyPrefix, member.Name);
                DataDefinitionAttribute definition = null;
                if (fieldDefinitions == null || !fieldDefinitions.TryGetValue(key, out definition) || definition == null)
                    definition = item.definition;
                string name = FieldName(namePrefix, definition, member);
                if ((acceptedNames != null && acceptedNames.Count > 0 && !acceptedNames.Contains(name)) || (rejectedNames != null && rejectedNames.Contains(name)))
                    continue;

                Field field;
                bool made = !fieldsByName.TryGetValue(name, out field);
                if (made)
                    field = new Field(this)
                    {
                        fieldName = name,
                        fi = member,
                        definition = definition,
                        targets = objects,
                        position = walked.Count,
                        label = GetFieldLabel(definition) ?? name,
                        enabled = definition.enabled,
                        visible = IsVisible(objects, member, name, definition.visible),
                        locked = definition.readOnly || member.IsReadOnly()
                    };
                else
                {
                    field.fi = member;
                    field.targets = objects;
                    field.position = walked.Count;
                }
                if (definition is ClassDefinitionAttribute nested)
                {
                    List<object> values = objects.Select(o => member.GetValue(o)).ToList();
                    if (values.Contains(null))
                        continue;
                    nested = ClassDefinition(classDefinitions, member.GetMemberType().Name, member) ?? defaultClassDefinition;
                    field.locked = true;
                    field.group = new FieldGroup { name = name, classDefinition = nested };
                    field.group.fields = Walk(values, member.GetMemberType(), nested.useAsNamePrefix ? name : namePrefix, key, nested, null);
                }
                else if (definition is NumberDefinitionAttribute number)
                {
                    field.unitType = number.unitType;
                    field.precision = NumberUti.isNull(number.decimals) ? Defs.Null : number.decimals;
                }
                walked.Add(field);
                if (made)
                {
                    field.editor = CreateEditor(field);
                    fields.Add(field);
                    fieldsByName[name] = field;
                }
                if (groups == null)
                    continue;

                string groupLabel = definition.groupLabel ?? classDefinition.groupLabel ?? string.Empty;
                FieldGroup fieldGroup;
                if (!groups.TryGetValue(groupLabel, out fieldGroup))
                    groups[groupLabel] = fieldGroup = new FieldGroup { name = SirioUti.BuilderQuery(groupLabel, true, true, null), order = groupLabel.Length == 0 ? 0 : definition.groupIndex, index = groups.Count, classDefinition = classDefinition };
                fieldGroup.fields.Add(field);
            }
            return walked;
        }

        /// <summary>
        /// Shown when its definition says so and no edited object hides it (IPropertyVisible),
        /// unless an OnVisible handler decides otherwise.
        /// </summary>
        private bool IsVisible(List<object> objects, MemberInfo member, string name, bool visible)
        {
            visible = visible && objects.OfType<IPropertyVisible>().All(o => o.PropertyVisible(name));
            if (onVisible == null)
                return visible;
            var args = new OnVisibleArgs { shortName = member.Name, fullName = name, visible = visible, fi = member };
            onVisible(this, args);
            return args.visible;
        }

        /// <summary>
        /// The field's editor, by the member's type: a check box for a bool, a number editor for
        /// a number, a choice for an enum or a select definition (its items from OnPopulateSelect,
        /// else the shared default handler), else a text editor (with a button raising
        /// OnCustomClick when the definition has one). Typed text is saved after a pause, on Enter
        /// or on leaving; a check box or a choice saves at once.
        /// </summary>
        private BaseEdit CreateEditor(Field field)
        {
            Type type = field.fi.GetMemberType();
            BaseEdit editor;
            if (type == typeof(bool))
                editor = new CheckEdit();
            else if (type == typeof(int) || type == typeof(long) || type == typeof(float) || type == typeof(double) || type == typeof(decimal) || type == typeof(DaltaraLib.NumberBase))
                editor = new FieldSpinEdit(scales, field, field.fieldName);
            else if (type.IsEnum || field.definition is SelectDefinitionAttribute)
            {
                var combo = new ImageComboBoxEdit();
                if (type.IsEnum)
                    foreach (object value in Enum.GetValues(type))
                        combo.Properties.Items.Add(new ImageComboBoxItem { Description = value.ToString(), Value = value });
                (onPopulateSelect ?? onPopulateSelectDefault)?.Invoke(this, new OnPopulateSelectArgs { name = field.fieldName, select = combo.Properties });
                combo.KeyDown += OnImageComboKeyDown;
                editor = combo;
            }
            else if (field.definition.hasButton)
            {
                var button = new ButtonEdit();
                button.ButtonClick += (sender, e) => onCustomClick?.Invoke(this, new OnCustomClickArgs { name = field.fi.Name, fullName = field.fieldName, objs = field.targets, values = field.targets.Select(o => field.fi.GetValue(o)).ToList() });
                editor = button;
            }
            else if (field.locked)
                editor = new DevExpress.XtraEditors.TextEdit();
            else
            {
                var editDefault = new EditDefault();
                editDefault.DefaultValue += OnEditorDefaultValue;
                editor = editDefault;
            }

            editor.Tag = field;
            editor.Enabled = field.enabled;
            editor.Properties.ReadOnly = field.locked;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            if (editor is DevExpress.XtraEditors.TextEdit)
                editor.EditValueChanging += OnEditorEditValueChanging;
            else
                editor.Properties.EditValueChanged += OnEditorEditValueChanged;
            return editor;
        }

        /// <summary>
        /// Reads every field's value into its editor again, leaving an editor that already shows
        /// it as it is.
        /// </summary>
        private void ReadValues(Dictionary<object, double> factors)
        {
            foreach (Field field in fields)
                field.ReadValue(factors, true);
        }
    }
}

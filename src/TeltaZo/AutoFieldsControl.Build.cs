using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using SirioBase;

namespace TeltaZo
{
    public partial class AutoFieldsControl
    {
        /// <summary>
        /// The rebuild: drops the old editors, keeps obj and vScale for a later rebuild (boundObject, scales)
        /// and makes one editor per annotated field or property of obj, through the builder of
        /// its definition's kind (a kind with no builder - colour, list, custom - gets none).
        /// Each member is registered in fieldDefinitions under its name with the definition the caller gave
        /// under its key, or none. Groups are laid out one below the other, in group order; the
        /// groups of members that name a tab go on that tab's page of a tab control (tabControl) below.
        /// </summary>
        private void Rebuild(object obj, Dictionary<object, double> vScale)
        {
            if (building)
                return;
            building = true;
            try
            {
                ClearFields();
                boundObject = obj;
                scales = vScale;
                builtWidth = Width;
                tabControl = null;
                tabsByName.Clear();
                // A copy, so that the names registered here do not reach the caller's dictionary.
                fieldDefinitions = fieldDefinitions == null ? new Dictionary<string, DataDefinitionAttribute>() : new Dictionary<string, DataDefinitionAttribute>(fieldDefinitions);
                if (acceptedNames == null) acceptedNames = new HashSet<string>();
                if (rejectedNames == null) rejectedNames = new HashSet<string>();
                if (acceptedClasses == null) acceptedClasses = new HashSet<string>();
                BuildRejectPatterns();
                if (obj == null)
                    return;

                // The main class's definition (the caller's for the class name, else the class's
                // own attribute) heads the class stack; its name joins the keys, after the
                // prefix, unless ignoreMainClass is set or the class does not ask for it.
                var main = new FieldPage();
                var tabs = new Dictionary<string, FieldPage>();
                var classes = new Stack<ClassDefinitionAttribute>();
                Type type = obj.GetType();
                ClassDefinitionAttribute classDefinition = ClassDefinition(classDefinitions, type.Name, type);
                string key = prefix;
                if (classDefinition != null)
                {
                    classes.Push(classDefinition);
                    if (!ignoreMainClass && classDefinition.useAsNamePrefix)
                        key = JoinKey(key, classDefinition.name ?? type.Name);
                }
                Walk(obj, classes, null, key, main, tabs);

                // With no columnsCount set, two columns: a label and its editor side by side.
                int columnWidth = Math.Max(1, (ClientSize.Width - Padding.Horizontal) / (columnsCount > 0 ? columnsCount : 2));
                if (columnWidth != blockWidth)
                {
                    blockWidth = columnWidth;
                    columnSizes = null;
                }
                FillColumnSizes(ref columnSizes, 0, blockWidth, 0, 0, LayoutColumns, false, false);
                int top = LayOut(Controls, main, Padding.Top);
                if (tabs.Count == 0)
                    return;

                tabControl = new XtraTabControl { Top = top, Width = ClientSize.Width };
                int pageHeight = 0;
                foreach (FieldPage tab in tabs.Values.OrderBy(t => t))
                {
                    tab.page = tabControl.TabPages.Add(SirioUti.BuilderQuery(tab.label, false, true, localizerPrefix));
                    tab.control = tab.page;
                    tabsByName[tab.name] = tab;
                    pageHeight = Math.Max(pageHeight, LayOut(tab.page.Controls, tab, Padding.Top));
                }
                tabControl.Height = pageHeight + TabHeaderHeight;
                Controls.Add(tabControl);
            }
            finally
            {
                building = false;
            }
        }

        /// <summary>
        /// Builds the editors of source's annotated members, in definition order. A member marked
        /// with a class definition is walked in turn, with that definition on top of the class
        /// stack, when its class is accepted (vAcceptClasses empty or naming it) and its value is
        /// not null; its members' names then follow the member's name and "=>" (unless the class
        /// does not ask for it, or a member has noPrefixName). A member's key is the keys before
        /// it and its own name joined by "/", as GridObjectHelper keys the definitions.
        /// </summary>
        private void Walk(object source, Stack<ClassDefinitionAttribute> classes, string namePrefix, string keyPrefix, FieldPage main, Dictionary<string, FieldPage> tabs)
        {
            var members = source.GetType().GetDataMembers(BindingFlags.Instance | BindingFlags.Public, true)
                .Select(m => new { member = m, definition = m.GetCustomAttribute<DataDefinitionAttribute>(true) })
                .Where(m => m.definition != null).OrderBy(m => m.definition.order);
            foreach (var item in members)
            {
                MemberInfo member = item.member;
                DataDefinitionAttribute definition = item.definition;
                string name = FieldName(namePrefix, definition, member);
                string key = JoinKey(keyPrefix, member.Name);
                if (definition is ClassDefinitionAttribute)
                {
                    Type memberType = member.GetMemberType();
                    object value = member.GetValue(source);
                    ClassDefinitionAttribute nested = ClassDefinition(classDefinitions, memberType.Name, member);
                    if (value == null || !nested.visible || (acceptedClasses.Count > 0 && !acceptedClasses.Contains(memberType.Name)))
                        continue;
                    classes.Push(nested);
                    Walk(value, classes, nested.useAsNamePrefix ? name : namePrefix, key, main, tabs);
                    classes.Pop();
                    continue;
                }
                if (rejectedPatterns.Any(pattern => pattern.IsMatch(name)))
                    continue;
                if (!fieldDefinitions.ContainsKey(name))
                {
                    DataDefinitionAttribute given;
                    fieldDefinitions.TryGetValue(key, out given);
                    fieldDefinitions[name] = given;
                }

                string tabName = (fieldDefinitions[name] ?? definition).tabName;
                FieldPage tab = main;
                if (!string.IsNullOrEmpty(tabName) && !tabs.TryGetValue(tabName, out tab))
                {
                    DataDefinitionAttribute tabDefinition = fieldDefinitions[name] ?? definition;
                    tabs[tabName] = tab = new FieldPage { name = tabName, label = tabDefinition.tabLabel ?? tabName, order = tabDefinition.tabIndex };
                }
                Dictionary<string, FieldGroup> groups = tab.groups;
                switch (definition)
                {
                    case StringDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case NumberDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case SelectDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case CheckDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case RadioDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case CustomControlDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case CaptionDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case LabelDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case DummyDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                    case SeparatorDefinitionAttribute d: AddField(classes, groups, d, name, false, 0, member, source); break;
                }
            }
        }

        /// <summary>
        /// The class definition the caller gave for the class name (vClasses), else the one the
        /// member or class carries, or null.
        /// </summary>
        internal static ClassDefinitionAttribute ClassDefinition(Dictionary<string, ClassDefinitionAttribute> classes, string className, MemberInfo member)
        {
            ClassDefinitionAttribute definition;
            if (classes != null && classes.TryGetValue(className, out definition) && definition != null)
                return definition;
            return member.GetCustomAttribute<ClassDefinitionAttribute>(true);
        }

        /// <summary>
        /// A member's name on its form: the definition's name, else the member's, after the name
        /// prefix and "=>" when there is a prefix and the definition does not refuse it.
        /// </summary>
        internal static string FieldName(string namePrefix, DataDefinitionAttribute definition, MemberInfo member)
        {
            return namePrefix == null || definition.noPrefixName ? definition.name ?? member.Name : namePrefix + "=>" + (definition.name ?? member.Name);
        }

        internal static string JoinKey(string prefix, string name)
        {
            return string.IsNullOrEmpty(prefix) ? name : prefix + "/" + name;
        }

        /// <summary>
        /// Lays the groups of a page out one below the other from top, in group order; returns
        /// the bottom.
        /// </summary>
        private int LayOut(ControlCollection controls, FieldPage page, int top)
        {
            foreach (FieldGroup group in page.groups.Values.OrderBy(g => g))
            {
                int height;
                LayOutGroup(controls, group, 0, top, out height, false);
                top += height;
            }
            return top;
        }

        /// <summary>
        /// Reloads into every editor the value its member now has, leaving unchanged ones alone.
        /// </summary>
        private void OnDefaultValueSet()
        {
            foreach (FieldEntry entry in entries)
                entry.ReadValue(scales, true);
        }

        /// <summary>
        /// A field's button raises OnButtonClick with the field's name.
        /// </summary>
        private void SearchButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            FieldEntry entry = (sender as Control)?.Tag as FieldEntry;
            onButtonClick?.Invoke(this, new OnButtonClickArgs { name = entry?.fieldName });
        }
    }
}

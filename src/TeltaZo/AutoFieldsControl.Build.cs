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
        /// The rebuild: drops the old editors, keeps obj and vScale for a later rebuild (gn, go)
        /// and makes one editor per annotated field or property of obj, through the builder of
        /// its definition's kind (a kind with no builder - colour, list, custom - gets none).
        /// Each member is registered in gp under its name with the definition the caller gave
        /// under its key, or none. Groups are laid out one below the other, in group order; the
        /// groups of members that name a tab go on that tab's page of a tab control (hc) below.
        /// </summary>
        private void UncheckDisk(object obj, Dictionary<object, double> vScale)
        {
            if (gx)
                return;
            gx = true;
            try
            {
                UncheckDisk();
                gn = obj;
                go = vScale;
                hb = Width;
                hc = null;
                gu.Clear();
                // A copy, so that the names registered here do not reach the caller's dictionary.
                gp = gp == null ? new Dictionary<string, DataDefinitionAttribute>() : new Dictionary<string, DataDefinitionAttribute>(gp);
                if (gs == null) gs = new HashSet<string>();
                if (nameHeader == null) nameHeader = new HashSet<string>();
                if (messageToken == null) messageToken = new HashSet<string>();
                BuildQueue();
                if (obj == null)
                    return;

                // The main class's definition (the caller's for the class name, else the class's
                // own attribute) heads the class stack; its name joins the keys, after the
                // prefix, unless ignoreMainClass is set or the class does not ask for it.
                var main = new ImageList();
                var tabs = new Dictionary<string, ImageList>();
                var classes = new Stack<ClassDefinitionAttribute>();
                Type type = obj.GetType();
                ClassDefinitionAttribute classDefinition = ClassDefinition(gq, type.Name, type);
                string key = gw;
                if (classDefinition != null)
                {
                    classes.Push(classDefinition);
                    if (!gy && classDefinition.useAsNamePrefix)
                        key = JoinKey(key, classDefinition.name ?? type.Name);
                }
                Walk(obj, classes, null, key, main, tabs);

                // With no columnsCount set, two columns: a label and its editor side by side.
                int columnWidth = Math.Max(1, (ClientSize.Width - Padding.Horizontal) / (columnsCount > 0 ? columnsCount : 2));
                if (columnWidth != he)
                {
                    he = columnWidth;
                    hp = null;
                }
                UncheckDisk(ref hp, 0, he, 0, 0, d_, false, false);
                int top = LayOut(Controls, main, Padding.Top);
                if (tabs.Count == 0)
                    return;

                hc = new XtraTabControl { Top = top, Width = ClientSize.Width };
                int pageHeight = 0;
                foreach (ImageList tab in tabs.Values.OrderBy(t => t))
                {
                    tab.ny = hc.TabPages.Add(SirioUti.BuilderQuery(tab.nameHeader, false, true, hd));
                    tab.edit = tab.ny;
                    gu[tab.nu] = tab;
                    pageHeight = Math.Max(pageHeight, LayOut(tab.ny.Controls, tab, Padding.Top));
                }
                hc.Height = pageHeight + e_;
                Controls.Add(hc);
            }
            finally
            {
                gx = false;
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
        private void Walk(object source, Stack<ClassDefinitionAttribute> classes, string namePrefix, string keyPrefix, ImageList main, Dictionary<string, ImageList> tabs)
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
                    ClassDefinitionAttribute nested = ClassDefinition(gq, memberType.Name, member);
                    if (value == null || !nested.visible || (messageToken.Count > 0 && !messageToken.Contains(memberType.Name)))
                        continue;
                    classes.Push(nested);
                    Walk(value, classes, nested.useAsNamePrefix ? name : namePrefix, key, main, tabs);
                    classes.Pop();
                    continue;
                }
                if (gv.Any(pattern => pattern.IsMatch(name)))
                    continue;
                if (!gp.ContainsKey(name))
                {
                    DataDefinitionAttribute given;
                    gp.TryGetValue(key, out given);
                    gp[name] = given;
                }

                string tabName = (gp[name] ?? definition).tabName;
                ImageList tab = main;
                if (!string.IsNullOrEmpty(tabName) && !tabs.TryGetValue(tabName, out tab))
                {
                    DataDefinitionAttribute tabDefinition = gp[name] ?? definition;
                    tabs[tabName] = tab = new ImageList { nu = tabName, nameHeader = tabDefinition.tabLabel ?? tabName, activeManager = tabDefinition.tabIndex };
                }
                Dictionary<string, TextFileStack> groups = tab.nw;
                switch (definition)
                {
                    case StringDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case NumberDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case SelectDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case CheckDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case RadioDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case CustomControlDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case CaptionDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case LabelDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case DummyDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
                    case SeparatorDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, source); break;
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
        private int LayOut(ControlCollection controls, ImageList page, int top)
        {
            foreach (TextFileStack group in page.nw.Values.OrderBy(g => g))
            {
                int height;
                UncheckDisk(controls, group, 0, top, out height, false);
                top += height;
            }
            return top;
        }

        /// <summary>
        /// Reloads into every editor the value its member now has, leaving unchanged ones alone.
        /// </summary>
        private void OnDefaultValueSet()
        {
            foreach (Activity activity in gm)
                activity.InitTree(go, true);
        }

        /// <summary>
        /// A field's button raises OnButtonClick with the field's name.
        /// </summary>
        private void SearchButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            Activity activity = (sender as Control)?.Tag as Activity;
            hk?.Invoke(this, new OnButtonClickArgs { name = activity?.fieldName });
        }
    }
}

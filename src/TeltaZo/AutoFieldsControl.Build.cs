using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo
{
    public partial class AutoFieldsControl
    {
        /// <summary>
        /// The rebuild: drops the old editors, keeps obj and vScale for a later rebuild (gn, go),
        /// makes one editor per annotated field or property of obj (through the builder of its
        /// definition's kind) and lays the groups out one below the other, in group order.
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
                if (gp == null) gp = new Dictionary<string, DataDefinitionAttribute>();
                if (gs == null) gs = new HashSet<string>();
                if (nameHeader == null) nameHeader = new HashSet<string>();
                BuildQueue();
                if (obj == null)
                    return;

                var classes = new Stack<ClassDefinitionAttribute>();
                var groups = new Dictionary<string, TextFileStack>();
                foreach (MemberInfo member in obj.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public).Where(m => m is FieldInfo || m is PropertyInfo))
                {
                    DataDefinitionAttribute definition = member.GetCustomAttribute<DataDefinitionAttribute>(true);
                    if (definition == null)
                        continue;
                    string name = definition.name ?? member.Name;
                    if (gv.Any(pattern => pattern.IsMatch(name)))
                        continue;
                    // Each kind of definition has its own builder; a kind with none (colour, list,
                    // custom) gets no editor.
                    switch (definition)
                    {
                        case StringDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case NumberDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case SelectDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case CheckDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case RadioDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case CustomControlDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case CaptionDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case LabelDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case DummyDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                        case SeparatorDefinitionAttribute d: UncheckDisk(classes, groups, d, name, false, 0, member, obj); break;
                    }
                }

                if (he == 0)
                    he = Math.Max(1, Width / Math.Max(1, columnsCount));
                UncheckDisk(ref hp, 0, he, 0, 0, d_, false, false);
                int top = Padding.Top;
                foreach (TextFileStack group in groups.Values.OrderBy(g => g))
                {
                    int height;
                    UncheckDisk(Controls, group, 0, top, out height, false);
                    top += height;
                }
            }
            finally
            {
                gx = false;
            }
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

using System.Collections;

namespace TeltaZo
{
    public partial class BindingList<T>
    {
        private partial class ColumnNode
        {
            /// <summary>
            /// The element a column of an expanded group reads: its pass at level 4, 6, 8 … gives
            /// element 0, 1, 2 …; -1 for every other column.
            /// </summary>
            internal int GroupIndex => parent != null && parent.parent == null && ReflectUti.HasAttribute<BindingExpandableAttribute>(parent.member) ? (level - 4) / 2 : -1;

            /// <summary>
            /// The column's name for the grid: the path of names joined by "/", with the element
            /// number (from 1) after an expanded group, e.g. "Group[2]/Name".
            /// </summary>
            internal string FullName => parent == null ? name : GroupIndex >= 0 ? string.Format("{0}[{2}]/{1}", parent.FullName, name, GroupIndex + 1) : parent.FullName + "/" + name;

            /// <summary>
            /// The object that holds this column's member for the row, or null when a step on the
            /// path is null or an expanded group has no such element.
            /// </summary>
            internal object Owner(object row)
            {
                if (parent == null || row == null)
                    return row;
                var value = parent.member.GetValue(parent.Owner(row));
                if (GroupIndex < 0 || value == null)
                    return value;
                var list = value as IList;
                return list != null && GroupIndex < list.Count ? list[GroupIndex] : null;
            }
        }

        private partial class ColumnDescriptor
        {
            public override object GetValue(object component)
            {
                var owner = node.Owner(component);
                return owner == null ? null : node.member.GetValue(owner).Scale(node.member.Attribute<ScaleAttribute>(), this.owner.vScale, false);
            }

            /// <summary>
            /// Stores the value unscaled, then raises onFieldChanged and an ItemChanged for the row.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                var owner = node.Owner(component);
                if (owner == null)
                    return;
                node.member.GetOrSetValue(owner, value.Scale(node.member.Attribute<ScaleAttribute>(), this.owner.vScale, true));
                this.owner.onFieldChanged?.Invoke(this.owner, new FieldChangedArgs() { obj = component as T, value = value, fieldName = node.FullName });
                var index = this.owner.IndexOf(component as T);
                if (index >= 0)
                    this.owner.Changed(System.ComponentModel.ListChangedType.ItemChanged, index);
            }
        }
    }
}

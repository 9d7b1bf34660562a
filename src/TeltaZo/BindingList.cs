/*
 * Wraps a List<T> so UI data binding can show and edit it as a table, through IBindingList and
 * ITypedList. When the wrapper is built, reflection walks T's public instance members and builds a
 * tree of ColumnNode objects, each with a ColumnDescriptor; GetItemProperties flattens that tree
 * into the columns a grid sees. Every insert, add, remove, replace and reset on the list raises
 * the matching hooks and then ListChanged and OnRecordChanged, so bound views stay in step. Some
 * hooks (onBeforeNew, onBeforeRemove) can veto the change, and minCount stops removals below a
 * floor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
    public partial class BindingList<T> : IBindingListBase, ITypedList, IList<T>, IList, IBindingList where T : class
    {
        /// <summary>
        /// Backing store, which may be null. With a null list the members below act as an empty
        /// list: queries return -1, false or null, mutators return early, and IsReadOnly is true.
        /// </summary>
        protected List<T> _list;
        /// <summary>
        /// Concrete type that AddNew creates when neither an onNew handler nor a static AddNew
        /// method on T supplies an object. It must be assignable to T, or the cast in AddNew throws
        /// InvalidCastException.
        /// </summary>
        private Type _newType;
        public Dictionary<object, double> vScale;
        /// <summary>
        /// Top-level column nodes that BuildColumns fills. Nested columns hang off each node's
        /// children.
        /// </summary>
        private List<ColumnNode> _columns = new List<ColumnNode>();
        /// <summary>
        /// When set to anything other than Defs.Null, this is the fixed group count for an
        /// expandable member, and BuildColumns no longer scans every record's list to find the
        /// longest one.
        /// </summary>
        public int expandGrupsCount = Defs.Null;
        public delegate void RecordChangedHandler(object sender, RecordChangedArgs e);
        public event ListChangedEventHandler ListChanged;
        public event EventHandler OnAdd;
        public event EventHandler OnRemove;
        public event EventHandler OnReplace;
        public event RecordChangedHandler OnRecordChanged;
        public class NewArgs
        {
            public T newObject;
        }

        public delegate void NewEvent(object sender, NewArgs e);
        public class BeforeNewArgs
        {
            public bool accept = true;
        }
        public delegate void BeforeNewEvent(object sender, BeforeNewArgs e);
        public class RemoveArgs
        {
            public T obj;
        };

        public delegate void RemoveEvent(object sender, RemoveArgs e);
        public class BeforeRemoveArgs
        {
            public T obj;
            public bool accept = true;
        }
        public delegate void BeforeRemoveEvent(object sender, BeforeRemoveArgs e);
        public class FieldChangedArgs
        {
            public T obj;
            public object value;
            public string fieldName;
        }
        public delegate void FieldChangedEvent(object sender, FieldChangedArgs e);

        /// <summary>
        /// Payload of OnRecordChanged. record is the affected item, or null when the list is null
        /// or empty.
        /// </summary>
        public class RecordChangedArgs : EventArgs
        {
            public ListChangedType type;
            public object record;
        }

        /// <summary>
        /// Passing init as false skips building columns. A derived constructor can then set fields
        /// that BuildColumns reads, such as expandGrupsCount, before it calls Init.
        /// </summary>
        protected BindingList(List<T> list, Type newType, Dictionary<object, double> vScale, bool init)
        {
            _list = list;
            _newType = newType;
            this.vScale = vScale;
            if (init)
                Init();
        }

        public BindingList(List<T> list = null, Type newType = null, Dictionary<object, double> vScale = null) : this(list, newType, vScale, true) { }

        /// <summary>
        /// Rebuilds the whole column tree with a fresh name list. Reset and the list setter do not
        /// call this, so expandable groups keep the count taken from the records present at build
        /// time.
        /// </summary>
        protected void Init()
        {
            _columns.Clear();
            var path = new List<string>();
            BuildColumns(null, typeof(T), _columns, path);
        }

        /// <summary>
        /// names gathers the FullName of every column added so far, across all levels, so a member
        /// already seen is not added twice. level caps how deep nested types are flattened;
        /// top-level calls use int.MaxValue.
        /// </summary>
        private void BuildColumns(ColumnNode parent, Type ownerType, List<ColumnNode> columns, List<string> names, int level = int.MaxValue)
        {
            foreach (var m in ReflectUti.GetInnerMember(ownerType, BindingFlags.Public | BindingFlags.Instance, true))
            {
                // Expandable members become group columns only at the top level and only when
                // records exist, because the group count comes from those records. In other cases
                // the member falls through to the normal attribute checks below.
                if (ReflectUti.HasAttribute<BindingExpandableAttribute>(m) && parent == null && _list != null)
                {
                    var groupCount = 0;
                    // Example: three records whose member lists hold 2, 0 and 5 items give
                    // groupCount 5. Values that are not IList are ignored.
                    if (expandGrupsCount != Defs.Null)
                    {
                        groupCount = expandGrupsCount;
                    }
                    else
                    {
                        foreach (var item in _list)
                        {
                            var list = m.GetValue(item) as IList;

                            if (list != null)
                            {
                                groupCount = Math.Max(groupCount, list.Count);
                            }
                        }
                    }
                    // With no elements in any record, no group column is added, yet the return
                    // below still ends the loop.
                    if (groupCount > 0)
                    {
                        var attr = ReflectUti.Attribute<BindingExpandableAttribute>(m);
                        var cn = new ColumnNode();
                        cn.parent = parent;
                        cn.member = m;
                        cn.name = m.Name;
                        cn.autoAdd = attr.autoAdd;

                        names.Add(cn.FullName);

                        cn.descriptor = new ColumnDescriptor(this, cn, cn.FullName, false);

                        columns.Add(cn);

                        // Children of a group are built from the element type of the member's
                        // collection, not the collection type itself.
                        var type = ConvertUtil.GetElementType(m.GetMemberType());
                        var childLevel = 4;
                        // The element type's columns are built once per record, and each pass gets
                        // a level two higher (4, 6, 8, ...). The nested depth is still capped by
                        // Math.Min(level, 4) - 1, and names only lets columns with new FullNames
                        // through, so later passes add only what earlier ones did not.
                        foreach (var item in _list)
                        {
                            var value = m.GetValue(item);
                            this.BuildColumns(cn, type, cn.children, names, childLevel);
                            childLevel = childLevel + 2;
                        }
                    }
                    // Once an expandable member is handled, whether or not it produced a column,
                    // the owner type's remaining members are not processed.
                    return;
                }

                // Read-only and hidden members never become columns. A member with none of the
                // three naming attributes is also skipped.
                if (!ReflectUti.HasAttribute<ReadOnlyAttribute>(m) && !ReflectUti.HasAttribute<HiddenAttribute>(m))
                {
                    ColumnNode column = null;
                    bool browsable = false;

                    // Naming attributes are checked in order: Visible, then Name, then Serialize,
                    // and the first with a non-empty name wins. Only Visible can make a column
                    // browsable (from its visible flag); columns named by Name or Serialize stay
                    // non-browsable.
                    if (ReflectUti.HasAttribute<VisibleAttribute>(m) && !ReflectUti.Attribute<VisibleAttribute>(m).name.NullOrEmpty())
                    {
                        var attr = ReflectUti.Attribute<VisibleAttribute>(m);
                        browsable = attr.visible;
                        var cn = new ColumnNode();
                        cn.parent = parent;
                        cn.member = m;
                        cn.name = attr.name;
                        cn.level = level;

                        column = cn;
                    }
                    else if (ReflectUti.HasAttribute<NameAttribute>(m) && !ReflectUti.Attribute<NameAttribute>(m).name.NullOrEmpty())
                    {
                        var attr = ReflectUti.Attribute<NameAttribute>(m);

                        var cn = new ColumnNode();
                        cn.parent = parent;
                        cn.member = m;
                        cn.name = attr.name;
                        cn.level = level;

                        column = cn;
                    }
                    else if (ReflectUti.HasAttribute<SerializeAttribute>(m) && !ReflectUti.Attribute<SerializeAttribute>(m).name.NullOrEmpty())
                    {
                        var attr = ReflectUti.Attribute<SerializeAttribute>(m);

                        var cn = new ColumnNode();
                        cn.parent = parent;
                        cn.member = m;
                        cn.name = attr.name;
                        cn.level = level;

                        column = cn;
                    }

                    // The duplicate check uses the full name, so a member that appears under two
                    // different parents is kept in both places, but a repeated full name is
                    // dropped.
                    if (column != null && !names.Contains(column.FullName))
                    {

                        names.Add(column.FullName);

                        column.descriptor = new ColumnDescriptor(this, column, column.FullName, browsable);

                        columns.Add(column);

                        // Only member types declared in this library's own assembly are flattened
                        // into child columns, at most four levels below a top-level or group
                        // column: each nested call gets a level one lower, from 3 down to 0, where
                        // it stops, so a member of the record's own type (or a cycle of such
                        // types) ends.
                        if (column.member.GetMemberObjectType().Assembly == typeof(BindingList<>).Assembly
                          && level > 0)
                        {
                            this.BuildColumns(column, column.member.GetMemberObjectType(), column.children, names, Math.Min(level, 4) - 1);
                        }
                    }
                }
            }
        }

        private partial class ColumnNode
        {
            internal string name;
            internal ColumnNode parent;
            internal MemberInfo member;

            internal ColumnDescriptor descriptor;

            /// <summary>
            /// Depth budget passed down from BuildColumns; for a top-level column it stays
            /// int.MaxValue.
            /// </summary>
            internal int level = Defs.Null;
            internal bool autoAdd;

            internal List<ColumnNode> children = new List<ColumnNode>();

            List<ColumnNode> _path;
            /// <summary>
            /// Chain from the root to this node, built by walking parent links and inserting each
            /// at the front. It is cached on first read, so it reflects the parent links at that
            /// moment.
            /// </summary>
            internal List<ColumnNode> Path
            {
                get
                {
                    if (_path == null)
                    {
                        _path = new List<ColumnNode>();
                        for (var node = this; node != null; node = node.parent)
                        {
                            _path.Insert(0, node);
                        }
                    }
                    return _path;
                }
            }
            /// <summary>
            /// Example: a City node under an Address node, where City is a string member, gives
            /// "Address.City = String".
            /// </summary>
            public override string ToString()
            {
                return String.Join(".", Path.Select(q => q.name)) + " = " + ReflectUti.GetMemberObjectType(member).Name;
            }
        }

        private partial class ColumnDescriptor : PropertyDescriptor
        {
            /// <summary>
            /// Tree node this descriptor exposes; type and read-only answers come from its member.
            /// </summary>
            internal ColumnNode node;
            private BindingList<T> owner;
            private bool browsable;

            /// <summary>
            /// The name given to the base PropertyDescriptor is the column's full name, and
            /// FindMember matches against it.
            /// </summary>
            public ColumnDescriptor(BindingList<T> owner, ColumnNode node, string name, bool browsable) : base(name, null)
            {
                this.owner = owner;
                this.browsable = browsable;
                this.node = node;
            }

            public override Type ComponentType => node.member.DeclaringType;

            /// <summary>
            /// Follows the underlying field or property, so binding cannot edit a member that has
            /// no setter.
            /// </summary>
            public override bool IsReadOnly => node.member.IsReadOnly();

            public override Type PropertyType => node.member.GetMemberObjectType();

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override bool IsBrowsable => browsable;

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }

        /// <summary>
        /// Swapping the list raises a Reset so bound views reload; the column tree is not rebuilt.
        /// </summary>
        public List<T> list { get { return _list; } set { _list = value; this.Changed(ListChangedType.Reset); } }

        public int minCount { get; set; }

        public int maxCount { get; set; }

        public int count => Count;

        /// <summary>
        /// Called with no argument, this sets the list to null, after which the wrapper reports
        /// IsReadOnly and ignores edits.
        /// </summary>
        public void Reset(List<T> list = null)
        {
            _list = list;
            this.Changed(ListChangedType.Reset);
        }

        /// <summary>
        /// ListChanged is raised first, then OnRecordChanged. When obj is null the record is read
        /// from _list[index], so index must be valid whenever the list is non-empty.
        /// </summary>
        protected void Changed(ListChangedType type, int index = 0, T obj = null)
        {
            ListChanged?.Invoke(this, new ListChangedEventArgs(type, index));
            // For a Reset, index 0 makes the record the first item, or null if the list is empty.
            OnRecordChanged?.Invoke(this, new RecordChangedArgs() { type = type, record = obj ?? ((_list == null || _list.Count == 0) ? null : _list[index]) });
        }

        public virtual void Refresh()
        {
            this.Changed(ListChangedType.Reset);
        }

        /// <summary>
        /// Returns the runtime type name, which for this generic class is "BindingList`1", and
        /// ignores listAccessors.
        /// </summary>
        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return GetType().Name;
        }

        /// <summary>
        /// Looks up a column by full name in EnumerateDescriptors order and returns the first
        /// match's member, or null.
        /// </summary>
        public System.Reflection.MemberInfo FindMember(string name)
        {
            var f = EnumerateDescriptors(_columns).FirstOrDefault(q => q.Name == name) as ColumnDescriptor;
            return f == null ? null : f.node.member;
        }

        /// <summary>
        /// Yields all descriptors at one level before going deeper. For columns A (child a1) and B
        /// (child b1), the order is A, B, a1, b1.
        /// </summary>
        static IEnumerable<PropertyDescriptor> EnumerateDescriptors(List<ColumnNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node.descriptor;
            }

            foreach (var node in nodes)
            {
                foreach (var child in BindingList<T>.EnumerateDescriptors(node.children)) {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Returns every column at every depth as one flat collection; listAccessors is not used.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return new PropertyDescriptorCollection(EnumerateDescriptors(_columns).ToArray());
        }

        public int IndexOf(T item)
        {
            if (_list == null)
                return -1;
            return _list.IndexOf(item);
        }

        public virtual void Insert(int index, T item)
        {
            if (_list == null)
                return;

            _list.Insert(index, item);
            DoAfterAdd(index, item);
        }

        /// <summary>
        /// Raises OnAdd, then the onAfterAdd handlers, then ItemAdded. The record reported is
        /// _list[index], which is the item just placed there.
        /// </summary>
        protected virtual void DoAfterAdd(int index, T item)
        {
            OnAdd?.Invoke(this, EventArgs.Empty);
            _onAfterAdd?.Invoke(this, new AfterAddArgs() { obj = item });
            Changed(ListChangedType.ItemAdded, index);
        }

        protected virtual void EvRemoved(T obj)
        {
        }

        /// <summary>
        /// Refuses removal at or below minCount. With a null list Count is 0, so this also returns
        /// when minCount is zero or more.
        /// </summary>
        public virtual void RemoveAt(int index)
        {
            if (Count <= minCount)
                return;

            // The item is captured before removal so hooks and the change event can still report
            // it.
            var obj = _list[index];

            if (onBeforeRemove != null)
            {
                var args = new BeforeRemoveArgs();
                args.obj = obj;
                onBeforeRemove(this, args);
                if (!args.accept)
                    return;
            }

            // Order after removal: the EvRemoved override, then OnRemove, then onRemove, then the
            // change event.
            _list.RemoveAt(index);
            EvRemoved(obj);
            OnRemove?.Invoke(this, EventArgs.Empty);

            if (onRemove != null)
            {
                var args = new RemoveArgs();
                args.obj = obj;
                onRemove(this, args);
            }
            // obj is passed explicitly because index now points at the following item, or past the
            // end if the last item was removed.
            Changed(ListChangedType.ItemDeleted, index, obj);
        }

        public virtual void Add(T item)
        {
            if (_list == null)
                return;

            _list.Add(item);
            DoAfterAdd(_list.Count - 1, item);
        }

        /// <summary>
        /// Any positive minCount blocks a full clear. A clear raises OnRemove but not the per-item
        /// onBeforeRemove or onRemove hooks.
        /// </summary>
        public virtual void Clear()
        {
            if (_list == null || minCount > 0)
                return;

            _list.Clear();
            OnRemove?.Invoke(this, EventArgs.Empty);
            Changed(ListChangedType.Reset);
        }

        public bool Contains(T item)
        {
            if (_list == null)
                return false;

            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            if (_list == null)
                return;

            _list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Finds the item and then hands off to RemoveAt, so the minCount rule and the veto hooks
        /// all apply there.
        /// </summary>
        public virtual bool Remove(T item)
        {
            if (_list == null || this.Count <= this.minCount)
                return false;

            var index = _list.IndexOf(item);
            if (index < 0)
                return false;

            // The result only says the item was found; a veto from onBeforeRemove inside RemoveAt
            // still returns true.
            this.RemoveAt(index);
            return true;
        }

        public IEnumerator<T> GetEnumerator()
        {
            if (_list != null)
                foreach (var item in _list)
                    yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            if (_list != null)
                foreach (var item in _list)
                    yield return item;
        }

        /// <summary>
        /// A non-null list is always reported as writable.
        /// </summary>
        public bool IsReadOnly => _list == null;

        public bool IsFixedSize => false;

        public virtual int Count => _list?.Count ?? 0;

        public object SyncRoot => null;

        public bool IsSynchronized => false;

        T IList<T>.this[int index]
        {
            get
            {
                if (_list == null)
                    return null;

                return _list[index];
            }

            set
            {
                if (_list == null)
                    return;

                _list[index] = value;
                this.OnReplace?.Invoke(this, EventArgs.Empty);
                Changed(ListChangedType.ItemChanged, index);
            }
        }

        /// <summary>
        /// Untyped indexer used by binding. Setting a value that is not a T, null included, is
        /// silently ignored.
        /// </summary>
        public virtual object this[int index]
        {
            get
            {
                if (_list == null)
                    return null;

                return _list[index];
            }

            set
            {
                if (_list == null)
                    return;

                var item = value as T;
                if (item == null)
                    return;

                _list[index] = item;
                this.OnReplace?.Invoke(this, EventArgs.Empty);
                Changed(ListChangedType.ItemChanged, index);
            }
        }

        /// <summary>
        /// Returns the new item's index (the last slot), or -1 if the list is null or the value is
        /// not a T.
        /// </summary>
        public virtual int Add(object value)
        {
            if (_list == null)
                return -1;

            var item = value as T;
            if (item == null)
                return -1;

            this.Add(item);
            return _list.Count - 1;
        }

        public bool Contains(object value)
        {
            if (_list == null)
                return false;

            var item = value as T;
            if (item == null)
                return false;

            return _list.Contains(item);
        }

        public int IndexOf(object value)
        {
            if (_list == null)
                return -1;

            var item = value as T;
            if (item == null)
                return -1;

            return _list.IndexOf(item);
        }

        public virtual void Insert(int index, object value)
        {
            if (_list == null)
                return;

            var item = value as T;
            if (item == null)
                return;

            this.Insert(index, item);
        }

        /// <summary>
        /// Checks the floor here too, then goes through Remove(T), which checks again.
        /// </summary>
        public virtual void Remove(object value)
        {
            if (_list == null || this.Count <= this.minCount)
                return;
            var item = value as T;
            if (item == null)
                return;

            this.Remove(item);
        }

        /// <summary>
        /// Goes through the non-generic ICollection.CopyTo, so the usual array type and bounds
        /// checks apply.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            if (_list == null)
                return;

            ((ICollection)_list).CopyTo(array, index);
        }

        public bool AllowNew => true;

        public bool AllowEdit => true;

        public bool AllowRemove => true;

        public bool SupportsChangeNotification => true;

        public bool SupportsSearching => true;

        public bool SupportsSorting => true;

        public bool IsSorted => true;

        public PropertyDescriptor SortProperty => null;

        public ListSortDirection SortDirection => ListSortDirection.Ascending;

        /// <summary>
        /// Entry point used by binding; it always raises the add events.
        /// </summary>
        public virtual object AddNew()
        {
            return AddNew(true);
        }

        /// <summary>
        /// Builds a new item and appends it. With genEvents false the item is added quietly, with
        /// no OnAdd, onAfterAdd or ListChanged raised.
        /// </summary>
        public object AddNew(bool genEvents)
        {
            if (_list == null)
                return null;
            
            if (onBeforeNew != null)
            {
                var args = new BeforeNewArgs();
                onBeforeNew(this, args);

                if (!args.accept)
                    return null;
            }

            // Possible sources are tried in turn: an onNew handler, then a public static AddNew
            // method on T, then _newType or T itself.
            T obj = default(T);
            if (onNew != null)
            {
                var args = new NewArgs();
                onNew(this, args);
                obj = args.newObject;
            }

            if (obj == null) {
                // The static method is called with no arguments, and its result is used only if it
                // is a T.
                var addNewMethod = typeof(T).GetMethod(nameof(AddNew), BindingFlags.Public | BindingFlags.Static);
                if (addNewMethod != null) {
                    obj = addNewMethod.Invoke(null, null) as T;
                }
            }

            // Example: with no handler, no static method and _newType null, ReflectUti.Create<T>()
            // supplies the instance.
            if (obj == null)
                obj = _newType == null ? ReflectUti.Create<T>() : (T)Activator.CreateInstance(_newType);

            // If every source yields null, nothing is added and null is returned.
            if (obj != null)
            {
                _list.Add(obj);
                if (genEvents)
                    DoAfterAdd(_list.Count - 1, obj);
            }
            return obj;
        }

        public void AddIndex(PropertyDescriptor property)
        {
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return -1;
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
        }

        public void RemoveSort()
        {
        }

        public event NewEvent onNew;

        public event BeforeNewEvent onBeforeNew;

        public event RemoveEvent onRemove;

        public event BeforeRemoveEvent onBeforeRemove;

        public event FieldChangedEvent onFieldChanged;

        public class AfterAddArgs
        {
            public T obj;
        }

        public delegate void AfterAddEvent(object sender, AfterAddArgs e);
        /// <summary>
        /// Custom accessors store handlers in a protected field. A field-like event could only be
        /// raised inside this class, while this field lets DoAfterAdd and derived classes invoke
        /// the handlers.
        /// </summary>
        public event AfterAddEvent onAfterAdd
        {
            add { _onAfterAdd = (AfterAddEvent)Delegate.Combine(_onAfterAdd, value); }
            remove { _onAfterAdd = (AfterAddEvent)Delegate.Remove(_onAfterAdd, value); }
        }
        /// <summary>
        /// Combined delegate of all onAfterAdd handlers; it is null when none are attached.
        /// </summary>
        protected AfterAddEvent _onAfterAdd;
    }
}

/*
 * Presents one object of type T as a one-row bindable list, so that a data-bound control such as a
 * DevExpress grid can show and edit its members as columns. GetItemProperties builds the columns
 * from the public instance members of T that carry a VisibleAttribute with its visible flag set.
 * Each column reads and writes the wrapped object through its member, passing values through Scale
 * together with the shared vScale dictionary. Replacing the object through an indexer raises
 * OnReplace first and then ListChanged, and Reset or Refresh tell bound controls to reload rows or
 * columns.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TeltaZo
{
  [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
  public class BindingExpandableAttribute : Attribute
  {
    /// <summary>
    /// Set only by the constructor and false unless the caller passes true.
    /// </summary>
    internal bool autoAdd;
    public BindingExpandableAttribute(bool autoAdd = false)
    {
      this.autoAdd = autoAdd;
    }
  }


  /// <summary>
  /// The list size is fixed at one: Count, the enumerators and both indexers always refer to the
  /// single wrapped object, whatever index is passed.
  /// </summary>
  public class BindingObject<T> : ITypedList, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IList, ICollection, IBindingList where T : class
  {
    private T obj;
    private ListChangedEventHandler onListChanged;
    private EventHandler onAdd;
    private EventHandler onRemove;
    private EventHandler onReplace;
    /// <summary>
    /// Handed to Scale by every column on both read and write; stays null when the constructor is
    /// called without a dictionary.
    /// </summary>
    public Dictionary<object, double> vScale;
    private BindingObject<T>.NewEvent newHandler;

    public BindingObject(T obj, Dictionary<object, double> vScale = null)
    {
      this.obj = obj;
      this.vScale = vScale;
    }
    /// <summary>
    /// Same fixed value as Count.
    /// </summary>
    public int count => 1;

    public event ListChangedEventHandler ListChanged
    {
      add
      {
        this.onListChanged = (ListChangedEventHandler) Delegate.Combine(this.onListChanged, value);
      }
      remove
      {
        this.onListChanged = (ListChangedEventHandler) Delegate.Remove(this.onListChanged, value);
      }
    }


    public event System.EventHandler OnAdd
    {
      add
      {
        this.onAdd = (System.EventHandler) Delegate.Combine(this.onAdd, value);
      }
      remove
      {
        this.onAdd = (System.EventHandler) Delegate.Remove(this.onAdd, value);
      }
    }

    public event System.EventHandler OnRemove
    {
      add
      {
        this.onRemove = (System.EventHandler) Delegate.Combine(this.onRemove, value);
      }
      remove
      {
        this.onRemove = (System.EventHandler) Delegate.Remove(this.onRemove, value);
      }
    }

    public event System.EventHandler OnReplace
    {
      add
      {
        this.onReplace = (System.EventHandler) Delegate.Combine(this.onReplace, value);
      }
      remove
      {
        this.onReplace = (System.EventHandler) Delegate.Remove(this.onReplace, value);
      }
    }

    /// <summary>
    /// Calling it with no argument leaves the wrapper holding null. The Reset notification at index
    /// 0 makes listeners reload the whole list rather than one row.
    /// </summary>
    public void Reset(T obj = null)
    {
      this.obj = obj;
      this.RaiseListChanged(ListChangedType.Reset, 0);
    }

    /// <summary>
    /// With no subscribers nothing is raised, so list changes before any control binds are silent.
    /// </summary>
    private void RaiseListChanged(ListChangedType changedType, int index = 0)
    {
      if (this.onListChanged == null)
        return;
      this.onListChanged(this, new ListChangedEventArgs(changedType, index));
    }

    /// <summary>
    /// PropertyDescriptorChanged signals that the column set may differ, so a bound control can ask
    /// GetItemProperties again.
    /// </summary>
    public void Refresh()
    {
      this.RaiseListChanged(ListChangedType.PropertyDescriptorChanged, 0);
    }

    public string GetListName(PropertyDescriptor[] listAccessors)
    {
      return this.GetType().ToString();
    }

    /// <summary>
    /// listAccessors is ignored, so nested lists get the same columns as the top level. A member
    /// with VisibleAttribute whose visible flag is false gets no column; the column name comes from
    /// Display() on the member.
    /// </summary>
    public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
    {
      List<PropertyDescriptor> propertyDescriptorList = new List<PropertyDescriptor>();
      IEnumerator<MemberInfo> enumerator = typeof (T).GetDataMembers(BindingFlags.Instance | BindingFlags.Public, false).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          MemberInfo current = enumerator.Current;
          if (current.HasAttribute<VisibleAttribute>() && current.Attribute<VisibleAttribute>().visible)
            propertyDescriptorList.Add(new BindingObject<T>.ColumnDescriptor(this, current.Display(), current));
        }
      }
      finally
      {
        // Runs even if an attribute lookup throws partway, so the member enumerator is always
        // disposed.
        if (enumerator != null)
          enumerator.Dispose();
      }
      return new PropertyDescriptorCollection(propertyDescriptorList.ToArray());
    }

    /// <summary>
    /// With T constrained to class, == compares references: if A is wrapped, IndexOf(A) is 0 and an
    /// equal but distinct copy of A gives -1.
    /// </summary>
    public int IndexOf(T item)
    {
      return this.obj == item ? 0 : -1;
    }

    public void Insert(int index, T item)
    {
    }

    public void RemoveAt(int index)
    {
    }

    public void Add(T item)
    {
    }

    public void Clear()
    {
    }

    public bool Contains(T item)
    {
      return this.obj == item;
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
      // Writes the single item at arrayIndex, so the array needs at least arrayIndex + 1 slots.
      array[arrayIndex] = this.obj;
    }

    public bool Remove(T item)
    {
      return true;
    }

    public IEnumerator<T> GetEnumerator()
    {
      // Yields exactly one item, even when the wrapped object is null.
      yield return this.obj;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      yield return this.obj;
    }

    public bool IsReadOnly => true;

    public bool IsFixedSize => true;

    public int Count => 1;

    public object SyncRoot => null;

    public bool IsSynchronized => false;

    /// <summary>
    /// The getter ignores index. The setter accepts null, fires OnReplace before ListChanged, and
    /// reports the caller's index in the ItemChanged notification.
    /// </summary>
    T IList<T>.this[int index]
    {
      get
      {
        return this.obj;
      }
      set
      {
        this.obj = value;
        if (this.onReplace != null)
          this.onReplace(this, EventArgs.Empty);
        this.RaiseListChanged(ListChangedType.ItemChanged, index);
      }
    }

    public object this[int index]
    {
      get
      {
        return this.obj;
      }
      set
      {
        // A value that is not a T, including null, fails the as-cast and returns early, so neither
        // event is raised.
        T obj = value as T;
        if (obj == null)
          return;
        this.obj = obj;
        if (this.onReplace != null)
          this.onReplace(this, EventArgs.Empty);
        this.RaiseListChanged(ListChangedType.ItemChanged, index);
      }
    }

    public int Add(object value)
    {
      return 0;
    }

    public bool Contains(object value)
    {
      return this.obj == value;
    }

    public int IndexOf(object value)
    {
      return value == this.obj ? 0 : -1;
    }

    public void Insert(int index, object value)
    {
    }

    public void Remove(object value)
    {
    }

    public void CopyTo(Array array, int index)
    {
    }

    public bool AllowNew => true;

    public bool AllowEdit => true;

    public bool AllowRemove => false;

    public bool SupportsChangeNotification => true;

    public bool SupportsSearching => false;

    public bool SupportsSorting => true;

    public bool IsSorted => false;

    public PropertyDescriptor SortProperty => null;

    public ListSortDirection SortDirection => ListSortDirection.Descending;

    public object AddNew()
    {
      return null;
    }

    public void AddIndex(PropertyDescriptor property)
    {
    }

    public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
    {
    }

    public int Find(PropertyDescriptor property, object key)
    {
      return 0;
    }

    public void RemoveIndex(PropertyDescriptor property)
    {
    }

    public void RemoveSort()
    {
    }

    public event BindingObject<T>.NewEvent onNew
    {
      add
      {
        this.newHandler = (BindingObject<T>.NewEvent) Delegate.Combine(this.newHandler, value);
      }
      remove
      {
        this.newHandler = (BindingObject<T>.NewEvent) Delegate.Remove(this.newHandler, value);
      }
    }

    /// <summary>
    /// newObject carries the object handed to subscribers of onNew.
    /// </summary>
    public class NewArgs
    {
      public T newObject;
    }

    public delegate void NewEvent(object sender, BindingObject<T>.NewArgs e);

    /// <summary>
    /// One descriptor per visible member. It keeps the owning list so that reads and writes use the
    /// owner's current vScale and so edits can raise the owner's ListChanged.
    /// </summary>
    private class ColumnDescriptor : PropertyDescriptor
    {
      private MemberInfo member;
      private BindingObject<T> owner;

      public ColumnDescriptor(BindingObject<T> owner, string name, MemberInfo member)
        : base(name, new Attribute[0])
      {
        this.owner = owner;
        this.member = member;
      }

      public override Type ComponentType => this.member.TypeOf();

      public override bool IsReadOnly => this.member.IsReadOnly();

      public override Type PropertyType => this.member.ValueType();

      public override bool CanResetValue(object component) => false;

      public override object GetValue(object component)
      {
        if (component == null)
          return null;
        // The false flag marks the read direction; SetValue passes true, so a value stored through
        // Scale and read back is converted in opposite directions.
        return this.member.GetOrSetValue(component).Scale(this.member.Attribute<ScaleAttribute>(), this.owner.vScale, false);
      }

      public override void ResetValue(object component)
      {
      }

      public override void SetValue(object component, object value)
      {
        if (component == null)
          return;
        this.member.GetOrSetValue(component, value.Scale(this.member.Attribute<ScaleAttribute>(), this.owner.vScale, true));
        // Reported at index 0 because the list has only one row.
        this.owner.RaiseListChanged(ListChangedType.ItemChanged, 0);
      }

      public override bool ShouldSerializeValue(object component) => false;
    }
  }
}

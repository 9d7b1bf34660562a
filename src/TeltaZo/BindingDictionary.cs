/*
 * Keeps a bindable list in step with a dictionary of items: the list is filled from the
 * dictionary's values, and list edits write back to the dictionary under a key read by reflection
 * from each item's property named by keyName. An item whose key is already present replaces the
 * existing item in its list slot instead of being added again. OnWhere handlers filter which
 * values LoadItems copies in. Reset and Refresh reload from the dictionary and then notify. The
 * dictionary setter reloads without notifying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using BaseLibNet2020;

namespace TeltaZo
{
  public class BindingDictionary<Key, T> : BindingList<T> where T : class
  {
    /// <summary>
    /// Name of the property on T whose value is the item's dictionary key; GetKey throws if that
    /// value is null.
    /// </summary>
    private string keyName;
    private IDictionary<Key, T> source;
    /// <summary>
    /// Combined OnWhere handlers; all of them share one args object per value, so the accept value
    /// left after the last handler runs decides.
    /// </summary>
    private BindingDictionary<Key, T>.WhereEventDelegate whereHandler;

    public BindingDictionary(string keyName, Type newType = null, Dictionary<object, double> vScale = null)
      : 
      base((List<T>) null, newType, vScale, ConfigStream.UncheckDisk(356) != 0)
    {
      this.keyName = keyName;
      this._list = new List<T>();
      this.Init();
    }

    public BindingDictionary(IDictionary<Key, T> dictionary, string keyName, Type newType = null, Dictionary<object, double> vScale = null)
      : 
      base((List<T>) null, newType, vScale)
    {
      this.keyName = keyName;
      this._list = new List<T>();
      this.source = dictionary;
      this.LoadItems();
      this.Init();
    }

    public IDictionary<Key, T> dictionary
    {
      get
      {
        return this.source;
      }
      set
      {
        this.source = value;
        this.LoadItems();
      }
    }

    /// <summary>
    /// Rebuilds the list from source.Values in the dictionary's enumeration order, leaving it empty
    /// for a null source; raises no change event itself.
    /// </summary>
    private void LoadItems()
    {
      this._list.Clear();
      if (this.source == null)
        return;
      using (IEnumerator<T> enumerator = this.source.Values.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          T current = enumerator.Current;
          if (this.whereHandler != null)
          {
            var args = new BindingDictionary<Key, T>.WhereEventArgs() {item = current};
            this.whereHandler(this, args);
            if (!args.accept)
              continue;
          }
          this._list.Add(current);
        }
      }
    }

    /// <summary>
    /// Reads the key through reflection on each call, so an item whose key property changes after
    /// it was stored maps to a different entry.
    /// </summary>
    private Key GetKey(T item)
    {
      Key key = ReflectUti.FindPropertyByName<Key>(item, this.keyName, (BindingFlags) ConfigStream.UncheckDisk(324));
      if ((object) key == null)
        throw new Exception(AddinStream.UncheckDisk(432));
      return key;
    }

    /// <summary>
    /// A null argument empties both the source reference and the list before the change
    /// notification.
    /// </summary>
    public void Reset(IDictionary<Key, T> dictionary = null)
    {
      this.source = dictionary;
      this.LoadItems();
      this.Changed((ListChangedType) ConfigStream.UncheckDisk(328), ConfigStream.UncheckDisk(332), default(T));
    }

    /// <summary>
    /// The index is ignored for a duplicate key: with list [a(k1), b(k2)], Insert(0, c(k2)) gives
    /// [a, c] and source[k2] = c.
    /// </summary>
    public override void Insert(int index, T item)
    {
      if (this._list == null)
        return;
      Key key = this.GetKey(item);
      if (this.source.ContainsKey(key))
      {
        T existing = this.source[key];
        this._list[this._list.IndexOf(existing)] = item;
        this.source[key] = item;
      }
      else
      {
        this.source[key] = item;
        base.Insert(index, item);
      }
    }

    /// <summary>
    /// Drops the removed item's key from the dictionary so source and list stay matched.
    /// </summary>
    protected override void EvRemoved(T item)
    {
      Key key = this.GetKey(item);
      this.source.Remove(key);
    }

    public override void Add(T item)
    {
      if (this._list == null)
        return;
      Key key = this.GetKey(item);
      if (this.source.ContainsKey(key))
      {
        T existing = this.source[key];
        this._list[this._list.IndexOf(existing)] = item;
        this.source[key] = item;
      }
      else
      {
        this.source[key] = item;
        base.Add(item);
      }
    }

    public override void Clear()
    {
      // Refused as the list refuses it, while minCount is positive, so the dictionary is never
      // emptied under a list that keeps its items.
      if (this._list == null || this.minCount > 0)
        return;
      this.source.Clear();
      base.Clear();
    }

    /// <summary>
    /// The key is read before the base removal, and the dictionary entry is dropped only if the
    /// list actually removed the item.
    /// </summary>
    public override bool Remove(T item)
    {
      if (this._list == null || item == null || this.Count <= this.minCount)
        return ConfigStream.UncheckDisk(336) != 0;
      Key key = this.GetKey(item);
      bool removed = base.Remove(item);
      if (removed)
      {
        this.source.Remove(key);
      }
      return removed;
    }

    public override object this[int index]
    {
      get
      {
        return base[index];
      }
      // A value whose key exists elsewhere overwrites that other slot, not the one at index;
      // otherwise the item previously at index loses its dictionary entry first. With [a(k1),
      // b(k2)], setting [0] = c(k2) gives [a, c].
      set
      {
        if (this._list == null)
          return;
        T item = value as T;
        if (item == null)
          return;
        Key key = this.GetKey(item);
        if (this.source.ContainsKey(key))
        {
          T existing = this.source[key];
          this._list[this._list.IndexOf(existing)] = item;
          this.source[key] = item;
        }
        else
        {
          this.source.Remove(this.GetKey(this._list[index]));
          this.source[key] = item;
          base[index] = item;
        }
      }
    }

    /// <summary>
    /// Values that are not T are not added and get the fixed result; others go through the keyed
    /// Add.
    /// </summary>
    public override int Add(object value)
    {
      T item = value as T;
      if (item == null)
        return ConfigStream.UncheckDisk(340);
      this.Add(item);
      return this._list.Count - ConfigStream.UncheckDisk(344);
    }

    public override void Insert(int index, object value)
    {
      T item = value as T;
      if (item == null)
        return;
      this.Insert(index, item);
    }

    public override void Remove(object value)
    {
      T item = value as T;
      if (item == null)
        return;
      this.Remove(item);
    }

    /// <summary>
    /// The list appends the new item first; when its key already exists it replaces the existing
    /// item's slot and the appended copy is dropped, with no after-add step.
    /// </summary>
    public override object AddNew()
    {
      object obj = this.AddNew(ConfigStream.UncheckDisk(348) != 0);
      T item = obj as T;
      if (item == null)
        return null;
      Key key = this.GetKey(item);
      // A newly created item whose key already exists takes the slot and the dictionary entry of
      // the existing item, and the copy that AddNew appended goes.
      if (this.source.ContainsKey(key))
      {
        T existing = this.source[key];
        this._list[this._list.IndexOf(existing)] = item;
        this._list.RemoveAt(this._list.Count - 1);
        this.source[key] = item;
        return obj;
      }
      this.source[key] = item;
      this.DoAfterAdd(this._list.Count - ConfigStream.UncheckDisk(352), item);
      return obj;
    }

    public override void Refresh()
    {
      // Reloads from the dictionary first so current OnWhere filters and source contents apply
      // before the base refresh.
      this.LoadItems();
      base.Refresh();
    }

    public event BindingDictionary<Key, T>.WhereEventDelegate OnWhere
    {
      add
      {
        // Added handlers take effect only at the next load (dictionary setter, Reset or Refresh).
        this.whereHandler = (BindingDictionary<Key, T>.WhereEventDelegate) Delegate.Combine(this.whereHandler, value);
      }
      remove
      {
        this.whereHandler = (BindingDictionary<Key, T>.WhereEventDelegate) Delegate.Remove(this.whereHandler, value);
      }
    }

    /// <summary>
    /// Carries one value to OnWhere handlers; setting accept to false leaves the value out of the
    /// list.
    /// </summary>
    public class WhereEventArgs : EventArgs
    {
      public T item;
      public bool accept;

      public WhereEventArgs()
      {
        this.accept = ConfigStream.UncheckDisk(11188) != 0;
      }
    }

    public delegate void WhereEventDelegate(object sender, BindingDictionary<Key, T>.WhereEventArgs e);
  }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using BaseLibNet2020;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}

namespace DevExpress.Forms
{
    public class FormBase : XtraForm
    {
        public FormBase(){}
    }


}
namespace BaseLibNet2020
{
  /// <summary>
  /// Registers two assembly-resolve handlers in the static constructor, so they are in place as
  /// soon as the type is first touched.
  /// </summary>
  class ReferenceLoader
  {
    private static readonly Assembly manager;

    static ReferenceLoader()
    {
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ReferenceLoader.ResolveFromManager);
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ReferenceLoader.ResolveEmbeddedAssembly);
      Assembly a = Assembly.GetExecutingAssembly();
      string c = ReferenceLoader.GetResourceName(a);
      ReferenceLoader.manager = Assembly.LoadWithPartialName(c);
    }

    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void UncheckDisk()
    {
    }

    // The library's texts for the suite: its localizers are the active ones from the start.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void InstallLocalizers()
    {
      DevExpress.XtraEditors.Controls.Localizer.Active = new DriveInvoker();
      DevExpress.XtraGrid.Localization.GridLocalizer.Active = new Command();
      DevExpress.XtraNavBar.NavBarLocalizer.Active = new DomainEventArgs();
      DevExpress.XtraBars.Localization.BarLocalizer.Active = new SymbolStream();
    }

    private static Assembly ResolveEmbeddedAssembly(object sender, ResolveEventArgs args)
    {
      Assembly a = Assembly.GetExecutingAssembly();
      string c = ReferenceLoader.GetResourceName(a);
      // The embedded resource is read and loaded only when the requested name matches this
      // assembly's resource name. Otherwise null is returned.
      if (args.Name == c)
      {
        Stream e = a.GetManifestResourceStream(c);
        byte[] f = new BinaryReader(e).ReadBytes((int)(e.Length - e.Position));
        return Assembly.Load(f);
      }
      return (Assembly) null;
    }

    private static string GetResourceName(Assembly assembly)
    {
      string a = assembly.FullName;
      // Only the part before the first comma is kept, so a full assembly display name is reduced
      // to its simple name before the resource name is built.
      int c = a.IndexOf(',');
      if (c >= 0)
        a = a.Substring(0, c);
      return string.Concat(a, (object) '&');
    }

    private static Assembly ResolveFromManager(object sender, ResolveEventArgs args)
    {
      // When no manager assembly was loaded, this always returns null and lets resolution fall
      // through.
      if (ReferenceLoader.manager == null)
        return ReferenceLoader.manager;
      string[] items = ReferenceLoader.manager.GetManifestResourceNames();
      int index = 0;
      // The manager assembly is returned for the first listed name that matches the requested one.
      // Null is returned when nothing matches.
      while (index < items.Length)
      {
        string a = items[index];
        if (a == args.Name)
          return ReferenceLoader.manager;
        ++index;
      }
      return (Assembly) null;
    }
  }
}


namespace TeltaZo
{
  /// <summary>
  /// A bindable list kept in step with a keyed dictionary. Each item's key is read from the
  /// property named by keyName, and list changes are mirrored into the dictionary.
  /// </summary>
  public class BindingDictionary<Key, T> : BindingList<T> where T : class
  {
    private string keyName;
    private IDictionary<Key, T> source;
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

    private void LoadItems()
    {
      // The list is cleared before the null check, so a null source leaves an empty list rather
      // than stale items.
      this._list.Clear();
      if (this.source == null)
        return;
      using (IEnumerator<T> enumerator = this.source.Values.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          T current = enumerator.Current;
          // With no filter handler, every dictionary value is listed. With a handler, only items
          // whose args come back with accept set are listed.
          if (this.whereHandler != null)
          {
            var args = new BindingDictionary<Key, T>.WhereEventArgs() {item = current};
            this.whereHandler((object) this, args);
            if (!args.accept)
              continue;
          }
          this._list.Add(current);
        }
      }
    }

    private Key GetKey(T item)
    {
      Key key = ReflectUti.FindPropertyByName<Key>((object) item, this.keyName, (BindingFlags) ConfigStream.UncheckDisk(324));
      // Every item must expose a non-null value in the keyName property. Otherwise adding,
      // inserting, setting or removing that item throws.
      if ((object) key == null)
        throw new Exception(AddinStream.UncheckDisk(432));
      return key;
    }

    public void Reset(IDictionary<Key, T> dictionary = null)
    {
      // Calling Reset with no argument detaches the dictionary and empties the list before
      // listeners are notified.
      this.source = dictionary;
      this.LoadItems();
      this.Changed((ListChangedType) ConfigStream.UncheckDisk(328), ConfigStream.UncheckDisk(332), default(T));
    }

    public override void Insert(int index, T item)
    {
      if (this._list == null)
        return;
      Key key1 = this.GetKey(item);
      // An item whose key is already present takes the place of the existing item's list slot
      // instead of adding a second row with the same key.
      if (this.source.ContainsKey(key1))
      {
        T obj = this.source[key1];
        this._list[this._list.IndexOf(obj)] = item;
        this.source[key1] = item;
      }
      else
      {
        this.source[key1] = item;
        base.Insert(index, item);
      }
    }

    protected override void EvRemoved(T item)
    {
      Key key = this.GetKey(item);
      bool flag = this.source.Remove(key);
    }

    public override void Add(T item)
    {
      if (this._list == null)
        return;
      Key key1 = this.GetKey(item);
      if (this.source.ContainsKey(key1))
      {
        T obj = this.source[key1];
        this._list[this._list.IndexOf(obj)] = item;
        this.source[key1] = item;
      }
      else
      {
        this.source[key1] = item;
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

    public override bool Remove(T item)
    {
      // Removal is refused when the list is missing, the item is null, or the count has already
      // fallen to minCount.
      if (this._list == null || (object) item == null || this.Count <= this.minCount)
        return ConfigStream.UncheckDisk(336) != 0;
      Key key = this.GetKey(item);
      // The dictionary entry is removed only when the list removal succeeded, so a failed removal
      // leaves both collections unchanged.
      bool flag = base.Remove(item);
      if (flag)
      {
        bool local = this.source.Remove(key);
      }
      return flag;
    }

    public override object this[int index]
    {
      get
      {
        return base[index];
      }
      set
      {
        if (this._list == null)
          return;
        // Values that are not of type T are ignored, and neither collection changes.
        T obj = value as T;
        if ((object) obj == null)
          return;
        Key key = this.GetKey(obj);
        if (this.source.ContainsKey(key))
        {
          T obj1 = this.source[key];
          this._list[this._list.IndexOf(obj1)] = obj;
          this.source[key] = obj;
        }
        else
        {
          this.source.Remove(this.GetKey(this._list[index]));
          this.source[key] = obj;
          base[index] = (object) obj;
        }
      }
    }

    public override int Add(object value)
    {
      T obj = value as T;
      // A value that is not of type T is never added. A fixed result is returned in its place.
      if ((object) obj == null)
        return ConfigStream.UncheckDisk(340);
      this.Add(obj);
      return this._list.Count - ConfigStream.UncheckDisk(344);
    }

    public override void Insert(int index, object value)
    {
      T obj = value as T;
      if ((object) obj == null)
        return;
      this.Insert(index, obj);
    }

    public override void Remove(object value)
    {
      T obj = value as T;
      if ((object) obj == null)
        return;
      bool flag = this.Remove(obj);
    }

    public override object AddNew()
    {
      object obj = this.AddNew(ConfigStream.UncheckDisk(348) != 0);
      T obj1 = obj as T;
      if ((object) obj1 == null)
        return (object) null;
      Key key1 = this.GetKey(obj1);
      // A newly created item whose key already exists takes the slot and the dictionary entry of
      // the existing item, and the copy that AddNew appended goes.
      if (this.source.ContainsKey(key1))
      {
        T obj2 = this.source[key1];
        this._list[this._list.IndexOf(obj2)] = obj1;
        this._list.RemoveAt(this._list.Count - 1);
        this.source[key1] = obj1;
        return obj;
      }
      this.source[key1] = obj1;
      this.DoAfterAdd(this._list.Count - ConfigStream.UncheckDisk(352), obj1);
      return obj;
    }

    public override void Refresh()
    {
      // The list is rebuilt from the dictionary before the base refresh, so the current filter is
      // applied again.
      this.LoadItems();
      base.Refresh();
    }

    public event BindingDictionary<Key, T>.WhereEventDelegate OnWhere
    {
      add
      {
        this.whereHandler = (BindingDictionary<Key, T>.WhereEventDelegate) Delegate.Combine(this.whereHandler, value);
      }
      remove
      {
        this.whereHandler = (BindingDictionary<Key, T>.WhereEventDelegate) Delegate.Remove(this.whereHandler, value);
      }
    }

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

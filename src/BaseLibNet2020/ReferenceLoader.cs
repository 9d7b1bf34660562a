/*
 * At load, the module initializer Init touches this class, so its static constructor runs first.
 * That constructor adds two AssemblyResolve handlers and then loads, by partial name, the assembly
 * named after this library plus '&'. From then on, a failed assembly lookup is answered in one of
 * two ways: by the loaded assembly when one of its resource names equals the requested name, or by
 * reading this library's own embedded resource of that name.
 */
using System;
using System.IO;
using System.Reflection;

namespace BaseLibNet2020
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}

namespace BaseLibNet2020
{
  class ReferenceLoader
  {
    /// <summary>
    /// The assembly loaded in the static constructor, or null when that load found none.
    /// ResolveFromManager reads it on every resolve.
    /// </summary>
    private static readonly Assembly manager;

    static ReferenceLoader()
    {
      // Both handlers are added before the load below, so they are in place for any resolve that
      // load raises. Until the assignment completes, manager is still null, and ResolveFromManager
      // answers null.
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ReferenceLoader.ResolveFromManager);
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ReferenceLoader.ResolveEmbeddedAssembly);
      Assembly assembly = Assembly.GetExecutingAssembly();
      string resourceName = ReferenceLoader.GetResourceName(assembly);
      ReferenceLoader.manager = Assembly.LoadWithPartialName(resourceName);
    }

    /// <summary>
    /// The body is empty. Being a module initializer, its call at load is what forces the static
    /// constructor to run.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init()
    {
    }

    // The library's texts for the suite: its localizers are the active ones from the start.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void InstallLocalizers()
    {
      DevExpress.XtraEditors.Controls.Localizer.Active = new EditorTexts();
      DevExpress.XtraGrid.Localization.GridLocalizer.Active = new GridTexts();
      DevExpress.XtraNavBar.NavBarLocalizer.Active = new NavBarTexts();
      DevExpress.XtraBars.Localization.BarLocalizer.Active = new BarTexts();
    }

    private static Assembly ResolveEmbeddedAssembly(object sender, ResolveEventArgs args)
    {
      Assembly assembly = Assembly.GetExecutingAssembly();
      string resourceName = ReferenceLoader.GetResourceName(assembly);
      // Only the one name built by GetResourceName is answered here; every other request gets
      // null, so later handlers can still try.
      if (args.Name == resourceName)
      {
        Stream stream = assembly.GetManifestResourceStream(resourceName);
        // This reads all bytes from the stream's current position to its end, and the assembly is
        // loaded from that array rather than from a file.
        byte[] bytes = new BinaryReader(stream).ReadBytes((int)(stream.Length - stream.Position));
        return Assembly.Load(bytes);
      }
      return null;
    }

    private static string GetResourceName(Assembly assembly)
    {
      string name = assembly.FullName;
      int comma = name.IndexOf(',');
      if (comma >= 0)
        name = name.Substring(0, comma);
      // The simple name is cut at the first comma and '&' is appended. For example, "MyLib,
      // Culture=neutral" gives "MyLib&".
      return string.Concat(name, (object) '&');
    }

    private static Assembly ResolveFromManager(object sender, ResolveEventArgs args)
    {
      if (ReferenceLoader.manager == null)
        return ReferenceLoader.manager;
      string[] names = ReferenceLoader.manager.GetManifestResourceNames();
      int index = 0;
      while (index < names.Length)
      {
        string name = names[index];
        // A match returns the whole manager assembly, whichever of its resource names matched.
        if (name == args.Name)
          return ReferenceLoader.manager;
        ++index;
      }
      return null;
    }
  }
}

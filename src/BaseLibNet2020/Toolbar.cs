/*
 * Declares thirty sealed classes that carry no instance members, only a static field named
 * activeManager. In most of them the field is readonly and typed as the class itself, and with no
 * initializer or static constructor it stays null. The fields in Toolbar and ToolbarTable are
 * neither readonly nor self-typed. Code elsewhere in the assembly can store a value in either one,
 * and every reader then sees that value.
 */
namespace BaseLibNet2020
{
	/// <summary>
	/// This field is typed as Plot2014.Angle rather than Toolbar.
	/// </summary>
	internal sealed class Toolbar
	{
		/// <summary>
		/// Not readonly, so any code in this assembly may assign it at any time, and until then it
		/// holds the default value of Plot2014.Angle; it is one shared slot, not one per Toolbar
		/// instance.
		/// </summary>
		internal static Plot2014.Angle activeManager;
	}
	internal sealed class ToolbarAttribute
	{
		/// <summary>
		/// The class is sealed, so no subclass can use the protected part of this access; in effect
		/// the field is reachable from the whole assembly and nowhere else.
		/// </summary>
		protected internal static readonly ToolbarAttribute activeManager;
	}
	internal sealed class ToolbarCollection
	{
		protected internal static readonly ToolbarCollection activeManager;
	}
	internal sealed class ToolbarContext
	{
		protected internal static readonly ToolbarContext activeManager;
	}
	internal sealed class ToolbarConverter
	{
		protected internal static readonly ToolbarConverter activeManager;
	}
	internal sealed class ToolbarDesigner
	{
		protected internal static readonly ToolbarDesigner activeManager;
	}
	internal sealed class ToolbarDictionary
	{
		protected internal static readonly ToolbarDictionary activeManager;
	}
	internal sealed class ToolbarEditor
	{
		/// <summary>
		/// Readonly with no initializer: only a static constructor of this class could set it, and
		/// none is declared, so it is always null.
		/// </summary>
		internal static readonly ToolbarEditor activeManager;
	}
	internal sealed class ToolbarEventArgs
	{
		protected internal static readonly ToolbarEventArgs activeManager;
	}
	internal sealed class ToolbarFactory
	{
		internal static readonly ToolbarFactory activeManager;
	}
	internal sealed class ToolbarHelper
	{
		internal static readonly ToolbarHelper activeManager;
	}
	internal sealed class ToolbarInvoker
	{
		protected internal static readonly ToolbarInvoker activeManager;
	}
	internal sealed class ToolbarLayout
	{
		internal static readonly ToolbarLayout activeManager;
	}
	internal sealed class ToolbarList
	{
		protected internal static readonly ToolbarList activeManager;
	}
	internal sealed class ToolbarManager
	{
		protected internal static readonly ToolbarManager activeManager;
	}
	internal sealed class ToolbarOptions
	{
		protected internal static readonly ToolbarOptions activeManager;
	}
	internal sealed class ToolbarProvider
	{
		internal static readonly ToolbarProvider activeManager;
	}
	internal sealed class ToolbarQueue
	{
		protected internal static readonly ToolbarQueue activeManager;
	}
	internal sealed class ToolbarResolver
	{
		protected internal static readonly ToolbarResolver activeManager;
	}
	internal sealed class ToolbarScope
	{
		protected internal static readonly ToolbarScope activeManager;
	}
	internal sealed class ToolbarService
	{
		internal static readonly ToolbarService activeManager;
	}
	internal sealed class ToolbarSet
	{
		protected internal static readonly ToolbarSet activeManager;
	}
	internal sealed class ToolbarSettings
	{
		protected internal static readonly ToolbarSettings activeManager;
	}
	internal sealed class ToolbarSite
	{
		protected internal static readonly ToolbarSite activeManager;
	}
	internal sealed class ToolbarStack
	{
		protected internal static readonly ToolbarStack activeManager;
	}
	internal sealed class ToolbarStream
	{
		internal static readonly ToolbarStream activeManager;
	}
	internal sealed class ToolbarTable
	{
		/// <summary>
		/// Writable static slot for a reflection property handle, null until some code in the
		/// assembly stores one; callers must allow for null, since calling GetValue or SetValue
		/// through a null reference throws NullReferenceException.
		/// </summary>
		internal static System.Reflection.PropertyInfo activeManager;
	}
	internal sealed class ToolbarToken
	{
		protected internal static readonly ToolbarToken activeManager;
	}
	internal sealed class ToolbarTree
	{
		internal static readonly ToolbarTree activeManager;
	}
	internal sealed class ToolbarType
	{
		protected internal static readonly ToolbarType activeManager;
	}
}

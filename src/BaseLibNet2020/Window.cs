/*
 * Declares thirty-two sealed classes, each carrying no instance members and one static readonly
 * field named activeManager typed as the class itself. Readonly static fields can be written only
 * by an initializer or a static constructor, and none is present, so every field here is null
 * throughout the run. The classes share no state and call nothing, so they need no particular
 * order of use.
 */
namespace BaseLibNet2020
{
	/// <summary>
	/// C# gives this class an implicit parameterless constructor because none is written; since the
	/// class is internal, only code in this assembly can call new Window().
	/// </summary>
	internal sealed class Window
	{
		internal static readonly Window activeManager;
	}
	internal sealed class WindowAttribute
	{
		/// <summary>
		/// The class is sealed, so the protected half of protected internal adds nothing; access
		/// matches internal.
		/// </summary>
		protected internal static readonly WindowAttribute activeManager;
	}
	internal sealed class WindowCollection
	{
		internal static readonly WindowCollection activeManager;
	}
	internal sealed class WindowContext
	{
		protected internal static readonly WindowContext activeManager;
	}
	internal sealed class WindowConverter
	{
		internal static readonly WindowConverter activeManager;
	}
	internal sealed class WindowDesigner
	{
		protected internal static readonly WindowDesigner activeManager;
	}
	internal sealed class WindowDictionary
	{
		internal static readonly WindowDictionary activeManager;
	}
	internal sealed class WindowEditor
	{
		internal static readonly WindowEditor activeManager;
	}
	internal sealed class WindowEventArgs
	{
		protected internal static readonly WindowEventArgs activeManager;
	}
	internal sealed class WindowFactory
	{
		internal static readonly WindowFactory activeManager;
	}
	internal sealed class WindowHelper
	{
		protected internal static readonly WindowHelper activeManager;
	}
	internal sealed class WindowInfo
	{
		protected internal static readonly WindowInfo activeManager;
	}
	internal sealed class WindowInvoker
	{
		protected internal static readonly WindowInvoker activeManager;
	}
	internal sealed class WindowLayout
	{
		protected internal static readonly WindowLayout activeManager;
	}
	internal sealed class WindowList
	{
		protected internal static readonly WindowList activeManager;
	}
	internal sealed class WindowLoader
	{
		internal static readonly WindowLoader activeManager;
	}
	internal sealed class WindowManager
	{
		protected internal static readonly WindowManager activeManager;
	}
	internal sealed class WindowProvider
	{
		internal static readonly WindowProvider activeManager;
	}
	internal sealed class WindowQueue
	{
		protected internal static readonly WindowQueue activeManager;
	}
	internal sealed class WindowResolver
	{
		internal static readonly WindowResolver activeManager;
	}
	internal sealed class WindowScope
	{
		protected internal static readonly WindowScope activeManager;
	}
	internal sealed class WindowSerializer
	{
		protected internal static readonly WindowSerializer activeManager;
	}
	internal sealed class WindowService
	{
		protected internal static readonly WindowService activeManager;
	}
	internal sealed class WindowSet
	{
		protected internal static readonly WindowSet activeManager;
	}
	internal sealed class WindowSettings
	{
		internal static readonly WindowSettings activeManager;
	}
	internal sealed class WindowSite
	{
		protected internal static readonly WindowSite activeManager;
	}
	internal sealed class WindowStack
	{
		internal static readonly WindowStack activeManager;
	}
	internal sealed class WindowStream
	{
		internal static readonly WindowStream activeManager;
	}
	internal sealed class WindowTable
	{
		protected internal static readonly WindowTable activeManager;
	}
	internal sealed class WindowToken
	{
		protected internal static readonly WindowToken activeManager;
	}
	internal sealed class WindowTree
	{
		protected internal static readonly WindowTree activeManager;
	}
	internal sealed class WindowType
	{
		/// <summary>
		/// Dereferencing this field, for example by calling a method through it, throws
		/// NullReferenceException because it is null.
		/// </summary>
		protected internal static readonly WindowType activeManager;
	}
}

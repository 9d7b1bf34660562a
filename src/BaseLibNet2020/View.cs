/*
 * Declares twenty-six sealed classes with no instance members, each exposing a static readonly
 * activeManager typed as itself. ViewSettings adds a second such field, nameHeader. No initializer
 * or static constructor assigns them, so all read as null, and no class here uses another.
 */
namespace BaseLibNet2020
{
	internal sealed class View
	{
		internal static readonly View activeManager;
	}
	internal sealed class ViewAttribute
	{
		/// <summary>
		/// Protected internal in a sealed class reaches the same code as internal: the whole
		/// assembly.
		/// </summary>
		protected internal static readonly ViewAttribute activeManager;
	}
	internal sealed class ViewCollection
	{
		internal static readonly ViewCollection activeManager;
	}
	internal sealed class ViewContext
	{
		internal static readonly ViewContext activeManager;
	}
	internal sealed class ViewConverter
	{
		internal static readonly ViewConverter activeManager;
	}
	internal sealed class ViewDesigner
	{
		internal static readonly ViewDesigner activeManager;
	}
	internal sealed class ViewDictionary
	{
		protected internal static readonly ViewDictionary activeManager;
	}
	internal sealed class ViewEditor
	{
		protected internal static readonly ViewEditor activeManager;
	}
	internal sealed class ViewFactory
	{
		protected internal static readonly ViewFactory activeManager;
	}
	internal sealed class ViewInvoker
	{
		protected internal static readonly ViewInvoker activeManager;
	}
	internal sealed class ViewLayout
	{
		protected internal static readonly ViewLayout activeManager;
	}
	internal sealed class ViewList
	{
		protected internal static readonly ViewList activeManager;
	}
	internal sealed class ViewLoader
	{
		internal static readonly ViewLoader activeManager;
	}
	internal sealed class ViewManager
	{
		protected internal static readonly ViewManager activeManager;
	}
	internal sealed class ViewOptions
	{
		protected internal static readonly ViewOptions activeManager;
	}
	internal sealed class ViewQueue
	{
		protected internal static readonly ViewQueue activeManager;
	}
	internal sealed class ViewResolver
	{
		protected internal static readonly ViewResolver activeManager;
	}
	internal sealed class ViewSerializer
	{
		internal static readonly ViewSerializer activeManager;
	}
	internal sealed class ViewService
	{
		protected internal static readonly ViewService activeManager;
	}
	internal sealed class ViewSet
	{
		protected internal static readonly ViewSet activeManager;
	}
	internal sealed class ViewSettings
	{
		protected internal static readonly ViewSettings activeManager;
		/// <summary>
		/// A separate slot from activeManager, though of the same type; both are null, so comparing
		/// them with == yields true.
		/// </summary>
		internal static readonly ViewSettings nameHeader;
	}
	internal sealed class ViewStack
	{
		protected internal static readonly ViewStack activeManager;
	}
	internal sealed class ViewStream
	{
		internal static readonly ViewStream activeManager;
	}
	internal sealed class ViewTable
	{
		protected internal static readonly ViewTable activeManager;
	}
	internal sealed class ViewToken
	{
		internal static readonly ViewToken activeManager;
	}
	internal sealed class ViewType
	{
		protected internal static readonly ViewType activeManager;
	}
}

/*
 * Declares twenty-seven sealed classes with no instance members. Each has a static readonly field
 * named activeManager typed as the class itself. ToolboxInfo and ToolboxSettings each add a second
 * such field named nameHeader. Nothing assigns these fields, so all of them read as null, and none
 * of the classes refers to another.
 */
namespace BaseLibNet2020
{
	/// <summary>
	/// No constructor is written, so C# provides a parameterless one; new Toolbox() inside the
	/// assembly yields an object with no state.
	/// </summary>
	internal sealed class Toolbox
	{
		internal static readonly Toolbox activeManager;
	}
	internal sealed class ToolboxAttribute
	{
		protected internal static readonly ToolboxAttribute activeManager;
	}
	internal sealed class ToolboxCollection
	{
		protected internal static readonly ToolboxCollection activeManager;
	}
	internal sealed class ToolboxConverter
	{
		protected internal static readonly ToolboxConverter activeManager;
	}
	internal sealed class ToolboxDesigner
	{
		protected internal static readonly ToolboxDesigner activeManager;
	}
	internal sealed class ToolboxDictionary
	{
		protected internal static readonly ToolboxDictionary activeManager;
	}
	internal sealed class ToolboxEditor
	{
		internal static readonly ToolboxEditor activeManager;
	}
	internal sealed class ToolboxFactory
	{
		protected internal static readonly ToolboxFactory activeManager;
	}
	internal sealed class ToolboxInfo
	{
		protected internal static readonly ToolboxInfo activeManager;
		/// <summary>
		/// Second static field of the same type as activeManager; the two are separate slots, both
		/// null, and distinct from the nameHeader fields of other classes.
		/// </summary>
		internal static readonly ToolboxInfo nameHeader;
	}
	internal sealed class ToolboxInvoker
	{
		internal static readonly ToolboxInvoker activeManager;
	}
	internal sealed class ToolboxList
	{
		protected internal static readonly ToolboxList activeManager;
	}
	internal sealed class ToolboxLoader
	{
		protected internal static readonly ToolboxLoader activeManager;
	}
	internal sealed class ToolboxManager
	{
		protected internal static readonly ToolboxManager activeManager;
	}
	internal sealed class ToolboxProvider
	{
		internal static readonly ToolboxProvider activeManager;
	}
	internal sealed class ToolboxQueue
	{
		protected internal static readonly ToolboxQueue activeManager;
	}
	internal sealed class ToolboxResolver
	{
		protected internal static readonly ToolboxResolver activeManager;
	}
	internal sealed class ToolboxScope
	{
		protected internal static readonly ToolboxScope activeManager;
	}
	internal sealed class ToolboxSerializer
	{
		internal static readonly ToolboxSerializer activeManager;
	}
	internal sealed class ToolboxService
	{
		protected internal static readonly ToolboxService activeManager;
	}
	internal sealed class ToolboxSet
	{
		protected internal static readonly ToolboxSet activeManager;
	}
	internal sealed class ToolboxSettings
	{
		protected internal static readonly ToolboxSettings activeManager;
		/// <summary>
		/// Plain internal while activeManager above is protected internal; in a sealed class both
		/// modifiers give the same assembly-wide reach.
		/// </summary>
		internal static readonly ToolboxSettings nameHeader;
	}
	internal sealed class ToolboxSite
	{
		protected internal static readonly ToolboxSite activeManager;
	}
	internal sealed class ToolboxStack
	{
		protected internal static readonly ToolboxStack activeManager;
	}
	internal sealed class ToolboxTable
	{
		internal static readonly ToolboxTable activeManager;
	}
	internal sealed class ToolboxToken
	{
		protected internal static readonly ToolboxToken activeManager;
	}
	internal sealed class ToolboxTree
	{
		internal static readonly ToolboxTree activeManager;
	}
	internal sealed class ToolboxType
	{
		internal static readonly ToolboxType activeManager;
	}
}

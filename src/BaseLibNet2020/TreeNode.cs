/*
 * Declares twenty-six sealed classes with no instance members. All but TreeNodeFactory expose a
 * static readonly self-typed activeManager that nothing assigns, so it is null. TreeNodeFactory
 * instead keeps a writable System.Type array. That array sits in a single shared slot, and code in
 * the assembly may replace it or fill it.
 */
namespace BaseLibNet2020
{
	internal sealed class TreeNode
	{
		/// <summary>
		/// Readonly, so only an initializer or static constructor could set it; neither exists, so
		/// it is null.
		/// </summary>
		protected internal static readonly TreeNode activeManager;
	}
	internal sealed class TreeNodeAttribute
	{
		protected internal static readonly TreeNodeAttribute activeManager;
	}
	internal sealed class TreeNodeContext
	{
		internal static readonly TreeNodeContext activeManager;
	}
	internal sealed class TreeNodeConverter
	{
		protected internal static readonly TreeNodeConverter activeManager;
	}
	internal sealed class TreeNodeDesigner
	{
		protected internal static readonly TreeNodeDesigner activeManager;
	}
	internal sealed class TreeNodeEditor
	{
		protected internal static readonly TreeNodeEditor activeManager;
	}
	internal sealed class TreeNodeEventArgs
	{
		internal static readonly TreeNodeEventArgs activeManager;
	}
	internal sealed class TreeNodeFactory
	{
		/// <summary>
		/// Starts null, so reading its Length or indexing it before some code assigns an array
		/// throws NullReferenceException. Once assigned, the array's elements stay mutable even
		/// though the field is read, so any reader can change entries that every other user sees.
		/// </summary>
		internal static System.Type[] activeManager;
	}
	internal sealed class TreeNodeHelper
	{
		internal static readonly TreeNodeHelper activeManager;
	}
	internal sealed class TreeNodeInvoker
	{
		internal static readonly TreeNodeInvoker activeManager;
	}
	internal sealed class TreeNodeLayout
	{
		protected internal static readonly TreeNodeLayout activeManager;
	}
	internal sealed class TreeNodeList
	{
		protected internal static readonly TreeNodeList activeManager;
	}
	internal sealed class TreeNodeLoader
	{
		protected internal static readonly TreeNodeLoader activeManager;
	}
	internal sealed class TreeNodeManager
	{
		internal static readonly TreeNodeManager activeManager;
	}
	internal sealed class TreeNodeOptions
	{
		protected internal static readonly TreeNodeOptions activeManager;
	}
	internal sealed class TreeNodeProvider
	{
		internal static readonly TreeNodeProvider activeManager;
	}
	internal sealed class TreeNodeQueue
	{
		internal static readonly TreeNodeQueue activeManager;
	}
	internal sealed class TreeNodeResolver
	{
		protected internal static readonly TreeNodeResolver activeManager;
	}
	internal sealed class TreeNodeScope
	{
		internal static readonly TreeNodeScope activeManager;
	}
	internal sealed class TreeNodeSerializer
	{
		protected internal static readonly TreeNodeSerializer activeManager;
	}
	internal sealed class TreeNodeService
	{
		internal static readonly TreeNodeService activeManager;
	}
	internal sealed class TreeNodeSet
	{
		internal static readonly TreeNodeSet activeManager;
	}
	internal sealed class TreeNodeSettings
	{
		internal static readonly TreeNodeSettings activeManager;
	}
	internal sealed class TreeNodeStack
	{
		internal static readonly TreeNodeStack activeManager;
	}
	internal sealed class TreeNodeStream
	{
		protected internal static readonly TreeNodeStream activeManager;
	}
	internal sealed class TreeNodeTable
	{
		internal static readonly TreeNodeTable activeManager;
	}
}

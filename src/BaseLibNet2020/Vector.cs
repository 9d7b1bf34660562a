/*
 * Declares thirty-one sealed classes that hold only static fields. TextFileInvoker, placed first,
 * keeps a writable System.Collections.IEnumerator. Each Vector class keeps a static readonly
 * activeManager of its own type, and VectorDesigner also keeps a nameHeader of that type. Nothing
 * assigns any of these fields, so all of them are null.
 */
namespace BaseLibNet2020
{
	internal sealed class TextFileInvoker
	{
		/// <summary>
		/// Shared, writable enumerator slot, null until assigned. An IEnumerator has a single
		/// cursor, so every caller that reads this field and calls MoveNext advances the same
		/// position the others see.
		/// </summary>
		internal static System.Collections.IEnumerator activeManager;
	}
	internal sealed class Vector
	{
		/// <summary>
		/// Null for the whole run: readonly fields can be set only in an initializer or static
		/// constructor, and this class has neither.
		/// </summary>
		internal static readonly Vector activeManager;
	}
	internal sealed class VectorAttribute
	{
		internal static readonly VectorAttribute activeManager;
	}
	internal sealed class VectorContext
	{
		internal static readonly VectorContext activeManager;
	}
	internal sealed class VectorConverter
	{
		protected internal static readonly VectorConverter activeManager;
	}
	internal sealed class VectorDesigner
	{
		internal static readonly VectorDesigner activeManager;
		/// <summary>
		/// A second static readonly field next to activeManager. It is protected internal, but
		/// because the class is sealed it reaches no further than internal.
		/// </summary>
		protected internal static readonly VectorDesigner nameHeader;
	}
	internal sealed class VectorDictionary
	{
		protected internal static readonly VectorDictionary activeManager;
	}
	internal sealed class VectorEditor
	{
		internal static readonly VectorEditor activeManager;
	}
	internal sealed class VectorEventArgs
	{
		protected internal static readonly VectorEventArgs activeManager;
	}
	internal sealed class VectorFactory
	{
		protected internal static readonly VectorFactory activeManager;
	}
	internal sealed class VectorHelper
	{
		internal static readonly VectorHelper activeManager;
	}
	internal sealed class VectorInfo
	{
		internal static readonly VectorInfo activeManager;
	}
	internal sealed class VectorInvoker
	{
		protected internal static readonly VectorInvoker activeManager;
	}
	internal sealed class VectorList
	{
		protected internal static readonly VectorList activeManager;
	}
	internal sealed class VectorLoader
	{
		protected internal static readonly VectorLoader activeManager;
	}
	internal sealed class VectorManager
	{
		protected internal static readonly VectorManager activeManager;
	}
	internal sealed class VectorOptions
	{
		protected internal static readonly VectorOptions activeManager;
	}
	internal sealed class VectorProvider
	{
		internal static readonly VectorProvider activeManager;
	}
	internal sealed class VectorQueue
	{
		protected internal static readonly VectorQueue activeManager;
	}
	internal sealed class VectorResolver
	{
		protected internal static readonly VectorResolver activeManager;
	}
	internal sealed class VectorScope
	{
		internal static readonly VectorScope activeManager;
	}
	internal sealed class VectorSerializer
	{
		internal static readonly VectorSerializer activeManager;
	}
	internal sealed class VectorService
	{
		protected internal static readonly VectorService activeManager;
	}
	internal sealed class VectorSet
	{
		protected internal static readonly VectorSet activeManager;
	}
	internal sealed class VectorSettings
	{
		protected internal static readonly VectorSettings activeManager;
	}
	internal sealed class VectorSite
	{
		internal static readonly VectorSite activeManager;
	}
	internal sealed class VectorStream
	{
		internal static readonly VectorStream activeManager;
	}
	internal sealed class VectorTable
	{
		internal static readonly VectorTable activeManager;
	}
	internal sealed class VectorToken
	{
		protected internal static readonly VectorToken activeManager;
	}
	internal sealed class VectorTree
	{
		internal static readonly VectorTree activeManager;
	}
	internal sealed class VectorType
	{
		protected internal static readonly VectorType activeManager;
	}
}

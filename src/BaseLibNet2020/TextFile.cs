/*
 * Declares fifteen sealed classes, each with no instance members and one static readonly field
 * typed as the class itself. No initializer or static constructor assigns any of these fields, so
 * every one reads as null for the life of the application domain. The classes do not refer to one
 * another, so they share no state and need no call order.
 */
namespace BaseLibNet2020
{
	/// <summary>
	/// No constructor is written, so C# supplies a parameterless one; new TextFile() inside the
	/// assembly yields an object with no state.
	/// </summary>
	internal sealed class TextFile
	{
		/// <summary>
		/// The class is sealed, so no derived type can exist, and protected internal here reaches
		/// the same code as internal: anything in this assembly.
		/// </summary>
		protected internal static readonly TextFile activeManager;
	}
	internal sealed class TextFileCollection
	{
		protected internal static readonly TextFileCollection activeManager;
	}
	internal sealed class TextFileContext
	{
		protected internal static readonly TextFileContext activeManager;
	}
	internal sealed class TextFileConverter
	{
		protected internal static readonly TextFileConverter activeManager;
	}
	internal sealed class TextFileDictionary
	{
		internal static readonly TextFileDictionary activeManager;
	}
	internal sealed class TextFileEditor
	{
		internal static readonly TextFileEditor activeManager;
	}
	internal sealed class TextFileEventArgs
	{
		internal static readonly TextFileEventArgs activeManager;
	}
	internal sealed class TextFileHelper
	{
		internal static readonly TextFileHelper activeManager;
	}
	internal sealed class TextFileLayout
	{
		protected internal static readonly TextFileLayout activeManager;
	}
	internal sealed class TextFileManager
	{
		internal static readonly TextFileManager activeManager;
	}
	internal sealed class TextFileOptions
	{
		protected internal static readonly TextFileOptions activeManager;
	}
	internal sealed class TextFileQueue
	{
		internal static readonly TextFileQueue activeManager;
	}
	internal sealed class TextFileResolver
	{
		internal static readonly TextFileResolver activeManager;
	}
	internal sealed class TextFileScope
	{
		internal static readonly TextFileScope activeManager;
	}
	internal sealed class TextFileSerializer
	{
		protected internal static readonly TextFileSerializer activeManager;
	}
}

/*
 * Declares thirty-one sealed classes with no instance members. Each has a static readonly
 * activeManager of its own type. XmlFileAttribute, XmlFileInfo and XmlFileLayout also carry a
 * nameHeader of their own type. Nothing assigns any of these fields, so all of them are null, and
 * no class reads or writes another's field.
 */
namespace BaseLibNet2020
{
	/// <summary>
	/// No constructor is declared, so C# supplies a parameterless one; an XmlFile made with new has
	/// no fields and no behaviour.
	/// </summary>
	internal sealed class XmlFile
	{
		protected internal static readonly XmlFile activeManager;
	}
	internal sealed class XmlFileAttribute
	{
		internal static readonly XmlFileAttribute activeManager;
		/// <summary>
		/// A second null static of this type. It is protected internal while activeManager is
		/// internal, a difference with no effect because the sealed class can have no subclasses.
		/// </summary>
		protected internal static readonly XmlFileAttribute nameHeader;
	}
	internal sealed class XmlFileCollection
	{
		protected internal static readonly XmlFileCollection activeManager;
	}
	internal sealed class XmlFileContext
	{
		protected internal static readonly XmlFileContext activeManager;
	}
	internal sealed class XmlFileConverter
	{
		internal static readonly XmlFileConverter activeManager;
	}
	internal sealed class XmlFileDesigner
	{
		protected internal static readonly XmlFileDesigner activeManager;
	}
	internal sealed class XmlFileDictionary
	{
		internal static readonly XmlFileDictionary activeManager;
	}
	internal sealed class XmlFileEditor
	{
		internal static readonly XmlFileEditor activeManager;
	}
	internal sealed class XmlFileEventArgs
	{
		internal static readonly XmlFileEventArgs activeManager;
	}
	internal sealed class XmlFileFactory
	{
		internal static readonly XmlFileFactory activeManager;
	}
	internal sealed class XmlFileHelper
	{
		protected internal static readonly XmlFileHelper activeManager;
	}
	internal sealed class XmlFileInfo
	{
		internal static readonly XmlFileInfo activeManager;
		/// <summary>
		/// Same pairing as in XmlFileAttribute: a distinct slot from activeManager, with the same
		/// effective assembly-wide access, and also null.
		/// </summary>
		protected internal static readonly XmlFileInfo nameHeader;
	}
	internal sealed class XmlFileInvoker
	{
		protected internal static readonly XmlFileInvoker activeManager;
	}
	internal sealed class XmlFileLayout
	{
		protected internal static readonly XmlFileLayout activeManager;
		/// <summary>
		/// Plain internal, while activeManager above is protected internal. Both reach exactly the
		/// assembly, and both stay null because no static constructor exists to set them.
		/// </summary>
		internal static readonly XmlFileLayout nameHeader;
	}
	internal sealed class XmlFileList
	{
		protected internal static readonly XmlFileList activeManager;
	}
	internal sealed class XmlFileLoader
	{
		internal static readonly XmlFileLoader activeManager;
	}
	internal sealed class XmlFileManager
	{
		protected internal static readonly XmlFileManager activeManager;
	}
	internal sealed class XmlFileOptions
	{
		protected internal static readonly XmlFileOptions activeManager;
	}
	internal sealed class XmlFileProvider
	{
		internal static readonly XmlFileProvider activeManager;
	}
	internal sealed class XmlFileQueue
	{
		protected internal static readonly XmlFileQueue activeManager;
	}
	internal sealed class XmlFileResolver
	{
		internal static readonly XmlFileResolver activeManager;
	}
	internal sealed class XmlFileScope
	{
		protected internal static readonly XmlFileScope activeManager;
	}
	internal sealed class XmlFileSerializer
	{
		internal static readonly XmlFileSerializer activeManager;
	}
	internal sealed class XmlFileService
	{
		protected internal static readonly XmlFileService activeManager;
	}
	internal sealed class XmlFileSet
	{
		internal static readonly XmlFileSet activeManager;
	}
	internal sealed class XmlFileSite
	{
		protected internal static readonly XmlFileSite activeManager;
	}
	internal sealed class XmlFileStack
	{
		protected internal static readonly XmlFileStack activeManager;
	}
	internal sealed class XmlFileStream
	{
		protected internal static readonly XmlFileStream activeManager;
	}
	internal sealed class XmlFileTable
	{
		protected internal static readonly XmlFileTable activeManager;
	}
	internal sealed class XmlFileToken
	{
		protected internal static readonly XmlFileToken activeManager;
	}
	internal sealed class XmlFileType
	{
		/// <summary>
		/// Readonly and never initialized, so any read returns null and a test such as
		/// activeManager == null is always true.
		/// </summary>
		protected internal static readonly XmlFileType activeManager;
	}
}

namespace BaseLibNet2020
{
	/// <summary>
	/// XmlFile classes hold one self-typed static each, with nameHeader added on three of them.
	/// </summary>
	internal sealed class XmlFile
	{
		/// <summary>
		/// Readonly and never set, so it is always null.
		/// </summary>
		protected internal static readonly XmlFile activeManager;
	}
	/// <summary>
	/// Declares both activeManager and nameHeader, with swapped access levels.
	/// </summary>
	internal sealed class XmlFileAttribute
	{
		internal static readonly XmlFileAttribute activeManager;
		/// <summary>
		/// Always null.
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
		/// <summary>
		/// True when the custom editor's changes are saved at once.
		/// </summary>
		internal static bool UncheckDisk(TeltaZo.AutoFieldsControl.CustomControl activeManager)
		{
			return activeManager.noDelay;
		}
	}
	internal sealed class XmlFileConverter
	{
		internal static readonly XmlFileConverter activeManager;
		/// <summary>
		/// Shows the text in a modal message box with the caption, buttons and icon, and gives the pressed button's result.
		/// </summary>
		internal static System.Windows.Forms.DialogResult UncheckDisk(string activeManager, string nameHeader, System.Windows.Forms.MessageBoxButtons messageToken, System.Windows.Forms.MessageBoxIcon nodeHeader)
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show(activeManager, nameHeader, messageToken, nodeHeader);
		}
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
		/// <summary>
		/// Advances to the next link; false past the end.
		/// </summary>
		internal static bool UncheckDisk(ref System.Collections.Generic.List<PaneStream>.Enumerator activeManager)
		{
			return activeManager.MoveNext();
		}
	}
	internal sealed class XmlFileEventArgs
	{
		internal static readonly XmlFileEventArgs activeManager;
		/// <summary>
		/// Loads an assembly from its image bytes; a null or invalid image throws.
		/// </summary>
		internal static System.Reflection.Assembly UncheckDisk(byte[] activeManager)
		{
			return System.Reflection.Assembly.Load(activeManager);
		}
	}
	internal sealed class XmlFileFactory
	{
		internal static readonly XmlFileFactory activeManager;
		/// <summary>
		/// True when the control waits for an explicit Reset.
		/// </summary>
		internal static bool UncheckDisk(TeltaZo.Controls.AutoPropertiesControl activeManager)
		{
			return activeManager.delayInit;
		}
	}
	internal sealed class XmlFileHelper
	{
		protected internal static readonly XmlFileHelper activeManager;
		/// <summary>
		/// Removes the button at the index; an index outside the list throws.
		/// </summary>
		internal static void UncheckDisk(System.Collections.Generic.List<DevExpress.Forms.Message.Button> activeManager, int nameHeader)
		{
			activeManager.RemoveAt(nameHeader);
		}
	}
	/// <summary>
	/// Has the extra nameHeader slot.
	/// </summary>
	internal sealed class XmlFileInfo
	{
		internal static readonly XmlFileInfo activeManager;
		/// <summary>
		/// Enables or disables the control.
		/// </summary>
		internal static void BuildQueue(System.Windows.Forms.Control activeManager, bool nameHeader)
		{
			activeManager.Enabled = nameHeader;
		}
		/// <summary>
		/// Never initialized, so it is null.
		/// </summary>
		protected internal static readonly XmlFileInfo nameHeader;
	}
	internal sealed class XmlFileInvoker
	{
		protected internal static readonly XmlFileInvoker activeManager;
	}
	/// <summary>
	/// Has the extra nameHeader slot.
	/// </summary>
	internal sealed class XmlFileLayout
	{
		protected internal static readonly XmlFileLayout activeManager;
		/// <summary>
		/// Always null.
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
		/// <summary>
		/// The first item that matches; null when none does.
		/// </summary>
		internal static TeltaZo.Controls.AutoPropertiesControl.ViewProvider UncheckDisk(System.Collections.Generic.List<TeltaZo.Controls.AutoPropertiesControl.ViewProvider> activeManager, System.Predicate<TeltaZo.Controls.AutoPropertiesControl.ViewProvider> nameHeader)
		{
			return activeManager.Find(nameHeader);
		}
	}
	internal sealed class XmlFileSerializer
	{
		internal static readonly XmlFileSerializer activeManager;
	}
	internal sealed class XmlFileService
	{
		protected internal static readonly XmlFileService activeManager;
		/// <summary>
		/// The control's client area, at the origin.
		/// </summary>
		internal static System.Drawing.Rectangle UncheckDisk(System.Windows.Forms.Control activeManager)
		{
			return activeManager.ClientRectangle;
		}
	}
	internal sealed class XmlFileSet
	{
		internal static readonly XmlFileSet activeManager;
	}
	internal sealed class XmlFileSite
	{
		protected internal static readonly XmlFileSite activeManager;
		/// <summary>
		/// Opens an element of the name.
		/// </summary>
		internal static void UncheckDisk(System.Xml.XmlWriter activeManager, string nameHeader)
		{
			activeManager.WriteStartElement(nameHeader);
		}
	}
	internal sealed class XmlFileStack
	{
		protected internal static readonly XmlFileStack activeManager;
		/// <summary>
		/// Shows or hides the child rows of the row.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraVerticalGrid.Rows.BaseRow activeManager, bool nameHeader)
		{
			activeManager.Expanded = nameHeader;
		}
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
	/// <summary>
	/// Last XmlFile holder.
	/// </summary>
	internal sealed class XmlFileType
	{
		/// <summary>
		/// Stays null for the process lifetime.
		/// </summary>
		protected internal static readonly XmlFileType activeManager;
	}
}

namespace BaseLibNet2020
{
	/// <summary>
	/// Unlike its neighbours this field is writable and typed as an enumerator, not as its own
	/// class.
	/// </summary>
	internal sealed class TextFileInvoker
	{
		/// <summary>
		/// Not readonly, so any code in the assembly may replace it. It starts as null until
		/// something assigns it.
		/// </summary>
		internal static System.Collections.IEnumerator activeManager;
	}
	/// <summary>
	/// Vector classes follow the same shape: one static field of the class's own type.
	/// </summary>
	internal sealed class Vector
	{
		/// <summary>
		/// Readonly with no initializer, so it is always null.
		/// </summary>
		internal static readonly Vector activeManager;
	}
	internal sealed class VectorAttribute
	{
		internal static readonly VectorAttribute activeManager;
		/// <summary>
		/// Shows the text in a modal message box with the caption, buttons, icon and default button, and gives the pressed button's result.
		/// </summary>
		internal static System.Windows.Forms.DialogResult UncheckDisk(string activeManager, string nameHeader, System.Windows.Forms.MessageBoxButtons messageToken, System.Windows.Forms.MessageBoxIcon nodeHeader, System.Windows.Forms.MessageBoxDefaultButton currentCaption)
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show(activeManager, nameHeader, messageToken, nodeHeader, currentCaption);
		}
	}
	internal sealed class VectorContext
	{
		internal static readonly VectorContext activeManager;
	}
	internal sealed class VectorConverter
	{
		protected internal static readonly VectorConverter activeManager;
	}
	/// <summary>
	/// Holds two static slots of its own type.
	/// </summary>
	internal sealed class VectorDesigner
	{
		internal static readonly VectorDesigner activeManager;
		/// <summary>
		/// Never assigned, so it is null along with activeManager.
		/// </summary>
		protected internal static readonly VectorDesigner nameHeader;
		/// <summary>
		/// Resumes the form's layout, laying out now or not.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.ResumeLayout(nameHeader);
		}
	}
	internal sealed class VectorDictionary
	{
		protected internal static readonly VectorDictionary activeManager;
		/// <summary>
		/// Empties the list.
		/// </summary>
		internal static void UncheckDisk(System.Collections.Generic.List<TeltaZo.Controls.AutoPropertiesControl.Field> activeManager)
		{
			activeManager.Clear();
		}
	}
	internal sealed class VectorEditor
	{
		internal static readonly VectorEditor activeManager;
		/// <summary>
		/// Rebuilds the fields.
		/// </summary>
		internal static void UncheckDisk(TeltaZo.AutoFieldsControl activeManager)
		{
			activeManager.Reset();
		}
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
		/// <summary>
		/// The look and feel the application uses by default.
		/// </summary>
		internal static DevExpress.LookAndFeel.UserLookAndFeel UncheckDisk()
		{
			return DevExpress.LookAndFeel.UserLookAndFeel.Default;
		}
	}
	internal sealed class VectorInfo
	{
		internal static readonly VectorInfo activeManager;
	}
	/// <summary>
	/// Protected internal in a sealed class behaves as internal.
	/// </summary>
	internal sealed class VectorInvoker
	{
		/// <summary>
		/// Always null, since it is readonly and never set.
		/// </summary>
		protected internal static readonly VectorInvoker activeManager;
	}
	internal sealed class VectorList
	{
		protected internal static readonly VectorList activeManager;
	}
	internal sealed class VectorLoader
	{
		protected internal static readonly VectorLoader activeManager;
		/// <summary>
		/// The row whose header cell is drawn.
		/// </summary>
		internal static DevExpress.XtraVerticalGrid.Rows.BaseRow UncheckDisk(DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs activeManager)
		{
			return activeManager.Row;
		}
	}
	internal sealed class VectorManager
	{
		protected internal static readonly VectorManager activeManager;
	}
	internal sealed class VectorOptions
	{
		protected internal static readonly VectorOptions activeManager;
		/// <summary>
		/// The edges of its parent that the control keeps its distance to.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Control activeManager, System.Windows.Forms.AnchorStyles nameHeader)
		{
			activeManager.Anchor = nameHeader;
		}
	}
	internal sealed class VectorProvider
	{
		internal static readonly VectorProvider activeManager;
	}
	internal sealed class VectorQueue
	{
		protected internal static readonly VectorQueue activeManager;
		/// <summary>
		/// The product name in the file's version information; empty or null when it gives none.
		/// </summary>
		internal static string UncheckDisk(System.Diagnostics.FileVersionInfo activeManager)
		{
			return activeManager.ProductName;
		}
	}
	internal sealed class VectorResolver
	{
		protected internal static readonly VectorResolver activeManager;
	}
	internal sealed class VectorScope
	{
		internal static readonly VectorScope activeManager;
		/// <summary>
		/// Advances to the next item; false past the end.
		/// </summary>
		internal static bool UncheckDisk(ref System.Collections.Generic.List<TeltaZo.Controls.AutoPropertiesControl.ICanHighlightField>.Enumerator activeManager)
		{
			return activeManager.MoveNext();
		}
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
		/// <summary>
		/// Shows the text as a message of the application, under the title.
		/// </summary>
		internal static void UncheckDisk(string activeManager, string nameHeader, string messageToken)
		{
			DevExpress.Forms.Message.ShowMsg(activeManager, nameHeader, messageToken);
		}
	}
	internal sealed class VectorToken
	{
		protected internal static readonly VectorToken activeManager;
	}
	/// <summary>
	/// Static-only class, so no instances are created.
	/// </summary>
	internal sealed class VectorTree
	{
		/// <summary>
		/// Stays null for the whole run.
		/// </summary>
		internal static readonly VectorTree activeManager;
		/// <summary>
		/// A new tab control with no pages.
		/// </summary>
		internal static DevExpress.XtraTab.XtraTabControl UncheckDisk()
		{
			return new DevExpress.XtraTab.XtraTabControl();
		}
	}
	internal sealed class VectorType
	{
		protected internal static readonly VectorType activeManager;
	}
}

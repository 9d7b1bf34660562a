namespace BaseLibNet2020
{
	/// <summary>
	/// View classes each hold one readonly self-typed static that is never set.
	/// </summary>
	internal sealed class View
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly View activeManager;
	}
	internal sealed class ViewAttribute
	{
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
		/// <summary>
		/// The named embedded resource of the assembly, or null when it holds no such resource.
		/// </summary>
		internal static System.IO.Stream UncheckDisk(System.Reflection.Assembly activeManager, string nameHeader)
		{
			return activeManager.GetManifestResourceStream(nameHeader);
		}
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
		/// <summary>
		/// The lines the text editor shows.
		/// </summary>
		internal static int UncheckDisk(TeltaZo.AutoFieldsControl.StringDefinitionAttribute activeManager)
		{
			return activeManager.rows;
		}
	}
	internal sealed class ViewLayout
	{
		protected internal static readonly ViewLayout activeManager;
		/// <summary>
		/// Appends the item.
		/// </summary>
		internal static void UncheckDisk(System.Collections.Generic.List<object> activeManager, object nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
	internal sealed class ViewList
	{
		protected internal static readonly ViewList activeManager;
		/// <summary>
		/// Runs the ribbon form's idle work.
		/// </summary>
		internal static void UncheckDisk(TeltaZo.Forms.RibbonFormBase activeManager)
		{
			activeManager.OnIdle();
		}
	}
	internal sealed class ViewLoader
	{
		internal static readonly ViewLoader activeManager;
	}
	internal sealed class ViewManager
	{
		protected internal static readonly ViewManager activeManager;
		/// <summary>
		/// Whether the value shows through the mask while not edited.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraEditors.Mask.MaskProperties activeManager, bool nameHeader)
		{
			activeManager.UseMaskAsDisplayFormat = nameHeader;
		}
	}
	internal sealed class ViewOptions
	{
		protected internal static readonly ViewOptions activeManager;
		/// <summary>
		/// Removes every row.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraVerticalGrid.Rows.VGridRows activeManager)
		{
			activeManager.Clear();
		}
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
	/// <summary>
	/// Has an extra nameHeader slot.
	/// </summary>
	internal sealed class ViewSettings
	{
		protected internal static readonly ViewSettings activeManager;
		/// <summary>
		/// The label's appearance.
		/// </summary>
		internal static DevExpress.Utils.AppearanceObject UncheckDisk(TeltaZo.LabelControl activeManager)
		{
			return activeManager.Appearance;
		}
		/// <summary>
		/// Readonly and never assigned, so it is null.
		/// </summary>
		internal static readonly ViewSettings nameHeader;
	}
	internal sealed class ViewStack
	{
		protected internal static readonly ViewStack activeManager;
		/// <summary>
		/// The number of pages.
		/// </summary>
		internal static int UncheckDisk(DevExpress.XtraTab.XtraTabPageCollection activeManager)
		{
			return activeManager.Count;
		}
	}
	internal sealed class ViewStream
	{
		internal static readonly ViewStream activeManager;
		/// <summary>
		/// The current item.
		/// </summary>
		internal static TeltaZo.AutoFieldsControl.Activity UncheckDisk(ref System.Collections.Generic.List<TeltaZo.AutoFieldsControl.Activity>.Enumerator activeManager)
		{
			return activeManager.Current;
		}
	}
	internal sealed class ViewTable
	{
		protected internal static readonly ViewTable activeManager;
		/// <summary>
		/// Whether the grid lets its values be edited.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraVerticalGrid.PGridOptionsBehavior activeManager, bool nameHeader)
		{
			activeManager.Editable = nameHeader;
		}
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

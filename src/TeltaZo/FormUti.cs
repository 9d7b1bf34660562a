/*
 * Extension helpers for Windows Forms that measure how far a control's children reach, center a
 * control using ParentTop and Client, and fill an open-file dialog's filter from the installed
 * image decoders.
 */
using DaltaraLib;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TeltaZo
{
	public static class FormUti
	{
		public static Size ControlsSize(this Control control)
		{
			Size result = default(Size);
			// Tracks the farthest right and bottom child edges, so with no children only the
			// padding is returned; a child at Left 10 with Width 50 gives 60, plus Horizontal
			// padding 8 gives 68.
			foreach (object item in control.Controls)
			{
				Control child = (Control)item;
				int width = child.Left + child.Width;
				int height = child.Top + child.Height;
				result.Width = Math.Max(result.Width, width);
				result.Height = Math.Max(result.Height, height);
			}
			result.Width = result.Width + control.Padding.Horizontal;
			result.Height = result.Height + control.Padding.Vertical;
			return result;
		}

		public static void Centrate(this Control control, bool x = true, bool y = true)
		{
			Control parent = control.ParentTop();
			if (x)
			{
				// Half the free space is the offset, which goes negative when the control is wider
				// than the client area.
				control.LocateOnLeft((parent.Client().Width - control.Width) / 2);
			}
			if (y)
			{
				control.LocateOnTop((parent.Client().Height - control.Height) / 2);
			}
		}

		public static void SetImageFilter(this OpenFileDialog dialog)
		{
			string filter = "";
			ImageCodecInfo[] imageDecoders = ImageCodecInfo.GetImageDecoders();
			string separator = string.Empty;
			string extensions = string.Empty;
			foreach (ImageCodecInfo imageCodecInfo in imageDecoders)
			{
				filter = filter + separator + string.Format(DaltaraGlobal.strings.FormUti.ImageFileFormat, imageCodecInfo.FilenameExtension);
				filter = filter + "|" + imageCodecInfo.FilenameExtension;
				if (extensions.Length > 0)
				{
					extensions = extensions + ";";
				}
				extensions = extensions + imageCodecInfo.FilenameExtension;
				separator = "|";
			}
			if (extensions.Length > 0)
			{
				// The combined image entry goes first, joined to the per-decoder pairs by the
				// separator.
				filter = string.Format(DaltaraGlobal.strings.FormUti.ImageFileAll, extensions) + "|" + extensions + separator + filter;
			}
			// With no decoders the separator is still empty, so the all-files pair stands alone.
			filter = filter + separator + DaltaraGlobal.strings.FormUti.FileAll + "|*.*";
			dialog.Filter = filter;
		}
	}
}

using System.Drawing;
using DevExpress.Skins;

namespace BaseLibNet2020
{
	internal sealed class EditorSettings
	{
		/// <summary>
		/// The palette's colour of that name; Color.Empty for a name it lacks.
		/// </summary>
		internal static Color UncheckDisk(SvgPalette activeManager, string nameHeader)
		{
			return activeManager.GetColor(nameHeader);
		}
	}
}

using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AssistantDesigner
	{
		/// <summary>
		/// Sets the rectangle to the location and size.
		/// </summary>
		internal static void UncheckDisk(ref Rectangle activeManager, Point nameHeader, Size messageToken)
		{
			activeManager = new Rectangle(nameHeader, messageToken);
		}
	}
}

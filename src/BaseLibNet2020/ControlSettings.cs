namespace BaseLibNet2020
{
	internal sealed class ControlSettings
	{
		/// <summary>
		/// Lets the dialog content set itself up before it is placed.
		/// </summary>
		internal static void UncheckDisk(TeltaZo.Forms.DialogBox.DialogBoxControl activeManager)
		{
			activeManager.OnInit();
		}
	}
}

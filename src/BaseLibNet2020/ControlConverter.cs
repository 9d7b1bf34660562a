namespace BaseLibNet2020
{
	internal sealed class ControlConverter
	{
		/// <summary>
		/// The text's hash code, the same for the same text; a null text throws.
		/// </summary>
		internal static int UncheckDisk(string activeManager)
		{
			return activeManager.GetHashCode();
		}
	}
}

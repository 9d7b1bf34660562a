namespace BaseLibNet2020
{
	internal sealed class MethodList
	{
		/// <summary>
		/// Length of the array; a null array throws.
		/// </summary>
		internal static int UncheckDisk(string[] activeManager)
		{
			return activeManager.Length;
		}
	}
}

namespace BaseLibNet2020
{
	internal sealed class ProcessToken
	{
		/// <summary>
		/// The value; throws when none is set.
		/// </summary>
		internal static int UncheckDisk(ref int? activeManager)
		{
			return activeManager.Value;
		}
	}
}

namespace BaseLibNet2020
{
	internal sealed class ReferenceStream
	{
		/// <summary>
		/// The value; throws when none is set.
		/// </summary>
		internal static double UncheckDisk(ref double? activeManager)
		{
			return activeManager.Value;
		}
	}
}

namespace TeltaZo
{
	/// <summary>
	/// Values that stand for missing data.
	/// </summary>
	public static class DataDefault
	{
		public const string String = "";
	}
}

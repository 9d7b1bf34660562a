namespace TeltaZo
{
	/// <summary>
	/// Shared definitions. Null is the marker for a number that has no value.
	/// </summary>
	public static partial class Defs
	{
		public const int Null = int.MinValue;
	}
}

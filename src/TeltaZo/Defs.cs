namespace TeltaZo
{
	/// <summary>
	/// Shared markers of the library.
	/// </summary>
	public static partial class Defs
	{
		/// <summary>
		/// Marks a number as not given (an unset count or level); an int, since int fields take it.
		/// </summary>
		public const int Null = int.MinValue;
	}
}

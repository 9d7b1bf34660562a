namespace BaseLibNet2020
{
	/// <summary>
	/// Static-only class whose field is never initialized.
	/// </summary>
	internal sealed class TextFileService
	{
		/// <summary>
		/// Always null, since nothing assigns this readonly field.
		/// </summary>
		internal static readonly TextFileService activeManager;
		/// <summary>
		/// The table's entry for the key, boxed; the default when the key is missing. The flag is not read.
		/// </summary>
		internal static object UncheckDisk(double activeManager, object nameHeader, System.Collections.Generic.Dictionary<object, double> messageToken, bool nodeHeader)
		{
			return messageToken.TryGetValue(nameHeader, out double value) ? value : activeManager;
		}
	}
	internal sealed class TextFileSettings
	{
		protected internal static readonly TextFileSettings activeManager;
	}
	internal sealed class TextFileSite
	{
		protected internal static readonly TextFileSite activeManager;
	}
}

using System;

namespace BaseLibNet2020
{
	internal sealed class ImageConverter
	{
		/// <summary>
		/// Readonly and never assigned, so it is null: the handlers called with it do not read it.
		/// </summary>
		internal static readonly EventArgs activeManager;
	}
}

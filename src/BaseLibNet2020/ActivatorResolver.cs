using System.IO;

namespace BaseLibNet2020
{
	internal sealed class ActivatorResolver
	{
		/// <summary>
		/// Reads the stream from its current position to its end; the length argument is not used. A null stream throws.
		/// </summary>
		internal static byte[] UncheckDisk(long activeManager, Stream nameHeader)
		{
			return new BinaryReader(nameHeader).ReadBytes((int)(nameHeader.Length - nameHeader.Position));
		}
	}
}

/*
 * Turns a DevExpress view's layout into a string and back, by saving it to a memory stream and
 * reading the bytes as text, or by writing text into a stream that the view restores from.
 */
using DevExpress.XtraGrid.Views.Base;
using System.IO;

namespace TeltaZo
{
	public static class GridUti
	{
		public static string Config(this BaseView bv)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				bv.SaveLayoutToStream(stream);
				// Rewinds so the reader starts at the saved layout rather than at its end.
				stream.Position = 0;

				using (var reader = new StreamReader(stream)) 
				{
                    return reader.ReadToEnd();
				}

			}
		}

        public static void Config(this BaseView bv, string value)
        {
            // A blank value leaves the current layout unchanged.
            if (value.IsBlank())
            {
                return;
            }
            using (MemoryStream stream = new MemoryStream())
			{
				using (var writer = new StreamWriter(stream))
				{
					writer.Write(value);
					writer.Flush();
					stream.Position = 0;

					try
					{
                        // Text that the view cannot restore is ignored.
                        bv.RestoreLayoutFromStream(stream);
                    }
					catch 
					{ 
					}
				}
			}
        }
	}
}

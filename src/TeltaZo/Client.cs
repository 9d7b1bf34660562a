using System;
using System.IO;
using System.Net;

namespace TeltaZo
{
	/// <summary>
	/// Downloads from the web.
	/// </summary>
	public static class Client
	{
		/// <summary>
		/// Downloads query into a stream positioned at its start; with addUrlEncoding the query is
		/// escaped first, otherwise it is sent as given.
		/// </summary>
		public static MemoryStream Download(string query, bool addUrlEncoding = true)
		{
			using (WebClient wc = new WebClient())
				return new MemoryStream(wc.DownloadData(addUrlEncoding ? Uri.EscapeUriString(query) : query));
		}
	}
}

// Stand-in for the maps web service that TeltaZo.GeoUti calls: a small HTTP server (HttpListener on
// 127.0.0.1) answering geocode/json?address=…, geocode/json?latlng=lat,lng and staticmap?… from a
// table of places it holds: the matching place for an address, the nearest place for coordinates,
// and a picture of the asked size with the markers drawn where they fall (Web Mercator).
// Start: mono stubs/GeoServer/bin/Debug/net48/GeoServer.exe [port]  (default 8765), then set
// GeoUti.ServiceAddress = "http://127.0.0.1:PORT/maps/api/".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace GeoServer
{
	public sealed class Place
	{
		public string Address;
		public decimal Lat, Lng;
		/// <summary>Address parts: type, long name, short name.</summary>
		public string[][] Components;
	}

	public sealed class GeoServer : IDisposable
	{
		/// <summary>
		/// Geocoding here answers only from these four places, while the public service looks up
		/// addresses and coordinates anywhere; for coordinates, Nearest always gives one of the
		/// four, however far off, so a latlng query never gets ZERO_RESULTS.
		/// </summary>
		public static readonly Place[] Places =
		{
			new Place { Address = "Piazza del Colosseo, 1, 00184 Roma RM, Italy", Lat = 41.8902m, Lng = 12.4922m, Components = new[] {
				new[] { "street_number", "1", "1" }, new[] { "route", "Piazza del Colosseo", "Piazza del Colosseo" }, new[] { "locality", "Roma", "Roma" },
				new[] { "administrative_area_level_2", "Citta Metropolitana di Roma Capitale", "RM" }, new[] { "administrative_area_level_1", "Lazio", "Lazio" },
				new[] { "country", "Italy", "IT" }, new[] { "postal_code", "00184", "00184" } } },
			new Place { Address = "Piazza del Duomo, 20122 Milano MI, Italy", Lat = 45.4642m, Lng = 9.1900m, Components = new[] {
				new[] { "route", "Piazza del Duomo", "Piazza del Duomo" }, new[] { "locality", "Milano", "Milano" },
				new[] { "administrative_area_level_2", "Citta Metropolitana di Milano", "MI" }, new[] { "administrative_area_level_1", "Lombardia", "Lombardia" },
				new[] { "country", "Italy", "IT" }, new[] { "postal_code", "20122", "20122" } } },
			new Place { Address = "Via Montebello, 20, 10124 Torino TO, Italy", Lat = 45.0690m, Lng = 7.6933m, Components = new[] {
				new[] { "street_number", "20", "20" }, new[] { "route", "Via Montebello", "Via Montebello" }, new[] { "locality", "Torino", "Torino" },
				new[] { "administrative_area_level_2", "Citta Metropolitana di Torino", "TO" }, new[] { "administrative_area_level_1", "Piemonte", "Piemonte" },
				new[] { "country", "Italy", "IT" }, new[] { "postal_code", "10124", "10124" } } },
			new Place { Address = "5 Avenue Anatole France, 75007 Paris, France", Lat = 48.8584m, Lng = 2.2945m, Components = new[] {
				new[] { "street_number", "5", "5" }, new[] { "route", "Avenue Anatole France", "Av. Anatole France" }, new[] { "locality", "Paris", "Paris" },
				new[] { "administrative_area_level_2", "Paris", "Paris" }, new[] { "administrative_area_level_1", "Ile-de-France", "IDF" },
				new[] { "country", "France", "FR" }, new[] { "postal_code", "75007", "75007" } } },
		};

		private readonly HttpListener _listener = new HttpListener();
		private readonly Thread _thread;

		/// <summary>Base address to give GeoUti.ServiceAddress.</summary>
		public string Address { get; }

		public GeoServer(int port)
		{
			Address = "http://127.0.0.1:" + port + "/maps/api/";
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			_thread = new Thread(Serve) { IsBackground = true };
			_thread.Start();
		}

		public static void Main(string[] args)
		{
			using (var server = new GeoServer(args.Length > 0 ? int.Parse(args[0]) : 8765))
			{
				Console.WriteLine("GeoServer listening at " + server.Address);
				Thread.Sleep(Timeout.Infinite);
			}
		}

		public void Dispose()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch { return; }
				try { Answer(context); }
				catch { context.Response.StatusCode = 500; }
				try { context.Response.Close(); } catch { }
			}
		}

		private static void Answer(HttpListenerContext context)
		{
			var query = context.Request.QueryString;
			string path = context.Request.Url.AbsolutePath;
			if (path.EndsWith("/geocode/json"))
			{
				Place place = query["latlng"] != null ? Nearest(query["latlng"]) : Match(query["address"]);
				var reply = new JObject(new JProperty("status", place == null ? "ZERO_RESULTS" : "OK"), new JProperty("results", new JArray()));
				if (place != null)
					((JArray)reply["results"]).Add(Result(place));
				Send(context.Response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToString()));
			}
			else if (path.EndsWith("/staticmap"))
			{
				string format = (query["format"] ?? "png").ToLowerInvariant();
				byte[] picture = Map(query);
				Send(context.Response, format.StartsWith("jpg") ? "image/jpeg" : format == "gif" ? "image/gif" : "image/png", picture);
			}
			else
				context.Response.StatusCode = 404;
		}

		private static void Send(HttpListenerResponse response, string contentType, byte[] body)
		{
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}

		private static JObject Result(Place place)
		{
			// Every component gets the type "political" beside its own; the public service gives
			// it only to area parts such as locality or country, not to street numbers, routes or
			// postal codes.
			return new JObject(
				new JProperty("formatted_address", place.Address),
				new JProperty("address_components", new JArray(place.Components.Select(c => new JObject(
					new JProperty("long_name", c[1]), new JProperty("short_name", c[2]), new JProperty("types", new JArray(c[0], "political")))))),
				new JProperty("geometry", new JObject(new JProperty("location", new JObject(new JProperty("lat", place.Lat), new JProperty("lng", place.Lng))))));
		}

		private static string[] Words(string text)
		{
			return text.ToLowerInvariant().Split(text.Where(ch => !char.IsLetterOrDigit(ch)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>The first place whose address holds every word of the text; none for an empty text.</summary>
		public static Place Match(string address)
		{
			string[] words = Words(address ?? "");
			if (words.Length == 0) return null;
			return Places.FirstOrDefault(p => words.All(Words(p.Address).Contains));
		}

		/// <summary>The place nearest to "lat,lng".</summary>
		public static Place Nearest(string latlng)
		{
			string[] parts = latlng.Split(',');
			double lat = double.Parse(parts[0], CultureInfo.InvariantCulture), lng = double.Parse(parts[1], CultureInfo.InvariantCulture);
			double cos = Math.Cos(lat * Math.PI / 180);
			return Places.OrderBy(p => Math.Pow((double)p.Lat - lat, 2) + Math.Pow(((double)p.Lng - lng) * cos, 2)).First();
		}

		/// <summary>World pixel of a point at a zoom level, Web Mercator with 256-pixel tiles.</summary>
		private static PointF Pixel(double lat, double lng, int zoom)
		{
			double scale = 256 * Math.Pow(2, zoom);
			double sin = Math.Sin(lat * Math.PI / 180);
			return new PointF((float)(scale * (lng + 180) / 360), (float)(scale * (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI))));
		}

		private static double[] LatLng(string text)
		{
			return text.Split(',').Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
		}

		private static byte[] Map(System.Collections.Specialized.NameValueCollection query)
		{
			int[] size = (query["size"] ?? "640x480").Split('x').Select(int.Parse).ToArray();
			int zoom = int.Parse(query["zoom"] ?? "15", CultureInfo.InvariantCulture);
			double[] center = LatLng(query["center"]);
			PointF origin = Pixel(center[0], center[1], zoom);
			string mapType = query["maptype"] ?? "roadmap";
			Color ground = mapType == "satellite" ? Color.DarkOliveGreen : mapType == "hybrid" ? Color.OliveDrab : mapType == "terrain" ? Color.Tan : Color.WhiteSmoke;
			using (var bitmap = new Bitmap(size[0], size[1]))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					// The picture is only a plain fill in a colour chosen by maptype, with the
					// markers drawn on it, while the public service draws the map itself.
					g.Clear(ground);
					foreach (string marker in query.GetValues("markers") ?? new string[0])
					{
						Color color = Color.Red;
						int radius = 9;
						string label = null;
						double[] at = null;
						foreach (string part in marker.Split('|'))
						{
							if (part.StartsWith("color:")) color = Colour(part.Substring(6));
							else if (part.StartsWith("size:")) radius = part.EndsWith("tiny") ? 4 : part.EndsWith("small") ? 6 : 9;
							else if (part.StartsWith("label:")) label = part.Substring(6);
							else at = LatLng(part);
						}
						if (at == null) continue;
						PointF p = Pixel(at[0], at[1], zoom);
						float x = p.X - origin.X + size[0] / 2f, y = p.Y - origin.Y + size[1] / 2f;
						using (var brush = new SolidBrush(color))
							g.FillEllipse(brush, x - radius, y - radius, 2 * radius, 2 * radius);
						if (label != null)
							using (var font = new Font(FontFamily.GenericSansSerif, radius))
								g.DrawString(label, font, Brushes.White, x - radius / 2f, y - radius);
					}
				}
				using (var stream = new MemoryStream())
				{
					string format = (query["format"] ?? "png").ToLowerInvariant();
					bitmap.Save(stream, format.StartsWith("jpg") ? ImageFormat.Jpeg : format == "gif" ? ImageFormat.Gif : ImageFormat.Png);
					return stream.ToArray();
				}
			}
		}

		private static Color Colour(string text)
		{
			return text.StartsWith("0x") ? Color.FromArgb(int.Parse(text.Substring(2), NumberStyles.HexNumber) | unchecked((int)0xFF000000)) : Color.FromName(text);
		}
	}
}

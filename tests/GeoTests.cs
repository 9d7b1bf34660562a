/*
 * Runs the geocoding calls of GeoUti against a local server started by a class fixture. It checks
 * forward and reverse lookups, null results for unknown addresses and unreachable servers, and map
 * pictures with their markers, format and size limit. The service address is a static value shared
 * by all tests, so it is set again for each test and restored by the one test that changes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	/// <summary>Starts the geocoding stand-in server on a free loopback port and points GeoUti at it.</summary>
	public sealed class GeoServerFixture : System.IDisposable
	{
		public readonly GeoServer.GeoServer Server;

		public GeoServerFixture()
		{
			// Listening on port 0 makes the system pick a free port; the probe is stopped to hand
			// that port to the server.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = new GeoServer.GeoServer(port);
			GeoUti.ServiceAddress = Server.Address;
		}

		public void Dispose() => Server.Dispose();
	}

	public class GeoTests : IClassFixture<GeoServerFixture>
	{
		/// <summary>
		/// xUnit makes a new class instance per test, so the shared address is set again before
		/// every test.
		/// </summary>
		public GeoTests(GeoServerFixture fixture) { GeoUti.ServiceAddress = fixture.Server.Address; }

		[Fact]
		public void GeocodingGivesTheMatchingPlacesCoordinates()
		{
			GeoUti.Location location = GeoUti.Geocoding("Piazza del Duomo, Milano");

			Assert.Equal(45.4642m, location.latitude);
			Assert.Equal(9.19m, location.longitude);
		}

		[Fact]
		public void GeocodingAnUnknownAddressGivesNull()
		{
			Assert.Null(GeoUti.Geocoding("Nowhere Lane 99, Atlantis"));
		}

		[Fact]
		public void GeocodingReverseGivesTheNearestPlacesAddressParts()
		{
			GeoUti.Address address = GeoUti.GeocodingReverse(new GeoUti.Location(41.89m, 12.49m));

			Assert.Equal("1", address.street_number);
			Assert.Equal("Piazza del Colosseo", address.route);
			Assert.Equal("Roma", address.locality);
			Assert.Equal("00184", address.postal_code);
			Assert.Equal("RM", address.administrative_area_level_2Short);
			Assert.Equal("Lazio", address.administrative_area_level_1Long);
			Assert.Equal("Italy", address.countryLong);
			Assert.Equal("IT", address.countryShort);
		}

		[Fact]
		public void GeocodingWithoutAServerGivesNull()
		{
			// The same probe trick gives a port with nothing listening on it, so the request fails
			// and the call gives null.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string closed = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/maps/api/";
			probe.Stop();
			string before = GeoUti.ServiceAddress;
			GeoUti.ServiceAddress = closed;
			try
			{
				Assert.Null(GeoUti.GeocodingReverse(41.89m, 12.49m));
			}
			finally { GeoUti.ServiceAddress = before; }
		}

		[Fact]
		public void GetMapGivesAPictureOfTheAskedSizeFormatAndMarkers()
		{
			var info = new GeoUti.MapInfo { lat = 45.4642m, lon = 9.19m, width = 320, height = 200,
				markers = new List<GeoUti.Marker> { new GeoUti.Marker { lat = 45.4642m, lon = 9.19m, label = 'A', color = Color.Blue } } };

			using (var map = (Bitmap)GeoUti.GetMap(info))
			{
				Assert.Equal(new Size(320, 200), map.Size);
				// (153, 100) lies just left of the picture's centre, where the marker at the map's
				// own coordinates is expected in blue; the corner at (10, 10) is not.
				Assert.Equal(Color.Blue.ToArgb(), map.GetPixel(160 - 7, 100).ToArgb());
				Assert.NotEqual(Color.Blue.ToArgb(), map.GetPixel(10, 10).ToArgb());

				// the same map asked as JPEG comes back with the format's losses
				info.format = GeoUti.Format.Jpg;
				using (var jpeg = (Bitmap)GeoUti.GetMap(info))
					Assert.Contains(Enumerable.Range(0, 320 * 200), i => jpeg.GetPixel(i % 320, i / 320) != map.GetPixel(i % 320, i / 320));
			}
		}

		[Fact]
		public void GetMapScalesAnOversizedRequestDownToFit()
		{
			var info = new GeoUti.MapInfo { lat = 41.89m, lon = 12.49m, width = 1000, height = 333 };

			using (Image map = GeoUti.GetMap(info))
			{
				// The width is cut to 640 and the height kept in proportion, 333 × 640 / 1000 =
				// 213.12, so 213; the request's own fields are updated too.
				Assert.Equal(new Size(640, 213), map.Size);
				Assert.Equal(640, info.width);
				Assert.Equal(213, info.height);
			}
		}
	}
}

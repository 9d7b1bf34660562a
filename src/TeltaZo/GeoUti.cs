/*
 * Calls a web maps service over HTTP. Forward and reverse geocoding download a JSON reply and pick
 * fields out of it, and GetMap builds a static map image request from a MapInfo and its Marker
 * list. Each request URL is one string made of ServiceAddress, a fixed path and query, and the key
 * property, so changing ServiceAddress moves all of them. Both geocoding methods catch every
 * exception and return null, while GetMap lets failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Net;
using System.Management;
using System.Security.Cryptography;

namespace TeltaZo
{
    public static class GeoUti
    {


        /// <summary>
        /// Address of the maps web service that every request starts with; point it elsewhere to
        /// use another server with the same interface.
        /// </summary>
        public static string ServiceAddress = "https://maps.googleapis.com/maps/api/";

        /// <summary>
        /// Returns null when DaltaraGlobal.Current is unset. The concatenations below then append an
        /// empty key value.
        /// </summary>
        static string key { get { if (DaltaraGlobal.Current == null) return null; else return DaltaraGlobal.Current.GoogleApiKey; }}

        /// <summary>
        /// Coordinate pair that Geocoding fills and GeocodingReverse reads.
        /// </summary>
        public class Location
        {
            public decimal latitude;
            public decimal longitude;

            public Location() { }
            
            public Location(decimal latitude, decimal longitude)
            {
                this.latitude = latitude;
                this.longitude = longitude;
            }
        }
        /// <summary>
        /// Result of reverse geocoding. A field stays null when no component of that type appears
        /// in the reply.
        /// </summary>
        public class Address
        {
            public string countryLong;
            public string countryShort;
            public string administrative_area_level_1Long;
            public string administrative_area_level_1Short;
            public string administrative_area_level_2Long;
            public string administrative_area_level_2Short;
            public string locality;
            public string postal_code;
            public string route;
            public string street_number;
            public Address() { }
        }

        /// <summary>
        /// Takes the coordinates of the first result. An empty results array makes results[0]
        /// throw, and the catch turns that into null, as it does for network or parse errors.
        /// </summary>
        public static Location Geocoding(string address)
        {
            try
            {
                using WebClient wc = new WebClient();
                // The address is URL-encoded before it is appended, so spaces or '&' in it cannot
                // split the query.
                dynamic result = System.Web.Helpers.Json.Decode(wc.DownloadString(ServiceAddress + "geocode/json?sensor=false&key=" + key + "&address=" + DaltaraCommon.Format.UrlEncode(address) + ""));
                Location res = new Location();
                res.latitude = result.results[0].geometry.location.lat;
                res.longitude = result.results[0].geometry.location.lng;
                return res;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A null loc throws here, outside the try block of the overload it calls.
        /// </summary>
        public static Address GeocodingReverse(Location loc)
        {
            return GeocodingReverse(loc.latitude, loc.longitude);
        }

        public static Address GeocodingReverse(decimal latitude, decimal longitude)
        {
            try
            {
                using WebClient wc = new WebClient();
                // The coordinates are joined as "lat,lng", for example 48.1 and 11.5 give
                // latlng=48.1,11.5. Each is formatted with NumberHelper.NumberDecimalPoint.
                dynamic result = System.Web.Helpers.Json.Decode(wc.DownloadString(ServiceAddress + "geocode/json?sensor=false&key=" + key + "&latlng=" + 
                    latitude.ToString(Utilities.NumberHelper.NumberDecimalPoint) + "," + longitude.ToString(Utilities.NumberHelper.NumberDecimalPoint) + ""));

                // Returns null for an empty reply directly instead of relying on an exception.
                if (result.results.Length == 0)
                    return null;

                Address res = new Address();

                // Only the first result is read. Each component is classified by its first type
                // entry alone, so a matching type listed later is ignored. A later component of
                // the same type overwrites an earlier one.
                foreach (dynamic component in result.results[0].address_components)
                {
                    string type = component.types[0];
                    if (type == "locality")
                        res.locality = component.long_name;
                    else if (type == "country")
                    {
                        res.countryLong = component.long_name;
                        res.countryShort = component.short_name;
                    }
                    else if (type == "route")
                        res.route = component.long_name;
                    else if (type == "street_number")
                        res.street_number = component.long_name;
                    else if (type == "postal_code")
                        res.postal_code = component.long_name;
                    else if (type == "administrative_area_level_2")
                    {
                        res.administrative_area_level_2Long = component.long_name;
                        res.administrative_area_level_2Short = component.short_name;
                    }
                    else if (type == "administrative_area_level_1")
                    {
                        res.administrative_area_level_1Long = component.long_name;
                        res.administrative_area_level_1Short = component.short_name;
                    }
                }
                return res;
            }
            catch
            {
                return null;
            }
        }

        public enum MapType : int
        {
            [Name("Roadmap")] Roadmap = 0,
            [Name("Satellite")] Satellite = 1,
            [Name("Hybrid")] Hybrid = 2,
            [Name("Terrain")] Terrain = 3,
        }

        public enum Format : int
        {
            [Name("Png")] Png = 0,
            [Name("Png8")] Png8 = 1,
            [Name("Png32")] Png32 = 2,
            [Name("Gif")] Gif = 3,
            [Name("Jpg")] Jpg = 4,
            [Name("Jpg-Baseline")] JpgBaseline = 5,
        }

        /// <summary>
        /// Request settings for GetMap. By default the map is 640x480 at zoom 15 in PNG, and
        /// mapType is Roadmap because the enum's zero value is Roadmap.
        /// </summary>
        public class MapInfo
        {
            public decimal lat;
            public decimal lon;
            public int width = 640;
            public int height = 480;
            public int zoom = 15;
            public MapType mapType;
            public Format format = Format.Png;
            public List<Marker> markers;
        }


        public class Marker
        {
            public enum Size : int
            {
                [Name("Tiny")] Tiny = 0,
                [Name("Mid")] Mid = 1,
                [Name("Small")] Small = 2,
            }
            /// <summary>
            /// The default '\0' means no label, because GetMap skips the label part when it is 0.
            /// </summary>
            public char label;
            public decimal lat;
            public decimal lon;
            public Size size = Size.Mid;
            public Color color = Color.FromName("Red");

        }



        public static Image GetMap(MapInfo mapInfo)
        {

            
            StringBuilder query = new StringBuilder();
            // Append returns the same builder, so imgquery and query are one object and
            // query.ToString() sees every later append.
            StringBuilder imgquery = query.Append(ServiceAddress + "staticmap?sensor=false");

            imgquery.Append("&center=" + mapInfo.lat.ToString(Utilities.NumberHelper.NumberDecimalPoint) + "," + mapInfo.lon.ToString(Utilities.NumberHelper.NumberDecimalPoint) + "");

            // Scales the size down, keeping its ratio, so that the larger side is 640. For
            // example, 1280x960 gives fact 0.5 and becomes 640x480. The new values are written
            // back into the caller's mapInfo.
            if (mapInfo.width > 640 || mapInfo.height > 640)
            {
                double fact = 640.0 / Math.Max(mapInfo.width, mapInfo.height);
                mapInfo.width = (int)(mapInfo.width * fact);
                mapInfo.height = (int)(mapInfo.height * fact);
                // Both branches append the same parameter; only the values differ.
                imgquery.Append("&size=" + mapInfo.width.Convert() + "x" + mapInfo.height.Convert() + "");
            }
            else
            {
                imgquery.Append("&size=" + mapInfo.width.Convert() + "x" + mapInfo.height.Convert() + "");
            }

            imgquery.Append("&zoom=" + mapInfo.zoom.Convert() + "");
            imgquery.Append("&maptype=" + mapInfo.mapType.Convert(true) + "");
            imgquery.Append("&format=" + mapInfo.format.Convert(true) + "");
            imgquery.Append("&key=" + key + "");

            if (mapInfo.markers != null)
            {
                foreach (Marker marker in mapInfo.markers)
                {
                    // Each marker gets its own markers parameter with pipe-separated color, size,
                    // an optional label and then its location.
                    imgquery.Append("&markers=");
                    imgquery.Append("color:" + marker.color.ToHex() + "");
                    imgquery.Append("|size:" + marker.size.Convert(true) + "");
                    if (marker.label != 0)
                        imgquery.Append("|label:" + marker.label + "");
                    imgquery.Append("|" + marker.lat.ToString(Utilities.NumberHelper.NumberDecimalPoint) + "," + marker.lon.ToString(Utilities.NumberHelper.NumberDecimalPoint) + "");
                }
            }

            // The query is passed with addUrlEncoding false, so the pipes and commas go out as
            // written. The stream is disposed once it has been converted to the returned Image.
            using (MemoryStream stream = Client.Download(query: query.ToString(), addUrlEncoding: false))
                return stream.Convert();
        }
    }
}

// Stand-in for System.Web.Helpers (ASP.NET Web Pages): Json.Decode, giving a dynamic tree of
// objects (members by name, null when missing) and arrays (Length, index, foreach) like the
// original. Parsing is handed on to Newtonsoft.Json; non-integer numbers come back as decimal.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Web.Helpers
{
	public static partial class Json
	{
		public static dynamic Decode(string value)
		{
			using (var reader = new JsonTextReader(new StringReader(value)) { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.None })
				return Wrap(JToken.ReadFrom(reader));
		}

		internal static object Wrap(JToken token)
		{
			if (token is JObject o) return new DynamicJsonObject(o);
			if (token is JArray a) return new DynamicJsonArray(a);
			return ((JValue)token).Value;
		}
	}

	public partial class DynamicJsonObject : DynamicObject
	{
		private readonly JObject _object;

		public DynamicJsonObject(JObject o) { _object = o; }

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			result = _object.TryGetValue(binder.Name, out JToken token) ? Json.Wrap(token) : null;
			return true;
		}

		public override IEnumerable<string> GetDynamicMemberNames() => _object.Properties().Select(p => p.Name);
	}

	public partial class DynamicJsonArray : IEnumerable
	{
		private readonly JArray _array;

		public DynamicJsonArray(JArray a) { _array = a; }

		public int Length => _array.Count;

		public object this[int index] => Json.Wrap(_array[index]);

		public IEnumerator GetEnumerator() => _array.Select(Json.Wrap).GetEnumerator();
	}
}

using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class RegistryAttribute
	{
		/// <summary>
		/// Readonly and never assigned, so it is null: a list built with it has no value scaling.
		/// </summary>
		internal static readonly Dictionary<object, double> activeManager;
	}
}

using System;
using System.Reflection;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ServerFactory
	{
		/// <summary>
		/// The shared check that a member is not stored.
		/// </summary>
		internal static readonly Func<MemberInfo, bool> activeManager = AutoFieldsControl.g.activeManager.UncheckDisk;
	}
}

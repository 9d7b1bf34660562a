/*
 * Casts the argument to a WMI ManagementObject; null passes, mismatches throw.
 */
using System.Management;

namespace BaseLibNet2020
{
	internal sealed class DiskToken
	{
		internal static ManagementObject UncheckDisk(object activeManager)
		{
			return (ManagementObject)activeManager;
		}
	}
}

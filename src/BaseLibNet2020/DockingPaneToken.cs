using System;
using System.Security.Cryptography;
using System.Text;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneToken
	{
		/// <summary>
		/// The text that ActionToken encrypted with the password; text that is not Base64 throws, a
		/// wrong password throws or gives garbage.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader)
		{
			byte[] password = Encoding.UTF8.GetBytes(nameHeader);
			byte[] cipher = Convert.FromBase64String(activeManager);
			using (Aes aes = Aes.Create())
			{
				aes.Key = SHA256.Create().ComputeHash(password);
				aes.IV = MD5.Create().ComputeHash(password);
				return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}
	}
}

using System;
using System.Security.Cryptography;
using System.Text;

namespace BaseLibNet2020
{
	internal sealed class ActionToken
	{
		/// <summary>
		/// The text encrypted with the password (AES; key and IV hashed from the password), as
		/// Base64; DockingPaneToken gives it back with the same password.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader)
		{
			byte[] password = Encoding.UTF8.GetBytes(nameHeader);
			byte[] plain = Encoding.UTF8.GetBytes(activeManager);
			using (Aes aes = Aes.Create())
			{
				aes.Key = SHA256.Create().ComputeHash(password);
				aes.IV = MD5.Create().ComputeHash(password);
				return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
			}
		}
	}
}

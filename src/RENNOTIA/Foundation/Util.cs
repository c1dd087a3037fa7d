using System.Security.Cryptography;
using System.Text;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Small general helpers.
	/// </summary>
	public class Util
	{
		/// <summary>
		/// The MD5 hash of the string's UTF-8 bytes as 32 lower-case hex digits.
		/// </summary>
		public static string Md5Sum(string strToEncrypt)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(strToEncrypt ?? string.Empty);
			byte[] hashBytes;
			using (MD5 md5 = MD5.Create())
			{
				hashBytes = md5.ComputeHash(bytes);
			}

			StringBuilder hash = new StringBuilder(hashBytes.Length * 2);
			for (int i = 0; i < hashBytes.Length; i++)
			{
				hash.Append(hashBytes[i].ToString("x2"));
			}
			return hash.ToString();
		}
	}
}

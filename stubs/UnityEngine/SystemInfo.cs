// Part of the engine stand-in (stubs/UnityEngine): device facts. The stand-in device is named "UnityPlayer stand-in".
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public sealed class SystemInfo
	{
		private static string s_sDeviceUniqueIdentifier;

		/// <summary>
		/// A stable id for this machine and user (a hash of the machine and user names), like a device id.
		/// </summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (s_sDeviceUniqueIdentifier == null)
				{
					byte[] hash;
					using (SHA1 sha = SHA1.Create())
					{
						hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					}
					StringBuilder sb = new StringBuilder();
					foreach (byte b in hash)
					{
						sb.Append(b.ToString("x2"));
					}
					s_sDeviceUniqueIdentifier = sb.ToString();
				}
				return s_sDeviceUniqueIdentifier;
			}
		}

		public static string operatingSystem
		{
			get { return Environment.OSVersion.ToString(); }
		}

		public static string deviceModel
		{
			get { return "UnityPlayer stand-in"; }
		}
	}
}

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

		public static string deviceName
		{
			get { return Environment.MachineName; }
		}

		public static DeviceType deviceType
		{
			get { return DeviceType.Handheld; }
		}

		public static int systemMemorySize
		{
			get { return 2048; }
		}

		public static int graphicsMemorySize
		{
			get { return 512; }
		}

		public static int processorCount
		{
			get { return Environment.ProcessorCount; }
		}

		public static string graphicsDeviceName
		{
			get { return "none"; }
		}

		public static int maxTextureSize
		{
			get { return 4096; }
		}

		public static bool SupportsTextureFormat(TextureFormat format)
		{
			return true;
		}
	}
}

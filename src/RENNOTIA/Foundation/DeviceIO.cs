/*
 * Wraps file, stream, socket and timer access in nested types and static helpers that forward
 * directly to System.IO, System.Net.Sockets and System.Timers, plus text-to-byte and
 * float-to-string conversion. The nested types reuse framework names, which is why members inside
 * spell out System.IO or System.Net.Sockets when they mean the framework type. Strings become
 * bytes and are read back through Encoding.Default, so both directions use the same platform
 * encoding.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using System.IO;

using System.Text;
using System.Net.Sockets;

using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation
{
public class DeviceIO
{
	public enum SocketStatus
	{
		Undefined,
		Created,
		ConnectionPending,
		Connected,
		ReadPending,
		Read,
		WritePending,
		Written,
		Error,
		Closed
	}

	/// <summary>
	/// Formats each float with the current culture, so the decimal separator depends on the machine
	/// locale.
	/// </summary>
	private static System.Converter<float,string> pe = delegate (float x)
	{
		return x.ToString();
	};

	public static string[] ConvertAll (List<float> a)
	{
		return Array.ConvertAll (a.ToArray(), pe);
	}

	/// <summary>
	/// Uses Encoding.Default, the same encoding the nested BinaryReader reads with.
	/// </summary>
	public static byte[] GetBytes(string data)
	{
		return Encoding.Default.GetBytes(data);
	}

	public class Timer : System.Timers.Timer
	{
	}

	public class NetworkStream : System.Net.Sockets.NetworkStream
	{
		public NetworkStream(Socket socket) : base (socket) {}
	}

	public class BinaryReader : System.IO.BinaryReader
	{
		public BinaryReader(System.Net.Sockets.NetworkStream stream) : base (stream, Encoding.Default) {}
	}

	public class Socket : System.Net.Sockets.Socket
	{	
		/// <summary>
		/// Creates an IPv4 stream socket.
		/// </summary>
		public Socket() : base (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP) {}
	}

	public class FileInfo
	{
		public long Length;
		public long Position;

		public FileInfo (string file)
		{
			System.IO.FileInfo finfo = new System.IO.FileInfo(file);
			Length = finfo.Length;
		}
	}

	/// <summary>
	/// Each member carries the matching System.IO.FileMode value, so the cast in FileStream passes
	/// it through unchanged.
	/// </summary>
	public enum FileMode
	{
		CreateNew = System.IO.FileMode.CreateNew,
		Create = System.IO.FileMode.Create,
		Open = System.IO.FileMode.Open,
		OpenOrCreate = System.IO.FileMode.OpenOrCreate,
		Truncate = System.IO.FileMode.Truncate,
		Append = System.IO.FileMode.Append,
	}

	public class FileStream : System.IO.FileStream
	{
		public FileStream(string file, FileMode mode) : base (file, (System.IO.FileMode) mode) {}
	}

	public class File
	{
		public static bool Exists (string file)
		{
			return System.IO.File.Exists(file);
		}

		/// <summary>
		/// Returns whole seconds since the file's creation time, truncated, e.g. 90.7 seconds gives
		/// 90; a missing file gives 0.
		/// </summary>
		public static int Age (string file)
		{
			if (Exists (file))
			{
				TimeSpan ts = DateTime.Now.Subtract (System.IO.File.GetCreationTime(file));
				return (int) ts.TotalSeconds;
			}

			return 0;
		}
		
		public static string[] ReadAllLines (string file)
		{
			return System.IO.File.ReadAllLines(file);
		}
		
		public static string ReadAllText (string file)
		{
			return System.IO.File.ReadAllText(file);
		}
		
		public static void WriteAllText (string file, string data)
		{
			System.IO.File.WriteAllText(file, data);
		}

		public static byte[] ReadAllBytes (string file)
		{
			return System.IO.File.ReadAllBytes(file);
		}
		
		public static void WriteAllBytes (string file, byte[] data)
		{
			System.IO.File.WriteAllBytes(file, data);
		}
		
		public static void Delete (string file)
		{
			System.IO.File.Delete(file);
		}

		public static System.IO.Stream OpenWrite(string file)
		{
			UnityEngine.Debug.Log("xxxFile:OpenWrite " + file);
			return null;
		}
	}
}
}

// The start (stubs/UnityPlayer): packs a folder into the form Setup unpacks from Resources: a zip archive
// (the engine stand-in's asset bundle), LZMA-coded in the LZMA SDK layout that DecompressRequest reads.
using System;
using System.IO;
using System.IO.Compression;
using SevenZip.Sdk.Compression.Lzma;

namespace UnityPlayer
{
	/// <summary>
	/// Folder -> zip (entry = path below the folder, '/' separated) -> 5 LZMA property bytes, the zip's
	/// length as 8 little-endian bytes, the LZMA data.
	/// </summary>
	public static class BundlePacker
	{
		public static byte[] ZipFolder(string folder)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
				{
					string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
					Array.Sort(files, StringComparer.Ordinal);
					foreach (string f in files)
					{
						string entry = Path.GetRelativePath(folder, f).Replace(Path.DirectorySeparatorChar, '/');
						zip.CreateEntryFromFile(f, entry);
					}
				}
				return ms.ToArray();
			}
		}

		public static byte[] Compress(byte[] data)
		{
			using (MemoryStream src = new MemoryStream(data))
			using (MemoryStream dst = new MemoryStream())
			{
				Encoder encoder = new Encoder();
				encoder.WriteCoderProperties(dst);
				long length = data.Length;
				for (int i = 0; i < 8; i++)
				{
					dst.WriteByte((byte)(length >> (8 * i)));
				}
				encoder.Code(src, dst, data.Length, -1, null);
				return dst.ToArray();
			}
		}

		/// <summary>
		/// Writes outFile (e.g. src/Resources/DefaultThemeLobbyHD.bytes) from the folder, and with a version
		/// also _VERSION_&lt;name&gt;.txt beside it.
		/// </summary>
		public static void Pack(string folder, string outFile, int version)
		{
			File.WriteAllBytes(outFile, Compress(ZipFolder(folder)));
			if (version > 0)
			{
				string name = Path.GetFileNameWithoutExtension(outFile);
				string dir = Path.GetDirectoryName(Path.GetFullPath(outFile));
				File.WriteAllText(Path.Combine(dir, "_VERSION_" + name + ".txt"), version.ToString());
			}
		}
	}
}

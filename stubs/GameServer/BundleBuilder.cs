// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System;
using System.IO;
using System.IO.Compression;
using SharpCompress.Compressors.LZMA;

namespace GameServer
{
	/// <summary>
	/// Makes the bundles the server hands out. The art is not part of this project, so a slot
	/// bundle holds no assets and a theme bundle only text files: a bundle archive, packed the way
	/// the client's StreamingDownloader unpacks downloads (an LZMA stream: 5 property bytes, the
	/// unpacked size as 8 little-endian bytes, then the coded data).
	/// </summary>
	public static class BundleBuilder
	{
		/// <summary>
		/// An archive with no entries, the form the engine stand-in's AssetBundle opens.
		/// </summary>
		public static byte[] EmptyBundle()
		{
			using(MemoryStream archive = new MemoryStream())
			{
				using(ZipArchive zip = new ZipArchive(archive, ZipArchiveMode.Create, true))
				{
				}
				return archive.ToArray();
			}
		}

		/// <summary>
		/// An archive of text files, given as file name, text, file name, text...
		/// </summary>
		public static byte[] TextBundle(string[] files)
		{
			using(MemoryStream archive = new MemoryStream())
			{
				using(ZipArchive zip = new ZipArchive(archive, ZipArchiveMode.Create, true))
				{
					for(int i = 0; i + 1 < files.Length; i += 2)
					{
						using(StreamWriter writer = new StreamWriter(zip.CreateEntry(files[i]).Open()))
						{
							writer.Write(files[i + 1]);
						}
					}
				}
				return archive.ToArray();
			}
		}

		public static byte[] Pack(byte[] data)
		{
			byte[] properties;
			byte[] coded;
			using(MemoryStream body = new MemoryStream())
			{
				using(LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, body))
				{
					lzma.Write(data, 0, data.Length);
					properties = lzma.Properties;
				}
				coded = body.ToArray();
			}

			using(MemoryStream packed = new MemoryStream())
			{
				packed.Write(properties, 0, properties.Length);
				packed.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
				packed.Write(coded, 0, coded.Length);
				return packed.ToArray();
			}
		}
	}
}

// Part of the engine stand-in (stubs/UnityEngine): makes assets from files for Resources, AssetBundle and WWW.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// File extension to asset: .txt .bytes .json .xml .csv .html .htm .yaml .fnt -> TextAsset;
	/// .png .jpg .jpeg .gif .bmp .tga .psd -> Texture2D (blank, of the image's size where the header
	/// gives it, else 1x1); .wav .mp3 .ogg .aif .aiff -> AudioClip.
	/// </summary>
	internal static class AssetFactory
	{
		private static readonly string[] TEXT = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
		private static readonly string[] IMAGE = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".tga", ".psd" };
		private static readonly string[] AUDIO = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };

		/// <summary>
		/// The asset class a file with that extension becomes, or null.
		/// </summary>
		internal static Type AssetTypeFor(string extension)
		{
			string ext = extension.ToLowerInvariant();
			if (Array.IndexOf(TEXT, ext) >= 0)
			{
				return typeof(TextAsset);
			}
			if (Array.IndexOf(IMAGE, ext) >= 0)
			{
				return typeof(Texture2D);
			}
			if (Array.IndexOf(AUDIO, ext) >= 0)
			{
				return typeof(AudioClip);
			}
			return null;
		}

		/// <summary>
		/// Whether a file with that extension can be loaded as the wanted type (null or Object: any).
		/// </summary>
		internal static bool Matches(string extension, Type wanted)
		{
			Type t = AssetTypeFor(extension);
			return t != null && (wanted == null || wanted.IsAssignableFrom(t));
		}

		internal static Object Create(string name, string extension, byte[] data)
		{
			Type t = AssetTypeFor(extension);
			if (t == typeof(TextAsset))
			{
				return new TextAsset(name, data);
			}
			if (t == typeof(Texture2D))
			{
				Texture2D tex = new Texture2D(1, 1, TextureFormat.ARGB32, false);
				tex.name = name;
				int w;
				int h;
				if (ImageInfo.TryGetSize(data, out w, out h))
				{
					tex.Resize(w, h);
				}
				return tex;
			}
			if (t == typeof(AudioClip))
			{
				return AudioClip.FromFile(name, data);
			}
			return null;
		}

		internal static string NameOf(string path)
		{
			return Path.GetFileNameWithoutExtension(path);
		}
	}
}

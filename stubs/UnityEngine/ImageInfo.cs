// Part of the engine stand-in (stubs/UnityEngine): reads an image file's width and height from its header.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Width and height of PNG, JPEG, GIF and BMP data, read from the header only.
	/// </summary>
	internal static class ImageInfo
	{
		internal static bool TryGetSize(byte[] d, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (d == null || d.Length < 24)
			{
				return false;
			}
			// PNG: signature, then the IHDR chunk with big-endian width and height.
			if (d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
			{
				width = BigEndian(d, 16);
				height = BigEndian(d, 20);
				return width > 0 && height > 0;
			}
			// GIF: little-endian 16-bit sizes after the 6-byte signature.
			if (d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
			{
				width = d[6] | (d[7] << 8);
				height = d[8] | (d[9] << 8);
				return width > 0 && height > 0;
			}
			// BMP: little-endian 32-bit sizes in the info header.
			if (d[0] == 'B' && d[1] == 'M' && d.Length >= 26)
			{
				width = BitConverter.ToInt32(d, 18);
				height = Math.Abs(BitConverter.ToInt32(d, 22));
				return width > 0 && height > 0;
			}
			// JPEG: walk the segments to a start-of-frame marker.
			if (d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < d.Length)
				{
					if (d[i] != 0xFF)
					{
						i++;
						continue;
					}
					byte marker = d[i + 1];
					if (marker == 0xFF)
					{
						i++;
						continue;
					}
					int length = (d[i + 2] << 8) | d[i + 3];
					bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
					if (sof)
					{
						height = (d[i + 5] << 8) | d[i + 6];
						width = (d[i + 7] << 8) | d[i + 8];
						return width > 0 && height > 0;
					}
					i += 2 + length;
				}
			}
			return false;
		}

		private static int BigEndian(byte[] d, int offset)
		{
			return (d[offset] << 24) | (d[offset + 1] << 16) | (d[offset + 2] << 8) | d[offset + 3];
		}
	}
}

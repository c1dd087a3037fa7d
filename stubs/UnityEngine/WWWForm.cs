// Part of the engine stand-in (stubs/UnityEngine): form data for a WWW post.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Fields (and files) to post. Plain fields are sent url-encoded; with a file the form is multipart.
	/// </summary>
	public sealed class WWWForm
	{
		private readonly List<string> m_names = new List<string>();
		private readonly List<byte[]> m_values = new List<byte[]>();
		private readonly List<string> m_fileNames = new List<string>();
		private readonly List<string> m_types = new List<string>();
		private readonly string m_sBoundary;
		private bool m_bMultipart;

		public WWWForm()
		{
			m_sBoundary = "standin" + Guid.NewGuid().ToString("N").Substring(0, 20);
		}

		public void AddField(string fieldName, string value)
		{
			AddField(fieldName, value, Encoding.UTF8);
		}

		public void AddField(string fieldName, string value, Encoding e)
		{
			m_names.Add(fieldName);
			m_values.Add(e.GetBytes(value ?? string.Empty));
			m_fileNames.Add(null);
			m_types.Add("text/plain; charset=\"" + e.WebName + "\"");
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}

		public void AddBinaryData(string fieldName, byte[] contents)
		{
			AddBinaryData(fieldName, contents, null, null);
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			AddBinaryData(fieldName, contents, fileName, null);
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			m_bMultipart = true;
			m_names.Add(fieldName);
			m_values.Add(contents);
			m_fileNames.Add(fileName ?? fieldName + ".dat");
			m_types.Add(mimeType ?? "application/octet-stream");
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = m_bMultipart ? "multipart/form-data; boundary=\"" + m_sBoundary + "\"" : "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				if (!m_bMultipart)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < m_names.Count; i++)
					{
						if (i > 0)
						{
							sb.Append('&');
						}
						sb.Append(WebUtility.UrlEncode(m_names[i])).Append('=').Append(WebUtility.UrlEncode(Encoding.UTF8.GetString(m_values[i])));
					}
					return Encoding.UTF8.GetBytes(sb.ToString());
				}
				using (MemoryStream ms = new MemoryStream())
				{
					for (int i = 0; i < m_names.Count; i++)
					{
						StringBuilder part = new StringBuilder();
						part.Append("--").Append(m_sBoundary).Append("\r\n");
						part.Append("Content-Type: ").Append(m_types[i]).Append("\r\n");
						part.Append("Content-disposition: form-data; name=\"").Append(m_names[i]).Append('"');
						if (m_fileNames[i] != null)
						{
							part.Append("; filename=\"").Append(m_fileNames[i]).Append('"');
						}
						part.Append("\r\n\r\n");
						byte[] head = Encoding.UTF8.GetBytes(part.ToString());
						ms.Write(head, 0, head.Length);
						ms.Write(m_values[i], 0, m_values[i].Length);
						ms.Write(new byte[] { 13, 10 }, 0, 2);
					}
					byte[] tail = Encoding.UTF8.GetBytes("--" + m_sBoundary + "--\r\n");
					ms.Write(tail, 0, tail.Length);
					return ms.ToArray();
				}
			}
		}
	}
}

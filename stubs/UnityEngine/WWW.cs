// Part of the engine stand-in (stubs/UnityEngine): web requests over HttpClient, and file:// reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Starts a GET when made and finishes it in the background (a file:// address is read at once); isDone
	/// turns true when the answer is in. error is null on success, else "404 Not Found" or the failure's
	/// message. A coroutine that yields a WWW waits until it is done.
	/// </summary>
	public sealed class WWW : IDisposable
	{
		private static readonly HttpClient s_client = new HttpClient();

		private readonly string m_sUrl;
		private readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
		private volatile bool m_bDone;
		private volatile string m_sError;
		private byte[] m_bytes = new byte[0];
		private long m_lReceived;
		private long m_lExpected = -1;
		private Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>();
		private AssetBundle m_assetBundle;
		private bool m_bAssetBundleRead;

		public WWW(string url)
		{
			m_sUrl = url;
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
			{
				// A local file is read at once.
				ReadFile(uri.LocalPath);
				return;
			}
			Task.Run(delegate { return Run(); });
		}

		private void ReadFile(string path)
		{
			try
			{
				m_bytes = File.ReadAllBytes(path);
				m_lReceived = m_bytes.Length;
			}
			catch (Exception e)
			{
				m_sError = "Couldn't open file " + path + ": " + e.Message;
			}
			m_bDone = true;
		}

		private async Task Run()
		{
			try
			{
				Uri uri;
				if (!Uri.TryCreate(m_sUrl, UriKind.Absolute, out uri))
				{
					m_sError = "Malformed URL: " + m_sUrl;
					return;
				}
				HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, uri);
				using (HttpResponseMessage response = await s_client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
				{
					Dictionary<string, string> rh = new Dictionary<string, string>();
					rh["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers)
					{
						rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					}
					foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers)
					{
						rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					}
					m_responseHeaders = rh;
					if (response.Content.Headers.ContentLength.HasValue)
					{
						m_lExpected = response.Content.Headers.ContentLength.Value;
					}

					using (Stream s = await response.Content.ReadAsStreamAsync())
					using (MemoryStream ms = new MemoryStream())
					{
						byte[] buffer = new byte[16384];
						int n;
						while ((n = await s.ReadAsync(buffer, 0, buffer.Length, m_cancel.Token)) > 0)
						{
							ms.Write(buffer, 0, n);
							Interlocked.Add(ref m_lReceived, n);
						}
						m_bytes = ms.ToArray();
					}
					if (!response.IsSuccessStatusCode)
					{
						m_sError = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (OperationCanceledException)
			{
				m_sError = "Request aborted";
			}
			catch (Exception e)
			{
				m_sError = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
			finally
			{
				m_bDone = true;
			}
		}

		public bool isDone
		{
			get { return m_bDone; }
		}

		public string error
		{
			get { return m_bDone ? m_sError : null; }
		}

		/// <summary>
		/// Share of the answer received so far (1 when done).
		/// </summary>
		public float progress
		{
			get
			{
				if (m_bDone)
				{
					return 1.0f;
				}
				long expected = Interlocked.Read(ref m_lExpected);
				return expected > 0 ? Mathf.Clamp01((float)Interlocked.Read(ref m_lReceived) / expected) : 0.0f;
			}
		}

		public int bytesDownloaded
		{
			get { return (int)Interlocked.Read(ref m_lReceived); }
		}

		public int size
		{
			get { return m_bDone ? m_bytes.Length : 0; }
		}

		public byte[] bytes
		{
			get { return m_bDone ? m_bytes : new byte[0]; }
		}

		public string text
		{
			get
			{
				if (!m_bDone)
				{
					return string.Empty;
				}
				int start = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, start, m_bytes.Length - start);
			}
		}

		public Dictionary<string, string> responseHeaders
		{
			get { return m_responseHeaders; }
		}

		public Texture2D texture
		{
			get
			{
				Texture2D tex = new Texture2D(2, 2);
				if (m_bDone)
				{
					tex.LoadImage(m_bytes);
				}
				return tex;
			}
		}

		public Texture2D textureNonReadable
		{
			get { return texture; }
		}

		/// <summary>
		/// The answer read as an asset bundle (a zip archive), once; null if it is not one.
		/// </summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (m_bDone && !m_bAssetBundleRead)
				{
					m_bAssetBundleRead = true;
					m_assetBundle = AssetBundle.FromBytes(m_bytes, m_sUrl);
				}
				return m_assetBundle;
			}
		}

		public void Dispose()
		{
			if (!m_bDone)
			{
				m_cancel.Cancel();
			}
		}
	}
}

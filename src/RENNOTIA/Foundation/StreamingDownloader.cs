/*
 * Downloads a versioned .7z archive with WWW, decompresses it into a file under DestinationPath,
 * and records the version and size in a companion "_VERSION_" file. VersionedDownloadCoroutine
 * moves the state from Idle to Downloading. DoDecompressToFile then sets it to Decompressing, and
 * a successful run ends back at Idle through ReInit. On every other path, Clear deletes the
 * archive, the output and the version file. Progress covers 0 to 0.5 during the download and 0.5
 * to 1.0 during decompression. RequiresUpdate, VersionExists and GetAssetBundlePackageSize all
 * read the "version,size" text that UpdateVersion writes.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation {
	public class StreamingDownloader {
		
		enum State
		{
			Idle,
			Downloading,
			Decompressing,
			Cancelled,
			Error,
		}
		
		private State           m_currentState		= State.Idle;
		private float			m_progress			= 0;
		
		/// <summary>
		/// This is static, so every downloader instance writes under the same folder.
		/// </summary>
		private static string	_DestinationPath		= null;

		
		public StreamingDownloader()
		{
			ReInit();
		}
		
		private State CurrentState { get { return m_currentState; } set { m_currentState = value; } }
		/// <summary>
		/// The setter clamps the value into 0..1: 1.3 is stored as 1.0 and -0.2 as 0.
		/// </summary>
		public float Progress { get { return m_progress; } private set { m_progress = Math.Min(1.0f, Math.Max(0, value)); } }
		/// <summary>
		/// When unset or empty, the path falls back to persistentDataPath plus a trailing
		/// separator.
		/// </summary>
		public static string DestinationPath { get { if(string.IsNullOrEmpty(_DestinationPath)) { _DestinationPath = Application.persistentDataPath + Path.DirectorySeparatorChar; } return _DestinationPath; } set { _DestinationPath = value; } }
		
		public void ReInit()
		{
			CurrentState	= StreamingDownloader.State.Idle;
			Progress		= 0;
		}
		
		
		public bool Decompressing()
		{
			return CurrentState == StreamingDownloader.State.Decompressing;
		}
		
		
		public bool DownloadError()
		{
			return CurrentState == StreamingDownloader.State.Error;
		}
		
		
		public bool ReadyForDownload()
		{
			return CurrentState == StreamingDownloader.State.Idle;
		}
		
		
		/// <summary>
		/// Only the first comma field of the version file is compared. For a stored "3,1024",
		/// version 4 returns true and version 3 returns false. A stored entry that does not parse
		/// returns false, so no download is made.
		/// </summary>
		public bool RequiresUpdate(string filename, int version)
		{
			// Make sure we even have a version info file
			if(!DeviceIO.File.Exists(GetFilenamePrefix() + "_VERSION_" + filename))
			{
				return true;
			}
			
			// Get stored version
			string storedVersionEntry = DeviceIO.File.ReadAllText(GetFilenamePrefix() + "_VERSION_" + filename).Split(',')[0];
			int convertedEntry = int.MinValue;
			
			return int.TryParse(storedVersionEntry, out convertedEntry) && convertedEntry != version;
		}
		
		public IEnumerator VersionedDownloadCoroutine(string server, string foldername, string filename, int version, uint size, bool useUnityVersion = false)
		{
			if(RequiresUpdate(filename, version))
			{
				if(CurrentState == StreamingDownloader.State.Idle)
				{
					CurrentState = StreamingDownloader.State.Downloading;
					
					// pathStart skips past "://", so the slashes of the scheme are not taken for a
					// path.
					int pathStart = server.IndexOf("://") < 0 ? 0 : server.IndexOf("://") + 3;
					// If the server contains a path, its last segment moves to the front of
					// foldername. For example, "host.com/a/b" with "/c/" becomes server
					// "host.com/a" and foldername "/b/c/".
					if(server.IndexOf('/', pathStart) >= 0)
					{
						foldername = server.Substring(server.LastIndexOf('/')) + foldername;
						server = server.Substring(0, server.LastIndexOf('/'));
					}
					
					if(!server.Contains("://")) server = "http://" + server;
					
					string useThisVersion = (useUnityVersion ? Application.unityVersion.ToString() + "." : string.Empty) + version.ToString();
					string url = server + foldername + filename + "." + useThisVersion + ".7z";
					url = url.Replace(" ", "%20");
					
					PhantomDebug.Log
					(
						 PhantomDebug.DebugLevelEnum.TRIVIAL
						,"Attempting to download of \"" + filename + "\" from \"" + url + "\"..."
					);
					
					using(WWW www = new WWW(url))
					{
						// The loop also ends when the state leaves Downloading, either through the
						// error check below or when Stop resets it to Idle.
						while(!www.isDone && CurrentState == StreamingDownloader.State.Downloading)
						{
							// The download fills only the first half of Progress.
							Progress = 0.5f * www.progress;
							
							yield return null;								

							// Unity still finishes a request that has an error, so check for one on every step.
							if(!string.IsNullOrEmpty(www.error))
							{
								CurrentState = StreamingDownloader.State.Error;
							}
							
						}
	
						// www.progress may wind up being .99999 and never 1.0, so check the error stuff here again.
						if(!string.IsNullOrEmpty(www.error))
						{
							CurrentState = StreamingDownloader.State.Error;
						}
						
						if(CurrentState == StreamingDownloader.State.Error)
						{
							PhantomDebug.Log
							(
								 PhantomDebug.DebugLevelEnum.CRITICAL
								,"Download of \"" + filename + "\" from \"" + url + "\" failed with error: " + www.error
							);
							
							Clear(filename);
						}
						else if(CurrentState == StreamingDownloader.State.Downloading)
						{
							
							// This waits for decompression to finish. The state is still
							// Decompressing afterwards only if neither the error callback nor Stop
							// changed it.
							yield return SGMonoBehaviourSingleton<Compression>.Instance.StartCoroutine(DoDecompressToFile(www.bytes, filename));
							
							if(CurrentState == StreamingDownloader.State.Decompressing)
							{
								UpdateVersion(filename, version, www.size);
								ReInit();
							}
							else
							{
								Clear(filename);
							}
						}
						else
						{
							Clear(filename);
						}
					}
					
				}
				else
				{
					// A call made while this instance is not Idle starts no download and deletes
					// the files for this filename.
					Clear(filename);
				}
			}
			else
			{
				PhantomDebug.Log
				(
					 PhantomDebug.DebugLevelEnum.MINOR
					,"Skipping download of \"" + filename + "\" version \"" + version + "\". Version already exists!"
				);
				
			}
			

		}
		
		
		public IEnumerator DoDecompressToFile(byte[] compressed, string filename)
		{
			// The state is set first, because both the wait loop below and the caller's success
			// check test for Decompressing.
			CurrentState = StreamingDownloader.State.Decompressing;
			
			string outFile = GetFilenamePrefix() + filename;
			
			using(Stream compressedStream = new MemoryStream(compressed))
			{
				// Any existing output is deleted first because the stream below is opened with
				// CreateNew.
				if(File.Exists(outFile))
				{
					File.Delete(outFile);
				}
				
				using (Stream decompressedStream = new DeviceIO.FileStream(outFile, DeviceIO.FileMode.CreateNew))
				{
					SGMonoBehaviourSingleton<Compression>.Instance.Decompress
					(
						compressedStream,
						decompressedStream,
						null,
						delegate(Stream src, Stream dst, float progress)
						{
							// Decompression fills the second half. A reported 0.5 maps to about
							// 0.749999 and 1.0 to 0.999999, so only the completion callback
							// reaches 1.0 and ends the wait loop.
							Progress = 0.5f + (0.5f * progress) - 0.000001f; // Never quite get up to 1.0f until it is complete.
						},
						delegate(Stream src, Stream dst, long size)
						{
							Progress = 1.0f;
							Device.SetiCloudFlag(outFile);
						},
						delegate(Stream src, Stream dst, Exception ex)
						{
							CurrentState = StreamingDownloader.State.Error;
							PhantomDebug.Log
							(
							 	 PhantomDebug.DebugLevelEnum.CRITICAL
								,"Decompression of \"" + filename + "\" failed!"
							);
						}
					);

					// The loop waits until the completion callback sets Progress to 1.0, or until
					// the error callback or Stop changes the state.
					while(CurrentState == StreamingDownloader.State.Decompressing && Progress < 1.0f)
					{
						yield return null;
					}

					if(CurrentState != StreamingDownloader.State.Decompressing)
					{
						// If the state left Decompressing, decompression of this stream is
						// cancelled.
						SGMonoBehaviourSingleton<Compression>.Instance.Cancel(compressedStream);
					}
					else if(Progress >= 1.0f)
					{
						yield return null;
					}
				}
			}
		}
		
		
		public void UpdateVersion(string filename, int version, int fileSize = 0)
		{
			// Writes "version,size", for example "7,2048", which the readers split on the comma.
			DeviceIO.File.WriteAllText(GetFilenamePrefix() + "_VERSION_" + filename, version.ToString() + "," + fileSize);
			Device.SetiCloudFlag(GetFilenamePrefix() + "_VERSION_" + filename);
		}
		
		
		public void Stop()
		{
			// This cancels every decompression on the shared Compression instance, not only this
			// downloader's. It also resets to Idle, which ends a running download loop.
			SGMonoBehaviourSingleton<Compression>.Instance.CancelAll();
			ReInit();
		}
		
		
		/// <summary>
		/// Unlike RequiresUpdate, this needs both the data file and the version file, and it
		/// accepts any stored version at or above the one requested: stored 5 satisfies a request
		/// for 4. Convert.ToInt32 throws on stored text that is not numeric.
		/// </summary>
		public static bool VersionExists(string filename, int version)
		{
			if(DeviceIO.File.Exists(GetFilenamePrefix() + filename) && DeviceIO.File.Exists(GetFilenamePrefix() + "_VERSION_" + filename))
			{
				// Make sure our stored version is good enough
				string storedVersion = DeviceIO.File.ReadAllText(GetFilenamePrefix() + "_VERSION_" + filename).Split(',')[0];
				int intStoredVersion = System.Convert.ToInt32(storedVersion);
				return (intStoredVersion >= version);
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns 0 when the version file is missing, has no size field, or the size does not
		/// parse as a uint.
		/// </summary>
		public static uint GetAssetBundlePackageSize(string name)
		{
			string fileName = DestinationPath + "_VERSION_" + name;
			if(File.Exists(fileName))
			{
				string[] versionInfo = File.ReadAllText(fileName).Split(',');
				uint fileSize;
				if(versionInfo.Length > 1 && uint.TryParse(versionInfo[1], out fileSize))
				{
					return fileSize;
				}
			}
			
			return 0;
		}
		
		public static string GetFilenamePrefix()
		{
			return (DestinationPath);
		}
		
		
		/// <summary>
		/// Removes the archive name, the decompressed file and the version file for one filename.
		/// </summary>
		public static void Clear(string filename)
		{
			DeviceIO.File.Delete(GetFilenamePrefix() + filename + ".7z");
			DeviceIO.File.Delete(GetFilenamePrefix() + filename);
			DeviceIO.File.Delete(GetFilenamePrefix() + "_VERSION_" + filename);
		}
	}
}

using System;
using System.IO;
using System.Xml;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Build and run settings of the client. The app servers' hosts are settings too: they come from
/// the App.Config file next to the app, or from sServerOverride, which a host program sets to
/// point the client at a server of its own.
/// </summary>
public static class StaticConfig
{
	/// <summary>
	/// Set by the Android bootstrap on large screens; picks the HD tokens and session counts.
	/// </summary>
	public static bool hdApp = false;

	/// <summary>
	/// Slot development builds skip unpacking the theme bundles and may spoof packets.
	/// </summary>
	public static bool slotDevelopmentBuild = false;

	public static bool bInEditor = Application.isEditor;

	/// <summary>
	/// A full base URL ("http://host:port/") that every app server request goes to, whichever
	/// server Setup picked. Empty when not set.
	/// </summary>
	public static string sServerOverride = string.Empty;

	/// <summary>
	/// Put in front of the picked server's host name, so a slot developer reaches a server of
	/// their own (for example "slotdev2." in front of the development host).
	/// </summary>
	public static string sSlotDevelopmentServerPrefix = string.Empty;

	/// <summary>
	/// Host names of the three app servers, read from App.Config. Empty when not configured.
	/// </summary>
	public static string sProductionServerHost = string.Empty;
	public static string sStagingServerHost = string.Empty;
	public static string sDevelopmentServerHost = string.Empty;

	public const string APP_CONFIG_FILE_NAME = "App.Config";

	/// <summary>
	/// Reads the QA overrides from App.Config (an appSettings file: &lt;add key="..." value="..."/&gt;)
	/// in the app's data folder, or else in its persistent data folder. Keys: SlotDevelopmentServerPrefix,
	/// SlotDevelopmentBuild, ServerOverride, ProductionServer, StagingServer, DevelopmentServer.
	/// A missing file or key leaves the setting as it is.
	/// </summary>
	public static void LoadSlotDevelopmentServerPrefix()
	{
		string sConfigPath = FindAppConfig();
		if(sConfigPath == null)
			return;

		try
		{
			XmlDocument configDocument = new XmlDocument();
			configDocument.Load(sConfigPath);

			XmlNodeList settings = configDocument.SelectNodes("//appSettings/add");
			for(int i = 0; i < settings.Count; ++i)
			{
				XmlAttribute keyAttribute = settings[i].Attributes["key"];
				XmlAttribute valueAttribute = settings[i].Attributes["value"];
				if(keyAttribute == null || valueAttribute == null)
					continue;

				ApplySetting(keyAttribute.Value, valueAttribute.Value.Trim());
			}
		}
		catch(Exception ex)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "StaticConfig: could not read " + sConfigPath + ": " + ex.Message);
		}
	}

	private static string FindAppConfig()
	{
		string[] folders = new string[] { Application.dataPath, Application.persistentDataPath };
		for(int i = 0; i < folders.Length; ++i)
		{
			if(string.IsNullOrEmpty(folders[i]))
				continue;

			string sPath = Path.Combine(folders[i], APP_CONFIG_FILE_NAME);
			if(File.Exists(sPath))
				return sPath;
		}

		return null;
	}

	private static void ApplySetting(string sKey, string sValue)
	{
		switch(sKey)
		{
			case "SlotDevelopmentServerPrefix":
				sSlotDevelopmentServerPrefix = sValue;
				break;
			case "SlotDevelopmentBuild":
				slotDevelopmentBuild = (sValue == "1" || sValue.ToLower() == "true");
				break;
			case "ServerOverride":
				// A host program's own setting wins over the file.
				if(string.IsNullOrEmpty(sServerOverride))
					sServerOverride = sValue;
				break;
			case "ProductionServer":
				sProductionServerHost = sValue;
				break;
			case "StagingServer":
				sStagingServerHost = sValue;
				break;
			case "DevelopmentServer":
				sDevelopmentServerHost = sValue;
				break;
		}
	}

	/// <summary>
	/// The configured host name of a server, or empty when App.Config names none.
	/// </summary>
	public static string GetServerHost(GFCMobileServerName server)
	{
		switch(server)
		{
			case GFCMobileServerName.StagingServer:
				return sStagingServerHost;
			case GFCMobileServerName.DevelopmentServer:
				return sDevelopmentServerHost;
			default:
				return sProductionServerHost;
		}
	}
}

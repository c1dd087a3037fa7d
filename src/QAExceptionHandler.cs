using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the last errors and exceptions of the log, and shows them on screen for testers while
/// showDisplay is on (the QA panel's "Toggle GUI Log" button or the server's exception_log flag).
/// </summary>
public class QAExceptionHandler : MonoBehaviour
{
	public const int MAX_ENTRIES = 20;

	public static bool showDisplay = false;

	private static QAExceptionHandler m_instance;

	public static QAExceptionHandler Instance
	{
		get
		{
			if(m_instance == null)
			{
				GameObject handlerObject = new GameObject("QAExceptionHandler");
				DontDestroyOnLoad(handlerObject);
				m_instance = handlerObject.AddComponent<QAExceptionHandler>();
			}

			return m_instance;
		}
	}

	private List<string> entries = new List<string>();
	private bool bListening = false;

	/// <summary>
	/// Starts collecting the log's errors and exceptions.
	/// </summary>
	public void Init()
	{
		if(bListening)
			return;

		Application.logMessageReceived += HandleLogMessage;
		bListening = true;
	}

	public List<string> GetEntries()
	{
		return new List<string>(entries);
	}

	private void HandleLogMessage(string condition, string stackTrace, LogType type)
	{
		if(type != LogType.Error && type != LogType.Exception && type != LogType.Assert)
			return;

		entries.Add(type + ": " + condition + (type == LogType.Exception ? "\n" + stackTrace : string.Empty));
		if(entries.Count > MAX_ENTRIES)
			entries.RemoveAt(0);
	}

	protected void OnGUI()
	{
		if(!showDisplay || entries.Count == 0)
			return;

		GUI.Label(new Rect(10, 10, Screen.width - 20, Screen.height - 20), string.Join("\n", entries.ToArray()));
	}

	protected void OnDestroy()
	{
		if(bListening)
		{
			Application.logMessageReceived -= HandleLogMessage;
			bListening = false;
		}

		if(m_instance == this)
			m_instance = null;
	}
}

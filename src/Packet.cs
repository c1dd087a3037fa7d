using System;
using System.Collections;
using UnityEngine;
using Newtonsoft.Json;
using RENNOTIA.Foundation;

/// <summary>
/// One request to the app server. A subclass builds its url in its constructor and hands it to
/// InitializePacket; PacketList sends it with a GET and calls back with the reply text
/// (OnReturn), or with the failure after the retries run out (OnError, OnTimeout). A subclass
/// may answer itself instead of asking the server (ShouldSpoof / Spoof).
/// </summary>
public abstract class Packet
{
	/// <summary>
	/// The full request URL, including the query string.
	/// </summary>
	public string url;

	/// <summary>
	/// The app server's host ("host:port"), kept for the log.
	/// </summary>
	public string sHostName;

	/// <summary>
	/// Seconds one attempt may take before it counts as timed out.
	/// </summary>
	public float fTimeoutSeconds = 30.0f;

	/// <summary>
	/// Attempts made after the first one fails, before the packet gives up.
	/// </summary>
	public int iMaxRetries = 2;

	public int iRetryCount { get; private set; }

	/// <summary>
	/// Set when the packet list is cleared while this packet is out; its reply is then dropped.
	/// </summary>
	public bool bAborted { get; private set; }

	public void InitializePacket(string sNewURL, string sNewHostName)
	{
		url = sNewURL;
		sHostName = sNewHostName;
		iRetryCount = 0;
		bAborted = false;
	}

	#region Overridable callbacks
	/// <summary>
	/// Called with the server's reply text.
	/// </summary>
	public abstract void OnReturn(string message);

	/// <summary>
	/// Called when the last attempt failed with a network or HTTP error.
	/// </summary>
	public virtual void OnError(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, GetType().Name + " failed: " + message);
	}

	/// <summary>
	/// Called when the last attempt timed out.
	/// </summary>
	public virtual void OnTimeout(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, GetType().Name + " timed out: " + message);
	}

	/// <summary>
	/// Called before each new attempt, with the reason the previous one failed.
	/// </summary>
	public virtual void OnRetry(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, GetType().Name + " retry " + iRetryCount + ": " + message);
	}

	/// <summary>
	/// Called when the packet is dropped without an answer (the packet list was cleared).
	/// </summary>
	public virtual void OnAbort(string message)
	{
	}

	/// <summary>
	/// The reply a local build uses instead of the server's, when ShouldSpoof is true.
	/// </summary>
	public virtual string Spoof()
	{
		return string.Empty;
	}

	/// <summary>
	/// The reply a slot development build uses, when ShouldSpoofForSlotDevelopment is true.
	/// </summary>
	public virtual string SlotDevelopmentSpoof()
	{
		return string.Empty;
	}

	public virtual bool ShouldSpoof()
	{
		return false;
	}

	public virtual bool ShouldSpoofForSlotDevelopment()
	{
		return false;
	}
	#endregion

	/// <summary>
	/// Parses a reply into a model, or returns null when the text is not JSON of that shape.
	/// </summary>
	protected static T ParseJSON<T>(string message) where T : class
	{
		if(string.IsNullOrEmpty(message))
			return null;

		try
		{
			return JsonConvert.DeserializeObject<T>(message);
		}
		catch(Exception ex)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Could not parse reply as " + typeof(T).Name + ": " + ex.Message);
			return null;
		}
	}

	/// <summary>
	/// Marks the packet dropped; PacketList calls this when it is cleared.
	/// </summary>
	public void Abort(string message)
	{
		if(bAborted)
			return;

		bAborted = true;
		OnAbort(message);
	}

	/// <summary>
	/// Sends the packet and waits for the answer; run as a coroutine by PacketList.
	/// </summary>
	public IEnumerator Send()
	{
		if(ShouldSpoof())
		{
			Deliver(Spoof());
			yield break;
		}

		if(StaticConfig.slotDevelopmentBuild && ShouldSpoofForSlotDevelopment())
		{
			Deliver(SlotDevelopmentSpoof());
			yield break;
		}

		while(!bAborted)
		{
			if(string.IsNullOrEmpty(url) || !(url.StartsWith("http://") || url.StartsWith("https://")))
			{
				// No app server is configured: nothing to retry.
				Fail(false, "No app server for request \"" + url + "\"");
				yield break;
			}

			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, GetType().Name + " -> " + url);

			WWW www = new WWW(url);
			float fStartTime = Time.realtimeSinceStartup;
			bool bTimedOut = false;

			while(!www.isDone)
			{
				if(Time.realtimeSinceStartup - fStartTime > fTimeoutSeconds)
				{
					bTimedOut = true;
					break;
				}

				yield return null;
			}

			if(bAborted)
			{
				www.Dispose();
				yield break;
			}

			if(!bTimedOut && string.IsNullOrEmpty(www.error))
			{
				string sReply = www.text;
				www.Dispose();
				Deliver(sReply);
				yield break;
			}

			string sFailure = bTimedOut ? "no answer from " + sHostName + " after " + fTimeoutSeconds + " s" : www.error;
			www.Dispose();

			if(iRetryCount >= iMaxRetries)
			{
				Fail(bTimedOut, sFailure);
				yield break;
			}

			++iRetryCount;
			OnRetry(sFailure);

			// Waits a little longer before each new attempt.
			float fWaitUntil = Time.realtimeSinceStartup + iRetryCount;
			while(Time.realtimeSinceStartup < fWaitUntil && !bAborted)
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// A reply handler that throws must not stop the packets queued behind it.
	/// </summary>
	private void Deliver(string sReply)
	{
		try
		{
			OnReturn(sReply);
		}
		catch(Exception ex)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, GetType().Name + ".OnReturn threw: " + ex);
		}
	}

	private void Fail(bool bTimedOut, string sMessage)
	{
		try
		{
			if(bTimedOut)
				OnTimeout(sMessage);
			else
				OnError(sMessage);
		}
		catch(Exception ex)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, GetType().Name + " failure handler threw: " + ex);
		}
	}
}

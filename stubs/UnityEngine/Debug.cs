// Part of the engine stand-in (stubs/UnityEngine): the log goes to the console and to Application.logMessageReceived.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Logging. Each line is written to standard output (warnings and errors marked) unless
	/// EngineLoop.LogToConsole is off, and is passed to the log callbacks.
	/// </summary>
	public sealed class Debug
	{
		private static readonly object s_lock = new object();

		public static void Log(object message)
		{
			Write(LogType.Log, message, null);
		}

		public static void LogWarning(object message)
		{
			Write(LogType.Warning, message, null);
		}

		public static void LogError(object message)
		{
			Write(LogType.Error, message, null);
		}

		public static void LogException(Exception exception)
		{
			Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace);
		}

		/// <summary>
		/// Pauses the editor in Unity; the stand-in logs it and goes on.
		/// </summary>
		public static void Break()
		{
			Write(LogType.Log, "Debug.Break()", null);
		}

		private static void Write(LogType type, object message, string stackTrace)
		{
			string text = message == null ? "Null" : message.ToString();
			if (EngineLoop.LogToConsole)
			{
				string prefix = string.Empty;
				switch (type)
				{
					case LogType.Warning:
						prefix = "WARNING: ";
						break;
					case LogType.Error:
					case LogType.Assert:
						prefix = "ERROR: ";
						break;
					case LogType.Exception:
						prefix = "EXCEPTION: ";
						break;
				}
				lock (s_lock)
				{
					Console.Out.WriteLine(prefix + text);
					if (!string.IsNullOrEmpty(stackTrace))
					{
						Console.Out.WriteLine(stackTrace);
					}
					Console.Out.Flush();
				}
			}
			Application.RaiseLog(text, stackTrace ?? string.Empty, type);
		}
	}
}

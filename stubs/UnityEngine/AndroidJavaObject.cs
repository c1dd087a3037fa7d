// Part of the engine stand-in (stubs/UnityEngine): a Java object with no Java machine behind it. It answers
// the calls the game makes (the activity's display metrics, from Screen); other calls are logged and give defaults.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Known: UnityPlayer.currentActivity, Activity.getWindowManager(), WindowManager.getDefaultDisplay(),
	/// Display.getMetrics(DisplayMetrics) which fills widthPixels, heightPixels, xdpi, ydpi, density and
	/// densityDpi from Screen, and android.os.Build's MODEL/MANUFACTURER/BRAND/DEVICE fields.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		private readonly string m_sClassName;
		private readonly Dictionary<string, object> m_fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			m_sClassName = className;
			if (className == "android.util.DisplayMetrics")
			{
				m_fields["widthPixels"] = 0;
				m_fields["heightPixels"] = 0;
				m_fields["xdpi"] = 0f;
				m_fields["ydpi"] = 0f;
				m_fields["density"] = 0f;
				m_fields["densityDpi"] = 0;
			}
			else if (className == "android.os.Build")
			{
				m_fields["MODEL"] = SystemInfo.deviceModel;
				m_fields["MANUFACTURER"] = "stand-in";
				m_fields["BRAND"] = "stand-in";
				m_fields["DEVICE"] = "stand-in";
			}
		}

		public FieldType Get<FieldType>(string fieldName)
		{
			object value;
			if (m_fields.TryGetValue(fieldName, out value))
			{
				return (FieldType)Convert.ChangeType(value, typeof(FieldType));
			}
			// A field not held here logs a warning and gives the type's default, unlike Unity,
			// which throws an AndroidJavaException when the Java field does not exist.
			Debug.LogWarning("AndroidJavaObject stand-in: no field " + m_sClassName + "." + fieldName);
			return default(FieldType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (m_sClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
			{
				return (FieldType)(object)new AndroidJavaObject("android.app.Activity");
			}
			return Get<FieldType>(fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			object r = Invoke(methodName, args);
			if (r == null)
			{
				return default(ReturnType);
			}
			if (r is ReturnType)
			{
				return (ReturnType)r;
			}
			return (ReturnType)Convert.ChangeType(r, typeof(ReturnType));
		}

		private object Invoke(string methodName, object[] args)
		{
			if (m_sClassName == "android.app.Activity" && methodName == "getWindowManager")
			{
				return new AndroidJavaObject("android.view.WindowManager");
			}
			if (m_sClassName == "android.view.WindowManager" && methodName == "getDefaultDisplay")
			{
				return new AndroidJavaObject("android.view.Display");
			}
			if (m_sClassName == "android.view.Display" && methodName == "getMetrics" && args != null && args.Length == 1)
			{
				AndroidJavaObject metrics = args[0] as AndroidJavaObject;
				if (metrics != null)
				{
					metrics.m_fields["widthPixels"] = Screen.width;
					metrics.m_fields["heightPixels"] = Screen.height;
					metrics.m_fields["xdpi"] = Screen.dpi;
					metrics.m_fields["ydpi"] = Screen.dpi;
					metrics.m_fields["density"] = Screen.dpi / 160f;
					metrics.m_fields["densityDpi"] = (int)Screen.dpi;
				}
				return null;
			}
			// A method not answered here logs a warning and gives null, unlike Unity, which throws
			// an AndroidJavaException when the Java method does not exist.
			Debug.LogWarning("AndroidJavaObject stand-in: " + m_sClassName + "." + methodName + "() is not answered");
			return null;
		}

		/// <summary>
		/// Releases nothing here, unlike Unity, where Dispose frees the Java object reference.
		/// </summary>
		public void Dispose()
		{
		}
	}
}

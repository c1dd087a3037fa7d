using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// One shared component T. Instance finds the one in the scene, or makes a GameObject named
	/// after T (kept between scenes) and adds it. Release destroys it.
	/// </summary>
	public class SGMonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T _instance;
		private static bool bQuitting = false;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = FindObjectOfType<T>();
					if (_instance == null)
					{
						GameObject go = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(go);
						_instance = go.AddComponent<T>();
					}
				}
				return _instance;
			}
		}

		public static bool HasInstance
		{
			get { return _instance != null; }
		}

		/// <summary>
		/// True after the application started quitting.
		/// </summary>
		public static bool IsQuitting
		{
			get { return bQuitting; }
		}

		/// <summary>
		/// Destroys the instance's GameObject; the next Instance makes a new one.
		/// </summary>
		public static void Release()
		{
			if (_instance != null)
			{
				GameObject go = _instance.gameObject;
				_instance = null;
				Destroy(go);
			}
		}

		/// <summary>
		/// A second copy placed in a scene removes itself.
		/// </summary>
		protected virtual void Awake()
		{
			if (_instance == null)
			{
				_instance = this as T;
			}
			else if (_instance != this)
			{
				Destroy(this);
			}
		}

		protected virtual void OnApplicationQuit()
		{
			bQuitting = true;
		}

		protected virtual void OnDestroy()
		{
			if (_instance == this)
			{
				_instance = null;
			}
		}
	}
}

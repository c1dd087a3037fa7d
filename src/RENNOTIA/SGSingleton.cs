using System;

namespace RENNOTIA
{
	/// <summary>
	/// One shared instance of T, made on first use (a non-public parameterless constructor is
	/// fine). Release drops it; the next Instance makes a new one.
	/// </summary>
	public class SGSingleton<T> where T : class
	{
		private static object _lock = new object();
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (_lock)
					{
						if (_instance == null)
						{
							_instance = (T)Activator.CreateInstance(typeof(T), true);
						}
					}
				}
				return _instance;
			}
		}

		/// <summary>
		/// True once the instance has been made (and not released).
		/// </summary>
		public static bool HasInstance
		{
			get { return _instance != null; }
		}

		/// <summary>
		/// Drops the instance (disposing it when it is IDisposable).
		/// </summary>
		public static void Release()
		{
			lock (_lock)
			{
				IDisposable disposable = _instance as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				_instance = null;
			}
		}
	}
}

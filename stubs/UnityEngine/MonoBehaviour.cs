// Part of the engine stand-in (stubs/UnityEngine): the script base class. The player loop (EngineWorld)
// finds its messages (Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy,
// OnApplicationFocus/Pause/Quit) by reflection, public or not, as Unity does.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base class for scripts: messages and coroutines.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bStarted;
		internal bool m_bEnabledState;

		public MonoBehaviour()
		{
		}

		#region Coroutines

		/// <summary>
		/// Runs the routine at once up to its first yield, then each frame as its yields allow.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
			{
				Debug.LogError("StartCoroutine: the routine is null");
				return null;
			}
			return CoroutineScheduler.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		/// <summary>
		/// Starts the coroutine method of that name (with at most one argument); StopCoroutine(string) stops it.
		/// </summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = ScriptMessages.FindMethod(GetType(), methodName, value != null ? 1 : -1);
			if (method == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			IEnumerator routine = ScriptMessages.Invoke(this, method, args) as IEnumerator;
			if (routine == null)
			{
				return null;
			}
			return CoroutineScheduler.Start(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			CoroutineScheduler.Stop(this, routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			CoroutineScheduler.Stop(this, routine);
		}

		public void StopCoroutine(string methodName)
		{
			CoroutineScheduler.Stop(this, methodName);
		}

		public void StopAllCoroutines()
		{
			CoroutineScheduler.StopAll(this);
		}

		#endregion
	}
}

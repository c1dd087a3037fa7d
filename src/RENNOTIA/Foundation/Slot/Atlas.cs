using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The loading context a slot game hands to its asset maps: the MonoBehaviour their loading
	/// coroutines run on, and the asset bundles opened so far, shared so that maps reading the
	/// same bundle open it once.
	/// </summary>
	public class Atlas : ILoader
	{
		private MonoBehaviour owner;
		private Dictionary<string, PhantomAssetBundle> bundles = new Dictionary<string, PhantomAssetBundle>();

		public Atlas(MonoBehaviour owner)
		{
			this.owner = owner;
		}

		public MonoBehaviour Owner
		{
			get { return owner; }
		}

		/// <summary>
		/// Runs the routine on the owner, or to its end at once when there is no owner.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (owner != null && owner.gameObject != null)
			{
				return owner.StartCoroutine(routine);
			}
			RunToEnd(routine);
			return null;
		}

		private static void RunToEnd(IEnumerator routine)
		{
			Stack<IEnumerator> stack = new Stack<IEnumerator>();
			stack.Push(routine);
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext())
				{
					stack.Pop();
					continue;
				}
				IEnumerator nested = top.Current as IEnumerator;
				if (nested != null)
				{
					stack.Push(nested);
				}
			}
		}

		/// <summary>
		/// The bundle of that name, opened on first use; an empty name gives the Resources loader.
		/// </summary>
		public PhantomAssetBundle GetBundle(string bundleName)
		{
			if (bundleName == null)
			{
				bundleName = string.Empty;
			}
			PhantomAssetBundle bundle;
			if (!bundles.TryGetValue(bundleName, out bundle))
			{
				bundle = new PhantomAssetBundle();
				bundle.Init(bundleName, 0, string.Empty);
				bundles.Add(bundleName, bundle);
			}
			return bundle;
		}

		/// <summary>
		/// The named asset from the bundles opened so far (ILoader); null when none holds it.
		/// </summary>
		public Object LoadAsset(string sAssetName, System.Type type)
		{
			foreach (PhantomAssetBundle bundle in bundles.Values)
			{
				if (bundle.Contains(sAssetName))
				{
					Object asset = bundle.Load(sAssetName, type);
					if (asset != null)
					{
						return asset;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Closes every bundle opened (the assets taken from them stay usable).
		/// </summary>
		public void UnloadBundles()
		{
			foreach (PhantomAssetBundle bundle in bundles.Values)
			{
				bundle.Unload();
				bundle.Flush();
			}
			bundles.Clear();
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Values of a particle over its life: keys at life fractions 0..1, each with up to six
	/// channels (0-2 red, green, blue; 3 opacity; 4 position; 5 scale), straight lines between
	/// keys. A gradient may hold several variants; a particle picks one by its index.
	/// </summary>
	public class NewPhantomParticleGradient
	{
		public const int CHANNEL_COUNT = 6;

		private class Key
		{
			public float fTime;
			public float[] values = new float[CHANNEL_COUNT];
		}

		private List<List<Key>> variants = new List<List<Key>>();

		public NewPhantomParticleGradient()
		{
		}

		public int VariantCount
		{
			get { return variants.Count; }
		}

		/// <summary>
		/// Adds a key to a variant (made when it does not exist yet); keys stay in time order.
		/// Channels not in values keep 1.
		/// </summary>
		public void AddKey(int iVariant, float fTime, int iFirstChannel, float[] values)
		{
			while (variants.Count <= iVariant)
			{
				variants.Add(new List<Key>());
			}
			Key key = new Key();
			key.fTime = Mathf.Clamp01(fTime);
			for (int c = 0; c < CHANNEL_COUNT; c++)
			{
				key.values[c] = 1.0f;
			}
			for (int i = 0; i < values.Length && iFirstChannel + i < CHANNEL_COUNT; i++)
			{
				key.values[iFirstChannel + i] = values[i];
			}

			List<Key> keys = variants[iVariant];
			int iInsert = keys.Count;
			while (iInsert > 0 && keys[iInsert - 1].fTime > key.fTime)
			{
				iInsert--;
			}
			keys.Insert(iInsert, key);
		}

		/// <summary>
		/// The channel's value at life fraction fInterp for the particle's variant iIndex. 1 when the
		/// gradient has no keys.
		/// </summary>
		public float GetGradientValue(float fInterp, int iIndex, int iChannel)
		{
			if (variants.Count == 0 || iChannel < 0 || iChannel >= CHANNEL_COUNT)
			{
				return 1.0f;
			}
			if (iIndex < 0)
			{
				iIndex = 0;
			}
			List<Key> keys = variants[iIndex % variants.Count];
			if (keys.Count == 0)
			{
				return 1.0f;
			}
			if (fInterp <= keys[0].fTime)
			{
				return keys[0].values[iChannel];
			}
			for (int i = 1; i < keys.Count; i++)
			{
				if (fInterp <= keys[i].fTime)
				{
					Key a = keys[i - 1];
					Key b = keys[i];
					float fSpan = b.fTime - a.fTime;
					float fT = (fSpan > 0.0f) ? (fInterp - a.fTime) / fSpan : 1.0f;
					return a.values[iChannel] + (b.values[iChannel] - a.values[iChannel]) * fT;
				}
			}
			return keys[keys.Count - 1].values[iChannel];
		}

		public NewPhantomParticleGradient Clone()
		{
			NewPhantomParticleGradient copy = new NewPhantomParticleGradient();
			for (int v = 0; v < variants.Count; v++)
			{
				copy.variants.Add(new List<Key>());
				for (int k = 0; k < variants[v].Count; k++)
				{
					Key key = new Key();
					key.fTime = variants[v][k].fTime;
					System.Array.Copy(variants[v][k].values, key.values, CHANNEL_COUNT);
					copy.variants[v].Add(key);
				}
			}
			return copy;
		}
	}
}

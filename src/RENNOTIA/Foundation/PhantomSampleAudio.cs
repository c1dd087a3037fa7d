using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The one GameObject ("PhantomSampleAudio", kept between scenes) that carries an AudioSource
	/// per PhantomSample and advances their volume fades every frame.
	/// </summary>
	public class PhantomSampleAudio : MonoBehaviour
	{
		private static PhantomSampleAudio _instance;

		private List<PhantomSample> m_samples = new List<PhantomSample>();

		public static PhantomSampleAudio Instance
		{
			get
			{
				if (_instance == null)
				{
					GameObject go = new GameObject("PhantomSampleAudio");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<PhantomSampleAudio>();
				}
				return _instance;
			}
		}

		/// <summary>
		/// A new AudioSource for a sample, and the sample joins the fade updates.
		/// </summary>
		public AudioSource CreateSource(PhantomSample sample)
		{
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			if (!m_samples.Contains(sample))
			{
				m_samples.Add(sample);
			}
			return source;
		}

		public void ReleaseSource(PhantomSample sample, AudioSource source)
		{
			m_samples.Remove(sample);
			if (source != null)
			{
				source.Stop();
				Destroy(source);
			}
		}

		protected virtual void Update()
		{
			for (int i = m_samples.Count - 1; i >= 0; i--)
			{
				if (i < m_samples.Count)
				{
					m_samples[i].UpdateFade();
				}
			}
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

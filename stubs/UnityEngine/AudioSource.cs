// Part of the engine stand-in (stubs/UnityEngine): a sound player. Keeps play state, time and volume
// against game time; there is no sound device, so nothing is heard.
namespace UnityEngine
{
	/// <summary>
	/// Playing lasts the clip's length in game time (or until Stop when looping); time and isPlaying follow.
	/// </summary>
	public sealed class AudioSource : AudioBehaviour
	{
		private float m_fVolume = 1.0f;
		private float m_fPitch = 1.0f;
		private bool m_bPlaying;
		private bool m_bPaused;
		private float m_fStartTime;
		private float m_fPausedAt;

		public AudioClip clip { get; set; }

		public float volume
		{
			get { return m_fVolume; }
			set { m_fVolume = Mathf.Clamp01(value); }
		}

		public bool loop { get; set; }

		public bool playOnAwake { get; set; }

		private float Elapsed
		{
			get { return ((m_bPaused ? m_fPausedAt : Time.time) - m_fStartTime) * Mathf.Abs(m_fPitch); }
		}

		private float Length
		{
			get { return clip != null ? clip.length : 0f; }
		}

		public bool isPlaying
		{
			get
			{
				if (!m_bPlaying || m_bPaused || clip == null)
				{
					return false;
				}
				return loop || Elapsed < Length;
			}
		}

		/// <summary>
		/// The play position in seconds.
		/// </summary>
		public float time
		{
			get
			{
				if (!m_bPlaying || clip == null)
				{
					return 0f;
				}
				float e = Elapsed;
				float len = Length;
				if (len <= 0f)
				{
					return 0f;
				}
				return loop ? Mathf.Repeat(e, len) : Mathf.Min(e, len);
			}
			set
			{
				float now = m_bPaused ? m_fPausedAt : Time.time;
				m_fStartTime = now - value / Mathf.Max(Mathf.Abs(m_fPitch), 0.0001f);
			}
		}

		public int timeSamples
		{
			get { return clip != null ? (int)(time * clip.frequency) : 0; }
			set { time = clip != null && clip.frequency > 0 ? (float)value / clip.frequency : 0f; }
		}

		/// <summary>
		/// Plays from the start; a paused source goes on where it stopped.
		/// </summary>
		public void Play()
		{
			if (m_bPaused)
			{
				UnPause();
				return;
			}
			m_bPlaying = true;
			m_bPaused = false;
			m_fStartTime = Time.time;
		}

		public void Stop()
		{
			m_bPlaying = false;
			m_bPaused = false;
		}

		public void Pause()
		{
			if (m_bPlaying && !m_bPaused)
			{
				m_bPaused = true;
				m_fPausedAt = Time.time;
			}
		}

		public void UnPause()
		{
			if (m_bPaused)
			{
				m_fStartTime += Time.time - m_fPausedAt;
				m_bPaused = false;
			}
		}

		/// <summary>
		/// A one-shot sound does not change this source's state.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}

using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// One sound: its clip, whether it plays and loops, its volume (0 to 100) and volume fades over
	/// time. Playing hands on to an AudioSource on PhantomSampleAudio. A sample whose clip is
	/// missing keeps all of its state (it "plays" for zero length) but makes no sound.
	/// </summary>
	public class PhantomSample
	{
		/// <summary>
		/// Set by asset maps that load samples the newer way; kept for them to read.
		/// </summary>
		public bool bUseNewSoundFunctionality;

		private AudioClip m_clip;
		private AudioSource m_source;
		private string m_name = string.Empty;

		private float m_fVolume = 100.0f;
		private bool m_bLooping = false;
		private bool m_bLoopOnPlay = false;
		private int m_iChannel = 0;
		private bool m_bPlaying = false;
		private bool m_bPaused = false;
		private bool m_bPersist = false;
		private float m_fPlayStartTimeMS = 0.0f;
		private float m_fPausedPosMS = 0.0f;

		// Volume fade: from m_fFadeFrom to m_fFadeTo over m_fFadeDuration ms, shaped by the power.
		private bool m_bFading = false;
		private float m_fFadeStartTime = 0.0f;
		private float m_fFadeDuration = 0.0f;
		private float m_fFadeFrom = 0.0f;
		private float m_fFadeTo = 0.0f;
		private float m_fFadePower = 1.0f;
		private bool m_bStopAfterFade = false;
		private bool m_bPauseAfterFade = false;

		public PhantomSample()
		{
		}

		public PhantomSample(AudioClip clip)
		{
			SetClip(clip);
		}

		#region Loading

		/// <summary>
		/// Takes the clip name (under subdirectory) from the bundle; a missing clip leaves the sample
		/// silent.
		/// </summary>
		public void LoadSound(PhantomAssetBundle bundle, string name, string subdirectory = "")
		{
			m_name = name;
			AudioClip clip = (bundle != null) ? bundle.Load(name, typeof(AudioClip), subdirectory) as AudioClip : null;
			SetClip(clip);
		}

		/// <summary>
		/// Loads the clip; iLoop 1 makes Play loop it (as Loop does).
		/// </summary>
		public void LoadSound(PhantomAssetBundle bundle, string name, int iLoop)
		{
			LoadSound(bundle, name, string.Empty);
			m_bLoopOnPlay = (iLoop != 0);
		}

		public void SetClip(AudioClip clip)
		{
			m_clip = clip;
			if (clip != null && string.IsNullOrEmpty(m_name))
			{
				m_name = clip.name;
			}
			if (m_source != null)
			{
				m_source.clip = clip;
			}
		}

		public AudioClip GetClip()
		{
			return m_clip;
		}

		public string GetName()
		{
			return m_name;
		}

		public void SetName(string name)
		{
			m_name = name;
		}

		/// <summary>
		/// Kept across scene changes: Unload leaves it alone.
		/// </summary>
		public void Persist()
		{
			m_bPersist = true;
		}

		public bool IsPersistent()
		{
			return m_bPersist;
		}

		/// <summary>
		/// Stops the sound and lets the clip go (unless the sample persists).
		/// </summary>
		public void Unload()
		{
			if (m_bPersist)
			{
				return;
			}
			Stop();
			if (m_source != null)
			{
				PhantomSampleAudio.Instance.ReleaseSource(this, m_source);
				m_source = null;
			}
			m_clip = null;
		}

		private AudioSource GetSource()
		{
			if (m_source == null)
			{
				m_source = PhantomSampleAudio.Instance.CreateSource(this);
				m_source.clip = m_clip;
			}
			return m_source;
		}

		#endregion

		#region Playing

		public void Play()
		{
			StartPlaying(m_fVolume, m_bLoopOnPlay);
		}

		/// <summary>
		/// Plays (once, unless loaded to loop) at the given volume (0 to 100).
		/// </summary>
		public void Play(float fVolume)
		{
			StartPlaying(fVolume, m_bLoopOnPlay);
		}

		public void Loop()
		{
			StartPlaying(m_fVolume, true);
		}

		public void Loop(float fVolume)
		{
			StartPlaying(fVolume, true);
		}

		private void StartPlaying(float fVolume, bool bLoop)
		{
			m_bFading = false;
			m_fVolume = Mathf.Clamp(fVolume, 0.0f, 100.0f);
			m_bLooping = bLoop;
			m_bPlaying = true;
			m_bPaused = false;
			m_fPlayStartTimeMS = PhantomUtil.PhantomGetTimeMS();

			AudioSource source = GetSource();
			source.loop = bLoop;
			source.volume = m_fVolume / 100.0f;
			source.time = 0.0f;
			source.Play();
		}

		public void Stop()
		{
			m_bPlaying = false;
			m_bPaused = false;
			m_bFading = false;
			if (m_source != null)
			{
				m_source.Stop();
			}
		}

		/// <summary>
		/// Stops where it is; the next Resume carries on from there.
		/// </summary>
		public void Pause()
		{
			if (!IsPlaying())
			{
				return;
			}
			m_fPausedPosMS = GetCurrentPosMS();
			m_bPlaying = false;
			m_bPaused = true;
			if (m_source != null)
			{
				m_source.Pause();
			}
		}

		public void Resume()
		{
			if (!m_bPaused)
			{
				return;
			}
			m_bPaused = false;
			m_bPlaying = true;
			m_fPlayStartTimeMS = PhantomUtil.PhantomGetTimeMS() - m_fPausedPosMS;
			AudioSource source = GetSource();
			source.time = m_fPausedPosMS / 1000.0f;
			source.Play();
		}

		public bool IsPaused()
		{
			return m_bPaused;
		}

		/// <summary>
		/// True while the sound runs: a looping sound until stopped, a one-shot until its length
		/// has passed.
		/// </summary>
		public bool IsPlaying()
		{
			if (!m_bPlaying)
			{
				return false;
			}
			if (!m_bLooping && PhantomUtil.PhantomGetTimeMS() - m_fPlayStartTimeMS >= GetSampleLength())
			{
				m_bPlaying = false;
				return false;
			}
			return true;
		}

		/// <summary>
		/// True while the sound runs on that channel (a sample is on channel 0 until SetChannel).
		/// </summary>
		public bool IsPlaying(int iChannel)
		{
			return iChannel == m_iChannel && IsPlaying();
		}

		/// <summary>
		/// The channel (sound set) the sample belongs to.
		/// </summary>
		public void SetChannel(int iChannel)
		{
			m_iChannel = iChannel;
		}

		public int GetChannel()
		{
			return m_iChannel;
		}

		public bool IsLooping()
		{
			return m_bLooping;
		}

		/// <summary>
		/// Length of the clip in milliseconds (0 without a clip).
		/// </summary>
		public float GetSampleLength()
		{
			return (m_clip != null) ? m_clip.length * 1000.0f : 0.0f;
		}

		/// <summary>
		/// How far into the clip playback is, in milliseconds.
		/// </summary>
		public float GetCurrentPosMS()
		{
			if (m_bPaused)
			{
				return m_fPausedPosMS;
			}
			if (!m_bPlaying)
			{
				return 0.0f;
			}
			float fElapsed = PhantomUtil.PhantomGetTimeMS() - m_fPlayStartTimeMS;
			float fLength = GetSampleLength();
			if (fLength <= 0.0f)
			{
				return 0.0f;
			}
			if (m_bLooping)
			{
				return fElapsed % fLength;
			}
			return Mathf.Min(fElapsed, fLength);
		}

		public void SetCurrentPosMS(float fPosMS)
		{
			if (fPosMS < 0.0f)
			{
				fPosMS = 0.0f;
			}
			if (m_bPaused)
			{
				m_fPausedPosMS = fPosMS;
				return;
			}
			m_fPlayStartTimeMS = PhantomUtil.PhantomGetTimeMS() - fPosMS;
			if (m_source != null)
			{
				m_source.time = fPosMS / 1000.0f;
			}
		}

		#endregion

		#region Volume

		/// <summary>
		/// Volume from 0 (silent) to 100 (full); stops a fade in progress.
		/// </summary>
		public void SetVolume(float fVolume)
		{
			m_bFading = false;
			ApplyVolume(fVolume);
		}

		public float GetVolume()
		{
			UpdateFade();
			return m_fVolume;
		}

		private void ApplyVolume(float fVolume)
		{
			m_fVolume = Mathf.Clamp(fVolume, 0.0f, 100.0f);
			if (m_source != null)
			{
				m_source.volume = m_fVolume / 100.0f;
			}
		}

		/// <summary>
		/// Fades the volume from fFrom to fTo over fDurationMS, starting now; the sound keeps
		/// playing.
		/// </summary>
		public void SetFade(float fDurationMS, float fFrom, float fTo)
		{
			StartFade(fDurationMS, fFrom, fTo, 1.0f, false, false);
		}

		/// <summary>
		/// Fades out to silence over fDurationMS and then stops. fFrom (below 0: the current volume)
		/// is where the fade starts; iPower above 1 makes it fall faster at first.
		/// </summary>
		public void SetFadeOut(float fDurationMS, float fFrom = -1.0f, int iPower = 1)
		{
			if (!IsPlaying())
			{
				return;
			}
			StartFade(fDurationMS, fFrom < 0.0f ? m_fVolume : fFrom, 0.0f, iPower, true, false);
		}

		/// <summary>
		/// Fades out and then pauses instead of stopping (so it can carry on later).
		/// </summary>
		public void SetFadeOutAndPause(float fDurationMS)
		{
			if (!IsPlaying())
			{
				return;
			}
			StartFade(fDurationMS, m_fVolume, 0.0f, 1.0f, false, true);
		}

		/// <summary>
		/// Starts the sound (looping if it was looping, or if it is not playing, once) at silence and
		/// fades it up to fTo (default full) over fDurationMS.
		/// </summary>
		public void SetFadeIn(float fDurationMS, float fTo = 100.0f, int iPower = 1)
		{
			if (m_bPaused)
			{
				Resume();
			}
			else if (!IsPlaying())
			{
				StartPlaying(0.0f, m_bLooping);
			}
			StartFade(fDurationMS, 0.0f, fTo, iPower, false, false);
		}

		/// <summary>
		/// Starts playing (looping or once) at silence and fades up to fTo.
		/// </summary>
		public void FadeIn(float fDurationMS, bool bLoop, float fTo)
		{
			StartPlaying(0.0f, bLoop);
			StartFade(fDurationMS, 0.0f, fTo, 1.0f, false, false);
		}

		public bool IsFading()
		{
			UpdateFade();
			return m_bFading;
		}

		private void StartFade(float fDurationMS, float fFrom, float fTo, float fPower, bool bStopAfter, bool bPauseAfter)
		{
			m_bFading = true;
			m_fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
			m_fFadeDuration = Mathf.Max(0.0f, fDurationMS);
			m_fFadeFrom = Mathf.Clamp(fFrom, 0.0f, 100.0f);
			m_fFadeTo = Mathf.Clamp(fTo, 0.0f, 100.0f);
			m_fFadePower = Mathf.Max(1.0f, fPower);
			m_bStopAfterFade = bStopAfter;
			m_bPauseAfterFade = bPauseAfter;
			ApplyVolume(m_fFadeFrom);
			UpdateFade();
		}

		/// <summary>
		/// Moves a fade on to the current time; run every frame by PhantomSampleAudio.
		/// </summary>
		public void UpdateFade()
		{
			if (!m_bFading)
			{
				return;
			}
			float fT = (m_fFadeDuration <= 0.0f) ? 1.0f : (PhantomUtil.PhantomGetTimeMS() - m_fFadeStartTime) / m_fFadeDuration;
			if (fT >= 1.0f)
			{
				m_bFading = false;
				ApplyVolume(m_fFadeTo);
				if (m_bStopAfterFade)
				{
					Stop();
					// The level is back up for the next time it plays.
					m_fVolume = m_fFadeFrom;
				}
				else if (m_bPauseAfterFade)
				{
					Pause();
					m_fVolume = m_fFadeFrom;
				}
				return;
			}
			if (fT < 0.0f)
			{
				fT = 0.0f;
			}
			float fShaped = (m_fFadeTo < m_fFadeFrom)
				? 1.0f - Mathf.Pow(1.0f - fT, m_fFadePower)
				: Mathf.Pow(fT, m_fFadePower);
			ApplyVolume(m_fFadeFrom + (m_fFadeTo - m_fFadeFrom) * fShaped);
		}

		#endregion
	}
}

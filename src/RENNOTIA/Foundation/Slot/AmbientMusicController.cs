/*
 * Plays and fades one ambient sample through a pluggable IAmbientFader, and separately holds a
 * small cloneable pair of symbol index and spin count. AmbientMusicController stores the sample,
 * durations and volume, stamps each request with PhantomUtil.PhantomGetTimeMS() and passes it to
 * its fader, which is a QueueFadeAmbientFader unless replaced. ContinuousPlayAmbientFader starts
 * its sound on construction and drives the volume itself from a sprite's fade level.
 * QueueFadeAmbientFader instead queues fade-in, fade-out and stop actions on a sprite. Either way,
 * nothing queued takes effect unless Update is called regularly.
 */
using System.Collections.Generic;
using System.Xml; // for the Schema xml file load...
using System.IO; // for the Schema xml file load...

namespace RENNOTIA.Foundation.Slot
{
	public class MorphingSymbolData {
		public int   i_SymbolIndex = 0;
		public int   i_SpinsToSwitch = 0;

		public MorphingSymbolData()
		{
		}

		/// <summary>
		/// Builds a new instance through the setters; both fields are ints, so later edits to the
		/// copy never reach the original.
		/// </summary>
		public MorphingSymbolData Clone()
		{ MorphingSymbolData b = new MorphingSymbolData();
			b.SetSymbolIndex(i_SymbolIndex);
			b.SetSpinsToSwitch(i_SpinsToSwitch);
			return b;
		}

		public void SetSymbolIndex(int newIndex) {
			i_SymbolIndex = newIndex;
		}

		public void SetSpinsToSwitch(int newSpins) {
			i_SpinsToSwitch = newSpins;
		}
	}



	public class AmbientMusicController
	{
		public	AmbientMusicController(PhantomSample ambientSample, float fadeInDuration, float fadeOutDuration,
											bool loopsWhilePlaying, int playbackVolume, float playbackDurationBeforeFadingOut,
											bool pauseAmbienceAfterFadeOut)
		{
			// Used only to ask ActionsComplete in FadeInThenFadeOutAmbientSample; nothing in this
			// class queues actions on it.
			pSprite_AmbientMusicController = new PhantomSprite();
			fadeController = new QueueFadeAmbientFader(pauseAmbienceAfterFadeOut);
			// Applies only to this default fader; a fader assigned through FadeController keeps
			// its own looping setting.
			fadeController.LoopsWhilePlaying = loopsWhilePlaying;

			pSample_AmbientSound = ambientSample;
			fFadeInDuration = fadeInDuration;
			fFadeOutDuration = fadeOutDuration;
			nPlaybackVolume = playbackVolume;
			fPlaybackDurationBeforeFadingOut = playbackDurationBeforeFadingOut;
		}

		public	IAmbientFader	FadeController
		{
			get { return fadeController; }
			set { fadeController = value; }
		}

		/// <summary>
		/// The setters below are write-only and affect only calls made after them; nothing already
		/// queued is changed.
		/// </summary>
		public	PhantomSample AmbientSound
		{
			set { pSample_AmbientSound = value; }
		}

		public float FadeInDuration
		{
			set { fFadeInDuration = value;	}
		}

		public	float	FadeOutDuration
		{
			set { fFadeOutDuration = value; }
		}

		/// <summary>
		/// Both fades share one timestamp. For example, a start of 1000 with
		/// fPlaybackDurationBeforeFadingOut of 5000 queues the fade-out at 6000. The fade-in is
		/// skipped when the controller's sprite still has actions, but the fade-out is queued
		/// either way.
		/// </summary>
		public	void	FadeInThenFadeOutAmbientSample()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			// The check reads this controller's own sprite, not the fader's queue that
			// StopPreviousFade clears next.
			bool bPreviousFadeFinished = pSprite_AmbientMusicController.ActionsComplete();

			fadeController.StopPreviousFade();

			//If the previous fade is done, Fade In the ambient sound file at the given start time.

			if (bPreviousFadeFinished)
			{
				fadeController.FadeInSound(fStartTime, fFadeInDuration, pSample_AmbientSound, nPlaybackVolume);
			}

			//Always Queue the Fade Out of the ambient sound file at the given start time + the duration before fading out.

			fadeController.FadeOutSound(fStartTime + fPlaybackDurationBeforeFadingOut, fFadeOutDuration, pSample_AmbientSound);
		}

		public	void	FadeInAmbience()
		{
			FadeInAmbienceOverDuration(fFadeInDuration);
		}

		/// <summary>
		/// The fade starts at the current time and heads for nPlaybackVolume.
		/// </summary>
		public	void	FadeInAmbienceOverDuration(float fDuration)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			fadeController.FadeInSound(fStartTime, fDuration, pSample_AmbientSound, nPlaybackVolume);
		}

		public	void	FadeOutAmbience()
		{
			FadeOutAmbienceOverDuration(fFadeOutDuration);
		}

		public	void	FadeOutAmbienceOverDuration(float fDuration)
		{
			float fEndTime = PhantomUtil.PhantomGetTimeMS();
			fadeController.FadeOutSound(fEndTime, fDuration, pSample_AmbientSound);
		}

		/// <summary>
		/// Both faders in this file also clear their queue inside StopSound, so the first call
		/// repeats that step for them.
		/// </summary>
		public	void	StopAmbientMusic()
		{
			fadeController.StopPreviousFade();
			fadeController.StopSound(pSample_AmbientSound);
		}

		/// <summary>
		/// _fStopTime is read on the same clock as PhantomUtil.PhantomGetTimeMS().
		/// </summary>
		public	void	StopAmbientMusicAtTime(float _fStopTime)
		{
			fadeController.StopPreviousFade();
			fadeController.StopSoundAtTime(_fStopTime, pSample_AmbientSound);
		}

		public	void	StopPreviousFade()
		{
			fadeController.StopPreviousFade();
		}

		/// <summary>
		/// Must be called every frame or tick; queued fades and stops advance only here.
		/// </summary>
		public	void	Update()
		{
			fadeController.Update();
		}

		//Actions..
		PhantomSprite		pSprite_AmbientMusicController;

		//Samples..
		PhantomSample		pSample_AmbientSound;

		//Internal Members..
		float			fFadeInDuration;
		float			fFadeOutDuration;
		int				nPlaybackVolume;
		float			fPlaybackDurationBeforeFadingOut;

		IAmbientFader	fadeController;
	}

	public class	ContinuousPlayAmbientFader : IAmbientFader
	{
		public	ContinuousPlayAmbientFader(PhantomSample _continuousSound, int _maxPlaybackVolume, bool _loopsWhilePlaying) {
			fadeSprite = new PhantomSprite();
			// The first Update therefore sets the volume to zero, so the sound starts silent until
			// a fade-in is queued.
			fadeSprite.SetFadeLevel(0.0f);//kick start table at zero.

			continuousSound = _continuousSound;
			maxVolume = _maxPlaybackVolume;
			LoopsWhilePlaying = _loopsWhilePlaying;

			// Playback begins at construction; after this the class changes only the volume, never
			// the play state.
			if (LoopsWhilePlaying) {
				_continuousSound.Loop(0);
			}
			else {
				_continuousSound.Play(0);
			}
		}

		public	bool	LoopsWhilePlaying {
			get { return bLoopsWhilePlaying; }
			set { bLoopsWhilePlaying = value; }
		}

		public	void	StopPreviousFade() {
			fadeSprite.ClearActionsQueue();
		}

		public	void	FadeOutSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade) {
			// Fades from the last level read by Update, or from the target set by FadeInSound,
			// down to zero.
			fadeSprite.QueueFade(_fadeStartTime, fCurrentFade, 0.0f, _fFadeDuration);
			continuousSound = _sampleToFade;
		}

		public	void	FadeInSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade, int _playbackVolume) {
			//We need to fade in at the current fade level if the sample is already fading..
			fCurrentFade = (float)_playbackVolume / (float)maxVolume;
			// The target is the ratio of volumes. For example, 60 / 100 gives 0.6, and a maxVolume
			// of zero gives an infinite or NaN level.
			fadeSprite.QueueFade(_fadeStartTime, fCurrentFade, _fFadeDuration);
			// Later Update calls set the volume on this sample in place of the previous one.
			continuousSound = _sampleToFade;
		}

		public	void	StopSound(PhantomSample _sampleToStop) {
			StopPreviousFade();
			// A zero-length fade to zero mutes the sound now; it keeps playing or looping.
			fadeSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 0.0f);//assumes 0 fade time, or no fade length.
		}

		public	void	StopSoundAtTime(float _fStopTime, PhantomSample _sampleToStop) {
			StopPreviousFade();
			fadeSprite.QueueFade(_fStopTime, 0.0f, 0.0f);
		}

		/// <summary>
		/// The level is read before fadeSprite.Update, so each volume reflects the previous step.
		/// For example, a level of 0.5 with maxVolume 80 gives SetVolume(40).
		/// </summary>
		public	void	Update() {
			fCurrentFade = fadeSprite.GetFadeLevel();
			float newVolume = fCurrentFade * maxVolume;
			continuousSound.SetVolume(newVolume);
			fadeSprite.Update();
		}

		//Internal Members..
		private	bool			bLoopsWhilePlaying;
		private	PhantomSprite   fadeSprite;
		private 	PhantomSample	continuousSound;
		private int				maxVolume;

		private float   fCurrentFade;
	}

	public class QueueFadeAmbientFader : IAmbientFader
	{
		public	QueueFadeAmbientFader(bool _bPauseAfterFade) {
			fadeTimer = new PhantomSprite();
			// Passed to every queued fade-out.
			bPauseAfterFade = _bPauseAfterFade;
		}

		public	bool	LoopsWhilePlaying {
			get { return bLoopsWhilePlaying; }
			set { bLoopsWhilePlaying = value; }
		}

		public	void	StopPreviousFade() {
			fadeTimer.ClearActionsQueue();
		}

		public	void	FadeOutSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade) {
			fadeTimer.QueueFadeOutSound(_fadeStartTime, _fFadeDuration, _sampleToFade, bPauseAfterFade);
		}

		public	void	FadeInSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade, int _playbackVolume) {
			// Looping is read when the fade is queued, so changing LoopsWhilePlaying later affects
			// only later fade-ins.
			fadeTimer.QueueFadeInSound(_fadeStartTime, _fFadeDuration, _sampleToFade, LoopsWhilePlaying, _playbackVolume);
		}

		public	void	StopSound(PhantomSample _sampleToStop) {
			StopPreviousFade();
			// The queue is cleared first, so the stop is the only pending action, stamped with the
			// current time.
			fadeTimer.QueueStopSound(PhantomUtil.PhantomGetTimeMS(), _sampleToStop);
		}

		public	void	StopSoundAtTime(float _fStopTime, PhantomSample _sampleToStop) {
			StopPreviousFade();
			fadeTimer.QueueStopSound(_fStopTime, _sampleToStop);
		}

		public	void	Update() {
			fadeTimer.Update();
		}

		//Internal Members..
		private	PhantomSprite   fadeTimer;
		private	bool			bPauseAfterFade;
		private	bool			bLoopsWhilePlaying;
	}
}

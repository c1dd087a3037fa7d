namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// How an AmbientMusicController fades its ambient sample in and out.
	/// </summary>
	public interface IAmbientFader
	{
		bool LoopsWhilePlaying { get; set; }

		void StopPreviousFade();
		void FadeInSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade, int _playbackVolume);
		void FadeOutSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade);
		void StopSound(PhantomSample _sampleToStop);
		void StopSoundAtTime(float _fStopTime, PhantomSample _sampleToStop);
		void Update();
	}
}

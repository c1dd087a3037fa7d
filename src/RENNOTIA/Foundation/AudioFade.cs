using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Adds fade audio fade in and fade out effects to an audio source.
	/// </summary>
	public class AudioFade : MonoBehaviour
	{
		public float fadeTimeMS = 1000f;
		public float updateInterval = 0.05f;
		
		private bool fadingOut = false;
		private bool fadingIn = false;
		private float desiredVol;
		
		// Update is called once per frame
		public void Update ()
		{
			
		}
	
		/// <summary>
		/// Fade from silence to specified volume in the configured fade time (msScale).
		/// </summary>
		public  IEnumerator FadeIn(float finalVol)
		{
			fadingIn = true;
			fadingOut = false;
			desiredVol = finalVol;
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.volume = 0;
			
			if(!audioSource.isPlaying)
				audioSource.Play ();
			
	        // Clearing fadingIn, as FadeOut does, ends this loop early so two fades never fight
	        // over the volume.
	        while (fadingIn && audioSource.volume < desiredVol)
	        {
	        	// pass control back to Unity object, get back control after the update interval
	        	audioSource.volume += updateInterval / (fadeTimeMS/1000f);
	            yield return new WaitForSeconds(updateInterval);
	        }
			
			fadingIn = false;
		}
		
		/// <summary>
		/// Fade from current level to 0 in the configured fade time (msScale).
		/// </summary>
		public  IEnumerator FadeOut(bool pauseAfterFade)
		{			
			fadingIn = false;
			fadingOut = true;
			AudioSource audioSource = GetComponent<AudioSource>();
			
			while (fadingOut && audioSource.volume > 0)
	        {
	        	// pass control back to Unity object, get back control after the update interval
	            audioSource.volume -= updateInterval / (fadeTimeMS/1000f);
	            yield return new WaitForSeconds(updateInterval);
	        }
			
			// Pausing happens only if no FadeIn took over during the fade.
			if(fadingOut && pauseAfterFade)
				audioSource.Pause();
				
			fadingOut = false;
		}
	}
}

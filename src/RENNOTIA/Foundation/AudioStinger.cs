using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Designed to stop the current audio on the audio source and play a stinger clip at the next beat
	/// </summary>
	
	public class AudioStinger : MonoBehaviour
	{
	    // stinger clip to play once upon next beat
	    public AudioClip stingerClip;
	    // beats per minute
	    public float bpm;
	    
	    // Update is called once per frame
		public void Update ()
		{
			
		}
	    
		/// <summary>
		/// Delays the stinger until the next beat
		/// </summary>
		/// <returns></returns>
		public  IEnumerator DoStinger()
		{
			AudioSource audioSource = GetComponent<AudioSource>();
			// audioSource.time times beats per second gives the beat index; at 120 bpm and 3.7 s
			// that is beat 7.
			int startingBeat = (int)(audioSource.time * (bpm/60));
			int currentBeat = (int)(audioSource.time * (bpm/60));
	        // Polls every 0.05 s until the playhead crosses into the next beat, then cuts the
	        // music for the stinger.
	        while (currentBeat <= startingBeat)
	        {
	        	currentBeat = (int)(audioSource.time * (bpm/60));
	        	yield return new WaitForSeconds(0.05f);
	        }
			
			audioSource.Stop();
			audioSource.PlayOneShot(stingerClip);
		}
	}
}

using System.Collections.Generic;

// Class handling audio samples for the mini game

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// Holds sample file names by id and the loaded samples by the same id.
	/// </summary>
	public class SampleLoader
	{  
  		private Dictionary<int, string> pSampleMap;
  		private Dictionary<int, PhantomSample> pSamples;

  		public SampleLoader(Dictionary<int, string> pDict)
  		{
      		// Keeps the caller's dictionary, not a copy, so later changes to it show in Map and
      		// Count.
      		pSampleMap = pDict;
      		pSamples = new Dictionary<int, PhantomSample>();
  		}

      	////////////////////////////////////////////////////
      	// will CRASH if name is invalid.		      //
      	////////////////////////////////////////////////////
  		public string Name(int sampleId)
  		{
      		return pSampleMap[sampleId];
  		}

      	//////////////////////////////////////////////////////////////////
      	// will CRASH if map is empty or id is invalid.			        //
      	//////////////////////////////////////////////////////////////////
  		public PhantomSample GetSample(int sampleId)
  		{
      		return pSamples[sampleId];
  		}

		public void SetSample(int sampleId, PhantomSample sample)
  		{
      		// Dictionary.Add throws if the id is already set, so each id can be set only once.
      		pSamples.Add(sampleId, sample);
  		}

      	/// <summary>
      	/// Counts names, not loaded samples.
      	/// </summary>
      	public int Count { get{ return pSampleMap.Count; } }
      	
      	public Dictionary<int, string> Map { get{ return pSampleMap; } }
	}
}

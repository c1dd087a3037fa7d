using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The results of one spin, in the order they were added. Setup asks each result to read the
	/// others (a pay result finds the spin result of its reel set).
	/// </summary>
	public class Frame
	{
		public int iFrameId;
		public List<IResult> fFrame = new List<IResult>();

		public Frame()
		{
		}

		public Frame(int iFrameId)
		{
			this.iFrameId = iFrameId;
		}

		public void Add(IResult result)
		{
			fFrame.Add(result);
		}

		public void Setup()
		{
			for(int i = 0; i < fFrame.Count; i++)
			{
				fFrame[i].SetupResult(this);
			}
		}

		public void Cleanup()
		{
			for(int i = 0; i < fFrame.Count; i++)
			{
				fFrame[i].Cleanup();
			}
			fFrame.Clear();
		}
	}
}

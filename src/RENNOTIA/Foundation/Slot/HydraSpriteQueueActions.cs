/*
 * Two zero-duration sprite actions: beginning one calls Start or Stop on the HydraSprite it was
 * begun with, and their update and end steps do nothing.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraSpriteQueueStart : HydraSpriteAction
	{
		public HydraSpriteQueueStart(float fStartTime) : base(fStartTime, 0.0f) { }

		protected override void FireAction()  { Parent.Start(); }
		protected override void UpdateAction() { }
		protected override void EndAction() { }
	}

	public class HydraSpriteQueueStop : HydraSpriteAction
	{
		public HydraSpriteQueueStop(float fStartTime) : base(fStartTime, 0.0f) { }

		protected override void FireAction()  { Parent.Stop(); }
		protected override void UpdateAction() { }
		protected override void EndAction() { }
	}
}

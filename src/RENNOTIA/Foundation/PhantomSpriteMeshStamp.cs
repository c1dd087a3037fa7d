/*
 * Keeps a pool of sprite renderables under this object, one per stamp slot in a frame. Initialize
 * adopts the first renderable as template and slot 0, NextStamp moves to the next slot, and Stamp
 * returns that slot's renderable, cloning the template on demand. Each frame Update resets the
 * slot to 0.
 */
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation {
	public class PhantomSpriteMeshStamp : MonoBehaviour {

		public PhantomSpriteMeshRenderable Sprite {
			get { return m_sprite; }
			private set { m_sprite = value; }
		}
		public PhantomSpriteMeshRenderable Stamp {
			get {
				// Fills every missing slot up to the index; with one entry and index 3, clones 1,
				// 2 and 3 are added.
				while (StampIndex >= Stamps.Count)
					Stamps.Add(CloneStamp(Stamps.Count));
				// Unity compares destroyed objects equal to null, so a destroyed stamp is rebuilt
				// here.
				if (Stamps[StampIndex] == null)
					Stamps[StampIndex] = CloneStamp(StampIndex);
				return Stamps[StampIndex];
			}
		}

		List<PhantomSpriteMeshRenderable> Stamps {
			get { return m_stamps; }
			set { m_stamps = value; }
		}

		int StampIndex {
			get { return m_stampIndex; }
			set { m_stampIndex = value; }
		}

		protected virtual void Update() {
			StampIndex = 0;
		}

		protected virtual void LateUpdate() {
			// No NextStamp call this frame, so the component sleeps until NextStamp enables it
			// again.
			if (StampIndex == 0)
				enabled = false;
		}

		protected virtual void OnDestroy() {
			if (Sprite != null)
				Destroy(Sprite);
			if (Stamps != null) {
				for (int i = 0; i < Stamps.Count; i++)
					Destroy(Stamps[i]);
				Stamps = null;
			}
		}

		public void Initialize(PhantomSpriteMeshRenderable sprite) {
			// Later calls are ignored once a template is set.
			if (Sprite != null)
				return;
			Sprite = sprite;
			Stamps = new List<PhantomSpriteMeshRenderable>();
			Stamps.Add(sprite);
			StampIndex = 0;
			Sprite.transform.SetParent(transform);
		}

		public void NextStamp() {
			StampIndex++;
			enabled = true;
		}

		PhantomSpriteMeshRenderable CloneStamp(int index) {
			string name = Sprite.name + "_" + index;
			GameObject child = new GameObject(name, typeof(PhantomSpriteMeshRenderable));
			child.transform.SetParent(transform, false);
			PhantomSpriteMeshRenderable renderable = child.GetComponent<PhantomSpriteMeshRenderable>();
			renderable.ScreenSize = Sprite.ScreenSize;
			renderable.Sprite = Sprite.Sprite;
			renderable.Size = Sprite.Sprite.Size;
			renderable.Pivot = Sprite.Pivot;
			renderable.Transform.localScale = Sprite.Transform.localScale;
			renderable.Color = Sprite.Color;
			// Clones start hidden.
			renderable.Visible = false;
			return renderable;
		}

		PhantomSpriteMeshRenderable m_sprite;
		PhantomSpriteMeshRenderable m_stamp;

		List<PhantomSpriteMeshRenderable> m_stamps;

		int m_stampIndex;
	}
}

using UnityEngine;
using RENNOTIA.Foundation.RenderingEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One drawn piece of a Hydra payline: the quads of a line segment in screen units, drawn as a
	/// cached quad array. Offset (pixels of ScreenSize) and Scale move and stretch it when the
	/// reels are scaled or shifted.
	/// </summary>
	public class HydraPaylineQuad
	{
		private static int iNextID = 0;

		protected Quad[] pQuads;
		protected string sKey;
		protected PhantomColor color;

		public Vector2 Offset;
		public Vector2 Scale;
		public Vector2 ScreenSize;

		public HydraPaylineQuad(Quad[] quads, PhantomColor colorIn, Vector2 screenSize)
		{
			pQuads = (quads != null) ? quads : new Quad[0];
			color = colorIn;
			Offset = Vector2.zero;
			Scale = Vector2.one;
			ScreenSize = screenSize;
			iNextID++;
			sKey = "hydra_payline_quad_" + iNextID;
		}

		public Quad[] GetQuads()
		{
			return pQuads;
		}

		public PhantomColor GetColor()
		{
			return color;
		}

		protected Quad[] CreateQuads(object hashParams, string key)
		{
			return pQuads;
		}

		/// <summary>
		/// Draws the quads at pos (target pixels) or, without one, shifted by Offset.
		/// </summary>
		public void Draw(Vector2? pos = null)
		{
			GameRenderer pRenderer = DrawUtils.GetGameRenderer();

			if (pRenderer == null || pQuads.Length == 0)
			{
				return;
			}

			PhantomQuadArrayMeshRenderable pMesh = pRenderer.GetOrCreateQuadArray(new int[] { pQuads.Length }, sKey, CreateQuads);

			if (pMesh == null)
			{
				return;
			}

			RenderTransform pTransform = new RenderTransform();
			pTransform.xScale = Scale.x;
			pTransform.yScale = Scale.y;
			pTransform.color = color;
			pMesh.Draw(pos.HasValue ? pos : (Vector2?)Offset, pTransform);
		}
	}
}

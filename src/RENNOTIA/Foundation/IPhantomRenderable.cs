using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Something drawn through the GameRenderer as a scene object (a mesh on a GameObject) rather
	/// than as a plain textured quad.
	/// </summary>
	public interface IPhantomRenderable
	{
		Camera lastCamera { get; set; }

		GameObject GameObject { get; }

		Transform Transform { get; }

		bool Visible { get; set; }

		ScreenSettings.SubRegion SubRegionSettings { get; set; }

		void Draw(Vector2? pos, RenderTransform rt);

		void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect);

		Vector3 GetLastRenderPosition();
	}
}

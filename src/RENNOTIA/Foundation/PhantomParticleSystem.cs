/*
 * Extends NewPhantomParticleSystem to correct rotated emitter rectangles for aspect ratio and to
 * choose between layered and non-layered drawing.
 */
namespace RENNOTIA.Foundation
{
	using UnityEngine;
	

	public class PhantomParticleSystem : NewPhantomParticleSystem
	{
		protected bool _bLayered;
		
		public PhantomParticleSystem() {}
		
		public void SetLayeredRendering(bool bLayered)
		{
			_bLayered = bLayered;
		}

		public override void RotateRectAroundPoint(NewPhantomParticleEmitter emitter, float rotate, PhantomPoint center,
			PhantomPoint[] points)
		{
			base.RotateRectAroundPoint(emitter, rotate, center, points);

			for (var index = 0; index < points.Length; index++)
			{
				points[index].x -= center.x;
				// Horizontal offsets from the center are scaled by the emitter aspect divided by
				// the screen aspect; for example, an emitter aspect of 1.0 and a screen aspect of
				// 2.0 halves them.
				points[index].x *= emitter.emitterResolutionWidth/emitter.emitterResolutionHeight/
				                   (DrawUtils.GetGameRenderer().TargetScreenSize.x/
				                    DrawUtils.GetGameRenderer().TargetScreenSize.y);
				points[index].x += center.x;
			}
		}

		public override void Draw(float x, float y)
		{
			for ( int i = 0; i < emitters.Size(); i++ )
			{
				// Each emitter receives the inverse of _bLayered.
				emitters[i].Draw(!_bLayered);
			}
		}
	}
}

/*
 * Advances one particle of an emitter to the current time and writes the results into its public
 * fields for drawing. Each Update call derives a clamped 0–1 life fraction from createTime and
 * lifetime, reverses it when the parent emitter asks, and from it computes position, optional pull
 * toward a gravity point, rotation, color, fade, scale, a sine wave offset and a tilemap frame.
 * All behaviour switches and gradients are read from the parent emitter, so a particle is only
 * meaningful while attached to it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class NewPhantomUnityParticle
	{
		public PhantomPoint position;
		public PhantomPoint initialPosition;
		public PhantomPoint offset;
		public float scale;
		public float fade;
		public float rotate;
		/// <summary>
		/// Set once elapsed time passes lifetime, or when a black-hole emitter captures the
		/// particle.
		/// </summary>
		public bool bExpired;
		public float lastUpdateTime;
		
		public float xVel;
		public float xAcceleration;
		public float yVel;
		public float yAcceleration;
	
		public float startScale;
		public float endScale;
		public float startRotation;
		public float rotateRate;
		public float startFade;
		public float endFade;
		public PhantomColor startColor;
		public PhantomColor endColor;
		public PhantomColor color;
		
		public float createTime;
		public float lifetime;
		public float width;
		public float height;
		
		public float localXAccel;
		public float localYAccel;
		
		public float gravityXPos;
		public float gravityYPos;
		
		/// <summary>
		/// Frame index into the emitter's tilemap, paired with the timestamp of its last change.
		/// </summary>
		public int tilemapCurrentFrame;
		public float timeSinceLastFrameUpdate;
		public float interp;
		
		/// <summary>
		/// Row indices passed as the second argument to the emitter's gradients.
		/// </summary>
		public int opacityIndex;
		public int colorIndex;
		public int scaleIndex;
		public int positionIndex;
		
		

		public NewPhantomParticleEmitter parent;
		/// <summary>
		/// Sets only the emitter reference; timing, velocity, start and end values keep their
		/// defaults.
		/// </summary>
		public NewPhantomUnityParticle(NewPhantomParticleEmitter newParent)
		{
			parent = newParent;
		}
	
		public void Update()
		{
			float dir = 0.0f;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// Expiry returns before any other field is updated, so the last drawn state is kept.
			if(currentTime - createTime > lifetime) {
				bExpired = true;
				lastUpdateTime = currentTime;
				return;
			}
			
			
			// Example: createTime 1000, lifetime 2000, now 1500 gives interp 0.25, or 0.75 when
			// the emitter is reversed.
			float interp = (currentTime - createTime)/lifetime;
			if(interp > 1.0f)
				interp = 1.0f;
			if(interp < 0.0f)
				interp = 0.0f;
			if(parent.bReverse) {
				interp = 1.0f - interp;
			}
			// Converts the fraction back to seconds of life; with the example above,
			// 0.25*2000/1000 = 0.5 s.
			float normalizedTime = (interp*lifetime)/1000.0f;
			
			// Heading angle in radians from the current velocity, used both to orient sprites and
			// to turn the wave offset.
			if(parent.bWavy  || parent.bMatchRotationToDirection) {
				float localXVel = xVel + xAcceleration*(float)normalizedTime + localXAccel*(float)normalizedTime;
				float localYVel = yVel + yAcceleration*(float)normalizedTime + localYAccel*(float)normalizedTime;
				dir = Mathf.Atan2(localYVel, localXVel);
			}
			
			// Uses p = p0 + v*t + a*t*t/2; with a position gradient, the gradient value (channel
			// 4) replaces t in the velocity term only.
			if(parent.bUsePositionGradient) {
				float pInterp = parent.positionGradient.GetGradientValue(interp, positionIndex, 4);
				position.x = initialPosition.x + xVel*pInterp + .5f*xAcceleration*(float)normalizedTime*(float)normalizedTime + .5f*localXAccel*(float)normalizedTime*(float)normalizedTime;
				position.y = initialPosition.y + yVel*pInterp + .5f*yAcceleration*(float)normalizedTime*(float)normalizedTime + .5f*localYAccel*(float)normalizedTime*(float)normalizedTime;
			} else {
				position.x = initialPosition.x + xVel*(float)normalizedTime + .5f*xAcceleration*(float)normalizedTime*(float)normalizedTime + .5f*localXAccel*(float)normalizedTime*(float)normalizedTime;
				position.y = initialPosition.y + yVel*(float)normalizedTime + .5f*yAcceleration*(float)normalizedTime*(float)normalizedTime + .5f*localYAccel*(float)normalizedTime*(float)normalizedTime;
			}
			
			if(parent.bUseGravity) {
				// Horizontal difference is scaled by the emitter's width-to-height resolution
				// ratio before taking the distance.
				float distance = UnityEngine.Mathf.Pow(UnityEngine.Mathf.Pow((gravityXPos - initialPosition.x)*parent.emitterResolutionWidth/parent.emitterResolutionHeight,2.0f) + Mathf.Pow(gravityYPos - initialPosition.y,2.0f),0.5f);
				// Example: distance 100, gravityPower 50, gravityStrength 2 gives 4; at 2 s the
				// ratio is 0.5, squared to 0.25, so the particle moves a quarter of the way to the
				// gravity point.
				float gravityTime = distance/parent.gravityPower*parent.gravityStrength;
				float gravityInterp = normalizedTime/gravityTime;
				gravityInterp = gravityInterp*gravityInterp;
				
				position.x = position.x + (gravityXPos - position.x)*gravityInterp;
				position.y = position.y + (gravityYPos - position.y)*gravityInterp;

				distance = UnityEngine.Mathf.Pow(UnityEngine.Mathf.Pow((gravityXPos - position.x)*parent.emitterResolutionWidth/parent.emitterResolutionHeight,2.0f) + Mathf.Pow(gravityYPos - position.y,2.0f),0.5f);
				// Only a black-hole emitter kills the particle once it is inside gravityRadius or
				// the pull has overshot.
				if(distance < parent.gravityRadius || gravityInterp > 1.0f) {
					if(parent.bBlackHole) {
						bExpired = true;
						return;
					}
				}
			}
			
			if(parent.bMatchRotationToDirection) {
				// Radians to degrees, plus 90 so the sprite faces along its motion.
				rotate = dir*180.0f/Mathf.PI + 90.0f;
			} else {
				rotate = startRotation + rotateRate*(float)normalizedTime;
			}
			
			if(parent.bUseColorGradient) {
				// The last gradient argument selects a channel: 0–2 color, 3 opacity, 4 position,
				// 5 scale.
				color.r = parent.colorGradient.GetGradientValue(interp, colorIndex, 0);
				color.g = parent.colorGradient.GetGradientValue(interp, colorIndex, 1);
				color.b = parent.colorGradient.GetGradientValue(interp, colorIndex, 2);
			} else {
				color.r = startColor.r + (endColor.r - startColor.r)*interp;
				color.g = startColor.g + (endColor.g - startColor.g)*interp;
				color.b = startColor.b + (endColor.b - startColor.b)*interp;
			}
			

			if(parent.bUseOpacityGradient) {
				fade = parent.opacityGradient.GetGradientValue(interp, opacityIndex, 3);
			} else {
				fade = startFade + (endFade - startFade)*interp;
			}
			
			scale = startScale + (endScale - startScale)*interp;
			if(parent.bUseScaleGradient) {
				// The scale gradient multiplies the linear start-to-end value rather than
				// replacing it.
				scale = scale*parent.scaleGradient.GetGradientValue(interp, scaleIndex, 5);
			}
			
			if(parent.bWavy) {
				offset.x = 0;
				float timeInterp = PhantomUtil.PhantomGetTimeMS() - createTime;
				
				// Phase uses real elapsed milliseconds; the sine offset is then rotated by the
				// heading angle about the origin.
				float angle = 2.0f*Mathf.PI*(timeInterp/parent.period);
				offset.y = (float)parent.amplitude*Mathf.Sin(angle);
				offset = offset.RotateAroundPoint(new PhantomPoint(0,0),dir);
			} else {
				offset.x = 0;
				offset.y = 0;
			}
			
			if(parent.bUsesTilemap) {
				// Advances at most one frame per call and wraps to 0 at tilemapFrameCount.
				if(timeSinceLastFrameUpdate + parent.tileMapUpdateInterval < PhantomUtil.PhantomGetTimeMS()) {
					tilemapCurrentFrame++;
					if(tilemapCurrentFrame >= parent.tilemapFrameCount)
						tilemapCurrentFrame = 0;	
					timeSinceLastFrameUpdate = PhantomUtil.PhantomGetTimeMS();
				}
			}
			
			
			lastUpdateTime = currentTime;
	
		}
		

	}
}

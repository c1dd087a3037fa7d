/*
 * Reads one particle emitter's settings from a JSON object, then on each Update emits particles at
 * a timed rate and ages them, and on each Draw renders the survivors either as one batched mesh or
 * as one textured quad each. LoadFromJSON fills the public fields, and Emit copies them into every
 * new NewPhantomUnityParticle, so changes to the settings reach only particles emitted afterwards.
 * Emission is paced by the milliseconds between Update calls, so Update has to be called
 * regularly. Restart resets the timing, the emit period and the burst. Clone copies the settings
 * and restarts the copy. Unload drops the particles and destroys the mesh object.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// One emitter of a particle effect: how many particles it makes, where and how they start,
	/// and how they change over their lives (NewPhantomUnityParticle computes each particle's state
	/// from its age). Positions are screen units; the effect file places emitters around the
	/// screen centre (0.5, 0.5), and the particle system moves them with offsetX/offsetY.
	/// </summary>
	public class NewPhantomParticleEmitter
	{
		#region Settings read by the particles and the mesh

		public bool bReverse;
		public bool bWavy;
		public float amplitude;
		public float period = 1000.0f;
		public bool bMatchRotationToDirection;

		/// <summary>
		/// bUseGravity is set only when the file has a gravity object. gravityX and gravityY are
		/// copied into each new particle as gravityXPos and gravityYPos.
		/// </summary>
		public bool bUseGravity;
		public bool bBlackHole;
		public float gravityPower = 1.0f;
		public float gravityStrength = 1.0f;
		public float gravityRadius;
		public float gravityX = 0.5f;
		public float gravityY = 0.5f;

		/// <summary>
		/// Each flag is the result of ReadGradient for the matching array in the file, so a missing
		/// or empty array leaves it false.
		/// </summary>
		public bool bUseColorGradient;
		public bool bUseOpacityGradient;
		public bool bUsePositionGradient;
		public bool bUseScaleGradient;
		public NewPhantomParticleGradient colorGradient = new NewPhantomParticleGradient();
		public NewPhantomParticleGradient opacityGradient = new NewPhantomParticleGradient();
		public NewPhantomParticleGradient positionGradient = new NewPhantomParticleGradient();
		public NewPhantomParticleGradient scaleGradient = new NewPhantomParticleGradient();

		/// <summary>
		/// bUsesTilemap is set when the file has a tilemap object. Draw then cuts each particle's
		/// frame from the sheet: row = frame / framesPerLine, column = frame % framesPerLine.
		/// </summary>
		public bool bUsesTilemap;
		public int tilemapFrameCount = 1;
		public int tilemapFramesPerLine = 1;
		/// <summary>
		/// Size of one tile-map frame as a fraction of the texture (w, h).
		/// </summary>
		public PhantomRect tilemapFrameSize = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		/// <summary>
		/// Borders are texture fractions. Draw adds one border before column 0 and two more for
		/// each column passed, so column 2 starts at 2w + 5bx (the same holds for rows).
		/// </summary>
		public float tileMapBorderX;
		public float tileMapBorderY;
		/// <summary>
		/// Milliseconds between tile-map frames.
		/// </summary>
		public float tileMapUpdateInterval = 33.0f;

		/// <summary>
		/// The clip rect applies only in the per-quad Draw path. bNewStyleClipRect picks the corner
		/// test over the centre test.
		/// </summary>
		public bool bUseClipRect;
		public bool bNewStyleClipRect;
		public PhantomRect cliprect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

		/// <summary>
		/// Pixel size of the screen the effect was made for.
		/// </summary>
		public float emitterResolutionWidth = PhantomTexture.REFERENCE_SCREEN_WIDTH;
		public float emitterResolutionHeight = PhantomTexture.REFERENCE_SCREEN_HEIGHT;

		/// <summary>
		/// With fullOffset the offset and scale move every particle when drawn (the whole effect
		/// moves and scales about the screen centre); without it the offset only moves where new
		/// particles start.
		/// </summary>
		public bool fullOffset;
		/// <summary>
		/// With fullOffset false, the offset is added only to start positions in Emit. With it
		/// true, Draw adds the offset to every drawn centre. scale always multiplies drawn sizes,
		/// but it moves centres only with fullOffset.
		/// </summary>
		public float offsetX;
		public float offsetY;
		public PhantomPoint scale = new PhantomPoint(1.0f, 1.0f);

		/// <summary>
		/// The live particles, in the order they are drawn.
		/// </summary>
		public PhantomArrayList<NewPhantomUnityParticle> m_vParticleRenderList = new PhantomArrayList<NewPhantomUnityParticle>();

		#endregion

		#region Emission settings

		public string name = string.Empty;
		/// <summary>
		/// Nothing here loads textureName. Draw passes whatever texture holds to the mesh or to
		/// each quad.
		/// </summary>
		public string textureName = string.Empty;
		public Texture2D texture;
		public bool bAdditive;

		/// <summary>
		/// x and y are the emission centre. Emit picks a uniform point within half of areaWidth and
		/// half of areaHeight on either side, so x 0.5 with width 0.2 starts particles between 0.4
		/// and 0.6.
		/// </summary>
		public float x = 0.5f;
		public float y = 0.5f;
		public float areaWidth;
		public float areaHeight;

		/// <summary>
		/// Particles a second, and how many come at once when the emitter starts.
		/// </summary>
		public float emissionRate = 10.0f;
		/// <summary>
		/// The burst is emitted once on the first active Update after Restart, and again after each
		/// loop. Emit refuses particles beyond maxParticles, so any part of a burst over the cap is
		/// lost.
		/// </summary>
		public int burstCount;
		public int maxParticles = 200;
		/// <summary>
		/// How long the emitter emits (ms); 0 means for as long as it runs.
		/// </summary>
		public float emitDuration;
		/// <summary>
		/// When emitDuration runs out, looping restarts the period and the burst. Otherwise the
		/// emitter goes inactive.
		/// </summary>
		public bool bLoops = true;

		/// <summary>
		/// Lifetime is in ms. Emit adds a random offset within lifetimeVariance and floors the
		/// result at 1 ms.
		/// </summary>
		public float lifetime = 1000.0f;
		public float lifetimeVariance;
		/// <summary>
		/// Start speed in screen units a second, and direction in degrees (0 to the right, 90 down).
		/// </summary>
		public float speed;
		public float speedVariance;
		public float angle;
		public float angleVariance;
		/// <summary>
		/// Both accelerations are copied unchanged into every particle.
		/// </summary>
		public float xAcceleration;
		public float yAcceleration;

		/// <summary>
		/// Particle sizes are in screen units. When drawn, each is multiplied by the particle's own
		/// scale and by the emitter's scale.
		/// </summary>
		public float particleWidth = 0.05f;
		public float particleHeight = 0.05f;
		public float startScale = 1.0f;
		public float endScale = 1.0f;
		public float startRotation;
		public float rotationVariance;
		public float rotateRate;
		public float startFade = 1.0f;
		public float endFade;
		public PhantomColor startColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		public PhantomColor endColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);

		#endregion

		#region State

		/// <summary>
		/// fStartTime marks the start of the current emit period, and fLastUpdateTime gives Update
		/// its delta. fEmitAccumulator carries fractional particles from one update to the next,
		/// and bBurstDone keeps the burst from repeating within a period.
		/// </summary>
		private NewPhantomParticleSystem parentSystem;
		private bool bActive = true;
		private float fStartTime;
		private float fLastUpdateTime;
		private float fEmitAccumulator;
		private bool bBurstDone;
		/// <summary>
		/// meshRenderable is created on the first batched Draw and destroyed by Unload.
		/// </summary>
		private NewPhantomParticleMeshRenderable meshRenderable;

		#endregion

		public NewPhantomParticleEmitter(NewPhantomParticleSystem parent)
		{
			parentSystem = parent;
			// Timing starts at construction, so the first Update measures its delta from here.
			fStartTime = PhantomUtil.PhantomGetTimeMS();
			fLastUpdateTime = fStartTime;
		}

		public NewPhantomParticleSystem Parent
		{
			get { return parentSystem; }
		}

		#region Loading

		/// <summary>
		/// Reads the emitter's settings from its object in an effect file (names as in the file;
		/// anything missing keeps its default).
		/// </summary>
		public void LoadFromJSON(JObject json)
		{
			name = ReadString(json, "name", name);
			textureName = ReadString(json, "texture", textureName);
			bAdditive = ReadBool(json, "additive", bAdditive);
			x = ReadFloat(json, "x", x);
			y = ReadFloat(json, "y", y);
			areaWidth = ReadFloat(json, "width", areaWidth);
			areaHeight = ReadFloat(json, "height", areaHeight);
			emitterResolutionWidth = ReadFloat(json, "resolutionWidth", emitterResolutionWidth);
			emitterResolutionHeight = ReadFloat(json, "resolutionHeight", emitterResolutionHeight);

			// Burst and maxParticles are read as floats and truncated, so 2.9 in the file becomes
			// 2.
			emissionRate = ReadFloat(json, "rate", emissionRate);
			burstCount = (int)ReadFloat(json, "burst", burstCount);
			maxParticles = (int)ReadFloat(json, "maxParticles", maxParticles);
			emitDuration = ReadFloat(json, "duration", emitDuration);
			bLoops = ReadBool(json, "loop", bLoops);

			lifetime = ReadFloat(json, "lifetime", lifetime);
			lifetimeVariance = ReadFloat(json, "lifetimeVariance", lifetimeVariance);
			speed = ReadFloat(json, "speed", speed);
			speedVariance = ReadFloat(json, "speedVariance", speedVariance);
			angle = ReadFloat(json, "angle", angle);
			angleVariance = ReadFloat(json, "angleVariance", angleVariance);
			xAcceleration = ReadFloat(json, "xAcceleration", xAcceleration);
			yAcceleration = ReadFloat(json, "yAcceleration", yAcceleration);

			particleWidth = ReadFloat(json, "particleWidth", particleWidth);
			particleHeight = ReadFloat(json, "particleHeight", particleHeight);
			startScale = ReadFloat(json, "startScale", startScale);
			endScale = ReadFloat(json, "endScale", endScale);
			startRotation = ReadFloat(json, "startRotation", startRotation);
			rotationVariance = ReadFloat(json, "rotationVariance", rotationVariance);
			rotateRate = ReadFloat(json, "rotateRate", rotateRate);
			startFade = ReadFloat(json, "startFade", startFade);
			endFade = ReadFloat(json, "endFade", endFade);
			startColor = ReadColor(json, "startColor", startColor);
			endColor = ReadColor(json, "endColor", endColor);

			bReverse = ReadBool(json, "reverse", bReverse);
			bWavy = ReadBool(json, "wavy", bWavy);
			amplitude = ReadFloat(json, "amplitude", amplitude);
			period = ReadFloat(json, "period", period);
			bMatchRotationToDirection = ReadBool(json, "matchRotationToDirection", bMatchRotationToDirection);

			// The object's presence alone turns gravity on, even when it is empty. Fields missing
			// from it keep their current values.
			JObject gravity = json["gravity"] as JObject;
			if (gravity != null)
			{
				bUseGravity = true;
				gravityX = ReadFloat(gravity, "x", gravityX);
				gravityY = ReadFloat(gravity, "y", gravityY);
				gravityPower = ReadFloat(gravity, "power", gravityPower);
				gravityStrength = ReadFloat(gravity, "strength", gravityStrength);
				gravityRadius = ReadFloat(gravity, "radius", gravityRadius);
				bBlackHole = ReadBool(gravity, "blackHole", bBlackHole);
			}

			JObject tilemap = json["tilemap"] as JObject;
			if (tilemap != null)
			{
				bUsesTilemap = true;
				// Both counts are clamped to at least 1, so the row and column division in Draw
				// never divides by zero.
				tilemapFrameCount = Mathf.Max(1, (int)ReadFloat(tilemap, "frameCount", tilemapFrameCount));
				tilemapFramesPerLine = Mathf.Max(1, (int)ReadFloat(tilemap, "framesPerLine", tilemapFramesPerLine));
				tilemapFrameSize = new PhantomRect(0.0f, 0.0f, ReadFloat(tilemap, "frameWidth", tilemapFrameSize.w), ReadFloat(tilemap, "frameHeight", tilemapFrameSize.h));
				tileMapBorderX = ReadFloat(tilemap, "borderX", tileMapBorderX);
				tileMapBorderY = ReadFloat(tilemap, "borderY", tileMapBorderY);
				tileMapUpdateInterval = ReadFloat(tilemap, "updateInterval", tileMapUpdateInterval);
			}

			JObject clip = json["clipRect"] as JObject;
			if (clip != null)
			{
				bUseClipRect = true;
				// Missing clip fields default to the whole screen, not to the previous cliprect.
				cliprect = new PhantomRect(ReadFloat(clip, "x", 0.0f), ReadFloat(clip, "y", 0.0f), ReadFloat(clip, "w", 1.0f), ReadFloat(clip, "h", 1.0f));
			}

			// Each gradient passes its own first channel index to AddKey, so the values from its
			// keys go into different channels.
			bUseColorGradient = ReadGradient(json["colorGradient"] as JArray, colorGradient, 0);
			bUseOpacityGradient = ReadGradient(json["opacityGradient"] as JArray, opacityGradient, 3);
			bUsePositionGradient = ReadGradient(json["positionGradient"] as JArray, positionGradient, 4);
			bUseScaleGradient = ReadGradient(json["scaleGradient"] as JArray, scaleGradient, 5);
		}

		/// <summary>
		/// A gradient is an array of keys [time, value...]; an array of such arrays holds variants.
		/// </summary>
		private static bool ReadGradient(JArray array, NewPhantomParticleGradient gradient, int iFirstChannel)
		{
			if (array == null || array.Count == 0)
			{
				return false;
			}
			// Variants are detected from the first element alone. In
			// [[[0,1],[1,0]],[[0,0.5],[1,1]]], each element is a variant. [[0,1],[1,0]] is a
			// single variant 0.
			bool bVariants = (array[0] is JArray) && (((JArray)array[0]).Count > 0) && (((JArray)array[0])[0] is JArray);
			if (bVariants)
			{
				for (int v = 0; v < array.Count; v++)
				{
					ReadKeys(array[v] as JArray, gradient, v, iFirstChannel);
				}
			}
			else
			{
				ReadKeys(array, gradient, 0, iFirstChannel);
			}
			// The result reflects the gradient's VariantCount after AddKey, rather than whether
			// any key was actually read here.
			return gradient.VariantCount > 0;
		}

		private static void ReadKeys(JArray keys, NewPhantomParticleGradient gradient, int iVariant, int iFirstChannel)
		{
			if (keys == null)
			{
				return;
			}
			for (int k = 0; k < keys.Count; k++)
			{
				JArray key = keys[k] as JArray;
				// Entries that are not arrays, or have fewer than two values, are skipped. [0.5,
				// 1, 0, 0] becomes time 0.5 with values 1, 0, 0.
				if (key == null || key.Count < 2)
				{
					continue;
				}
				float[] values = new float[key.Count - 1];
				for (int i = 1; i < key.Count; i++)
				{
					// Unlike ReadFloat, these casts do not check the token type first.
					values[i - 1] = (float)key[i];
				}
				gradient.AddKey(iVariant, (float)key[0], iFirstChannel, values);
			}
		}

		private static float ReadFloat(JObject json, string key, float fDefault)
		{
			JToken token = json[key];
			// Integer tokens are accepted, so 10 and 10.0 both read as 10. Any other type, such as
			// the string "10", keeps the default.
			if (token == null || (token.Type != JTokenType.Float && token.Type != JTokenType.Integer))
			{
				return fDefault;
			}
			return (float)token;
		}

		private static bool ReadBool(JObject json, string key, bool bDefault)
		{
			JToken token = json[key];
			if (token == null || token.Type != JTokenType.Boolean)
			{
				return bDefault;
			}
			return (bool)token;
		}

		private static string ReadString(JObject json, string key, string sDefault)
		{
			JToken token = json[key];
			if (token == null || token.Type != JTokenType.String)
			{
				return sDefault;
			}
			return (string)token;
		}

		private static PhantomColor ReadColor(JObject json, string key, PhantomColor cDefault)
		{
			JObject color = json[key] as JObject;
			if (color == null)
			{
				return cDefault;
			}
			// Each channel missing from the colour object keeps the default's channel, so {"r":0}
			// over white gives (0,1,1,1).
			return new PhantomColor(ReadFloat(color, "r", cDefault.r), ReadFloat(color, "g", cDefault.g),
			                        ReadFloat(color, "b", cDefault.b), ReadFloat(color, "a", cDefault.a));
		}

		/// <summary>
		/// A copy of the settings (and texture) with no particles, for another particle system.
		/// </summary>
		public NewPhantomParticleEmitter Clone(NewPhantomParticleSystem newParent)
		{
			// MemberwiseClone copies every field, including references. The gradients and the
			// particle list are replaced so the two emitters do not share them. texture stays
			// shared.
			NewPhantomParticleEmitter copy = (NewPhantomParticleEmitter)MemberwiseClone();
			copy.parentSystem = newParent;
			copy.colorGradient = colorGradient.Clone();
			copy.opacityGradient = opacityGradient.Clone();
			copy.positionGradient = positionGradient.Clone();
			copy.scaleGradient = scaleGradient.Clone();
			copy.m_vParticleRenderList = new PhantomArrayList<NewPhantomUnityParticle>();
			// The copy builds its own mesh object on its first batched Draw.
			copy.meshRenderable = null;
			// MemberwiseClone also copied the original's timing and burst state, so Restart puts
			// the copy back at the start of a period.
			copy.Restart();
			return copy;
		}

		#endregion

		#region Running

		public bool IsActive()
		{
			return bActive;
		}

		public void SetLoopFlag(bool bLoop)
		{
			bLoops = bLoop;
		}

		/// <summary>
		/// Starts emitting again from the beginning (a new burst, a new emit duration).
		/// </summary>
		public void Restart()
		{
			bActive = true;
			fStartTime = PhantomUtil.PhantomGetTimeMS();
			fLastUpdateTime = fStartTime;
			fEmitAccumulator = 0.0f;
			bBurstDone = false;
		}

		/// <summary>
		/// Stops making particles; the live ones run out their lives.
		/// </summary>
		public void Stop()
		{
			bActive = false;
		}

		public void KillAll()
		{
			// Unlike Stop, this drops the live particles at once.
			m_vParticleRenderList.Clear();
		}

		/// <summary>
		/// Emits what is due since the last update and ages (and drops) the particles.
		/// </summary>
		public void Update()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fDelta = fNow - fLastUpdateTime;
			// A clock that runs backwards counts as no elapsed time, so the accumulator never
			// shrinks.
			if (fDelta < 0.0f)
			{
				fDelta = 0.0f;
			}
			fLastUpdateTime = fNow;

			if (bActive)
			{
				// With emitDuration 0 this never fires. With 2000 and no looping, emission stops
				// about 2 s after Restart, while the live particles play on.
				if (emitDuration > 0.0f && fNow - fStartTime > emitDuration)
				{
					if (bLoops)
					{
						fStartTime = fNow;
						bBurstDone = false;
					}
					else
					{
						bActive = false;
					}
				}
			}

			// Checked again because the block above may have just deactivated the emitter.
			if (bActive)
			{
				if (!bBurstDone)
				{
					bBurstDone = true;
					for (int i = 0; i < burstCount; i++)
					{
						Emit(fNow);
					}
				}
				// The rate is per second and fDelta is in ms. At 10/s with 16 ms updates, each
				// update adds 0.16, so one particle comes roughly every seventh update and the
				// remainder carries over. After a long gap many come at once, limited only by
				// maxParticles.
				fEmitAccumulator += emissionRate * fDelta / 1000.0f;
				while (fEmitAccumulator >= 1.0f)
				{
					fEmitAccumulator -= 1.0f;
					Emit(fNow);
				}
			}

			// Walking backwards lets RemoveAt drop a particle without skipping the next one.
			for (int i = m_vParticleRenderList.Count - 1; i >= 0; i--)
			{
				NewPhantomUnityParticle particle = m_vParticleRenderList[i];
				particle.Update();
				if (particle.bExpired)
				{
					m_vParticleRenderList.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// True while the emitter emits or particles are alive.
		/// </summary>
		public bool HasLife()
		{
			return bActive || m_vParticleRenderList.Count > 0;
		}

		private void Emit(float fNow)
		{
			// At the cap the particle is dropped, not queued, and Update has already taken its
			// count from the accumulator.
			if (m_vParticleRenderList.Count >= maxParticles)
			{
				return;
			}

			NewPhantomUnityParticle particle = new NewPhantomUnityParticle(this);
			float fStartX = x + Random.Range(-0.5f, 0.5f) * areaWidth;
			float fStartY = y + Random.Range(-0.5f, 0.5f) * areaHeight;
			if (!fullOffset)
			{
				fStartX += offsetX;
				fStartY += offsetY;
			}
			particle.initialPosition = new PhantomPoint(fStartX, fStartY);
			particle.position = particle.initialPosition;
			particle.offset = new PhantomPoint(0.0f, 0.0f);

			float fSpeed = speed + Random.Range(-speedVariance, speedVariance);
			// The angle is converted from degrees. Sin of 90 degrees is 1, so an angle of 90 gives
			// a positive yVel.
			float fAngle = (angle + Random.Range(-angleVariance, angleVariance)) * PhantomUtil.kDegreesToRadians;
			particle.xVel = Mathf.Cos(fAngle) * fSpeed;
			particle.yVel = Mathf.Sin(fAngle) * fSpeed;
			particle.xAcceleration = xAcceleration;
			particle.yAcceleration = yAcceleration;
			particle.gravityXPos = gravityX;
			particle.gravityYPos = gravityY;

			particle.startScale = startScale;
			particle.endScale = endScale;
			particle.scale = startScale;
			particle.startRotation = startRotation + Random.Range(-rotationVariance, rotationVariance);
			particle.rotate = particle.startRotation;
			particle.rotateRate = rotateRate;
			particle.startFade = startFade;
			particle.endFade = endFade;
			particle.fade = startFade;
			particle.startColor = startColor;
			particle.endColor = endColor;
			particle.color = startColor;

			particle.createTime = fNow;
			particle.lifetime = Mathf.Max(1.0f, lifetime + Random.Range(-lifetimeVariance, lifetimeVariance));
			particle.lastUpdateTime = fNow;
			particle.width = particleWidth;
			particle.height = particleHeight;
			particle.tilemapCurrentFrame = 0;
			particle.timeSinceLastFrameUpdate = fNow;

			// With several variants, each particle picks one at random (the integer Range excludes
			// the upper bound). With one variant or none, it uses index 0.
			particle.colorIndex = (colorGradient.VariantCount > 1) ? Random.Range(0, colorGradient.VariantCount) : 0;
			particle.opacityIndex = (opacityGradient.VariantCount > 1) ? Random.Range(0, opacityGradient.VariantCount) : 0;
			particle.scaleIndex = (scaleGradient.VariantCount > 1) ? Random.Range(0, scaleGradient.VariantCount) : 0;
			particle.positionIndex = (positionGradient.VariantCount > 1) ? Random.Range(0, positionGradient.VariantCount) : 0;

			m_vParticleRenderList.Add(particle);
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the particles: batched as one mesh (NewPhantomParticleMeshRenderable), or one
		/// textured quad per particle in order, so they layer with what is drawn around them.
		/// </summary>
		public void Draw(bool bBatched)
		{
			// With no particles, neither path draws anything, not even the mesh.
			if (m_vParticleRenderList.Count == 0)
			{
				return;
			}
			if (bBatched)
			{
				if (meshRenderable == null)
				{
					meshRenderable = NewPhantomParticleMeshRenderable.Create("Particles_" + name);
					meshRenderable.Parent = this;
				}
				meshRenderable.SetTexture(texture);
				// No position is passed, and the transform is the parent system's when there is
				// one.
				meshRenderable.Draw(null, parentSystem != null ? parentSystem.GetRenderTransform() : null);
				return;
			}

			RenderTransform systemTransform = (parentSystem != null) ? parentSystem.GetRenderTransform() : null;
			// One RenderTransform and one corner array are reused for every particle. rt.Reset
			// clears the previous particle's settings before each use.
			RenderTransform rt = new RenderTransform();
			PhantomPoint[] corners = new PhantomPoint[4];
			for (int i = 0; i < m_vParticleRenderList.Count; i++)
			{
				NewPhantomUnityParticle particle = m_vParticleRenderList[i];
				float fWidth = particle.width * particle.scale;
				float fHeight = particle.height * particle.scale;
				float fMidX = particle.position.x + particle.offset.x;
				float fMidY = particle.position.y + particle.offset.y;
				if (fullOffset)
				{
					// The centre is scaled about 0.5 and then shifted: position 0.6 with scale 2
					// and offset 0.1 gives (0.6 - 0.5) * 2 + 0.5 + 0.1 = 0.8.
					fMidX = (fMidX - 0.5f) * scale.x + 0.5f + offsetX;
					fMidY = (fMidY - 0.5f) * scale.y + 0.5f + offsetY;
				}
				fWidth *= scale.x;
				fHeight *= scale.y;

				if (bUseClipRect)
				{
					PhantomPoint mid = new PhantomPoint(fMidX, fMidY);
					if (bNewStyleClipRect)
					{
						// Culled only when every corner of the turned quad is outside.
						corners[0] = new PhantomPoint(fMidX - fWidth * 0.5f, fMidY - fHeight * 0.5f);
						corners[1] = new PhantomPoint(fMidX + fWidth * 0.5f, fMidY - fHeight * 0.5f);
						corners[2] = new PhantomPoint(fMidX + fWidth * 0.5f, fMidY + fHeight * 0.5f);
						corners[3] = new PhantomPoint(fMidX - fWidth * 0.5f, fMidY + fHeight * 0.5f);
						if (parentSystem != null)
						{
							parentSystem.RotateRectAroundPoint(this, particle.rotate, mid, corners);
						}
						bool bInside = false;
						for (int c = 0; c < 4; c++)
						{
							bInside |= cliprect.Contains(corners[c]);
						}
						if (!bInside)
						{
							continue;
						}
					}
					else if (!cliprect.Contains(mid))
					{
						continue;
					}
				}

				// Without a tilemap the quad shows the whole texture.
				PhantomRect uv = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
				if (bUsesTilemap)
				{
					int iRow = particle.tilemapCurrentFrame / tilemapFramesPerLine;
					int iColumn = particle.tilemapCurrentFrame % tilemapFramesPerLine;
					uv = new PhantomRect(tilemapFrameSize.w * iColumn + tileMapBorderX * (iColumn * 2 + 1),
					                     tilemapFrameSize.h * iRow + tileMapBorderY * (iRow * 2 + 1),
					                     tilemapFrameSize.w, tilemapFrameSize.h);
				}

				rt.Reset();
				rt.rotate = particle.rotate;
				rt.bAdditive = bAdditive;
				float fAlpha = particle.fade;
				if (systemTransform != null)
				{
					// Only the alpha of the system's colour is applied, not its RGB.
					fAlpha *= systemTransform.color.a;
				}
				rt.color = new PhantomColor(particle.color.r, particle.color.g, particle.color.b, fAlpha);

				// Each particle gets a new PhantomTexture wrapper, sized and cut to its frame.
				PhantomTexture quad = new PhantomTexture(texture, fWidth, fHeight, uv);
				quad.bAdditive = bAdditive;
				quad.DrawMid(fMidX, fMidY, rt);
			}
		}

		/// <summary>
		/// Lets go of the mesh object.
		/// </summary>
		public void Unload()
		{
			KillAll();
			if (meshRenderable != null)
			{
				// Only the mesh object's GameObject is destroyed. The emitter itself stays usable,
				// and the next batched Draw builds a new mesh.
				Object.Destroy(meshRenderable.gameObject);
				meshRenderable = null;
			}
		}

		#endregion
	}
}

/*
 * Provides four kinds of sprite helpers. Modifiers tick and then alter a sprite's fade, position,
 * scale or rotation each frame, from a sine wave or circular path driven by milliseconds elapsed
 * since construction or Reset. A plain record describes one timed sprite action; each Init method
 * sets its action type and only the fields that type reads. A swipe area turns mouse drags inside
 * a rectangle into a clamped 2D position and reports a click or swipe on release. A tally meter
 * draws a row of unlit tiles, overlaying lit tiles on the first N slots.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
	/// <summary>
	/// Base of the modifier family, whose Tick and Modify do nothing until a subclass overrides
	/// them.
	/// </summary>
	public class PhantomSpriteModifier {
		public PhantomSpriteModifier() {
			
		}

		/// <summary>
		/// Tick always runs before Modify, so any state a subclass advances in Tick is already
		/// current when Modify reads it.
		/// </summary>
		public void	Update(PhantomSprite sprite) {
			Tick();
			Modify(sprite);
		}

		public void Update() {
			// Passes a null sprite; every Modify override shown returns without effect on null, so
			// this call only advances Tick.
			Update(null);
		}

		public virtual void Modify(PhantomSprite sprite) {
			
		}

		protected virtual void Tick() {
			
		}
	}

	public class PhantomSineModifier : PhantomSpriteModifier {
		/// <summary>
		/// Atan(1) is π/4, so eight times it is 2π, turning a fraction of a cycle into radians.
		/// </summary>
		private static float twopi = 8.0f * (float)System.Math.Atan(1.0);

		private float		fStartTime;
		/// <summary>
		/// Period of the wave in the same millisecond units as PhantomGetTimeMS; it divides elapsed
		/// time, so it must be nonzero.
		/// </summary>
		private float		fWaveCycleTime;
		private float		min;
		/// <summary>
		/// Span of the wave, max minus min; a max below min gives a negative amplitude and inverts
		/// the wave.
		/// </summary>
		private float		fAmplitude;
		/// <summary>
		/// Offset measured in whole cycles, added before the 2π multiply, so 0.25 shifts the wave
		/// by a quarter period.
		/// </summary>
		private float		phase;

		public PhantomSineModifier(float waveCycleTimeMS, float max, float min) {
			SetWaveCycleTime(waveCycleTimeMS);
			this.min = min;
			fAmplitude = max - min;
			// Elapsed time for the wave is measured from this moment until Reset is called.
			fStartTime = PhantomUtil.PhantomGetTimeMS();
			phase = 0;
		}

		public PhantomSineModifier(float waveCycleTimeMS, float max, float min, float phase) {
			SetWaveCycleTime(waveCycleTimeMS);
			this.min = min;
			fAmplitude = max - min;
			fStartTime = PhantomUtil.PhantomGetTimeMS();
			this.phase = phase;
		}

		public void	Reset() {
			// Restarts the wave so the next value is taken at the configured phase again.
			fStartTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public float GetValue() {
			return GetValue(false);
		}

		/// <summary>
		/// Unipolar maps sin from [-1,1] onto [min,max]; bipolar scales sin by the amplitude and
		/// adds min, giving [2·min−max, max]. Example with min 0.5, max 1 and a 1000 ms cycle: at
		/// 250 ms sin is 1, so both modes give 1.0; at 750 ms sin is −1, so unipolar gives 0.5 and
		/// bipolar gives 0.0.
		/// </summary>
		public float GetValue(bool bipolar) {
			if (bipolar) {
				return (float)System.Math.Sin(((PhantomUtil.PhantomGetTimeMS() - fStartTime) / fWaveCycleTime + phase) * twopi) * fAmplitude + min;
			} else {
				return (((float)System.Math.Sin(((PhantomUtil.PhantomGetTimeMS() - fStartTime)/fWaveCycleTime + phase) * twopi)) + 1) / 2.0f * fAmplitude + min;
			}
		}

		public void SetWaveCycleTime(float cycleTime) {
			fWaveCycleTime = cycleTime;
		}
	}

	public class PhantomSineAlphaModifier : PhantomSineModifier {
		public PhantomSineAlphaModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min) {

		}
	
		/// <summary>
		/// Multiplies the sprite's current fade level by the unipolar value, so the factor stays
		/// within [min,max].
		/// </summary>
		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				sprite.ModifyFadeLevel(sprite.GetFadeLevel() * GetValue());
			}
		}
	}
	
	public class PhantomSineXPositionModifier : PhantomSineModifier {
		public PhantomSineXPositionModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min) {

		}
	
		/// <summary>
		/// Adds the bipolar value to the mid x, so with min 0 and max 10 the sprite swings between
		/// −10 and +10 around the position read from the sprite.
		/// </summary>
		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				PhantomPoint p = sprite.GetMidPosition();
				p.x += GetValue(true);
				sprite.ModifyMidPosition(p);
			}
		}
	}

	public class PhantomSineYPositionModifier : PhantomSineModifier {
		public PhantomSineYPositionModifier(float waveCycleTimeMS, float max, float min) : base(waveCycleTimeMS, max, min) {
		}

		/// <summary>
		/// Extra phase overload; pairing this with an X modifier of the same cycle and a phase of
		/// 0.25 makes the two offsets a quarter period apart.
		/// </summary>
		public PhantomSineYPositionModifier(float waveCycleTimeMS, float max, float min, float phase) : base(waveCycleTimeMS, max, min, phase) {
		}

		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				PhantomPoint p = sprite.GetMidPosition();
				p.y += GetValue(true);
				sprite.ModifyMidPosition(p);
			}
		}
	}
	
	public class PhantomSineScaleModifier : PhantomSineModifier {
		/// <summary>
		/// Public so the wave mode can be switched after construction; Modify reads it on every
		/// call.
		/// </summary>
		public bool		bBipolar;		
	
		public PhantomSineScaleModifier(float waveCycleTimeMS, float max, float min) : this(waveCycleTimeMS, max, min, false) {
	
		}
	
		public PhantomSineScaleModifier(float waveCycleTimeMS, float max, float min, bool bipolar) : base(waveCycleTimeMS, max, min) {
			bBipolar = bipolar;
		}
	
		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				// Scale is multiplied rather than offset, so a unipolar range such as 0.9 to 1.1
				// pulses size around the current scale.
				sprite.ModifyScale(sprite.GetScale() * GetValue(bBipolar));
			}
		}
	}
	
	public class PhantomSineRotateModifier : PhantomSineModifier {
		public bool		bBipolar;	
		public PhantomSineRotateModifier(float waveCycleTimeMS, float max, float min) : this(waveCycleTimeMS, max, min, false) {
	
		}
	
		public PhantomSineRotateModifier(float waveCycleTimeMS, float max, float min, bool bipolar) : base(waveCycleTimeMS, max, min) {
			bBipolar = bipolar;
		}
	
		/// <summary>
		/// Adds the wave value to the current rotation; bipolar mode lets the offset go negative
		/// for a back-and-forth swing.
		/// </summary>
		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				float degrees = sprite.GetRotation();
				degrees += GetValue(bBipolar);
				sprite.ModifyRotation(degrees);
			}
		}
	}

	/// <summary>
	/// Moves a sprite around an ellipse whose horizontal and vertical offsets are the radius
	/// divided by 1024 and by 768 respectively.
	/// </summary>
	public class PhantomCircularModifier : PhantomSpriteModifier {
		protected float	fRadiusInPixels;
		protected float	fDegrees;
		protected float	fDuration;
		protected float	fStartTime;

		public PhantomCircularModifier(float fPixelRadius, float fOneCycleDuration) {
			fRadiusInPixels = fPixelRadius;
			fDuration = fOneCycleDuration;
			fDegrees = 0;
			fStartTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public override void Modify(PhantomSprite sprite) {
			if (sprite != null) {
				PhantomPoint p = sprite.GetMidPosition();
				// The offset uses the angle stored by the previous call, because fDegrees is
				// updated only after both offsets are applied; the first call uses 0 degrees.
				// 3.1415 stands in for π in the degree-to-radian conversion.
				p.x += fRadiusInPixels/1024 * (float)System.Math.Cos(fDegrees/180 * 3.1415);
				p.y += fRadiusInPixels/768 * (float)System.Math.Sin(fDegrees/180 * 3.1415);
				// Angle is the elapsed fraction of one cycle times 360, wrapped to stay below 360;
				// with a 2000 ms duration and 500 ms elapsed it is 90.
				fDegrees = (PhantomUtil.PhantomGetTimeMS() - fStartTime)/fDuration * 360 % 360;
				sprite.ModifyMidPosition(p);
			}
		}

		public void Reset() {
			// Restarts the circle so the angle computed on the next call begins again from 0.
			fStartTime = PhantomUtil.PhantomGetTimeMS();
		}
	}

	/// <summary>
	/// Data-only description of one queued sprite action; the Init method chosen sets actionType
	/// and the fields that action uses, leaving the rest at their constructor defaults or at values
	/// set by an earlier Init.
	/// </summary>
	public class PhantomSpriteQueuedAction {
		public PhantomSpriteQueuedActionTypes	actionType;
		public float  							startTime;
		public float							duration;

		// For fades, scales, interps
		public float							startPct;
		public float							endPct;

		// For moves
		public PhantomPoint						startPos;
		public PhantomPoint						endPos;

		// For tilemaps
		public int								startFrame;
		public int								endFrame;
		public float							fps;

		// For visibility
		public bool								bVis;

		// For flips
		public bool								bFlip;

		// For interps.
		public PhantomSpriteInterpolationCurveTypes 		interpolationType;
		public float							interpParam1;
		public float							interpParam2;
		public float							interpolationExponent;
		public float							parabolaHeight;
		public float							parabolaWidth;

		// For blurs
		public float							blurXStep;
		public float							blurYStep;
		public bool								blurIsBidirectional;
		public int								blurStepCount;
		public int								blurSkipCount;

		// For sounds
		public PhantomSample					sample;
		public float							sampleFadeDuration;
		public bool								bLoopSample;
		public bool								bPauseSampleAfterFade;
		public int								endSampleVolume;
		
		// For AnimatedClips
		public PhantomRect						startRect;
		public PhantomRect						endRect;
		
		public int								loopCount;
		public int								framesInOneLoop;
		public int								loopFrameOffset;
		public int								maxTileMapFrames;
		public bool								interpolateBackwards;
		
		// For Text
		public string							newText;

		// For Texture
		public PhantomTexture					newTexture;
		
		// For TileMaps
		public PhantomTileMap					newTilemap;
		public AnimatingTileMap					newAnimatingTileMap;
		
		// For ColorShift
		public PhantomColor						startColor;
		public PhantomColor						endColor;

		/// <summary>
		/// Defaults to a FADE action with zero timing and a full end sample volume of 100;
		/// framesInOneLoop comes out 0 because both frames are still 0.
		/// </summary>
		public PhantomSpriteQueuedAction() {
			actionType = PhantomSpriteQueuedActionTypes.FADE;
			startTime = 0.0f;
			duration = 0.0f;
			startPct = 0.0f;
			endPct = 0.0f;
			startPos = new PhantomPoint(0, 0);
			endPos = new PhantomPoint(0, 0);
			startFrame = 0;
			endFrame = 0;
			fps = 0;
			bVis = false;
			interpolationType = PhantomSpriteInterpolationCurveTypes.NONE;
			interpParam1 = 0;
			interpParam2 = 0;
			parabolaHeight = 0;
			parabolaWidth = 0;
			blurXStep = 0;
			blurYStep = 0;
			blurIsBidirectional = false;
			blurStepCount = 0;
			sample = null;
			sampleFadeDuration = 0;
			bLoopSample = false;
			bPauseSampleAfterFade = false;
			endSampleVolume = 100;
			loopCount = 0;
			framesInOneLoop = endFrame - startFrame;
			loopFrameOffset = 0;
			maxTileMapFrames = 0;
			interpolateBackwards = false;
			newText = "";
		newTexture = null;
		newTilemap = null;
		newAnimatingTileMap = null;
		}

		/// <summary>
		/// Fades keep their start and end levels in the shared startPct/endPct pair.
		/// </summary>
		public void InitFadeAction(float startTime, float duration, float startFade, float endFade) {
			actionType = PhantomSpriteQueuedActionTypes.FADE;
			this.startTime = startTime;
			this.duration = duration;
			this.startPct = startFade;
			this.endPct = endFade;
		}

		public void InitFlipAnimationPlaybackAction(float startTime) {
			actionType = PhantomSpriteQueuedActionTypes.FLIP_ANIMATION_PLAYBACK;
			this.startTime = startTime;
		}
	
		/// <summary>
		/// Scales reuse startPct/endPct for the start and end scale factors, as do the X and Y
		/// variants below.
		/// </summary>
		public void InitScaleAction(float startTime, float duration, float startScale, float endScale) {
			actionType = PhantomSpriteQueuedActionTypes.SCALE;
			this.startTime = startTime;
			this.duration = duration;
			this.startPct = startScale;
			this.endPct = endScale;
		}
	
		public void InitXScaleAction(float startTime, float duration, float startScale, float endScale) {
			actionType = PhantomSpriteQueuedActionTypes.SCALE_X;
			this.startTime = startTime;
			this.duration = duration;
			this.startPct = startScale;
			this.endPct = endScale;
		}
	
		public void InitYScaleAction(float startTime, float duration, float startScale, float endScale) {
			actionType = PhantomSpriteQueuedActionTypes.SCALE_Y;
			this.startTime = startTime;
			this.duration = duration;
			this.startPct = startScale;
			this.endPct = endScale;
		}
	
		public void InitMoveAction(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos) {
			// Uses no interpolation curve and zero curve parameters.
			InitMoveAction(startTime, duration, startPos, endPos,  
											PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
		}

		public void InitMoveAction(float startTime, float duration, PhantomPoint startPos, PhantomPoint endPos, 
											PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2) {
			actionType = PhantomSpriteQueuedActionTypes.MOVE;
			this.startTime = startTime;
			this.duration = duration;
			this.startPos = startPos;
			this.endPos = endPos;
			this.interpParam1 = interpParam1;
			this.interpParam2 = interpParam2;
			this.interpolationType = interpolationType;
		}
		
		/// <summary>
		/// Works out how many frames the tile animation spans, including loops, and sets the
		/// duration from that count and the frame rate.
		/// </summary>
		public void InitTileMapAnimationAction(float startTime, 
											   int startTile, 
											   int endTile, 
											   float fps, 
											   PhantomSpriteInterpolationCurveTypes interpolationType, 
											   float interpParam1, 
											   float interpParam2,
											   int loopCount,
											   int framesInOneLoop,
											   int loopFrameOffset,
											   bool backwards) {
			// Forward, non-looping span; start 2 and end 7 gives 5.
			int numFrames = endTile - startTile;
			if (endTile < startTile) {
				if (loopCount > 0) {
					numFrames = (framesInOneLoop + loopFrameOffset - startTile) 
						+ (1 + endTile - loopFrameOffset);
				} else {
					// Without loops, a reversed range counts the absolute difference and flips the
					// playback direction; start 7 and end 2 gives 5 frames played backwards.
					numFrames = startTile - endTile;
					backwards = !backwards;
				}
			}
			// With loops, the count always comes from this block, split by whether the animation
			// starts at the loop's first frame and whether it ends on the loop's last frame.
			if (loopCount > 0) {
				if (startTile == loopFrameOffset && (endTile + 1) == (framesInOneLoop + startTile)) {
					// Full loop from its first to last frame; with 8 frames per loop, offset 0,
					// start 0, end 7 and 2 loops this gives 8·3 = 24.
					numFrames = framesInOneLoop * (loopCount + 1);
				} else if (startTile == loopFrameOffset && (endTile + 1) != (framesInOneLoop + startTile)) {
					numFrames = framesInOneLoop * loopCount + (endTile - startTile);			
				} else if (startTile != loopFrameOffset && (endTile + 1) == (framesInOneLoop + loopFrameOffset)) {
					numFrames = framesInOneLoop * loopCount + (framesInOneLoop + loopFrameOffset - startTile);	
				} else {
					// Partial start and partial end; with 8 frames per loop, offset 0, start 3,
					// end 5 and 1 loop this gives 8 + 5 + 5 = 18.
					numFrames = framesInOneLoop * loopCount 
						+ (framesInOneLoop + loopFrameOffset - startTile)
						+ (endTile - loopFrameOffset);
				}
			}
			maxTileMapFrames = numFrames;
			this.loopCount = loopCount;
			this.framesInOneLoop = framesInOneLoop;
			actionType = PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION;
			this.startTime = startTime;
			// One frame lasts 1000/fps milliseconds, and the +1 counts the end frame too; 5 frames
			// at 10 fps gives 600 ms.
			duration = (numFrames + 1) * (1000f/fps);
			this.interpParam1 = interpParam1;
			this.interpParam2 = interpParam2;
			this.interpolationType = interpolationType;
			// Forces a nonnegative duration, for example when fps is negative.
			if (duration < 0) {
				duration *= -1;
			}
			this.startFrame = startTile;
			this.endFrame = endTile;
			this.fps = fps;
			this.loopFrameOffset = loopFrameOffset;
			this.interpolateBackwards = backwards;
		}

		/// <summary>
		/// Instant action that needs only a time and the visibility flag, with no duration.
		/// </summary>
		public void InitSetVisibleAction(float startTime, bool bVis) {
			actionType = PhantomSpriteQueuedActionTypes.SET_VISIBLE;
			this.startTime = startTime;
			this.bVis = bVis;
		}

		/// <summary>
		/// Cross fades reuse startFrame/endFrame for the two frames being blended.
		/// </summary>
		public void InitCrossFadeAction(float startTime, int startFrame, int endFrame, float duration) {
			actionType = PhantomSpriteQueuedActionTypes.CROSS_FADE;
			this.startTime = startTime;
			this.startFrame = startFrame;
			this.endFrame = endFrame;
			this.duration = duration;
		}

		/// <summary>
		/// Clip rectangles go in startRect/endRect, the pair kept for animated clips.
		/// </summary>
		public void InitAnimatedClipAction(float startTime, PhantomRect startClip, PhantomRect endClip, float duration)
		{
			actionType = PhantomSpriteQueuedActionTypes.ANIMATED_CLIP;
			this.startTime = startTime;
			this.startRect = startClip;
			this.endRect = endClip;
			this.duration = duration;
		}
		
		public void InitStartAnimationAction(float startTime) {
			actionType = PhantomSpriteQueuedActionTypes.START_ANIMATION;
			this.startTime = startTime;
		}
	
		public void InitStopAnimationAction(float startTime) {
			actionType = PhantomSpriteQueuedActionTypes.STOP_ANIMATION;
			this.startTime = startTime;
		}
	
		public void InitHorizontalFlipAction(float startTime, bool bFlip) {
			actionType = PhantomSpriteQueuedActionTypes.HORIZONTAL_FLIP;
			this.startTime = startTime;
			this.bFlip = bFlip;
		}
	
		public void InitVerticalFlipAction(float startTime, bool bFlip) {
			actionType = PhantomSpriteQueuedActionTypes.VERTICAL_FLIP;
			this.startTime = startTime;
			this.bFlip = bFlip;
		}
	
		/// <summary>
		/// Uses the move endpoints plus parabolaHeight; the horizontal variant below stores
		/// parabolaWidth instead.
		/// </summary>
		public void InitSkewedParabola(float startTime, float duration, 
										PhantomPoint startPos, PhantomPoint endPos, 
										float height) {
			actionType = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA;
			this.startTime = startTime;
			this.duration = duration;
			this.startPos = startPos;
			this.endPos = endPos;
			this.parabolaHeight = height;
		}

		public void InitSkewedParabolaHorizontal(float startTime, float duration,
									 	PhantomPoint startPos, PhantomPoint endPos,
									 	float width) {
			actionType = PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA_HORIZONTAL;
			this.startTime = startTime;
			this.duration = duration;
			this.startPos = startPos;
			this.endPos = endPos;
			this.parabolaWidth = width;
		}
	
		/// <summary>
		/// Motion blur sets only the step and skip counts; the static blur fields keep whatever
		/// values they already hold.
		/// </summary>
		public void InitMotionBlur(float startTime, int blurStepCount, int blurSkipCount) {
			actionType = PhantomSpriteQueuedActionTypes.MOTION_BLUR;
			this.startTime = startTime;
			this.blurStepCount = blurStepCount;
			this.blurSkipCount = blurSkipCount;
		}
	
		public void InitStaticBlur(float startTime, float blurXStep, float blurYStep, int blurStepCount, bool blurIsBidirectional) {
			actionType = PhantomSpriteQueuedActionTypes.STATIC_BLUR;
			this.startTime = startTime;
			this.blurXStep = blurXStep;
			this.blurYStep = blurYStep;
			this.blurStepCount = blurStepCount;
			this.blurIsBidirectional = blurIsBidirectional;
		}
	
		public void InitPlaySound(float startTime, PhantomSample sample, bool bLoop) {
			actionType = PhantomSpriteQueuedActionTypes.PLAY_SOUND;
			this.startTime = startTime;
			this.bLoopSample = bLoop;
			this.sample = sample;
		}
	
		public void InitStopSound(float startTime, PhantomSample sample, bool bLoop) {
			actionType = PhantomSpriteQueuedActionTypes.STOP_SOUND;
			this.startTime = startTime;
			this.bLoopSample = bLoop;
			this.sample = sample;
		}
	
		/// <summary>
		/// The sound fade length is stored separately from duration, which this action leaves
		/// unchanged.
		/// </summary>
		public void InitFadeInSound(float startTime, float fadeDuration, PhantomSample sample, bool bLoop, int endVolume) {
			actionType = PhantomSpriteQueuedActionTypes.FADE_IN_SOUND;
			this.startTime = startTime;
			this.sampleFadeDuration = fadeDuration;
			this.bLoopSample = bLoop;
			this.endSampleVolume = endVolume;
			this.sample = sample;
		}

		public void InitFadeOutSound(float startTime, float fadeDuration, PhantomSample sample, bool bPauseAfterFade) {
			actionType = PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND;
			this.startTime = startTime;
			this.sampleFadeDuration = fadeDuration;
			this.bPauseSampleAfterFade = bPauseAfterFade;
			this.sample = sample;
		}
	
		/// <summary>
		/// Uses no interpolation curve and zero curve parameters.
		/// </summary>
		public void InitRotateAction(float startTime, float duration, float fStartDegrees, float fEndDegrees) {
			InitRotateAction(startTime, duration, fStartDegrees, fEndDegrees, 
						     PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
		}
		
		public void InitRotateAction(float startTime, float duration, float fStartDegrees, float fEndDegrees,
			PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2) {
			actionType = PhantomSpriteQueuedActionTypes.ROTATE;
			this.startTime = startTime;
			this.duration = duration;
			// Rotation angles in degrees are kept in startPct/endPct, the same pair used by fades
			// and scales.
			this.startPct = fStartDegrees;
			this.endPct = fEndDegrees;
			this.interpParam1 = interpParam1;
			this.interpParam2 = interpParam2;
			this.interpolationType = interpolationType;
		}
		
		public void InitChangeTextureAction(float startTime, PhantomTexture newTexture) {
			this.newTexture = newTexture;
			actionType = PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE;
			this.startTime = startTime;
		}
	
		public void InitChangeTextAction(float startTime, string newString) {
			newText = newString;
			actionType = PhantomSpriteQueuedActionTypes.CHANGE_TEXT;
			this.startTime = startTime;
		}
	
		/// <summary>
		/// Action carrying only a time and duration and no effect fields, for example to occupy
		/// time in a queue.
		/// </summary>
		public void InitDummyAction(float startTime, float duration) {
			actionType	= PhantomSpriteQueuedActionTypes.DUMMY_ACTION;
			this.startTime = startTime;
			this.duration = duration;
		}
		
		public void InitKillParticlesAction(float startTime) {
			actionType	= PhantomSpriteQueuedActionTypes.KILL_PARTICLES;
			this.startTime = startTime;
		}
	
		public void InitChangeTilemapAction(float startTime, PhantomTileMap newTilemap) {
			actionType = PhantomSpriteQueuedActionTypes.CHANGE_TILEMAP;
			this.startTime = startTime;
			this.newTilemap = newTilemap;
		}

		public void InitChangeAnimatingTilemapAction(float startTime, AnimatingTileMap newAnimatingTilemap) {
			actionType = PhantomSpriteQueuedActionTypes.CHANGE_ANIMATING_TILEMAP;
			this.startTime = startTime;
			newAnimatingTileMap = newAnimatingTilemap;
		}

		public void InitColorShiftAction(float startTime, PhantomColor startColor, PhantomColor endColor, float duration) {
			actionType = PhantomSpriteQueuedActionTypes.COLOR_SHIFT;
			this.startTime = startTime;
			this.startColor = startColor;
			this.endColor = endColor;
			this.duration = duration;
		}
	}
	
	/// <summary>
	/// Converts mouse drags inside swipeRect into a position clamped to minMaxPosition; HandleInput
	/// must run once per frame to track the drag and set the click and swipe results.
	/// </summary>
	public class PhantomSwipeArea {
		private PhantomRect		swipeRect;
		private float			swipeMin;
		/// <summary>
		/// Multiplier from mouse movement to position change on both axes, except for vertical
		/// reverse drags.
		/// </summary>
		private float			swipeMickey;
		private PhantomPoint	swipePosition;

		private PhantomPoint	startSwipePosition;
		private PhantomPoint	startDragMousePosition;
		private PhantomPoint	lastDragMousePosition;
		private PhantomPoint	clickPosition;
		/// <summary>
		/// Clamp bounds as origin plus size; the default confines the position to 0..1 on both
		/// axes.
		/// </summary>
		private PhantomRect		minMaxPosition;
		
		private bool			isDragging;
		private bool			isReverseDragging;
		private bool			wasSwiped;
		private bool			wasClicked;

		/// <summary>
		/// When set, a drag starting in the right-hand part of the rect moves y inversely and by
		/// rect height.
		/// </summary>
		private bool			reverseRightSlide;
		private float			reverseRatio;
		
		public PhantomSwipeArea(PhantomRect rRect, float fSpeed, float fMin, PhantomPoint pStart) {
			this.swipeRect = rRect;
			this.swipeMickey = fSpeed;
			this.swipeMin = fMin;
			this.swipePosition = pStart;
			this.isDragging = false;
			this.wasSwiped = false;
			this.wasClicked = false;
			this.isReverseDragging = false;
			minMaxPosition = new PhantomRect(0,0,1,1);
		}

		public void SetSwipeRect(PhantomRect rRect) {
			this.swipeRect = rRect;
		}

		/// <summary>
		/// Re-clamps the current position only when the bounds actually change, so repeated calls
		/// with the same rect cost nothing.
		/// </summary>
		public void SetSwipeMinMaxPosition(PhantomRect rRect) {
			if (minMaxPosition.x != rRect.x || minMaxPosition.w != rRect.w ||
				minMaxPosition.y != rRect.y || minMaxPosition.h != rRect.h) {
				minMaxPosition = rRect;
				swipePosition.x = Mathf.Max(minMaxPosition.x, Mathf.Min(minMaxPosition.x + minMaxPosition.w, swipePosition.x));
				swipePosition.y = Mathf.Max(minMaxPosition.y, Mathf.Min(minMaxPosition.y + minMaxPosition.h, swipePosition.y));
			}
		}

		public bool WasSwiped() {
			return wasSwiped;
		}
		
		public bool IsSwiping() {
			return isDragging;
		}
		
		public PhantomPoint GetSwipePosition() {
			return swipePosition;
		}

		public void SetSwipePosition(PhantomPoint p) {
			swipePosition = p;
		}
	
		public void SetSwipePosition(float x, float y) {
			swipePosition.x = x;
			swipePosition.y = y;
		}
		
		public bool WasClicked() {
			return wasClicked;
		}
		
		public PhantomPoint LastClickPosition() {
			return clickPosition;
		}
		
		/// <summary>
		/// Handles three stages in one call: begin a drag, track movement, and classify the gesture
		/// on release or exit.
		/// </summary>
		public void HandleInput() {
			PhantomPoint mouseP = PhantomUtil.GetCurrentMouseCoord();

			// A drag starts only when the left button is held with the cursor inside the rect
			// while no drag is active; it clears the previous click and swipe results.
			if (!isDragging && Input.GetMouseButton(0) && swipeRect.Contains(mouseP)) {
				wasSwiped = false;
				wasClicked = false;
				isDragging = true;

				if (reverseRightSlide) {
					PhantomRect r = swipeRect;
					// Keeps the right part of the rect from reverseRatio onward; x 100, width 200
					// and ratio 0.75 give a zone from 250 to 300.
					r.x += reverseRatio * r.w;
					r.w -= reverseRatio * r.w;

					if (r.Contains(mouseP)) {
						isReverseDragging = true;
					}
				}

				startDragMousePosition = mouseP;
				lastDragMousePosition = mouseP;
				startSwipePosition = swipePosition;
			}
			
			if (isDragging) {
				if (mouseP.x != lastDragMousePosition.x) {
					swipePosition.x += (mouseP.x - lastDragMousePosition.x) * swipeMickey;
				}

				if (mouseP.y != lastDragMousePosition.y) {
					if (isReverseDragging) {
						if (swipeRect.h != 0) {
							// Reverse drags move y opposite to the mouse and divide by rect height
							// instead of using the multiplier, so dragging down the full height
							// lowers y by 1; a zero height is skipped to avoid dividing by it.
							swipePosition.y -= (mouseP.y - lastDragMousePosition.y) / swipeRect.h;
						}
					} else {
						swipePosition.y += (mouseP.y - lastDragMousePosition.y) * swipeMickey;
					}
				}
				// Clamps after every move, so the position never leaves minMaxPosition while
				// dragging.
				swipePosition.x = Mathf.Max(minMaxPosition.x, Mathf.Min(minMaxPosition.x + minMaxPosition.w, swipePosition.x));
				swipePosition.y = Mathf.Max(minMaxPosition.y, Mathf.Min(minMaxPosition.y + minMaxPosition.h, swipePosition.y));
				lastDragMousePosition = mouseP;
			}
			
			// A drag ends when the button is released or the cursor leaves the rect.
			if (!Input.GetMouseButton(0) || (isDragging && !swipeRect.Contains(mouseP))) {
				if (isDragging) {
					// Compares the total drag against swipeMin on each axis. Within it on both
					// axes counts as a click and restores the position; within it on one axis
					// restores that axis and counts as a swipe. With swipeMin 10, a move of (4,
					// 30) keeps only the y change.
					if (Mathf.Abs(startDragMousePosition.x - lastDragMousePosition.x) <= swipeMin
						&& Mathf.Abs(startDragMousePosition.y - lastDragMousePosition.y) <= swipeMin) {
						swipePosition = startSwipePosition;
						if (swipeRect.Contains(mouseP)) {
							// Only a release inside the rect counts as a click, but the click
							// position is recorded either way.
							wasClicked = true;
						}
						clickPosition = lastDragMousePosition;
					} else if (Mathf.Abs(startDragMousePosition.x - lastDragMousePosition.x) <= swipeMin) {
						swipePosition.x = startSwipePosition.x;
						wasSwiped = true;
					} else if (Mathf.Abs(startDragMousePosition.y - lastDragMousePosition.y) <= swipeMin) {
						swipePosition.y = startSwipePosition.y;
						wasSwiped = true;
					} else {
						wasSwiped = true;
					}
					isDragging = false;
					isReverseDragging = false;
				}
			}
		}
		
		/// <summary>
		/// Cancels any drag in progress and clears both results without moving the position.
		/// </summary>
		public void ResetSwipe() {
			isDragging = false;
			isReverseDragging = false;
			wasSwiped = false;
			wasClicked = false;
		}

		public void	SetMickey(float fVal) {
			swipeMickey = fVal;
		}

		public void SetReversedSlider(float fVal) {
			// Nothing in this class sets reverseRightSlide back to false once it is enabled.
			reverseRightSlide = true;
			reverseRatio = fVal;
		}
	}

	/// <summary>
	/// Draws numberOfTiles slots, stepping by the given offsets, with lit tiles over the unlit ones
	/// for the first N slots.
	/// </summary>
	public class PhantomTallyMeter {
		private PhantomTileMap		unLitTiles;
		private PhantomTileMap		litTiles;
		private int					numberOfTiles;
		private float				xOffset;
		private float				yOffset;

		public PhantomTallyMeter(PhantomTileMap unLitTiles, PhantomTileMap litTiles, int numberOfTiles, 
								 float xOffset, float yOffset) {
			this.unLitTiles = unLitTiles;
			this.litTiles = litTiles;
			this.numberOfTiles = numberOfTiles;
			this.xOffset = xOffset;
			this.yOffset = yOffset;
		}

		public void DrawMid(float initialX, float initialY, int numberOfLitTiles) {
			float x = initialX;
			float y = initialY;
			for (int i=0;i<numberOfTiles;i++) {
				// Slot i uses tile i from each map, so every slot can show its own tile.
				unLitTiles.DrawMid(i, new PhantomPoint(x,y), null);
				if (numberOfLitTiles > i) {
					// Lit tiles are drawn after the unlit tile in the same slot, so they cover it;
					// a lit count of 0 or less draws none.
					litTiles.DrawMid(i, new PhantomPoint(x,y), null);
				}
				x += xOffset;
				y += yOffset;
			}
		}
	}
}

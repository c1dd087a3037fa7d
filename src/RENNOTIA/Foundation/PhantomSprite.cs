using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The game's drawable object. A sprite shows one thing - a texture, a frame of a tile map, an
	/// animating tile map (or After Effects composition), a particle system or a line of text -
	/// at its mid position, with its own scale, rotation, fade, colour and flips.
	///
	/// Actions queued with the Queue* methods (moves, fades, scales, tile-map animations, sounds,
	/// waits ...) carry a start time on the game clock (PhantomUtil.PhantomGetTimeMS) and a
	/// duration. Update applies every action whose start time has come, in queue order, shaped by
	/// its interpolation curve, and drops it once its time is over; ActionsComplete tells when the
	/// queue is empty.
	/// </summary>
	public class PhantomSprite
	{
		private enum ContentType
		{
			NONE,
			TEXTURE,
			TILEMAP,
			ANIMATING_TILEMAP,
			PARTICLES,
			TEXT,
			MOVIE
		}

		private ContentType eContent = ContentType.NONE;
		private PhantomTexture pTexture;
		private PhantomTileMap pTileMap;
		private AnimatingTileMap pAnimatingTileMap;
		private NewPhantomParticleSystem pParticleSystem;
		private PhantomText pText;
		private PhantomFont pFont;
		private PhantomMovieTexture pMovie;
		private int iCurrentTile;

		private PhantomPoint midPosition = new PhantomPoint(0.0f, 0.0f);
		private float fRotation;
		private float fScale = 1.0f;
		private float fXScale = 1.0f;
		private float fYScale = 1.0f;
		private float fFadeLevel = 1.0f;
		private PhantomColor color = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		private bool bVisible = true;
		private bool bAdditive;
		private bool bHorizontalFlip;
		private bool bVerticalFlip;

		// Text settings.
		private int iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_CENTER | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;
		private float fDrawWithinWidth;

		// Desired draw size (0: the content's own size).
		private float fDesiredWidth;
		private float fDesiredHeight;

		// Transform of a parent (an After Effects layer) combined into every draw.
		private RenderTransform modifierTransform;
		private RenderTransform drawTransform = new RenderTransform();

		// Values modifiers set for the next draw only.
		private bool bModifiedFade;
		private float fModifiedFade;
		private bool bModifiedMid;
		private PhantomPoint modifiedMid;
		private bool bModifiedRotation;
		private float fModifiedRotation;
		private bool bModifiedScale;
		private float fModifiedScale;
		private bool bModifiedXScale;
		private float fModifiedXScale;
		private bool bModifiedYScale;
		private float fModifiedYScale;

		// Fade pulse.
		private bool bPulsing;
		private float fPulseStartTime;
		private float fPulseMinFade;
		private float fPulseMaxFade;
		private float fPulseDuration;
		private float fPulseOffset;

		private List<PhantomSpriteQueuedAction> actions = new List<PhantomSpriteQueuedAction>();

		private bool bUseTransformObject;
		private GameObject transformObject;

		#region Constructors

		public PhantomSprite()
		{
		}

		public PhantomSprite(PhantomTexture texture)
		{
			CreateFromPhantomTexture(texture);
		}

		public PhantomSprite(PhantomTileMap tileMap)
		{
			CreateFromTileMap(tileMap);
		}

		public PhantomSprite(AnimatingTileMap animatingTileMap)
		{
			CreateFromAnimatingTileMap(animatingTileMap);
		}

		public PhantomSprite(NewPhantomParticleSystem particleSystem)
		{
			CreateFromParticleSystem(particleSystem);
		}

		public PhantomSprite(string text, PhantomFont font)
		{
			CreateFromText(text, font);
		}

		#endregion

		#region Content

		public void CreateFromPhantomTexture(PhantomTexture texture)
		{
			ClearContent();
			pTexture = texture;
			eContent = ContentType.TEXTURE;
		}

		public void CreateFromTileMap(PhantomTileMap tileMap)
		{
			ClearContent();
			pTileMap = tileMap;
			iCurrentTile = 0;
			eContent = ContentType.TILEMAP;
		}

		/// <summary>
		/// Shows an animating tile map; an AnimatingAEComposition is one too.
		/// </summary>
		public void CreateFromAnimatingTileMap(AnimatingTileMap animatingTileMap)
		{
			ClearContent();
			pAnimatingTileMap = animatingTileMap;
			eContent = ContentType.ANIMATING_TILEMAP;
		}

		public void CreateFromParticleSystem(NewPhantomParticleSystem particleSystem)
		{
			ClearContent();
			pParticleSystem = particleSystem;
			eContent = ContentType.PARTICLES;
		}

		public void CreateFromText(string text, PhantomFont font)
		{
			ClearContent();
			pFont = font;
			pText = new PhantomText(font);
			pText.SetAlignment(iTextOrientation);
			pText.SetText(text);
			eContent = ContentType.TEXT;
		}

		/// <summary>
		/// Shows a video (a file in the streaming assets) from iStartFrame at fFPS; its pixel size is
		/// taken over a iViewWidth x iViewHeight screen.
		/// </summary>
		public void CreateFromMovieClip(string sMovieName, int iStartFrame, float fFPS, int iViewWidth, int iViewHeight)
		{
			ClearContent();
			pMovie = new PhantomMovieTexture(sMovieName);
			pMovie.SetPlayback(iStartFrame, fFPS, iViewWidth, iViewHeight);
			pMovie.Open(sMovieName, false);
			eContent = ContentType.MOVIE;
		}

		public PhantomMovieTexture GetMovieTexture()
		{
			return pMovie;
		}

		private void ClearContent()
		{
			pTexture = null;
			pTileMap = null;
			pAnimatingTileMap = null;
			pParticleSystem = null;
			pText = null;
			if (pMovie != null)
			{
				pMovie.Unload();
				pMovie = null;
			}
			eContent = ContentType.NONE;
		}

		public void SetPhantomTexture(PhantomTexture texture)
		{
			CreateFromPhantomTexture(texture);
		}

		public PhantomTexture GetPhantomTexture()
		{
			if (eContent == ContentType.TILEMAP && pTileMap != null)
			{
				return pTileMap.GetTilemapTexture(iCurrentTile);
			}
			return pTexture;
		}

		/// <summary>
		/// Shows the tile map, keeping the current tile number.
		/// </summary>
		public void SetPhantomTileMap(PhantomTileMap tileMap)
		{
			int iTile = iCurrentTile;
			CreateFromTileMap(tileMap);
			iCurrentTile = iTile;
		}

		public PhantomTileMap GetPhantomTileMap()
		{
			return pTileMap;
		}

		public AnimatingTileMap GetAnimatingTileMap()
		{
			return pAnimatingTileMap;
		}

		/// <summary>
		/// The After Effects composition shown, or null when the sprite shows something else.
		/// </summary>
		public AnimatingAEComposition GetAEComp()
		{
			return pAnimatingTileMap as AnimatingAEComposition;
		}

		public void SetParticleSystem(NewPhantomParticleSystem particleSystem)
		{
			CreateFromParticleSystem(particleSystem);
		}

		public NewPhantomParticleSystem GetParticleSystem()
		{
			return pParticleSystem;
		}

		/// <summary>
		/// Drops every reference the sprite holds (content and queued actions).
		/// </summary>
		public void nullPointers()
		{
			ClearContent();
			pFont = null;
			modifierTransform = null;
			actions.Clear();
		}

		#endregion

		#region Text

		public void SetText(string text)
		{
			if (pText == null)
			{
				CreateFromText(text, pFont);
				return;
			}
			pText.SetText(text);
		}

		public string GetText()
		{
			return (pText != null) ? pText.GetText() : string.Empty;
		}

		public void SetFont(PhantomFont font)
		{
			pFont = font;
			if (pText != null)
			{
				pText.SetFont(font);
			}
		}

		public PhantomFont GetFont()
		{
			return pFont;
		}

		/// <summary>
		/// Where the text sits around the mid position (PhantomText.PHANTOM_TEXT_ALIGN_ flags).
		/// </summary>
		public void SetTextOrientation(int iOrientation)
		{
			iTextOrientation = iOrientation;
			if (pText != null)
			{
				pText.SetAlignment(iOrientation);
			}
		}

		public int GetTextOrientation()
		{
			return iTextOrientation;
		}

		/// <summary>
		/// Text wider than fWidth screen units is squeezed to it; 0 turns the limit off.
		/// </summary>
		public void SetDrawWithinWidth(float fWidth)
		{
			fDrawWithinWidth = fWidth;
		}

		public void KeepTextObjectBetweenScenes()
		{
			if (pText != null)
			{
				pText.KeepBetweenScenes();
			}
		}

		/// <summary>
		/// Width of the text as it would be drawn now, in screen units.
		/// </summary>
		public float GetTextWidth()
		{
			if (pText == null)
			{
				return 0.0f;
			}
			return pText.GetTextWidth(pText.GetText(), fDrawWithinWidth) * fScale * fXScale;
		}

		#endregion

		#region Position, size and look

		public void SetMidPosition(PhantomPoint p)
		{
			midPosition = p;
		}

		public void SetMidPosition(float x, float y)
		{
			midPosition = new PhantomPoint(x, y);
		}

		public void SetMidPositionXY(float x, float y)
		{
			midPosition = new PhantomPoint(x, y);
		}

		public PhantomPoint GetMidPosition()
		{
			return midPosition;
		}

		/// <summary>
		/// Places the top-left corner of the drawn content at (x, y).
		/// </summary>
		public void SetPosition(float x, float y)
		{
			midPosition = new PhantomPoint(x + GetWidth() * 0.5f, y + GetHeight() * 0.5f);
		}

		/// <summary>
		/// Width of the content as drawn (scales included), in screen units.
		/// </summary>
		public float GetWidth()
		{
			return GetContentWidth() * fScale * fXScale;
		}

		public float GetHeight()
		{
			return GetContentHeight() * fScale * fYScale;
		}

		private float GetContentWidth()
		{
			if (fDesiredWidth > 0.0f)
			{
				return fDesiredWidth;
			}
			switch (eContent)
			{
				case ContentType.TEXTURE:
					return (pTexture != null) ? pTexture.GetWidth() : 0.0f;
				case ContentType.TILEMAP:
					return (pTileMap != null) ? pTileMap.GetDrawWidth() : 0.0f;
				case ContentType.ANIMATING_TILEMAP:
					if (pAnimatingTileMap is AnimatingAEComposition)
					{
						return ((AnimatingAEComposition)pAnimatingTileMap).GetCompositionWidth();
					}
					return (pAnimatingTileMap != null) ? pAnimatingTileMap.GetWidth() : 0.0f;
				case ContentType.TEXT:
					return (pText != null) ? pText.GetTextWidth(pText.GetText(), fDrawWithinWidth) : 0.0f;
			}
			return 0.0f;
		}

		private float GetContentHeight()
		{
			if (fDesiredHeight > 0.0f)
			{
				return fDesiredHeight;
			}
			switch (eContent)
			{
				case ContentType.TEXTURE:
					return (pTexture != null) ? pTexture.GetHeight() : 0.0f;
				case ContentType.TILEMAP:
					return (pTileMap != null) ? pTileMap.GetDrawHeight() : 0.0f;
				case ContentType.ANIMATING_TILEMAP:
					if (pAnimatingTileMap is AnimatingAEComposition)
					{
						return ((AnimatingAEComposition)pAnimatingTileMap).GetCompositionHeight();
					}
					return (pAnimatingTileMap != null) ? pAnimatingTileMap.GetHeight() : 0.0f;
				case ContentType.TEXT:
					return (pText != null) ? pText.GetTextHeight() : 0.0f;
			}
			return 0.0f;
		}

		/// <summary>
		/// The rect the content covers, around the mid position.
		/// </summary>
		public PhantomRect GetRect()
		{
			float fWidth = GetWidth();
			float fHeight = GetHeight();
			return new PhantomRect(midPosition.x - fWidth * 0.5f, midPosition.y - fHeight * 0.5f, fWidth, fHeight);
		}

		/// <summary>
		/// Draws a texture or tile frame at fWidth x fHeight screen units instead of its own size.
		/// </summary>
		public void SetDesiredDimensions(float fWidth, float fHeight)
		{
			fDesiredWidth = fWidth;
			fDesiredHeight = fHeight;
		}

		public void SetScale(float fNewScale)
		{
			fScale = fNewScale;
		}

		public float GetScale()
		{
			return fScale;
		}

		public void SetXScale(float fNewScale)
		{
			fXScale = fNewScale;
		}

		public float GetXScale()
		{
			return fXScale;
		}

		public void SetYScale(float fNewScale)
		{
			fYScale = fNewScale;
		}

		public float GetYScale()
		{
			return fYScale;
		}

		/// <summary>
		/// Rotation in degrees, clockwise on screen.
		/// </summary>
		public void SetRotation(float fDegrees)
		{
			fRotation = fDegrees;
		}

		public float GetRotation()
		{
			return fRotation;
		}

		/// <summary>
		/// Opacity from 0 (invisible) to 1; ends a pulse.
		/// </summary>
		public void SetFadeLevel(float fFade)
		{
			fFadeLevel = fFade;
			bPulsing = false;
		}

		public float GetFadeLevel()
		{
			return fFadeLevel;
		}

		public void SetColor(PhantomColor newColor)
		{
			color = newColor;
			if (pText != null)
			{
				pText.SetColor(newColor);
			}
		}

		public PhantomColor GetColor()
		{
			return color;
		}

		public void SetAdditive(bool bNewAdditive)
		{
			bAdditive = bNewAdditive;
		}

		public bool IsAdditive()
		{
			return bAdditive;
		}

		public void SetVisible(bool bNewVisible)
		{
			bVisible = bNewVisible;
		}

		public bool IsVisible()
		{
			return bVisible;
		}

		public void SetHorizontalFlip(bool bFlip)
		{
			bHorizontalFlip = bFlip;
		}

		public bool GetHorizontalFlip()
		{
			return bHorizontalFlip;
		}

		public void SetVerticalFlip(bool bFlip)
		{
			bVerticalFlip = bFlip;
		}

		/// <summary>
		/// A parent transform (scale, rotation, colour, flips) combined into every draw.
		/// </summary>
		public void SetModifierRenderTransform(RenderTransform transform)
		{
			modifierTransform = transform;
		}

		/// <summary>
		/// With it on, the sprite keeps a scene object whose Transform follows it on every draw
		/// (position in target pixels, scale, rotation), for things that follow the sprite.
		/// </summary>
		public void SetUseTransformObject(bool bUse)
		{
			bUseTransformObject = bUse;
			if (!bUse && transformObject != null)
			{
				Object.Destroy(transformObject);
				transformObject = null;
			}
		}

		public Transform GetTransformObject()
		{
			return (transformObject != null) ? transformObject.transform : null;
		}

		private void UpdateTransformObject(PhantomPoint mid, RenderTransform rt)
		{
			if (transformObject == null)
			{
				transformObject = new GameObject("PhantomSpriteTransform");
			}
			Vector2 screen = DrawUtils.RegionToScreen(mid);
			Transform t = transformObject.transform;
			t.localPosition = new Vector3(screen.x, screen.y, 0.0f);
			t.localScale = new Vector3(rt.globalScale * rt.xScale, rt.globalScale * rt.yScale, 1.0f);
			t.localRotation = Quaternion.Euler(0.0f, 0.0f, -rt.rotate);
		}

		#endregion

		#region Per-draw modifications

		/// <summary>
		/// The next draw uses this fade; the sprite's own fade is unchanged.
		/// </summary>
		public void ModifyFadeLevel(float fFade)
		{
			bModifiedFade = true;
			fModifiedFade = fFade;
		}

		public void ModifyMidPosition(PhantomPoint p)
		{
			bModifiedMid = true;
			modifiedMid = p;
		}

		public void ModifyRotation(float fDegrees)
		{
			bModifiedRotation = true;
			fModifiedRotation = fDegrees;
		}

		public void ModifyScale(float fNewScale)
		{
			bModifiedScale = true;
			fModifiedScale = fNewScale;
		}

		public void ModifyXScale(float fNewScale)
		{
			bModifiedXScale = true;
			fModifiedXScale = fNewScale;
		}

		public void ModifyYScale(float fNewScale)
		{
			bModifiedYScale = true;
			fModifiedYScale = fNewScale;
		}

		private void ClearModifications()
		{
			bModifiedFade = false;
			bModifiedMid = false;
			bModifiedRotation = false;
			bModifiedScale = false;
			bModifiedXScale = false;
			bModifiedYScale = false;
		}

		#endregion

		#region Tiles and animation

		public void SetCurrentTile(int iTile)
		{
			iCurrentTile = iTile;
			if (eContent == ContentType.ANIMATING_TILEMAP && pAnimatingTileMap != null)
			{
				pAnimatingTileMap.SetCurrentFrame(iTile);
			}
		}

		public int GetCurrentTile()
		{
			if (eContent == ContentType.ANIMATING_TILEMAP && pAnimatingTileMap != null)
			{
				return pAnimatingTileMap.GetCurrentFrame();
			}
			return iCurrentTile;
		}

		/// <summary>
		/// Starts the animating tile map or (re)starts the particle system.
		/// </summary>
		public void StartAnimation()
		{
			if (pAnimatingTileMap != null)
			{
				pAnimatingTileMap.StartAnimating();
			}
			if (pParticleSystem != null)
			{
				pParticleSystem.Start();
			}
		}

		public void StopAnimation()
		{
			if (pAnimatingTileMap != null)
			{
				pAnimatingTileMap.StopAnimating();
			}
			if (pParticleSystem != null)
			{
				pParticleSystem.Stop();
			}
		}

		public bool IsAnimating()
		{
			if (pAnimatingTileMap != null)
			{
				return pAnimatingTileMap.IsAnimating();
			}
			if (pParticleSystem != null)
			{
				return pParticleSystem.IsActive();
			}
			return false;
		}

		public void FlipAnimationPlayback()
		{
			if (pAnimatingTileMap != null)
			{
				pAnimatingTileMap.FlipPlayback();
			}
		}

		public bool IsAnimationPlaybackFlipped()
		{
			return (pAnimatingTileMap != null) && pAnimatingTileMap.IsFlippedPlayback();
		}

		public void KillParticles()
		{
			if (pParticleSystem != null)
			{
				pParticleSystem.KillAll();
			}
		}

		#endregion

		#region Pulse

		/// <summary>
		/// From fStartTime the fade swings between fMinFade and fMaxFade and back every
		/// fDurationMS, shifted fOffsetMS into the swing, until EndPulse or SetFadeLevel.
		/// </summary>
		public void SetPulse(float fStartTime, float fMinFade, float fMaxFade, float fDurationMS, float fOffsetMS)
		{
			bPulsing = true;
			fPulseStartTime = fStartTime;
			fPulseMinFade = fMinFade;
			fPulseMaxFade = fMaxFade;
			fPulseDuration = fDurationMS;
			fPulseOffset = fOffsetMS;
		}

		/// <summary>
		/// Stops the pulse, leaving the fade where it is.
		/// </summary>
		public void EndPulse()
		{
			bPulsing = false;
		}

		/// <summary>
		/// Stops the pulse and sets the fade.
		/// </summary>
		public void EndPulse(float fFade)
		{
			bPulsing = false;
			fFadeLevel = fFade;
		}

		public bool IsPulsing()
		{
			return bPulsing;
		}

		private void UpdatePulse(float fNow)
		{
			if (!bPulsing || fNow < fPulseStartTime)
			{
				return;
			}
			if (fPulseDuration <= 0.0f)
			{
				fFadeLevel = fPulseMaxFade;
				return;
			}
			// 0 at the start, 1 half way, back to 0 at the end of each swing.
			float fPhase = ((fNow - fPulseStartTime + fPulseOffset) % fPulseDuration) / fPulseDuration;
			float fWave = 0.5f - 0.5f * Mathf.Cos(fPhase * 2.0f * Mathf.PI);
			fFadeLevel = fPulseMinFade + (fPulseMaxFade - fPulseMinFade) * fWave;
		}

		#endregion

		#region Queue

		/// <summary>
		/// True when no queued action is waiting or running.
		/// </summary>
		public bool ActionsComplete()
		{
			return actions.Count == 0;
		}

		/// <summary>
		/// Drops every queued action; the sprite keeps its current state.
		/// </summary>
		public void ClearActionsQueue()
		{
			actions.Clear();
		}

		public int GetActionCount()
		{
			return actions.Count;
		}

		/// <summary>
		/// The time the last queued action ends (now when the queue is empty).
		/// </summary>
		public float GetActionsEndTime()
		{
			float fEnd = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < actions.Count; i++)
			{
				fEnd = Mathf.Max(fEnd, actions[i].startTime + actions[i].duration);
			}
			return fEnd;
		}

		private void Enqueue(PhantomSpriteQueuedAction action)
		{
			actions.Add(action);
		}

		public void QueueFade(float fStartTime, float fStartFade, float fEndFade, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeAction(fStartTime, fDuration, fStartFade, fEndFade);
			Enqueue(action);
		}

		/// <summary>
		/// Fades from the fade level the sprite has when this is queued.
		/// </summary>
		public void QueueFade(float fStartTime, float fEndFade, float fDuration)
		{
			QueueFade(fStartTime, fFadeLevel, fEndFade, fDuration);
		}

		/// <summary>
		/// Fades from the fade level the sprite has when the action starts.
		/// </summary>
		public void QueueFadeFromCurrent(float fStartTime, float fEndFade, float fDuration = 0.0f)
		{
			QueueFade(fStartTime, float.NaN, fEndFade, fDuration);
		}

		public void QueueScale(float fStartTime, float fStartScale, float fEndScale, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitScaleAction(fStartTime, fDuration, fStartScale, fEndScale);
			Enqueue(action);
		}

		public void QueueXScale(float fStartTime, float fStartScale, float fEndScale, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitXScaleAction(fStartTime, fDuration, fStartScale, fEndScale);
			Enqueue(action);
		}

		public void QueueYScale(float fStartTime, float fStartScale, float fEndScale, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitYScaleAction(fStartTime, fDuration, fStartScale, fEndScale);
			Enqueue(action);
		}

		/// <summary>
		/// Grows from fStartScale to fPeakScale between fStartTime and fPeakTime, then settles on
		/// fEndScale by fEndTime, bouncing iBounces times with the overshoot halving each time.
		/// </summary>
		public void QueueScaleBounce(float fStartTime, float fEndTime, float fPeakTime, float fStartScale, float fEndScale,
		                             float fPeakScale, int iBounces)
		{
			QueueScale(fStartTime, fStartScale, fPeakScale, Mathf.Max(0.0f, fPeakTime - fStartTime));

			int iSteps = Mathf.Max(1, iBounces * 2);
			float fStepDuration = Mathf.Max(0.0f, fEndTime - fPeakTime) / iSteps;
			float fFrom = fPeakScale;
			float fOvershoot = fPeakScale - fEndScale;
			float fTime = fPeakTime;
			for (int i = 0; i < iSteps; i++)
			{
				float fTo;
				if (i == iSteps - 1)
				{
					fTo = fEndScale;
				}
				else if (i % 2 == 0)
				{
					// Down past the rest scale by a quarter of the overshoot.
					fOvershoot *= 0.5f;
					fTo = fEndScale - fOvershoot * 0.5f;
				}
				else
				{
					fTo = fEndScale + fOvershoot;
				}
				QueueScale(fTime, fFrom, fTo, fStepDuration);
				fFrom = fTo;
				fTime += fStepDuration;
			}
		}

		public void QueueRotate(float fStartTime, float fStartDegrees, float fEndDegrees, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitRotateAction(fStartTime, fDuration, fStartDegrees, fEndDegrees);
			Enqueue(action);
		}

		public void QueueMove(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMoveAction(fStartTime, fDuration, startPos, endPos);
			Enqueue(action);
		}

		public void QueueMove(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fDuration,
		                      PhantomSpriteInterpolationCurveTypes curve)
		{
			QueueMove(fStartTime, startPos, endPos, fDuration, curve, 0.0f, 0.0f);
		}

		public void QueueMove(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fDuration,
		                      PhantomSpriteInterpolationCurveTypes curve, float fCurveParam1, float fCurveParam2)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMoveAction(fStartTime, fDuration, startPos, endPos, curve, fCurveParam1, fCurveParam2);
			Enqueue(action);
		}

		/// <summary>
		/// Moves from where the sprite is when this is queued.
		/// </summary>
		public void QueueMove(float fStartTime, PhantomPoint endPos, float fDuration)
		{
			QueueMove(fStartTime, midPosition, endPos, fDuration);
		}

		/// <summary>
		/// Moves from where the sprite is when the action starts.
		/// </summary>
		public void QueueMoveFromCurrentPosition(float fStartTime, PhantomPoint endPos, float fDuration)
		{
			QueueMove(fStartTime, new PhantomPoint(float.NaN, float.NaN), endPos, fDuration);
		}

		/// <summary>
		/// Moves at fSpeed screen units per second; returns how long the move takes (ms).
		/// </summary>
		public float QueueMoveAtSpeed(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fSpeed)
		{
			float fDuration = 0.0f;
			if (fSpeed > 0.0f)
			{
				fDuration = PhantomUtil.GetDistanceBetweenTwoPoints(startPos, endPos) / fSpeed * 1000.0f;
			}
			QueueMove(fStartTime, startPos, endPos, fDuration);
			return fDuration;
		}

		public float QueueMoveAtSpeed(float fStartTime, PhantomPoint endPos, float fSpeed)
		{
			return QueueMoveAtSpeed(fStartTime, midPosition, endPos, fSpeed);
		}

		/// <summary>
		/// Moves from startPos to endPos while bowing sideways by up to fWidth (half way).
		/// </summary>
		public void QueueSkewedParabolaHorizontal(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fWidth, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabolaHorizontal(fStartTime, fDuration, startPos, endPos, fWidth);
			Enqueue(action);
		}

		/// <summary>
		/// Moves from startPos to endPos while rising by up to fHeight (half way).
		/// </summary>
		public void QueueSkewedParabola(float fStartTime, PhantomPoint startPos, PhantomPoint endPos, float fHeight, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabola(fStartTime, fDuration, startPos, endPos, fHeight);
			Enqueue(action);
		}

		/// <summary>
		/// Steps through tiles iStartTile..iEndTile at fFPS frames per second.
		/// </summary>
		public void QueueTileMapAnimation(float fStartTime, int iStartTile, int iEndTile, float fFPS)
		{
			QueueTileMapAnimation(fStartTime, iStartTile, iEndTile, fFPS, 0, 0, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
		}

		/// <summary>
		/// Steps through tiles at fFPS; with iLoopCount above 0 the frames
		/// iLoopFrameOffset..iLoopFrameOffset + iFramesInOneLoop - 1 repeat iLoopCount more times
		/// before ending on iEndTile.
		/// </summary>
		public void QueueTileMapAnimation(float fStartTime, int iStartTile, int iEndTile, float fFPS, int iLoopCount,
		                                  int iFramesInOneLoop, int iLoopFrameOffset, PhantomSpriteInterpolationCurveTypes curve,
		                                  float fCurveParam1, float fCurveParam2)
		{
			if (fFPS == 0.0f)
			{
				fFPS = 1.0f;
			}
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitTileMapAnimationAction(fStartTime, iStartTile, iEndTile, fFPS, curve, fCurveParam1, fCurveParam2,
			                                  iLoopCount, iFramesInOneLoop, iLoopFrameOffset, false);
			Enqueue(action);
		}

		/// <summary>
		/// Steps through tiles iEndTile down to iStartTile at fFPS.
		/// </summary>
		public void QueueBackwardsTileMapAnimation(float fStartTime, int iStartTile, int iEndTile, float fFPS)
		{
			if (fFPS == 0.0f)
			{
				fFPS = 1.0f;
			}
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			// A falling range plays downwards (the action turns its backwards flag on for it).
			action.InitTileMapAnimationAction(fStartTime, Mathf.Max(iStartTile, iEndTile), Mathf.Min(iStartTile, iEndTile), fFPS,
			                                  PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f, 0, 0, 0, false);
			Enqueue(action);
		}

		public void QueueVisible(float fStartTime, bool bNewVisible)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSetVisibleAction(fStartTime, bNewVisible);
			Enqueue(action);
		}

		public void QueueHorizontalFlip(float fStartTime, bool bFlip)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitHorizontalFlipAction(fStartTime, bFlip);
			Enqueue(action);
		}

		public void QueueVerticalFlip(float fStartTime, bool bFlip)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitVerticalFlipAction(fStartTime, bFlip);
			Enqueue(action);
		}

		public void QueueStartAnimation(float fStartTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStartAnimationAction(fStartTime);
			Enqueue(action);
		}

		public void QueueStopAnimation(float fStartTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStopAnimationAction(fStartTime);
			Enqueue(action);
		}

		public void QueueFlipAnimationPlayback(float fStartTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFlipAnimationPlaybackAction(fStartTime);
			Enqueue(action);
		}

		public void QueueKillParticles(float fStartTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitKillParticlesAction(fStartTime);
			Enqueue(action);
		}

		/// <summary>
		/// Waits: does nothing for fDuration, holding the queue open.
		/// </summary>
		public void QueueDummyAction(float fStartTime, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitDummyAction(fStartTime, fDuration);
			Enqueue(action);
		}

		public void QueueChangeText(float fStartTime, string newText)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTextAction(fStartTime, newText);
			Enqueue(action);
		}

		public void QueueChangeTexture(float fStartTime, PhantomTexture newTexture)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTextureAction(fStartTime, newTexture);
			Enqueue(action);
		}

		public void QueueChangeTilemap(float fStartTime, PhantomTileMap newTileMap)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTilemapAction(fStartTime, newTileMap);
			Enqueue(action);
		}

		public void QueueChangeAnimatingTilemap(float fStartTime, AnimatingTileMap newAnimatingTileMap)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeAnimatingTilemapAction(fStartTime, newAnimatingTileMap);
			Enqueue(action);
		}

		public void QueueColorShift(float fStartTime, PhantomColor startColor, PhantomColor endColor, float fDuration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitColorShiftAction(fStartTime, startColor, endColor, fDuration);
			Enqueue(action);
		}

		public void QueuePlaySound(float fStartTime, PhantomSample sample)
		{
			QueuePlaySound(fStartTime, sample, false);
		}

		public void QueuePlaySound(float fStartTime, PhantomSample sample, bool bLoop)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitPlaySound(fStartTime, sample, bLoop);
			Enqueue(action);
		}

		public void QueueStopSound(float fStartTime, PhantomSample sample)
		{
			QueueStopSound(fStartTime, sample, false);
		}

		public void QueueStopSound(float fStartTime, PhantomSample sample, bool bLoop)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStopSound(fStartTime, sample, bLoop);
			Enqueue(action);
		}

		/// <summary>
		/// Starts the sample silent at fStartTime and fades it up to iEndVolume (0 to 100) over
		/// fFadeDuration.
		/// </summary>
		public void QueueFadeInSound(float fStartTime, float fFadeDuration, PhantomSample sample, bool bLoop, int iEndVolume = 100)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeInSound(fStartTime, fFadeDuration, sample, bLoop, iEndVolume);
			action.duration = Mathf.Max(0.0f, fFadeDuration);
			Enqueue(action);
		}

		/// <summary>
		/// Fades the sample out over fFadeDuration from fStartTime, then stops it (or pauses it).
		/// </summary>
		public void QueueFadeOutSound(float fStartTime, float fFadeDuration, PhantomSample sample, bool bPauseAfterFade = false)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeOutSound(fStartTime, fFadeDuration, sample, bPauseAfterFade);
			action.duration = Mathf.Max(0.0f, fFadeDuration);
			Enqueue(action);
		}

		#endregion

		#region Update

		/// <summary>
		/// Runs the queued actions whose time has come, the pulse, and the animation or particles
		/// of the content, and drops the Modify* values. Call once a frame, before the Modify* calls.
		/// </summary>
		public void Update()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			// Modify* values last one frame: they go back to the Set* values here and after Draw.
			ClearModifications();

			for (int i = 0; i < actions.Count; )
			{
				PhantomSpriteQueuedAction action = actions[i];
				if (fNow < action.startTime)
				{
					i++;
					continue;
				}
				bool bDone = ApplyAction(action, fNow);
				// An action may have cleared the queue (a sound or change callback does not, but
				// be safe).
				if (i < actions.Count && actions[i] == action)
				{
					if (bDone)
					{
						actions.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
			}

			UpdatePulse(fNow);

			if (pAnimatingTileMap != null)
			{
				pAnimatingTileMap.Update();
			}
			if (pParticleSystem != null)
			{
				pParticleSystem.Update();
			}
			if (pText != null)
			{
				pText.Update();
			}
		}

		private static float GetProgress(PhantomSpriteQueuedAction action, float fNow)
		{
			if (action.duration <= 0.0f)
			{
				return 1.0f;
			}
			return Mathf.Clamp01((fNow - action.startTime) / action.duration);
		}

		/// <summary>
		/// Shapes linear progress by the action's curve.
		/// </summary>
		private static float ApplyCurve(float fT, PhantomSpriteQueuedAction action)
		{
			float fPower = (action.interpParam1 > 0.0f) ? action.interpParam1 : 2.0f;
			switch (action.interpolationType)
			{
				case PhantomSpriteInterpolationCurveTypes.EXPONENTIAL:
					return Mathf.Pow(fT, fPower);
				case PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL:
					return 1.0f - Mathf.Pow(1.0f - fT, fPower);
			}
			return fT;
		}

		/// <summary>
		/// Applies one started action at time fNow; true once it is finished.
		/// </summary>
		private bool ApplyAction(PhantomSpriteQueuedAction action, float fNow)
		{
			float fT = GetProgress(action, fNow);
			bool bDone = (fT >= 1.0f);
			float fCurve = ApplyCurve(fT, action);

			switch (action.actionType)
			{
				case PhantomSpriteQueuedActionTypes.FADE:
					if (float.IsNaN(action.startPct))
					{
						action.startPct = fFadeLevel;
					}
					fFadeLevel = Mathf.Lerp(action.startPct, action.endPct, fCurve);
					bPulsing = false;
					break;

				case PhantomSpriteQueuedActionTypes.SCALE:
					fScale = action.startPct + (action.endPct - action.startPct) * fCurve;
					break;

				case PhantomSpriteQueuedActionTypes.SCALE_X:
					fXScale = action.startPct + (action.endPct - action.startPct) * fCurve;
					break;

				case PhantomSpriteQueuedActionTypes.SCALE_Y:
					fYScale = action.startPct + (action.endPct - action.startPct) * fCurve;
					break;

				case PhantomSpriteQueuedActionTypes.ROTATE:
					fRotation = action.startPct + (action.endPct - action.startPct) * fCurve;
					break;

				case PhantomSpriteQueuedActionTypes.MOVE:
					if (float.IsNaN(action.startPos.x))
					{
						action.startPos = midPosition;
					}
					midPosition = new PhantomPoint(action.startPos.x + (action.endPos.x - action.startPos.x) * fCurve,
					                               action.startPos.y + (action.endPos.y - action.startPos.y) * fCurve);
					break;

				case PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA:
				{
					float fArc = 4.0f * fT * (1.0f - fT);
					midPosition = new PhantomPoint(action.startPos.x + (action.endPos.x - action.startPos.x) * fT,
					                               action.startPos.y + (action.endPos.y - action.startPos.y) * fT - action.parabolaHeight * fArc);
					break;
				}

				case PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA_HORIZONTAL:
				{
					float fArc = 4.0f * fT * (1.0f - fT);
					midPosition = new PhantomPoint(action.startPos.x + (action.endPos.x - action.startPos.x) * fT + action.parabolaWidth * fArc,
					                               action.startPos.y + (action.endPos.y - action.startPos.y) * fT);
					break;
				}

				case PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION:
					SetCurrentTile(bDone ? action.endFrame : GetTileMapAnimationFrame(action, fCurve));
					break;

				case PhantomSpriteQueuedActionTypes.CROSS_FADE:
					SetCurrentTile(fT < 0.5f ? action.startFrame : action.endFrame);
					break;

				case PhantomSpriteQueuedActionTypes.COLOR_SHIFT:
					SetColor(new PhantomColor(Mathf.Lerp(action.startColor.r, action.endColor.r, fCurve),
					                          Mathf.Lerp(action.startColor.g, action.endColor.g, fCurve),
					                          Mathf.Lerp(action.startColor.b, action.endColor.b, fCurve),
					                          Mathf.Lerp(action.startColor.a, action.endColor.a, fCurve)));
					break;

				case PhantomSpriteQueuedActionTypes.SET_VISIBLE:
					bVisible = action.bVis;
					return true;

				case PhantomSpriteQueuedActionTypes.HORIZONTAL_FLIP:
					bHorizontalFlip = action.bFlip;
					return true;

				case PhantomSpriteQueuedActionTypes.VERTICAL_FLIP:
					bVerticalFlip = action.bFlip;
					return true;

				case PhantomSpriteQueuedActionTypes.START_ANIMATION:
					StartAnimation();
					return true;

				case PhantomSpriteQueuedActionTypes.STOP_ANIMATION:
					StopAnimation();
					return true;

				case PhantomSpriteQueuedActionTypes.FLIP_ANIMATION_PLAYBACK:
					FlipAnimationPlayback();
					return true;

				case PhantomSpriteQueuedActionTypes.KILL_PARTICLES:
					KillParticles();
					return true;

				case PhantomSpriteQueuedActionTypes.CHANGE_TEXT:
					SetText(action.newText);
					return true;

				case PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE:
					CreateFromPhantomTexture(action.newTexture);
					return true;

				case PhantomSpriteQueuedActionTypes.CHANGE_TILEMAP:
					SetPhantomTileMap(action.newTilemap);
					return true;

				case PhantomSpriteQueuedActionTypes.CHANGE_ANIMATING_TILEMAP:
					CreateFromAnimatingTileMap(action.newAnimatingTileMap);
					return true;

				case PhantomSpriteQueuedActionTypes.PLAY_SOUND:
					if (action.sample != null)
					{
						if (action.bLoopSample)
						{
							action.sample.Loop();
						}
						else
						{
							action.sample.Play();
						}
					}
					return true;

				case PhantomSpriteQueuedActionTypes.STOP_SOUND:
					if (action.sample != null)
					{
						action.sample.Stop();
					}
					return true;

				case PhantomSpriteQueuedActionTypes.FADE_IN_SOUND:
					// Fired once when it starts; the sample runs its own fade. startPct marks it.
					if (action.sample != null && action.startPct == 0.0f)
					{
						action.sample.FadeIn(action.sampleFadeDuration, action.bLoopSample, action.endSampleVolume);
					}
					action.startPct = 1.0f;
					break;

				case PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND:
					if (action.sample != null && action.startPct == 0.0f)
					{
						if (action.bPauseSampleAfterFade)
						{
							action.sample.SetFadeOutAndPause(action.sampleFadeDuration);
						}
						else
						{
							action.sample.SetFadeOut(action.sampleFadeDuration);
						}
					}
					action.startPct = 1.0f;
					break;

				case PhantomSpriteQueuedActionTypes.DUMMY_ACTION:
				case PhantomSpriteQueuedActionTypes.ANIMATED_CLIP:
				case PhantomSpriteQueuedActionTypes.MOTION_BLUR:
				case PhantomSpriteQueuedActionTypes.STATIC_BLUR:
					break;
			}
			return bDone;
		}

		/// <summary>
		/// The tile shown part way (fProgress 0..1) through a tile-map animation, counting
		/// maxTileMapFrames + 1 steps over the action.
		/// </summary>
		private static int GetTileMapAnimationFrame(PhantomSpriteQueuedAction action, float fProgress)
		{
			int iStep = Mathf.FloorToInt(fProgress * (action.maxTileMapFrames + 1));
			if (iStep > action.maxTileMapFrames)
			{
				iStep = action.maxTileMapFrames;
			}
			if (iStep < 0)
			{
				iStep = 0;
			}

			if (action.loopCount > 0 && action.framesInOneLoop > 0)
			{
				int iIndex = action.startFrame - action.loopFrameOffset + iStep;
				return action.loopFrameOffset + (iIndex % action.framesInOneLoop);
			}
			if (action.interpolateBackwards)
			{
				return action.startFrame - iStep;
			}
			return action.startFrame + iStep;
		}

		#endregion

		#region Draw

		/// <summary>
		/// Draws the content at the mid position with the sprite's look (and any parent transform
		/// and per-draw modifications). Invisible or fully faded sprites draw nothing.
		/// </summary>
		public void Draw()
		{
			float fFade = bModifiedFade ? fModifiedFade : fFadeLevel;
			if (!bVisible || eContent == ContentType.NONE || (fFade <= 0.0f && eContent != ContentType.PARTICLES))
			{
				ClearModifications();
				return;
			}

			PhantomPoint mid = bModifiedMid ? modifiedMid : midPosition;
			RenderTransform rt = BuildTransform(fFade);
			if (bUseTransformObject)
			{
				UpdateTransformObject(mid, rt);
			}

			switch (eContent)
			{
				case ContentType.TEXTURE:
					if (pTexture != null)
					{
						ApplyDesiredSize(rt, pTexture.GetWidth(), pTexture.GetHeight());
						pTexture.DrawMid(mid, rt);
					}
					break;

				case ContentType.TILEMAP:
					if (pTileMap != null)
					{
						ApplyDesiredSize(rt, pTileMap.GetDrawWidth(), pTileMap.GetDrawHeight());
						pTileMap.DrawMid(iCurrentTile, mid.x, mid.y, rt);
					}
					break;

				case ContentType.ANIMATING_TILEMAP:
					if (pAnimatingTileMap != null)
					{
						if (pAnimatingTileMap is AnimatingAEComposition)
						{
							pAnimatingTileMap.DrawMid(mid.x, mid.y, pAnimatingTileMap.GetCurrentFrame(), new PhantomRect(), rt);
						}
						else
						{
							pAnimatingTileMap.DrawMid(mid.x, mid.y, rt);
						}
					}
					break;

				case ContentType.PARTICLES:
					if (pParticleSystem != null)
					{
						pParticleSystem.SetRenderTransform(rt);
						pParticleSystem.Draw(mid.x, mid.y);
					}
					break;

				case ContentType.MOVIE:
					if (pMovie != null)
					{
						RenderTransform movieTransform = pMovie.GetRenderTransform();
						if (movieTransform != null)
						{
							rt.CopyTo(movieTransform);
						}
						pMovie.Draw(DrawUtils.RegionToScreen(mid));
					}
					break;

				case ContentType.TEXT:
					if (pText != null)
					{
						pText.SetAnchorPosition(mid);
						if (fDrawWithinWidth > 0.0f)
						{
							pText.DrawWithinWidth(fDrawWithinWidth, rt);
						}
						else
						{
							pText.Draw(rt);
						}
					}
					break;
			}

			ClearModifications();
		}

		private RenderTransform BuildTransform(float fFade)
		{
			RenderTransform rt = drawTransform;
			rt.Reset();
			rt.rotate = bModifiedRotation ? fModifiedRotation : fRotation;
			rt.globalScale = bModifiedScale ? fModifiedScale : fScale;
			rt.xScale = bModifiedXScale ? fModifiedXScale : fXScale;
			rt.yScale = bModifiedYScale ? fModifiedYScale : fYScale;
			rt.horizFlip = bHorizontalFlip;
			rt.vertFlip = bVerticalFlip;
			rt.bAdditive = bAdditive;
			rt.color = new PhantomColor(color.r, color.g, color.b, color.a * fFade);

			if (modifierTransform != null)
			{
				rt.rotate += modifierTransform.rotate;
				rt.globalScale *= modifierTransform.globalScale;
				rt.xScale *= modifierTransform.xScale;
				rt.yScale *= modifierTransform.yScale;
				rt.horizFlip ^= modifierTransform.horizFlip;
				rt.vertFlip ^= modifierTransform.vertFlip;
				rt.bAdditive |= modifierTransform.bAdditive;
				rt.color = new PhantomColor(rt.color.r * modifierTransform.color.r,
				                            rt.color.g * modifierTransform.color.g,
				                            rt.color.b * modifierTransform.color.b,
				                            rt.color.a * modifierTransform.color.a);
			}
			return rt;
		}

		private void ApplyDesiredSize(RenderTransform rt, float fContentWidth, float fContentHeight)
		{
			if (fDesiredWidth > 0.0f && fContentWidth > 0.0f)
			{
				rt.xScale *= fDesiredWidth / fContentWidth;
			}
			if (fDesiredHeight > 0.0f && fContentHeight > 0.0f)
			{
				rt.yScale *= fDesiredHeight / fContentHeight;
			}
		}

		#endregion
	}
}

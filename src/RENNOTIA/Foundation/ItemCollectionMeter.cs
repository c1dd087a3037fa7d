/*
 * Counts collected items up to divisions times items-per-division and animates a fill sprite to
 * show the total. There are two modes. In one, the fill sprite itself slides into the clip rect.
 * In the other, the fill stays still while an invisible control sprite's x position is animated,
 * and Draw turns that x into the clip rect's size each frame. Add, Remove and their timed variants
 * change the count, fire divisionFilledHandler and the particle effect when the division index
 * rises, and queue move and sound actions. QueueRemoveWithDuration defers a removal, which Update
 * performs once its time arrives; Update must run every frame for queued work and sprite actions
 * to advance.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class ItemCollectionMeter 
	{
		public delegate void HandleDivisionFilledEvent();
		
		/// <summary>
		/// Chooses whether fill lengths are measured along y (true) or x (false).
		/// </summary>
		private bool				bIsVerticalMeter;
		/// <summary>
		/// True means the fill sprite moves; false means the clip rect is resized via
		/// pClipRectControl_Sprite.
		/// </summary>
		private bool				bMoveFillSprite;
		private int					iDivisions;
		private int					iItemsPerDivision;
		private int					iItemsCollected;
		private PhantomRect			clip_Rect;
		/// <summary>
		/// Pixels of fill per item, found by dividing the texture length by MaximumCount; for
		/// example, a height of 200 with 4 divisions of 5 items gives 10.
		/// </summary>
		private float				fFillMovementPerAdd;
		/// <summary>
		/// The fill length in pixels for the current count, which is per-item pixels times items
		/// collected.
		/// </summary>
		private float				fTargetFillValue;
		/// <summary>
		/// The fill texture's length along the meter axis; it is also how far the moving fill
		/// starts from the center.
		/// </summary>
		private float				fMeterSize;
		/// <summary>
		/// Reference point for vertical targets; each target y is this y minus the fill length.
		/// </summary>
		private PhantomPoint		emptyMeterScreenPoint;
		private PhantomSprite		pBackground_Sprite;
		private PhantomSprite		pFill_Sprite;
		private PhantomSprite		pParticleEffect_Sprite;
		/// <summary>
		/// Exists only when the fill does not move. It is created fully faded and is never drawn;
		/// its x holds the current fill length for Draw.
		/// </summary>
		private PhantomSprite		pClipRectControl_Sprite;
		private PhantomSample		pFillMeterSample;
		/// <summary>
		/// When set, Add and Remove change the count but skip the queued moves and sounds, and Add
		/// also skips the particle start.
		/// </summary>
		private bool				bInstaSpinsEnabled;
		
		/// <summary>
		/// Timed removals waiting for Update; each entry runs once and is then removed.
		/// </summary>
		private PhantomArrayList<RemoveCollectedItemQueuedAction>	m_queuedActions = new PhantomArrayList<RemoveCollectedItemQueuedAction>();
		
		//Events
		public HandleDivisionFilledEvent		divisionFilledHandler;
		
		public ItemCollectionMeter(
			bool verticalMeter,
			bool moveTheFillSprite,
			int divisions,
			int itemsPerDivision,
			PhantomRect rect,
			PhantomTexture pFill_Texture,
			PhantomTexture pBackground_Texture,
			PhantomParticleSystem pParticle_EFX
			)
		{
			bIsVerticalMeter = verticalMeter;
			bMoveFillSprite = moveTheFillSprite;
			clip_Rect = rect;
			// Starts at the corner (rect.x, rect.y + rect.h); vertical fill targets are measured
			// back from its y.
			emptyMeterScreenPoint = new PhantomPoint(rect.x, rect.y + rect.h);
			iDivisions = divisions;
			iItemsPerDivision = itemsPerDivision;
			if(bIsVerticalMeter) {
				if(bMoveFillSprite) {
					// With a rect as tall as the texture, the empty y becomes rect.y + 1.5h, which
					// equals the starting mid y center.y + h; a full meter, at empty y minus h,
					// lands on the center.
					emptyMeterScreenPoint.y += pFill_Texture.GetHeight()*0.5f;
				}
				// MaximumCount needs iDivisions and iItemsPerDivision, which are assigned just
				// above, and a zero product here would be a division by zero.
				fFillMovementPerAdd = pFill_Texture.GetHeight()/MaximumCount();
				fMeterSize = pFill_Texture.GetHeight();
			} else {
				fFillMovementPerAdd = pFill_Texture.GetWidth()/MaximumCount();
				fMeterSize = pFill_Texture.GetWidth();
			}
			fTargetFillValue = 0.0f;
			iItemsCollected = 0;
			
			pFill_Sprite = new PhantomSprite(pFill_Texture);
			if(!bMoveFillSprite) {
				pFill_Sprite.SetMidPosition(clip_Rect.Center());
			} else {
				if(bIsVerticalMeter) {
					// Starts one meter length off center so that nothing of the fill shows inside
					// the clip rect while the meter is empty.
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x, clip_Rect.Center().y + fMeterSize);
				} else {
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x - fMeterSize, clip_Rect.Center().y);
				}
			}
			
			if(!bMoveFillSprite) {
				pClipRectControl_Sprite = new PhantomSprite(pFill_Texture);
				// An x of 0 with no fade means zero fill length and no visible sprite.
				pClipRectControl_Sprite.SetFadeLevel(0.0f);
				pClipRectControl_Sprite.SetMidPosition(0.0f,0.0f);
			} else {
				pClipRectControl_Sprite = null;
			}
						
			pBackground_Sprite = null;
			pParticleEffect_Sprite = null;
			if(pBackground_Texture != null) {
				pBackground_Sprite = new PhantomSprite(pBackground_Texture);
				pBackground_Sprite.SetMidPosition(clip_Rect.Center());
			}
			
			if(pParticle_EFX != null) {
				pParticleEffect_Sprite = new PhantomSprite(pParticle_EFX);
				pParticleEffect_Sprite.SetMidPosition(clip_Rect.Center());
			}
			
			pFillMeterSample = null;
		}
		
		public PhantomPoint GetFillTextureMidPosition()
		{
			return pFill_Sprite.GetMidPosition();
		}
		
		public void SetInstaSpinsEnabled(
			bool bInstaSpinning
			)
		{
			bInstaSpinsEnabled = bInstaSpinning;
		}
		
		public void Update()
		{
			{
				RemoveCollectedItemQueuedAction queuedAction;
				// After RemoveAt the later entries shift down, so the index steps back to avoid
				// skipping one.
				for(int actionIndex = 0; actionIndex < m_queuedActions.Count; actionIndex++ ) {
					queuedAction = m_queuedActions[actionIndex];
					if( PhantomUtil.PhantomGetTimeMS() >= queuedAction.startTime ) {
						// Passes the current time rather than the queued start time, so the
						// removal animates from now.
						RemoveWithDuration( queuedAction.iItemsToRemove, queuedAction.duration, PhantomUtil.PhantomGetTimeMS() );
						m_queuedActions.RemoveAt( actionIndex );
						actionIndex--;
					}
				}
			}
			pFill_Sprite.Update();
			if(pClipRectControl_Sprite != null) {
				pClipRectControl_Sprite.Update();
			}
			if(pBackground_Sprite != null) {
				pBackground_Sprite.Update();
			}
			if(pParticleEffect_Sprite != null) {
				pParticleEffect_Sprite.Update();
			}
		}

		public bool ActionsComplete()
		{
			// Removals still waiting in the queue count as unfinished even though no sprite has
			// started them; the background sprite is not checked.
			if( m_queuedActions.Count > 0 ) {
				return false;
			}
			return( (pClipRectControl_Sprite == null || pClipRectControl_Sprite.ActionsComplete()) && pFill_Sprite.ActionsComplete() && (pParticleEffect_Sprite == null || (pParticleEffect_Sprite != null && pParticleEffect_Sprite.ActionsComplete())) );
		}
		
		public void Draw()
		{
			if(!bMoveFillSprite) {
				if(bIsVerticalMeter) {
					// Vertical clip grows up from the empty point; for example, with empty y 500
					// and control x 120 the clip gets y 380 and height 120, re-centred on the
					// fill's x.
					clip_Rect.x = pFill_Sprite.GetMidPosition().x - clip_Rect.w/2.0f;
					clip_Rect.y = emptyMeterScreenPoint.y - pClipRectControl_Sprite.GetMidPosition().x;
					clip_Rect.h = pClipRectControl_Sprite.GetMidPosition().x;
				} else {
					// Horizontal clip keeps its x and grows rightward to the control sprite's x.
					clip_Rect.w = pClipRectControl_Sprite.GetMidPosition().x;
				}
			}
			if(pBackground_Sprite != null) {
				pBackground_Sprite.Draw();
			}
			// Only the fill is clipped; the background and particles draw in full.
			DrawUtils.SetClipRect(clip_Rect);
			pFill_Sprite.Draw();
			DrawUtils.UnSetClipRect();
			if(pParticleEffect_Sprite != null) {
				pParticleEffect_Sprite.Draw();
			}
		}
		
		public void Add( 
			int howMany )
		{
			// Ignores non-positive counts and any add once the meter is full.
			if(iItemsCollected < MaximumCount() && howMany > 0) {
				// Integer division gives the division index; with 5 per division, 3 items are in
				// division 0 and 7 are in division 1.
				int iOldDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				// The cap uses the room left, so iItemsCollected never goes past MaximumCount.
				if(howMany > MaximumCount() - iItemsCollected) {
					howMany = MaximumCount() - iItemsCollected;
				}
				iItemsCollected += howMany;
				int iNewDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				// Fires once per call however many boundaries are crossed, so going from 3 to 13
				// with 5 per division fires once.
				if(iOldDivision < iNewDivision) {
					if(pParticleEffect_Sprite != null) {
						float[] fValue = new float[] { 258.0f, 322.0f, 386.0f, 450.0f, 514.0f, 578.0f, 642.0f, 706.0f };
						if(bMoveFillSprite) {
							pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + fMeterSize*0.5f, pFill_Sprite.GetMidPosition().y);
						} else {
							// The table entry is picked by the division just reached, so the first
							// filled division uses the first entry.
							pParticleEffect_Sprite.SetMidPosition(new PhantomPoint(fValue[iNewDivision-1]/1024.0f, 0.9244792f));
						}
						if(!bInstaSpinsEnabled) {
							pParticleEffect_Sprite.QueueStartAnimation(fStartTime);
						}
					}
					if(divisionFilledHandler != null) {
						divisionFilledHandler();
					}
				}
				
				if(bMoveFillSprite) {
					// For example, 10 pixels per item times 7 items gives a target of 70.
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					// Dropping the pending move makes the new one start from the sprite's current
					// position instead of stacking behind an old target.
					pFill_Sprite.ClearActionsQueue();
					if(pFillMeterSample != null) {
					  pFillMeterSample.Stop();
						if(!bInstaSpinsEnabled) {
					    pFill_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
    				}
					}
					if(!bInstaSpinsEnabled) {
      		  if(bIsVerticalMeter) {
  					  // The value returned by QueueMoveAtSpeed is added to fStartTime, which
  					  // places the sound fade-out at the end of the move.
  					  fStartTime += pFill_Sprite.QueueMoveAtSpeed(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), 0.1f);
  				  } else {
  					  // The horizontal target is center minus meter length plus fill, so a full
  					  // meter ends centred.
  					  fStartTime += pFill_Sprite.QueueMoveAtSpeed(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - fMeterSize + fTargetFillValue, pFill_Sprite.GetMidPosition().y), 0.1f);
  				  }
					  if(pFillMeterSample != null) {
						  pFill_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
					  }
    				}
				} else {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pClipRectControl_Sprite.ClearActionsQueue();
					if(pFillMeterSample != null) {
						pFillMeterSample.Stop();
						if(!bInstaSpinsEnabled) {
					    pClipRectControl_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
        		}
					}
					if(!bInstaSpinsEnabled) {
  				  // Only x changes; Draw reads it as the clip length.
  				  fStartTime += pClipRectControl_Sprite.QueueMoveAtSpeed(fStartTime, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue,0.0f), 0.1f);
  				}
					if(pFillMeterSample != null && !bInstaSpinsEnabled) {
						pClipRectControl_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
					}
				}
			}
		}
		
		public void AddWithDuration( 
			int howMany,
			float fDuration,
			float fWhen )
		{
			// Like Add, this caps howMany to the room left, but both the effect and the sound run
			// even while insta-spins are on.
			if(iItemsCollected < MaximumCount() && howMany > 0) {
				int iOldDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				if(howMany > MaximumCount() - iItemsCollected) {
					howMany = MaximumCount() - iItemsCollected;
				}
				iItemsCollected += howMany;
				int iNewDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				
				// The caller's time is used instead of now, so several adds can be scheduled in
				// sequence.
				float fStartTime = fWhen;
				if(iOldDivision < iNewDivision) {
					if(pParticleEffect_Sprite != null) {
						float[] fValue = new float[] { 258.0f, 322.0f, 386.0f, 450.0f, 514.0f, 578.0f, 642.0f, 706.0f };
						if(bMoveFillSprite) {
							pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + fMeterSize*0.5f, pFill_Sprite.GetMidPosition().y);
						} else {
							pParticleEffect_Sprite.SetMidPosition(new PhantomPoint(fValue[iNewDivision-1]/1024.0f, 0.9244792f));
						}
						pParticleEffect_Sprite.QueueStartAnimation(fStartTime);
					}
					if(divisionFilledHandler != null) {
						divisionFilledHandler();
					}
				}
				
				if(bMoveFillSprite) {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pFill_Sprite.ClearActionsQueue();
					if(pFillMeterSample != null) {
					  pFillMeterSample.Stop();
					  pFill_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
					}
				  if(bIsVerticalMeter) {
					  // Moves over a fixed duration rather than at a speed, so fTargetFillValue is
					  // reached at fWhen plus fDuration.
					  pFill_Sprite.QueueMove(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), fDuration);
				  } else {
					  pFill_Sprite.QueueMove(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - fMeterSize + fTargetFillValue, pFill_Sprite.GetMidPosition().y), fDuration);
				  }
				  fStartTime += fDuration;
				  if(pFillMeterSample != null) {
					  pFill_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
				  }
				} else {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pClipRectControl_Sprite.ClearActionsQueue();
					if(pFillMeterSample != null) {
						pFillMeterSample.Stop();
						pClipRectControl_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
					}
					pClipRectControl_Sprite.QueueMove(fStartTime, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue,0.0f), fDuration);
					fStartTime += fDuration;
					if(pFillMeterSample != null) {
						pClipRectControl_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
					}
				}
			}
		}
		
		public void Empty()
		{
			// The count drops at once while the sprites animate back; entries already in
			// m_queuedActions stay and later fail RemoveWithDuration's guard unless items were
			// added meanwhile.
			iItemsCollected = 0;
			if(pFill_Sprite != null) {
				pFill_Sprite.ClearActionsQueue();
			}
			if(pClipRectControl_Sprite != null) {
				pClipRectControl_Sprite.ClearActionsQueue();
			}
			if(bMoveFillSprite) {
				if(bIsVerticalMeter) {
					// Returns the fill to the same off-center start position the constructor used.
					pFill_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(clip_Rect.Center().x, clip_Rect.Center().y + fMeterSize), 0.25f);
				} else {
					pFill_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(clip_Rect.Center().x - fMeterSize, clip_Rect.Center().y), 0.25f);
				}
			} else {
			  // Moves the control x back to 0, which gives a zero-size clip rect.
			  pClipRectControl_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(0.0f,0.0f), 0.25f);
			}
		}
		
		public void FadeIn(
			float fWhen,
			float fDuration
			)
		{
			// Starts from zero opacity whatever the current level is; the control sprite is left
			// at fade 0.
			pFill_Sprite.QueueFade(fWhen, 0.0f, 1.0f, fDuration);
			if(pBackground_Sprite != null) {
				pBackground_Sprite.QueueFade(fWhen, 0.0f, 1.0f, fDuration);
			}
			if(pParticleEffect_Sprite != null) {
				pParticleEffect_Sprite.QueueFade(fWhen, 0.0f, 1.0f, fDuration);
			}
		}
		
		public void FadeOut(
			float fWhen,
			float fDuration
			)
		{
			// Starts from each sprite's current level, so a partly faded meter does not jump.
			pFill_Sprite.QueueFade(fWhen, pFill_Sprite.GetFadeLevel(), 0.0f, fDuration);
			if(pBackground_Sprite != null) {
				pBackground_Sprite.QueueFade(fWhen, pBackground_Sprite.GetFadeLevel(), 0.0f, fDuration);
			}
			if(pParticleEffect_Sprite != null) {
				pParticleEffect_Sprite.QueueFade(fWhen, pParticleEffect_Sprite.GetFadeLevel(), 0.0f, fDuration);
			}
		}
		
		public int MaximumCount()
		{
			// For example, 4 divisions of 5 items gives 20.
			return (int)(iDivisions*iItemsPerDivision);
		}
		
		public bool IsFull()
		{
			return (iItemsCollected >= MaximumCount());
		}
		
		public void SetFillSample(
			PhantomSample pSample
			)
		{
			pFillMeterSample = pSample;
		}
		
		public bool IsEmpty()
		{
			return ( iItemsCollected <= 0 );
		}

		public void Remove(
			int howMany)
		{
			// A request larger than the count does nothing at all rather than emptying the meter.
			if(iItemsCollected > 0 && howMany <= iItemsCollected) {
				int iOldDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				iItemsCollected -= howMany;
				if(iItemsCollected < 0) {
					iItemsCollected = 0;
				}
				int iNewDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				if(iOldDivision < iNewDivision) {
					if(pParticleEffect_Sprite != null) {
						float[] fValue = new float[] { 258.0f, 322.0f, 386.0f, 450.0f, 514.0f, 578.0f, 642.0f, 706.0f };
						if(bMoveFillSprite) {
							pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + fMeterSize*0.5f, pFill_Sprite.GetMidPosition().y);
						} else {
							pParticleEffect_Sprite.SetMidPosition(new PhantomPoint(fValue[iNewDivision-1]/1024.0f, 0.9244792f));
						}
						if(!bInstaSpinsEnabled) {
						  pParticleEffect_Sprite.QueueStartAnimation(fStartTime);
						}
					}
					if(divisionFilledHandler != null) {
						divisionFilledHandler();
					}
				}
				
				if(bMoveFillSprite) {
					// Like the clip-control branch, the moving fill's target uses the remaining total.
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pFill_Sprite.ClearActionsQueue();
					// With insta-spins on, the sample is neither stopped nor replayed and the fill
					// does not move.
					if(!bInstaSpinsEnabled) {
						if(pFillMeterSample != null) {
							pFillMeterSample.Stop();
							pFill_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
						}
						if(bIsVerticalMeter) {
							fStartTime += pFill_Sprite.QueueMoveAtSpeed(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), 0.1f);
						} else {
							fStartTime += pFill_Sprite.QueueMoveAtSpeed(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - fMeterSize + fTargetFillValue, pFill_Sprite.GetMidPosition().y), 0.1f);
						}
						if(pFillMeterSample != null) {
							pFill_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
						}
					}
				} else {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pClipRectControl_Sprite.ClearActionsQueue();
					if(!bInstaSpinsEnabled) {
						if(pFillMeterSample != null) {
							pFillMeterSample.Stop();
							pClipRectControl_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
						}
						fStartTime += pClipRectControl_Sprite.QueueMoveAtSpeed(fStartTime, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue,0.0f), 0.1f);
						if(pFillMeterSample != null) {
							pClipRectControl_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
						}
					}
				}
			}
		}
		
		public void RemoveWithDuration(
			int howMany,
			float fDuration,
			float fWhen
			)
		{
			if(iItemsCollected > 0 && howMany <= iItemsCollected) {
				int iOldDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				iItemsCollected -= howMany;
				if(iItemsCollected < 0) {
					iItemsCollected = 0;
				}
				int iNewDivision = (int)iItemsCollected/(int)iItemsPerDivision;
				
				// Like AddWithDuration, this ignores insta-spins and starts at the caller's time.
				float fStartTime = fWhen;
				if(iOldDivision < iNewDivision) {
					if(pParticleEffect_Sprite != null) {
						float[] fValue = new float[] { 258.0f, 322.0f, 386.0f, 450.0f, 514.0f, 578.0f, 642.0f, 706.0f };
						if(bMoveFillSprite) {
							pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + fMeterSize*0.5f, pFill_Sprite.GetMidPosition().y);
						} else {
							pParticleEffect_Sprite.SetMidPosition(new PhantomPoint(fValue[iNewDivision-1]/1024.0f, 0.9244792f));
						}
						pParticleEffect_Sprite.QueueStartAnimation(fStartTime);
					}
					if(divisionFilledHandler != null) {
						divisionFilledHandler();
					}
				}
				
				if(bMoveFillSprite) {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pFill_Sprite.ClearActionsQueue();
					if (pFillMeterSample != null)
					{
						pFillMeterSample.Stop();
						pFill_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
					}
					if(bIsVerticalMeter) {
						pFill_Sprite.QueueMove(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), fDuration);
					} else {
						pFill_Sprite.QueueMove(fStartTime, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - fMeterSize + fTargetFillValue, pFill_Sprite.GetMidPosition().y), fDuration);
					}
					fStartTime += fDuration;
					if(pFillMeterSample != null) {
						pFill_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
					}
				} else {
					fTargetFillValue = fFillMovementPerAdd*(float)iItemsCollected;
					pClipRectControl_Sprite.ClearActionsQueue();
					if (pFillMeterSample != null)
					{
						pFillMeterSample.Stop();
						pClipRectControl_Sprite.QueuePlaySound(fStartTime, pFillMeterSample, true);
					}
					pClipRectControl_Sprite.QueueMove(fStartTime, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue,0.0f), fDuration);
					fStartTime += fDuration;
					if(pFillMeterSample != null) {
						pClipRectControl_Sprite.QueueFadeOutSound(fStartTime, 500, pFillMeterSample, false);
					}
				}
			}
		}

		public void QueueRemoveWithDuration(
			float fWhen,
			int howMany,
			float duration)
		{
			RemoveCollectedItemQueuedAction queuedAction = new RemoveCollectedItemQueuedAction();

			queuedAction.iItemsToRemove = howMany;
			queuedAction.duration = duration;
			queuedAction.startTime = fWhen;

			m_queuedActions.Add( queuedAction );
		}

		public int GetItemsCollected()
		{
			return ((int)iItemsCollected);
		}
		
		public float GetPercentFull()
		{
		  // Divides by the capacity, so the result is a 0..1 fraction.
		  return ((float)iItemsCollected/(float)MaximumCount());
		}

		public void SetItemsPerDivision(
			int newItemsPerDivision)
		{
			// Recomputes per-item pixels from the stored meter size; for example, 200 over 4
			// divisions of 10 gives 5. The count and the sprites are not adjusted.
			iItemsPerDivision = newItemsPerDivision;
			if(bIsVerticalMeter) {
				fFillMovementPerAdd = fMeterSize/MaximumCount();
			} else {
				fFillMovementPerAdd = fMeterSize/MaximumCount();
			}
		}

		public void QueueMoveXAxis(
			float startTime,
			PhantomPoint startPos,
			PhantomPoint endPos,
			float duration)
		{
			if( pBackground_Sprite != null ) {
				pBackground_Sprite.QueueMove(startTime, startPos, endPos, duration);
			}
			if( pFill_Sprite != null ) {	
				pFill_Sprite.QueueMove(startTime, startPos, endPos, duration);
			}
			if( pParticleEffect_Sprite != null ) {
				pParticleEffect_Sprite.QueueMove(startTime, startPos, endPos, duration);
			}
		}

		public void SetClipRect(
			PhantomRect newClipRect)
		{
			clip_Rect = newClipRect;
			// Recomputed as in the constructor, using fMeterSize for the vertical half-length
			// offset.
			emptyMeterScreenPoint = new PhantomPoint(clip_Rect.x, clip_Rect.y + clip_Rect.h);
			if(bIsVerticalMeter && bMoveFillSprite) {
				emptyMeterScreenPoint.y += fMeterSize*0.5f;
			}
			if(!bMoveFillSprite) {
				// Puts the fill back at its empty position whatever the current count is; the next
				// Add or Remove moves it from there.
				pFill_Sprite.SetMidPosition(clip_Rect.Center());
			} else {
				if(bIsVerticalMeter) {
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x, clip_Rect.Center().y + fMeterSize);
				} else {
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x - fMeterSize, clip_Rect.Center().y);
				}
			}
			
			if(pBackground_Sprite != null) {
				pBackground_Sprite.SetMidPosition(clip_Rect.Center());
			}
			if(pParticleEffect_Sprite != null) {
				pParticleEffect_Sprite.SetMidPosition(clip_Rect.Center());
			}
		}
		
		/// <summary>
		/// One deferred removal: how many items to remove, when to start, and how long the move
		/// takes.
		/// </summary>
		class RemoveCollectedItemQueuedAction
		{
			public int iItemsToRemove;
			public float startTime;
			public float duration;
		}
	}
}

/*
 * Plays a frame range from an animation tile map over time and draws either the current animation
 * frame or a fixed frame from a separate static symbol map. Update must be called repeatedly, but
 * it changes nothing until StartAnimating sets the playing flag. Each call turns elapsed clock
 * time into whole frame steps and moves forward or backward through the range, looping, bouncing
 * in ping-pong mode, resting on a hold frame between loops, or stopping at the edge. The DrawMid
 * overloads read the playing flag and currentFrame to choose what to draw. Clone and
 * CopyAnimationStateFrom copy both the configuration and the live playback state.
 */
using UnityEngine;

using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation
{
	public class AnimatingTileMap
	{
		/// <summary>
		/// Frame index in the static symbol map that is drawn when the animation is not playing or
		/// there is no animation map. The constructors without a static map set it to 0.
		/// </summary>
		protected int          staticFrame;
		protected int		   startFrame;
		protected int		   endFrame;
		protected int		   holdFrame; // used for loops with a delay, when the animation is at at rest between loops.
		protected int          loopBackToFrame; // the frame the animation transitions to when it finishes its first loop.
		protected bool		   bLoops;
		protected bool         pingPong; 
		protected float		   fps;
		
		protected PhantomTileMap staticSymbolTileMap;
		/// <summary>
		/// Either map may be null, and every draw path checks for null before using one.
		/// </summary>
		protected PhantomTileMap animationTileMap;

		protected bool         isAnimating;
		/// <summary>
		/// Time in ms of the last consumed frame step. Update advances it by whole frame intervals
		/// instead of setting it to the current time, so leftover time carries over to the next
		/// call.
		/// </summary>
		protected float		   lastUpdateTime;
		protected float		   loopDelay; // > 0 means each loop rests on the hold frame for this many milliseconds.
		protected int	       currentFrame;
		/// <summary>
		/// True while a loop is resting on holdFrame and waiting for loopDelay to pass. During the
		/// rest Update ignores the playback direction.
		/// </summary>
		protected bool		   bPaused;
		protected float		   pausedStartTime;
		/// <summary>
		/// Decides whether Update counts up toward endFrame or down toward startFrame. It also
		/// decides which edge StartAnimating, StopAnimating and a delayed loop restart jump to.
		/// </summary>
		protected bool		   bIsAnimatingForward;
		
		/// <summary>
		/// Loops with no delay, a hold frame of 0 and no loop-back frame. Playback stays idle until
		/// StartAnimating is called.
		/// </summary>
		public AnimatingTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn, 
						        int staticFrameIn, int startFrameIn, int endFrameIn, float fpsIn)
        {
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap    = animationTileMapIn;
			staticFrame 		= staticFrameIn;
			isAnimating 	    = false;	
			currentFrame		= startFrameIn;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, true, 0, 0, -1);
		}
		
		/// <summary>
		/// A negative loopBackToFrame, such as -1, means a loop restarts at the edge of the range
		/// instead of at a chosen frame.
		/// </summary>
		public AnimatingTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn, 
								int staticFrameIn, int startFrameIn, int endFrameIn, float fpsIn, bool loops, 
								float fLoopDelay, int holdFrameIn, int loopBackToFrame)
		{
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap    = animationTileMapIn;
			staticFrame 		= staticFrameIn;
			isAnimating 	    = false;	
			currentFrame		= startFrameIn;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, holdFrameIn, loopBackToFrame);
		}

		/// <summary>
		/// Uses a default of 16 fps and loops.
		/// </summary>
		public AnimatingTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn, int staticFrameIn, int startFrameIn, int endFrameIn)
			: this(staticTileMapIn, animationTileMapIn, staticFrameIn, startFrameIn, endFrameIn, 16.0f) { }

		/// <summary>
		/// With no delay, the hold frame defaults to endFrameIn and there is no loop-back frame.
		/// </summary>
		public AnimatingTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn, int staticFrameIn, int startFrameIn, int endFrameIn, float fpsIn, bool loops)
			: this(staticTileMapIn, animationTileMapIn, staticFrameIn, startFrameIn, endFrameIn, fpsIn, loops, 0, endFrameIn, -1) { }

		public AnimatingTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn, int staticFrameIn, int startFrameIn, int endFrameIn, float fpsIn, bool loops, float fLoopDelay)
			: this(staticTileMapIn, animationTileMapIn, staticFrameIn, startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, endFrameIn, -1) { }

		/// <summary>
		/// Has no static symbol map, so GetWidth and GetHeight return 0, and a draw call made while
		/// not playing draws nothing.
		/// </summary>
		public AnimatingTileMap(PhantomTileMap animationTileMapIn, 
								int startFrameIn, int endFrameIn, float fpsIn)
		{
			staticSymbolTileMap = null;
			animationTileMap    = animationTileMapIn;
			staticFrame 		= 0;
			isAnimating 	    = false;	
			currentFrame		= startFrameIn;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, true, 0, 0, -1);
		}

		public AnimatingTileMap(PhantomTileMap animationTileMapIn, 
								int startFrameIn, int endFrameIn, float fpsIn, bool loops)
		{
			staticSymbolTileMap = null;
			animationTileMap    = animationTileMapIn;
			staticFrame 		= 0;
			isAnimating 	    = false;	
			currentFrame		= startFrameIn;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, 0, 0, -1);
		}

		public AnimatingTileMap(PhantomTileMap animationTileMapIn, int startFrameIn, int endFrameIn, float fpsIn, bool loops, float fLoopDelay)
			: this(animationTileMapIn, startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, endFrameIn, -1) { }

		public AnimatingTileMap(PhantomTileMap animationTileMapIn, 
								int startFrameIn, int endFrameIn, float fpsIn, bool loops, 
								float fLoopDelay, int holdFrameIn, int loopBackToFrame)
		{
			staticSymbolTileMap = null;
			animationTileMap    = animationTileMapIn;
			staticFrame 		= 0;
			isAnimating 	    = false;	
			currentFrame		= startFrameIn;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, holdFrameIn, loopBackToFrame);
		}

		/// <summary>
		/// Creates an empty, non-looping animation with a range of 0..0 at 16 fps. Clone starts
		/// from this and then overwrites every field.
		/// </summary>
		public AnimatingTileMap()
		{
			staticSymbolTileMap = null;
			animationTileMap    = null;
			staticFrame 		= 0;
			isAnimating 	    = false;	
			currentFrame		= 0;		
			lastUpdateTime      = PhantomUtil.PhantomGetTimeMS();
			bPaused 		    = false;
			pausedStartTime     = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;  // play forward by default
			
			SetPlaybackInfo(0, 0, 16, false, 0, 0, -1);
		}

		/// <summary>
		/// Does nothing unless playing. The catch-up loop can run several steps in one call, and it
		/// exits as soon as a non-looping run ends.
		/// </summary>
		public virtual void Update()
		{
			if(IsAnimating())
			{
				// Despite its name, this holds the current time, not a difference.
				float deltaTime = PhantomUtil.PhantomGetTimeMS();
				// Each pass uses up one interval of 1000/fps ms. At 16 fps that is 62.5 ms, so 200
				// ms since lastUpdateTime gives three steps with 12.5 ms left over. With an fps of
				// 0 the interval is infinite, so no step is ever taken.
				while(deltaTime > lastUpdateTime + 1000.0f / (float)fps && IsAnimating())
				{
					lastUpdateTime += 1000.0f / (float)fps;
					
					// See if we are at rest.
					if(bPaused)
					{
						// The rest is measured from the real clock, not from lastUpdateTime, so it
						// ends on the first step after more than loopDelay ms have passed since
						// the hold frame was entered.
						if(PhantomUtil.PhantomGetTimeMS() - pausedStartTime > loopDelay) 
						{
							bPaused = false;

							// If there is a loopback frame, use it, otherwise loop back to edge of animation, not just frame.
							if(loopBackToFrame >= 0) currentFrame = loopBackToFrame;
							else
							{
								if(bIsAnimatingForward) currentFrame = startFrame;
								else					currentFrame = endFrame;
							}
						}
					}
					
					else if(bIsAnimatingForward)
					{
						// increase the current image
						currentFrame++;
						
						// Only the step past endFrame triggers the edge handling, so endFrame
						// itself is shown as a normal frame.
						if(currentFrame > endFrame)
						{
							if(bLoops)
							{
								// The frame is set back to the edge and the direction flips, so
								// the edge frame lasts two steps. For a range of 0..3 the sequence
								// is 0,1,2,3,3,2,1,0,0,1.
								if(pingPong) 
								{
									currentFrame = endFrame;
									FlipPlayback();
								}
								else
								{
									// With a delay, the frame jumps to holdFrame and the rest
									// starts. The restart frame is chosen later in the bPaused
									// branch.
									if(loopDelay > 0)
									{
										currentFrame = holdFrame;
										bPaused = true;
										pausedStartTime = PhantomUtil.PhantomGetTimeMS();
									}
									else
									{
										// If there is a loopback frame, use it, otherwise loop back to edge of animation, not just frame.
										if(loopBackToFrame >= 0) currentFrame = loopBackToFrame;
										else					 currentFrame = startFrame;
									}
								}
							}
							else
							{
								// A non-looping run stops on its last frame. The draw overloads
								// that read IsAnimating then show the static frame instead.
								currentFrame = endFrame;
								isAnimating = false;
							}
						}
					}
					else
					{
						// decrease the current image
						currentFrame--;
						
						// Mirrors the forward case: the range is left below startFrame, and the
						// non-delayed loop restarts at endFrame.
						if(currentFrame < startFrame)
						{
							if(bLoops)
							{
								if(pingPong) 
								{
									currentFrame = startFrame;
									FlipPlayback();
								}
								else
								{
									if(loopDelay > 0)
									{
										currentFrame = holdFrame;
										bPaused = true;
										pausedStartTime = PhantomUtil.PhantomGetTimeMS();
									}
									else
									{
										// If there is a loopback frame, use it, otherwise loop back to edge of animation, not just frame.
										if(loopBackToFrame >= 0) currentFrame = loopBackToFrame;
										else					 currentFrame = endFrame;
									}
								}
							}
							else
							{
								currentFrame = startFrame;
								isAnimating = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the given frame from the animation map whatever the playing flag says. It falls
		/// back to staticFrame only when there is no animation map.
		/// </summary>
		public virtual void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform) 
		{
			if(animationTileMap != null) // if we have an animation, use it
			{
				animationTileMap.DrawMid(frame, xMid, yMid, rectModifier, transform);
			}
			else //otherwise use the static symbol
			{
				if(staticSymbolTileMap != null)
					staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, rectModifier, transform);
			}
		}

		/// <summary>
		/// When animating is false, this draws only the static map and never falls back to the
		/// animation map.
		/// </summary>
		public void DrawMid(float xMid, float yMid, bool animating, RenderTransform transform)
		{
			if (animating)
			{
				if (animationTileMap != null) // if we have an animation, use it
				{
					animationTileMap.DrawMid (currentFrame, xMid, yMid, transform);
				}
				else // otherwise use the static symbol
				{
					if (staticSymbolTileMap != null)
						staticSymbolTileMap.DrawMid (staticFrame, xMid, yMid, transform);
				}
			}
			else
			{
				if (staticSymbolTileMap != null)
					staticSymbolTileMap.DrawMid (staticFrame, xMid, yMid, transform);
			}
		}

		public void DrawMid(PhantomPoint mid, bool animating, RenderTransform transform)
		{
			DrawMid(mid.x, mid.y, animating, transform);
		}

		/// <summary>
		/// Follows the live playing flag, so the animation frame is drawn only while Update is
		/// still advancing.
		/// </summary>
		public void DrawMid(float xMid, float yMid, RenderTransform transform)
		{
			DrawMid(xMid, yMid, IsAnimating(), transform);
		}

		public void DrawMid(PhantomPoint mid, RenderTransform transform)
		{
			DrawMid(mid.x, mid.y, IsAnimating(), transform);
		}

		/** start animating */
		public virtual void StartAnimating()
		{
			// Without an animation map this call has no effect. Resetting lastUpdateTime stops
			// Update from catching up on time spent idle.
			if(animationTileMap != null)
			{
				isAnimating = true;
				lastUpdateTime = PhantomUtil.PhantomGetTimeMS ();

				if(bIsAnimatingForward) currentFrame = startFrame;
				else					currentFrame = endFrame;
			}
		}
		
		/** stop animating */
		public virtual void StopAnimating()
		{
			// Clears any loop rest and rewinds to the edge for the current direction.
			bPaused = false;
			isAnimating = false;
			if(bIsAnimatingForward) currentFrame = startFrame;
			else					currentFrame = endFrame;
		}

		/** sets the playback information for this animation */
		public void SetPlaybackInfo(int startFrameIn, int endFrameIn, 
									float fpsIn, bool loops, float fLoopDelay, int holdFrameIn, int loopBackToFrame)
		{
			// Changes only the range and timing settings. currentFrame, the direction, pingPong
			// and the playing flag are left as they are, so a running animation keeps its current
			// position.
			startFrame = startFrameIn;
			endFrame   = endFrameIn;
			fps		   = fpsIn;
			bLoops     = loops;
			loopDelay  = fLoopDelay;
			holdFrame  = holdFrameIn;
			this.loopBackToFrame = loopBackToFrame;
		}
		
		/** Get width of the static symbol */
		public float GetWidth()
		{
			// Measures only the static symbol map, and returns 0 when there is none, even if an
			// animation map is set.
			if(staticSymbolTileMap != null)
			{
				return staticSymbolTileMap.GetDrawWidth();
			}
			return 0.0f;
		}
		
		/** Get height of the static symbol */
		public float GetHeight()
		{
			if(staticSymbolTileMap != null)
			{
				return staticSymbolTileMap.GetDrawHeight();
			}
			return 0.0f;
		}
		
		/** returns true if currently animating */
		public bool IsAnimating()
		{
			return isAnimating;
		}
		
		/** returns true if playback is flipped */
		public bool IsFlippedPlayback()
		{
			return !bIsAnimatingForward;
		}

		/** returns the current frame that the animation is on */
		public int GetCurrentFrame()
		{
			return currentFrame;
		}

		public void SetStaticFrame(int staticFrameIn)
		{
			staticFrame = staticFrameIn;
		}

		/// <summary>
		/// The index is not checked against the range. While playing, a value past the range is
		/// handled by Update's edge checks on the next step.
		/// </summary>
		public void SetCurrentFrame(int index)
		{
			currentFrame = index;
		}

		public void SetLoopFlag(bool bLoops) { this.bLoops = bLoops; }

		public bool Loops() { return bLoops; }

		public int GetStartFrame() { return startFrame; }
		public int GetEndFrame()   { return endFrame;   }

		public float GetFrameRate() { return fps; }
		/// <summary>
		/// Uses the span from startFrame to endFrame as the frame count. At 10 fps with startFrame 0
		/// and endFrame 30 this gives 3000 ms.
		/// </summary>
		public float GetAnimationDuration() { return 1000.0f / GetFrameRate() * (GetEndFrame() - GetStartFrame()); }

		public void SetStartFrame(int start) { startFrame = start; }
		public void SetEndFrame(int end)     { endFrame   = end;   }

		public void DrawMidWithAnimationOverride(float xMid, float yMid, bool animating, RenderTransform transform)
		{
			if (animating)
			{
				if (animationTileMap != null) // if we have an animation, use it
				{
					animationTileMap.DrawMid (currentFrame, xMid, yMid, transform);
				}
				else // otherwise use the static symbol
				{
					if (staticSymbolTileMap != null)
						staticSymbolTileMap.DrawMid (staticFrame, xMid, yMid, transform);
				}
			}
			else
			{
				if (staticSymbolTileMap != null)
					staticSymbolTileMap.DrawMid (staticFrame, xMid, yMid, transform);
			}
		}

		/** get the image index of the static symbol */
		public int GetStaticFrameImageIndex()
		{
			int index = staticFrame;
			return index;
		}

		/// <summary>
		/// Reverses only the direction and leaves currentFrame unchanged, so playback continues
		/// from the same frame.
		/// </summary>
		public virtual void FlipPlayback()	
		{ 
			bIsAnimatingForward = !bIsAnimatingForward;
		}

		public virtual void SetPingPong(bool newPingPong)
		{
			pingPong = newPingPong;
		}

		public void SetPhantomTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn)
		{
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap    = animationTileMapIn;
		}
		
		/// <summary>
		/// Clears the static map, so draws made while not playing will draw nothing.
		/// </summary>
		public void SetPhantomTileMap(PhantomTileMap animationTileMapIn)
		{
			staticSymbolTileMap = null;
			animationTileMap    = animationTileMapIn;
		}

		/// <summary>
		/// Copies timing and pause state as well, so the copy continues from the same frame and
		/// time point as the source.
		/// </summary>
		public virtual AnimatingTileMap Clone()
		{
			AnimatingTileMap clonedAnimation = new AnimatingTileMap();
			clonedAnimation.staticFrame 		= staticFrame;
			clonedAnimation.startFrame			= startFrame;
			clonedAnimation.endFrame			= endFrame;
			clonedAnimation.holdFrame			= holdFrame; 
			clonedAnimation.loopBackToFrame		= loopBackToFrame;
			clonedAnimation.bLoops				= bLoops;
			clonedAnimation.pingPong 			= pingPong; 
			clonedAnimation.fps					= fps;
			
			clonedAnimation.staticSymbolTileMap = staticSymbolTileMap;
			clonedAnimation.animationTileMap    = animationTileMap;
			
			clonedAnimation.isAnimating			= isAnimating;
			clonedAnimation.lastUpdateTime		= lastUpdateTime;
			clonedAnimation.loopDelay			= loopDelay; 
			clonedAnimation.currentFrame		= currentFrame;
			clonedAnimation.bPaused				= bPaused;
			clonedAnimation.pausedStartTime		= pausedStartTime;
			clonedAnimation.bIsAnimatingForward	= bIsAnimatingForward;

			return clonedAnimation;
		}

		public PhantomTexture GetStaticTexture()
		{
			// Requires a static symbol map, because it is used here without a null check.
			return staticSymbolTileMap.GetTilemapTexture(staticFrame);
		}

		public PhantomTexture GetTexture(int iFrameIndex)
		{
			// Looks up the given index in the static symbol map, not in the animation map.
			return staticSymbolTileMap.GetTilemapTexture(iFrameIndex);	
		}

		/// <summary>
		/// Copies the same fields as Clone, but into this existing instance.
		/// </summary>
		public virtual void CopyAnimationStateFrom(AnimatingTileMap anim)
		{
			staticFrame 		= anim.staticFrame;
			startFrame			= anim.startFrame;
			endFrame			= anim.endFrame;
			holdFrame			= anim.holdFrame; 
			loopBackToFrame		= anim.loopBackToFrame;
			bLoops				= anim.bLoops;
			pingPong 			= anim.pingPong; 
			fps					= anim.fps;
			
			staticSymbolTileMap = anim.staticSymbolTileMap;
			animationTileMap    = anim.animationTileMap;
			
			isAnimating			= anim.isAnimating;
			lastUpdateTime		= anim.lastUpdateTime;
			loopDelay			= anim.loopDelay; 
			currentFrame		= anim.currentFrame;
			bPaused				= anim.bPaused;
			pausedStartTime		= anim.pausedStartTime;
			bIsAnimatingForward	= anim.bIsAnimatingForward;
		}
	}
}

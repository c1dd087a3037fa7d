/*
 * Kirk warp that extends the base intro with two title sprites and a green-girl animation. It also
 * makes every Kirk symbol visible in the five reels by three rows wild, and covers each one with a
 * result animation and a sparkle animation. InitializeAssets builds the sprites and overlay arrays
 * and then calls Reset, so those must exist before any Init. Init appends its steps after the
 * intro and queues a later dummy action. Reset clears the wild flags and drops the overlay
 * sprites, and the two render overrides draw the titles under the symbols and the rest above them.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
   	public class WinWarpKirk : HydraStarTrekWinWarp
   	{	   
	   	private PhantomSprite pSprite_KirkTitleBackground;
	   	private PhantomSprite pSprite_KirkTitle;
	   	private PhantomSprite pSprite_GreenGirl;
	   	
	   	private AnimatingTileMap pAnim_SymbolResult;
	   	private AnimatingTileMap pAnim_SymbolSparkles;
	   	
   		/// <summary>
   		/// Indexed [reel][row]. The outer index is reels 0 to 4; of each inner array only rows 0 to
   		/// 2 are used, matching reel positions 1 to 3.
   		/// </summary>
   		private PhantomSprite[][] pSprites_SymbolResultOverlay = new PhantomSprite[5][];
   		private PhantomSprite[][] pSprites_SymbolSparkleOverlay = new PhantomSprite[5][];
   		
      	public WinWarpKirk():base()
      	{
   			WinWarpName = "Kirks Gone Wild";
   			// Init plays both of these samples. Any other id passed to GetSample on this loader
   			// throws.
   			sl_Samples = new SampleLoader(new Dictionary<int, string>
   			{
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_WILD, "KirkWild"},
      			{HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX, "MQ_GreenGirlMix"}		// these two audio assets are VBR's and must be stopped
   			});
      	}  

		   /// <summary>
		   /// Frames come from the names PopulateStringArray builds from baseName and 1 to
		   /// frameCount, and they play as tiles 0 to frameCount - 1. For example, 41 frames gives
		   /// tiles 0 to 40 at 12 fps.
		   /// </summary>
		   private AnimatingTileMap AnimHelper(string baseName, int frameCount, float fps)
	   	{  		
	   		PhantomTileMap tilemap = assetMap_Warps.GetPhantomTileMap(HydraStarTrekHelper.PopulateStringArray(baseName, "_", 1, frameCount));
	   		return new AnimatingTileMap(tilemap,  0, frameCount - 1, fps, false, 0.0f );             // no delay, loop, or end callback 
	   	}

		public override void InitializeAssets()
		{
	  		base.InitializeAssets();
	  		
	      	PhantomTexture pTex_KirksTitleBackground = assetMap_Warps.GetPhantomTextureFromJSON("KirksTitleBackground");
	      	pSprite_KirkTitleBackground = new PhantomSprite(pTex_KirksTitleBackground);
            pSprite_KirkTitleBackground.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_TitleBackground));

         	PhantomTexture pTex_KirkTitle = assetMap_Warps.GetPhantomTextureFromJSON("KirksTitle");
         	pSprite_KirkTitle = new PhantomSprite(pTex_KirkTitle);
            pSprite_KirkTitle.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_Title));
 			
	     	// Create Anim Tilemaps
	     	pSprite_GreenGirl = new PhantomSprite(AnimHelper("KirksGreenGirlReelsAnim", 41, 12.0f));		
         	pSprite_GreenGirl.SetMidPosition(assetMap_Warps.cl_Coords.GetMidPoint(HydraStarTrekWinWarpEnums.COORDS_KirksGreenGirlReelsAnim));

	     	pAnim_SymbolResult = AnimHelper("KirksSymbolResultAnim", 56, 16.0f);
	     	pAnim_SymbolSparkles = AnimHelper("KirksSymbolSparklesAnim", 22, 16.0f);
	      	
			// The inner arrays are allocated only here, so Init and Reset depend on
			// InitializeAssets having run. The Reset call that follows finds every cell null at
			// this point and only zeroes the title fades.
			for (int r = 0; r < 5; r++)
			{
				pSprites_SymbolResultOverlay[r] = new PhantomSprite[5];
				pSprites_SymbolSparkleOverlay[r] = new PhantomSprite[5];
         	}

			// RESET
			Reset();
      	}
      	
      	/// <summary>
      	/// Continues from the fTime that base.Init leaves at the end of the intro. With the intro
      	/// ending at 14000 and a green-girl run of 3400 ms, the titles and girl appear at 14000 and
      	/// the girl fades out at 17400. If a Kirk symbol is visible, its overlays start at 17400
      	/// and a result animation of 3500 ms puts the dummy action at 20900; otherwise the dummy
      	/// action is at 17400. The base dummy action at 14000 stays queued, so completion waits for
      	/// the later one.
      	/// </summary>
      	protected override void Init()
      	{
	   		base.Init();

		   // Title background             
		   pSprite_KirkTitleBackground.ClearActionsQueue();
	      pSprite_KirkTitle.ClearActionsQueue();
         pSprite_KirkTitleBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
		   pSprite_KirkTitle.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
		   pSprite_KirkTitle.QueueStartAnimation(fTime);

	  		// the green girl
	     	float winwarp_duration = pSprite_GreenGirl.GetAnimatingTileMap().GetAnimationDuration();
	     	pSprite_GreenGirl.ClearActionsQueue();
         	pSprite_GreenGirl.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
	     	pSprite_GreenGirl.QueueStartAnimation(fTime);
		 	pSprite_GreenGirl.QueuePlaySound(fTime, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX));
	      	fTime += winwarp_duration;		// sample length is shorter than anim here
	      	// The last argument of 250 here, against 0 for the fade-ins, sets the length of the
	      	// fade-out. The sound fades over 1000 ms from the same moment.
	      	pSprite_GreenGirl.QueueFade(fTime, 1.0f, 0.0f, 250);
	      	pSprite_GreenGirl.QueueFadeOutSound(fTime, 1000.0f, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_GIRLMIX));
	      
		   // see if Kirk is in view.
		   HydraSymbol hydraSymbol;
		   // Scans reel positions 1 to 3 (s + 1) of each of the five reels.
		   HydraReelSet hydraReels = HydraStarTrekSlotGame.Instance.GetReelSet();
		   bool special_queued = false;

		   for(int r = 0; r < 5; r++)
			{
			   for (int s = 0; s < 3; ++s)
			   {
				   	hydraSymbol = hydraReels.GetHydraSymbolImage(r, s + 1);

					if (hydraSymbol.GetIndex() == HydraStarTrekSlotGame.Instance.GetKirkSymbol())
					{
						// special_queued makes the duration capture and the later KIRK_WILD sound
						// happen once, however many Kirk symbols are visible.
						if (!special_queued)
						{
						   	special_queued = true;		
						   	winwarp_duration = pAnim_SymbolResult.GetAnimationDuration();
						}	
						
						// make the symbol wild
						hydraSymbol.SetWildBehavior(true, true);
						
						// SymbolWin Animation
						if (pSprites_SymbolResultOverlay[r][s] == null)
				      {
				          // A new sprite is made only for an empty cell, and Reset nulls the
				          // cells, so each run normally gets fresh sprites.
				          pSprites_SymbolResultOverlay[r][s] = new PhantomSprite(pAnim_SymbolResult);
				      }
						
						// The fade is zeroed and the tile rewound so the overlay stays hidden on
						// its first frame until the fade-in queued at fTime.
						pSprites_SymbolResultOverlay[r][s].SetFadeLevel(0.0f);
						pSprites_SymbolResultOverlay[r][s].SetCurrentTile(0);
						pSprites_SymbolResultOverlay[r][s].QueueFade(fTime,  0.0f, 1.0f, 0.0f);
						pSprites_SymbolResultOverlay[r][s].SetMidPosition(hydraReels.GetSymbolMidPosition(r, s + 1));
						pSprites_SymbolResultOverlay[r][s].QueueStartAnimation(fTime);

						// SymbolSparkle Animations
						if (pSprites_SymbolSparkleOverlay[r][s] == null)
				      {
				          pSprites_SymbolSparkleOverlay[r][s] = new PhantomSprite(pAnim_SymbolSparkles);
				      }

						pSprites_SymbolSparkleOverlay[r][s].SetFadeLevel(0.0f);
						pSprites_SymbolSparkleOverlay[r][s].SetCurrentTile(0);
						pSprites_SymbolSparkleOverlay[r][s].QueueFade(fTime,  0.0f, 1.0f, 0.0f);
						// The sparkle fades out over 250 after one pass of its own animation,
						// which does not depend on the result animation's length.
						pSprites_SymbolSparkleOverlay[r][s].QueueFade(fTime + pAnim_SymbolSparkles.GetAnimationDuration(),  1.0f, 0.0f, 250); 
						pSprites_SymbolSparkleOverlay[r][s].SetMidPosition(hydraReels.GetSymbolMidPosition(r, s + 1));
						pSprites_SymbolSparkleOverlay[r][s].QueueStartAnimation(fTime);
				   }
			   }
	      	}

	      	// The main sound rides on the title sprite's queue at the moment the symbol overlays
	      	// start.
	      	if (special_queued)
	      	{	
				pSprite_KirkTitle.QueuePlaySound(fTime, sl_Samples.GetSample(HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_KIRK_WILD));		// main sound is played here
				fTime += winwarp_duration;					   // extend duration to look at symbols - don't use the longer green girl - so her audio won't get clipped
	      	}
	      	
			// Queued after all other actions, so Update stays true until this point.
			pSprite_Dummy.QueueDummyAction(fTime, 1.0f);    // dummy action at the end WinWarp period => 1 millisecond
      	}
      	
      	/// <summary>
      	/// The base result is discarded; the returned expression is the same one the base computes.
      	/// </summary>
      	protected override bool Update()
      	{
	   		base.Update();
	   		return !pSprite_Dummy.ActionsComplete();
      	}
      	
      	/// <summary>
      	/// The wild flag is cleared only at cells holding a result overlay. Init creates those at
      	/// exactly the cells it made wild.
      	/// </summary>
      	protected override void Reset()
      	{
	  		base.Reset();
	  		
	  		pSprite_KirkTitleBackground.SetFadeLevel(0.0f);
	  		pSprite_KirkTitle.SetFadeLevel(0.0f);

	  		HydraSymbol hydraSymbol;

	  		for(int r = 0; r < 5; r++)
			{
				for (int s = 0; s < 3; ++s)
				{
					if (pSprites_SymbolResultOverlay[r][s] != null)
					{
						pSprites_SymbolResultOverlay[r][s] = null;
						hydraSymbol = HydraStarTrekSlotGame.Instance.GetReelSet().GetHydraSymbolImage(r, s + 1);
						hydraSymbol.SetWildBehavior(false, false);
					}
					if (pSprites_SymbolSparkleOverlay[r][s] != null)
					{
						pSprites_SymbolSparkleOverlay[r][s] = null;
					}
				}
			}
      	}
      	
   		protected override void RenderPreSymbol()
   		{
   		   	base.RenderPreSymbol();
   		   	
   		   	pSprite_Dummy.Update();
   		   	
   		   	pSprite_KirkTitleBackground.Update();
	   		pSprite_KirkTitleBackground.Draw();
	   		
	   		pSprite_KirkTitle.Update();
	   		pSprite_KirkTitle.Draw();
   		}

   		/// <summary>
   		/// Draw order puts the girl first, then for each cell the result animation and the sparkle
   		/// animation on top of it.
   		/// </summary>
   		protected override void RenderOverlay()
   		{
	  		base.RenderOverlay();
	  		
	   		pSprite_GreenGirl.Update();
	   		pSprite_GreenGirl.Draw();
  
   		    for(int r = 0; r < 5; r++)
			{
				for (int s = 0; s < 3; ++s)
				{
					if (pSprites_SymbolResultOverlay[r][s] != null)
					{
		  				pSprites_SymbolResultOverlay[r][s].Update();
		  				pSprites_SymbolResultOverlay[r][s].Draw();
					}
					if (pSprites_SymbolSparkleOverlay[r][s] != null)
					{
				  		pSprites_SymbolSparkleOverlay[r][s].Update();
				  		pSprites_SymbolSparkleOverlay[r][s].Draw();
					}
				}
			}
   		}
   	}
}

/*
 * Holds the integer ids for the seven win warps, their screen-coordinate slots and their audio
 * samples, and an abstract base class that plays one timed win-warp sequence at a time. Factory
 * appends a new warp object to the static WinWarpList, and the win-warp asset map walks that list
 * when it configures and loads assets, so warps must be created before assets load. InitWinWarp
 * marks one list entry active by position. UpdateWinWarp, ResetWinWarp and the two render methods
 * then forward to that entry only while WinWarpActive is true. The warp ends when the dummy
 * sprite's queued actions are complete.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.StarTrek;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{

 	//////////////////////////////////////////////////////////////////
   	///////////////////// WinWarp Enums //////////////////////////////
   	//////////////////////////////////////////////////////////////////
   	public class HydraStarTrekWinWarpEnums
   	{
      		////////////////////  WinWarps  /////////////////////////////
      		public const int WINWARP_KIRK      = 0;
      		public const int WINWARP_SPOCK     = 1;
      		public const int WINWARP_SCOTTY    = 2;
      		public const int WINWARP_DILITHIUM = 3;
      		public const int WINWARP_ENTERPRISE= 4;
      		public const int WINWARP_ROCK      = 5;
      		public const int WINWARP_UPGRADE   = 6;
      		/// <summary>
      		/// One past the last warp id. Factory has one case for each of the ids 0 to 6.
      		/// </summary>
      		public const int WINWARP_COUNT     = 7;

      		////////////////////  COORDS  /////////////////////////////////
      		public const int COORDS_WinWarpIntro = 0;          /////  last entry to base class enums
      
      		/// <summary>
      		/// Each coordinate id is one more than the previous, counting from COORDS_WinWarpIntro,
      		/// so the ids run 0 to 11 and COORDS_COUNT is 12. Inserting an entry shifts every later
      		/// id, and the ids are passed to cl_Coords.GetMidPoint to read positions from the
      		/// WinWarps_ScreenCoords text asset.
      		/// </summary>
      		public const int COORDS_TitleBackground = COORDS_WinWarpIntro + 1;
      		public const int COORDS_Title = COORDS_TitleBackground + 1;
      		public const int COORDS_DilithiumCrystalsReelsAnim = COORDS_Title + 1;
	      	public const int COORDS_EnterpriseReelsAnim = COORDS_DilithiumCrystalsReelsAnim + 1;
      		public const int COORDS_RockCreatureStart = COORDS_EnterpriseReelsAnim + 1;
      		public const int COORDS_RockCreatureStop = COORDS_RockCreatureStart + 1;
      		public const int COORDS_SpockReelAnim = COORDS_RockCreatureStop + 1;
      		public const int COORDS_SpockReelsFontRect = COORDS_SpockReelAnim + 1;
      		public const int COORDS_SymbolUpgradeDoorLeft = COORDS_SpockReelsFontRect + 1;
      		public const int COORDS_SymbolUpgradeDoorRight = COORDS_SymbolUpgradeDoorLeft + 1;
		   	public const int COORDS_KirksGreenGirlReelsAnim = COORDS_SymbolUpgradeDoorRight + 1;
      		public const int COORDS_COUNT = COORDS_KirksGreenGirlReelsAnim + 1;

      		////////////////////  SAMPLE FILENAMES  /////////////////////////////
		   	public const int SAMPLE_WINWARP_KIRK_WILD              =  0;
		   	/// <summary>
		   	/// Sample ids are the dictionary keys in each warp's SampleLoader. A warp registers
		   	/// only the ids it lists in its constructor, and GetSample with any other id throws
		   	/// from the dictionary lookup.
		   	/// </summary>
		   	public const int SAMPLE_WINWARP_KIRK_GIRLFRONT         =  1;
		   	public const int SAMPLE_WINWARP_KIRK_GIRLMIX           =  2;
		   	public const int SAMPLE_WINWARP_KIRK_GIRLREAR          =  3;
		   	public const int SAMPLE_WINWARP_SPOCK_LIVELONG         =  4;
		   	public const int SAMPLE_WINWARP_SCOTTY_SPEECH          =  5;
		   	public const int SAMPLE_WINWARP_DILITHIUM              =  6;
   		   	public const int SAMPLE_WINWARP_ENTERPRISE_RESPIN      =  7;
		   	public const int SAMPLE_WINWARP_ENTERPRISE_FEATURE     =  8;
		   	public const int SAMPLE_WINWARP_ENTERPRISE_REELSTOP    =  9;
		   	public const int SAMPLE_WINWARP_ROCK_STOP              = 10;
		   	public const int SAMPLE_WINWARP_ROCK_UPDOWN            = 11;
		   	public const int SAMPLE_WINWARP_ROCK                   = 12;
		   	public const int SAMPLE_WINWARP_UPGRADE_SYMBOL         = 13;
		   	public const int SAMPLE_WINWARP_UPGRADE_DOORS          = 14;
		   	public const int SAMPLE_WINWARP_UPGRADE_DOORS_CLOSE    = 15;
		   	public const int SAMPLE_WINWARP_UPGRADE_DOOORS_OPEN    = 16;	
   	}
   	
   	
	//////////////////////////////////////////////////////////////////
	///////////////////// WINWARP BASE CLASS /////////////////////////
	//////////////////////////////////////////////////////////////////
	public abstract class HydraStarTrekWinWarp
	{
	     	/// <summary>
	     	/// Both maps are reached through their static Instance, which the asset map sets in its
	     	/// constructor, so these properties return null until that map has been built.
	     	/// </summary>
	     	protected HydraStarTrekAssetMap assetMap_Base {get{return HydraStarTrekAssetMap.Instance;}}
	     	protected HydraStarTrekWinWarpAssetMap assetMap_Warps {get{return HydraStarTrekWinWarpAssetMap.Instance;}}
		   	
		   	/// <summary>
		   	/// Every derived constructor assigns this. The base InitAssetConfigs and
		   	/// InitializeAssets dereference it without a check.
		   	/// </summary>
		   	protected SampleLoader sl_Samples;			
		   	/// <summary>
		   	/// Schedule cursor in milliseconds. Init seeds it from the current time and moves it
		   	/// forward by each animation duration, and derived Init overrides keep queueing from
		   	/// where base.Init leaves it.
		   	/// </summary>
		   	protected float fTime;
		   	
		   	/// <summary>
		   	/// Shared by every warp. Entries are addressed by position through s_ActiveWarp, not
		   	/// looked up by warp id.
		   	/// </summary>
		   	public static PhantomArrayList<HydraStarTrekWinWarp> WinWarpList = new PhantomArrayList<HydraStarTrekWinWarp>();
		   	public static bool WinWarpActive{ get; set; }
		   	public string WinWarpName = string.Empty;
		   	
		   	protected PhantomSprite pSprite_Dummy = new PhantomSprite();  // dummy sprite to monitor duration of winwarp. When this finishes the warp is complete.
		   
		   	/// <summary>
		   	/// Stays -1 until InitWinWarp runs, and is read only while WinWarpActive is true.
		   	/// </summary>
		   	private static int s_ActiveWarp = -1;			
	
	   	/// <summary>
	   	/// Returns null on every path; the created warp is reachable only through WinWarpList. Each
	   	/// call appends a new object, so repeating an id adds a duplicate and shifts later
	   	/// positions. An unknown id adds nothing.
	   	/// </summary>
	   	public static HydraStarTrekWinWarp Factory(int warpId)
   		{
      			switch (warpId)
      			{
         			case HydraStarTrekWinWarpEnums.WINWARP_KIRK:
            			WinWarpList.Add(new WinWarpKirk());
         			break;

         			case HydraStarTrekWinWarpEnums.WINWARP_SPOCK:
            			WinWarpList.Add(new WinWarpSpock());
         			break;

         			case HydraStarTrekWinWarpEnums.WINWARP_SCOTTY:
            			WinWarpList.Add(new WinWarpScotty());
         			break;

         			case HydraStarTrekWinWarpEnums.WINWARP_DILITHIUM:
            			WinWarpList.Add(new WinWarpDilithium());
         			break;

         			case HydraStarTrekWinWarpEnums.WINWARP_ENTERPRISE:
            			WinWarpList.Add(new WinWarpEnterprise());
         			break;
         
         			case HydraStarTrekWinWarpEnums.WINWARP_ROCK:
            			WinWarpList.Add(new WinWarpRock());
         			break;

         			case HydraStarTrekWinWarpEnums.WINWARP_UPGRADE:
            			WinWarpList.Add(new WinWarpUpgrade());
         			break;

               		// need to update this props file value too if the count is adjusted
         			
         			default:
         			break;
      			}

      			return null;
   		}
	   	
	   	/// <summary>
	   	/// Empties the shared list, so later Factory calls fill it again from position 0.
	   	/// </summary>
	   	public static void OnDestroy()
	   	{
		   		WinWarpList.Clear();      	
	   	}
	   	
	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////  INITIALIZE / UPDATE / RESET / RENDER STATIC METHODS  /////////
	////////////////////////////////////////////////////////////////////////////////////////////
   		public static void InitWinWarp(int selected)
   		{
   		   // A warp starts only when none is running, so a second call made while one is active is
   		   // ignored. Event 101 sent here is paired with event 100 sent by ResetWinWarp.
   		   if (!WinWarpActive)
   		   {	
		   		SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent( 101, 1 ));
		   		WinWarpActive = true;
		   		s_ActiveWarp = selected;
		   		// selected is a list position. It equals the warp id only when Factory was called
		   		// in id order.
		   		WinWarpList[s_ActiveWarp].Init();
		   	}
   		}

		/// <summary>
		/// Returns false when no warp is active. When the active warp finishes, this does not clear
		/// WinWarpActive; that is left to ResetWinWarp.
		/// </summary>
		public static bool UpdateWinWarp()
		{
		   return WinWarpActive ? WinWarpList[s_ActiveWarp].Update() : false;
		}
	
		public static void ResetWinWarp()
		{
	     		// The subclass Reset runs while the warp is still marked active, then the flag is
	     		// cleared.
	     		if (WinWarpActive)
	     		{
		     		 WinWarpList[s_ActiveWarp].Reset();
		     		 WinWarpActive = false;
		     		 // make sure we clear the state we set for the buildup
					 SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent( 100, 1 ));
	     		}
		}
	
		/// <summary>
		/// The base RenderPreSymbol is where the dummy sprite and the intro sprite are updated, so
		/// this must be called every frame for the warp's queued actions to progress.
		/// </summary>
		public static void RenderPreSymbolLayer()
		{
		     if (WinWarpActive)
		     {	
	      		WinWarpList[s_ActiveWarp].RenderPreSymbol();
	  		 }	 
	     }
	
	     
	     /// <summary>
	     /// The base RenderOverlay is empty; only warps that override it draw anything here.
	     /// </summary>
	     public static void RenderGameOverlay()
		 {
	     	if (WinWarpActive)
	     	{	
	      		WinWarpList[s_ActiveWarp].RenderOverlay();
	  		}
	     }

		// override these in derived classes
		/////////////////////////////////////
		public virtual void InitAssetConfigs(AssetConfig config)
		{
		   // Adds every registered sample name as an audio asset to the config supplied by the
		   // win-warp asset map.
		   foreach (KeyValuePair<int, string> entry in sl_Samples.Map)
		      config.AddFileToLoad(new AssetData(entry.Value, AssetType.Audio));  		// audio is in main asset config set
		}

		/// <summary>
		/// Looks up each loaded sample by name and stores it under its id. SampleLoader.SetSample
		/// uses Dictionary.Add, so running this twice on the same warp throws on the repeated key.
		/// </summary>
		public virtual void InitializeAssets()
		{
		   foreach (KeyValuePair<int, string> entry in sl_Samples.Map)
		      sl_Samples.SetSample(entry.Key, assetMap_Warps.GetPhantomSample(entry.Value));
		}

	   	/// <summary>
	   	/// Builds the intro timeline from the current time T. For example, with T = 10000 and an
	   	/// intro lasting 4000 ms, the intro fades in and starts animating at 10000. Its fade-out
	   	/// and the 1 ms dummy action are then queued at 14000, and fTime is left at 14000.
	   	/// </summary>
	   	protected virtual void Init()
	   	{
      		Debug.Log("******************************************   WinWarp Triggered - " + WinWarpName);
      		// Clearing both queues first stops actions left over from an earlier run of a warp
      		// from replaying.
      		assetMap_Warps.pSprite_WarpIntro.ClearActionsQueue();
      		pSprite_Dummy.ClearActionsQueue();
      		fTime = PhantomUtil.PhantomGetTimeMS();
      		float warp_duration = assetMap_Warps.pSprite_WarpIntro.GetAnimatingTileMap().GetAnimationDuration();
      		assetMap_Warps.pSprite_WarpIntro.QueueFade(fTime, 0f, 1f, 0f);
      		assetMap_Warps.pSprite_WarpIntro.QueueStartAnimation(fTime);
      		fTime += warp_duration;
      		assetMap_Warps.pSprite_WarpIntro.QueueFade(fTime, 1f, 0f, 0f);
      		pSprite_Dummy.QueueDummyAction(fTime, 1f);    // dummy action at the end WinWarp period => 1 millisecond
	   	}

      	/// <summary>
      	/// Reports true while the dummy sprite still has queued actions, so the latest dummy action
      	/// queued sets when the warp ends.
      	/// </summary>
      	protected virtual bool Update()
      	{
         	return !pSprite_Dummy.ActionsComplete();
      	}

      	/// <summary>
      	/// Empty in the base class. Overrides undo whatever their Init changed on the reels.
      	/// </summary>
      	protected virtual void Reset()
      	{
      	}
     	
     	/// <summary>
     	/// Draws the intro animation beneath the symbol layer.
     	/// </summary>
     	protected virtual void RenderPreSymbol()
      	{
     	   	pSprite_Dummy.Update();
     	   	assetMap_Warps.pSprite_WarpIntro.Update();
     	   	assetMap_Warps.pSprite_WarpIntro.Draw();
      	}

      	protected virtual void RenderOverlay()
      	{
      	}
   	}
}

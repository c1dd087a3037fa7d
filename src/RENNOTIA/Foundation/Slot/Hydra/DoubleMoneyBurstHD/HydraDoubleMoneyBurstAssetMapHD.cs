/*
 * Declares the double money burst game's textures, fonts, particle systems, sounds and AE
 * compositions, and fills them in two steps. InitAssetConfigs lists every file to load from a
 * single bundle. After the base unpack, InitializeAssets pulls each loaded item out by name into
 * its field. A name used in the second step has to match one registered in the first, or in the
 * data files it lists. Otherwise the lookup has nothing to return.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD
{
    /// <summary>
	/// List of game-specific assets and how to load these assets
	/// </summary>
	public class HydraDoubleMoneyBurstAssetMapHD : AssetMap {


        #region Game-specific textures
        public PhantomTexture		 pTexture_BurstLinesBottom;
		public PhantomTexture		 pTexture_BurstLinesTop; 
		public PhantomTexture		 pTexture_BurstMeter; 
		public PhantomTexture		 pTexture_DarkenBurstLines;
		public PhantomTexture		 pTexture_ReelFrame;
		public PhantomTexture		 pTexture_TeethBottom;
		public PhantomTexture		 pTexture_TeethTop;
		public PhantomTexture		 pTexture_ThreeBonusSymbolTransMessage; 
		public PhantomTexture		 pTexture_BothSetsHeldTransMessage;		
		public PhantomTexture		 pTexture_TopSetHeldTransMessage; 
		public PhantomTexture		 pTexture_BotSetHeldTransMessage;		         
		public PhantomTexture		 pTexture_BonusMessageBackground;
		#endregion
		#region Game-specific tilemaps
        public PhantomTileMap		 pTileMap_BurstNumber;
		public PhantomTileMap		 pTileMap_RedBallOpens;
		#endregion
		#region Game-specific animatingtilemaps
		public AnimatingTileMap		 animTileMap_BigWinTally;
		public AnimatingTileMap		 animTileMap_WhiteRectangle;
		#endregion
		#region Game-specific fonts
		public PhantomFont			 pFont_BigWin;
		public PhantomFont			 pFont_MessageBar;
		public PhantomFont			 pFont_Message;
		public PhantomFont			 pFont_Meter;
		public PhantomFont			 pFont_Tally;
		public PhantomFont			 pFont_Win;
		public PhantomFont			 pFont_TransitionMessage;
		#endregion
		#region Game-specific particle systems
		public NewPhantomParticleSystem pParticle_BigWin;		
		public NewPhantomParticleSystem pParticle_BigWinOutro;
		#endregion
		#region Game-specific sounds
		/// <summary>
		/// Holds 16 samples, matching the 16 files registered in InitAssetConfigs. The slot index
		/// is not the file number: InitializeAssets puts file 5 in slot 0 and file 1 in slot 12.
		/// </summary>
		public PhantomSample[]		  pSample_BonusWinLine = new PhantomSample[16];   
		public PhantomSample   		  pSample_ChunkReelStop;
		public PhantomSample		  pSample_ClassicBigWin;
		public PhantomSample		  pSample_ReelStopGrpReels;
		public PhantomSample		  pSample_MoneyBurstTransCloseV4;			//transition out
		public PhantomSample		  pSample_MoneyBurstTransitionOpen;			//transition in
		#endregion
		#region Game-specific AEC
		public AnimatingAEComposition ae_BonusTransIn;							//transition in
		public AnimatingAEComposition ae_BonusTransOut;							//transition out
		#endregion


		/// <summary>
		/// The atlas is handed to the base constructor as its loader. This class adds no setup of
		/// its own beyond the two overrides below.
		/// </summary>
		public HydraDoubleMoneyBurstAssetMapHD( Atlas atlas ) : base( ((ILoader)atlas) ) {

		}

		/// <summary>
		/// Initializes the major assets lists - override 
		/// </summary>
		protected override void InitAssetConfigs () 
		{
			// The base configs are set up first. This game's bundle config is then appended to
			// assetConfigs at the end of this method.
			base.InitAssetConfigs();

			// Every file added below belongs to this one bundle. The config only takes effect once
			// it is added to assetConfigs.
			AssetConfig assetConfig = new AssetConfig( "HydraDoubleMoneyBurstHD.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha2"));
			// The "Fonts" JSON is where GetPhantomFont later finds each font by prefix.
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			// The coordinates file is loaded as plain text, not as JSON atlas data.
			assetConfig.AddFileToLoad(new AssetData("DMBbaseHDCoords", AssetType.Text));

			// Registered under the same name that GetNewParticleSystem uses in InitializeAssets.
			// If either side is renamed, the other must change to match.
			assetConfig.AddFileToLoad( new WrappedAssetData("BigWinIntroAndLoop", "BigWinIntroAndLoop", typeof( NewPhantomParticleSystem ) ) );
			assetConfig.AddFileToLoad( new WrappedAssetData("BigWinOutro", "BigWinOutro", typeof( NewPhantomParticleSystem ) ) );

			// Since i runs from 0 to 15 and the name uses i+1, this registers JW2_BONUS_WINLINE_1
			// through JW2_BONUS_WINLINE_16. That is one file per slot of pSample_BonusWinLine.
			for (int i = 0; i < 16; ++i) {
				assetConfig.AddFileToLoad(new AssetData("JW2_BONUS_WINLINE_" + (i+1), "JW2_BONUS_WINLINE_" + (i+1), AssetType.Audio));
			}			
			
			assetConfig.AddFileToLoad( new AssetData("CHUNKREELSTOP", "CHUNKREELSTOP", AssetType.Audio));  
			assetConfig.AddFileToLoad( new AssetData("CLASSIC_BIGWIN", "CLASSIC_BIGWIN", AssetType.Audio));  
			assetConfig.AddFileToLoad( new AssetData("REELSTOP_GRP_REELS", "REELSTOP_GRP_REELS", AssetType.Audio));  				
			assetConfig.AddFileToLoad( new AssetData("MONEYBURST_TRANS_CLOSE_v4", "MONEYBURST_TRANS_CLOSE_v4", AssetType.Audio));  				
			assetConfig.AddFileToLoad( new AssetData("MONEYBURST_TRANSITION_OPEN", "MONEYBURST_TRANSITION_OPEN", AssetType.Audio));  				

			// Both compositions are built at the current view width and height. They are fetched
			// later by these exact names through GetAeComposition.
			assetConfig.AddFileToLoad(new WrappedAssetData("DMBTransitionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("DMBTallyAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			// The config is added only after all of its files have been queued.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Unpacks game-specific assets - override in child to load any required game-specific assets
		/// </summary>
		protected override void InitializeAssets () {


			// Runs the base unpack before any game-specific lookup below.
			base.InitializeAssets();


			// Set texture size - currently the same for all textures
			int nTextureWidth = 2048;
			// The same 2048 by 1152 size is passed with every texture lookup in this method. A
			// texture on a sheet of another size would need its own values.
			int nTextureHeight = 1152;

			// Textures
			pTexture_BurstLinesBottom = GetPhantomTextureFromJSON("BurstLinesBottom", nTextureWidth, nTextureHeight);
			pTexture_BurstLinesTop = GetPhantomTextureFromJSON("BurstLinesTop", nTextureWidth, nTextureHeight);
			pTexture_DarkenBurstLines = GetPhantomTextureFromJSON( "DarkenBurstLines", nTextureWidth, nTextureHeight );
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame", nTextureWidth, nTextureHeight);
			pTexture_TeethBottom = GetPhantomTextureFromJSON("TeethBottom", nTextureWidth, nTextureHeight);
			pTexture_TeethTop = GetPhantomTextureFromJSON("TeethTop", nTextureWidth, nTextureHeight);

			// Transition Textures
			pTexture_BonusMessageBackground = GetPhantomTextureFromJSON("TransitionBackground", nTextureWidth, nTextureHeight);
			// The atlas names differ from the field names. "TransitionMessageBig" is the three
			// bonus symbol message, "Set1Held" the top set and "Set2Held" the bottom set.
			pTexture_ThreeBonusSymbolTransMessage = GetPhantomTextureFromJSON("TransitionMessageBig", nTextureWidth, nTextureHeight);
			pTexture_BothSetsHeldTransMessage = GetPhantomTextureFromJSON("TransitionMessageBothSetsHeld", nTextureWidth, nTextureHeight);
			pTexture_TopSetHeldTransMessage = GetPhantomTextureFromJSON("TransitionMessageSet1Held", nTextureWidth, nTextureHeight);
			pTexture_BotSetHeldTransMessage = GetPhantomTextureFromJSON("TransitionMessageSet2Held", nTextureWidth, nTextureHeight);
			
	
			// Assign the .fnt data to dynamic fonts
			pFont_BigWin = GetPhantomFont("Fonts", "BigWinFont_");
			pFont_MessageBar = GetPhantomFont("Fonts", "MessageBarFont_");
			pFont_Message = GetPhantomFont("Fonts", "MessageFont_");
			pFont_Meter = GetPhantomFont("Fonts", "MeterFont_");
			pFont_Tally = GetPhantomFont("Fonts", "TallyFont_");
			pFont_TransitionMessage = GetPhantomFont("Fonts", "TransMessageFont_");
			pFont_Win = GetPhantomFont("Fonts", "WinFont_");

			// Particles
			pParticle_BigWin = GetNewParticleSystem("BigWinIntroAndLoop");
			// ActivateFullOffset is called on each particle system right after it is fetched.
			pParticle_BigWin.ActivateFullOffset();
			pParticle_BigWinOutro = GetNewParticleSystem("BigWinOutro");
			pParticle_BigWinOutro.ActivateFullOffset();

			// Assign animating tilemaps
			animTileMap_WhiteRectangle = new AnimatingTileMap(GetPhantomTileMap(new string[]{"TransparentRectangle", "WhiteRectangle"}), 0, 1, 8);
            
			// Get the BonusWinLine sound objects
			pSample_BonusWinLine[0]  = GetPhantomSample("JW2_BONUS_WINLINE_5");
			pSample_BonusWinLine[1]  = GetPhantomSample("JW2_BONUS_WINLINE_7");
			pSample_BonusWinLine[2]  = GetPhantomSample("JW2_BONUS_WINLINE_8");
			pSample_BonusWinLine[3]  = GetPhantomSample("JW2_BONUS_WINLINE_6");
			pSample_BonusWinLine[4]  = GetPhantomSample("JW2_BONUS_WINLINE_9");
			pSample_BonusWinLine[5]  = GetPhantomSample("JW2_BONUS_WINLINE_11");
			pSample_BonusWinLine[6]  = GetPhantomSample("JW2_BONUS_WINLINE_12");
			pSample_BonusWinLine[7]  = GetPhantomSample("JW2_BONUS_WINLINE_10");
			pSample_BonusWinLine[8]  = GetPhantomSample("JW2_BONUS_WINLINE_13");
			pSample_BonusWinLine[9]  = GetPhantomSample("JW2_BONUS_WINLINE_15");
			pSample_BonusWinLine[10] = GetPhantomSample("JW2_BONUS_WINLINE_16");
			pSample_BonusWinLine[11] = GetPhantomSample("JW2_BONUS_WINLINE_14");
			pSample_BonusWinLine[12] = GetPhantomSample("JW2_BONUS_WINLINE_1");
			pSample_BonusWinLine[13] = GetPhantomSample("JW2_BONUS_WINLINE_3");
			pSample_BonusWinLine[14] = GetPhantomSample("JW2_BONUS_WINLINE_4");
			pSample_BonusWinLine[15] = GetPhantomSample("JW2_BONUS_WINLINE_2");         
			
			// Get Bonus Game Clips
			pSample_ChunkReelStop			= GetPhantomSample("CHUNKREELSTOP");
			pSample_ClassicBigWin			= GetPhantomSample("CLASSIC_BIGWIN");
			pSample_ReelStopGrpReels		= GetPhantomSample("REELSTOP_GRP_REELS");		
			pSample_MoneyBurstTransCloseV4	= GetPhantomSample("MONEYBURST_TRANS_CLOSE_v4");		
			pSample_MoneyBurstTransitionOpen= GetPhantomSample("MONEYBURST_TRANSITION_OPEN");
			
			// The transition in comes from DMBTransitionAECompData. The transition out comes from
			// DMBTallyAECompData.
			ae_BonusTransIn = GetAeComposition("DMBTransitionAECompData");
			ae_BonusTransOut = GetAeComposition("DMBTallyAECompData");
		}
	}
}

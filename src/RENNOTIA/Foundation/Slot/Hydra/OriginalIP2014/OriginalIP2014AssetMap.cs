/*
 * Declares the asset list for one slot's celebration assets and then looks each asset up into
 * public fields that other code reads. The constructor builds a 7-by-4 table of voice clip names,
 * one per voice and win type. InitAssetConfigs registers every file in a single bundle config,
 * including one audio entry per cell of that table. InitializeAssets then fetches the loaded
 * assets by the same keys. Textures and particle systems go into arrays indexed by celebration
 * level (0–9), and only the levels listed have entries. The table must therefore be filled before
 * either override runs.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014
{
	public class OriginalIP2014AssetMap : AssetMap
	{
		/// <summary>
		/// Indexed by button sound kind: 0 is press, 1 is release and 2 is mouse-over, all set in
		/// InitializeAssets; slot 3 is never assigned and stays null.
		/// </summary>
		public PhantomSample[] pSample_ButtonSounds = new PhantomSample[4];
		/// <summary>
		/// Indexed [voice][win type] in the same order as the name table; each inner array is
		/// allocated in InitializeAssets, so until then every row is null.
		/// </summary>
		public PhantomSample[][] pSample_CelebrationVoice = new PhantomSample[7][];
		/// <summary>
		/// Holds Win1 to Win4 at indices 0 to 3; filled in InitializeAssets during the first voice
		/// row only.
		/// </summary>
		public PhantomSample[] pSample_CelebrationWins = new PhantomSample[4];
		/// <summary>
		/// Clip names indexed [voice][win type], built in the constructor and used as the asset key
		/// both when registering and when fetching the voice clips.
		/// </summary>
		private string[][] string_VoiceTypeCelebrations = new string[7][];
		
		/// <summary>
		/// Sized 10 and indexed by celebration level; only levels 6 to 9 get a texture, and lower
		/// levels stay null.
		/// </summary>
		public PhantomTexture[] pTexture_CelebrationAnims;
		
		/// <summary>
		/// Indexed by celebration level; only levels 6 to 9 are set.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_MainAreaCelebrations;
		/// <summary>
		/// Indexed by celebration level; only levels 4 to 9 are set, and several levels share a
		/// particle source under different keys.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_WinMeterCelebrations;
		
		public PhantomSample pSample_ButtonPressed;
		public PhantomSample pSample_ButtonReleased;
		public PhantomSample pSample_ButtonMouseOver;
		public PhantomSample pSample_ClickToStart;
		public PhantomSample pSample_ReelStop;
		public PhantomSample pSample_LeverPull;
		public PhantomSample pSample_InsertBill;
		public PhantomSample pSample_CreditCounter;
		public PhantomSample pSample_CelebrationFireworks;
		public PhantomSample pSample_CelebrationConfettiSmall;
		public PhantomSample pSample_CelebrationConfettiMed;
		public PhantomSample pSample_CelebrationConfettiLarge;
		public PhantomSample pSample_CelebrationCoins;
		public PhantomSample pSample_CelebrationBoom;
		public PhantomSample pSample_AchievementPopUp;
		
		public PhantomFont pFont_DashInfo;
		
		public CoordLoader coordLoader_OIP;
		
		/// <summary>
		/// Fills the clip name table by concatenating voice and win-type names, so every later
		/// lookup by name depends on this running first.
		/// </summary>
		public OriginalIP2014AssetMap(Atlas atlas) : base(atlas)
		{
			int i;
			string[] pVoiceNames = new string[7];
			string[] pWinTypeNames = new string[4];
			pVoiceNames[0] = "AmFemale1";
			pVoiceNames[1] = "AmMale1";
			pVoiceNames[2] = "BritishFemale1";
			pVoiceNames[3] = "BritishMale1";
			pVoiceNames[4] = "EpicMale";
			pVoiceNames[5] = "GameShow";
			pVoiceNames[6] = "YoungMale";
			// Win-type columns are 0 Good, 1 Amazing, 2 Incredible and 3 Excellent, which is not
			// the order the names are assigned in; code that picks a column by index relies on
			// this mapping.
			pWinTypeNames[1] = "AmazingWin";
			pWinTypeNames[3] = "ExcellentWin";
			pWinTypeNames[0] = "GoodWin";
			pWinTypeNames[2] = "IncredibleWin";
			for (i = 0; i < 7; i++)
			{
				string_VoiceTypeCelebrations[i] = new string[4];
				for (int j = 0; j < 4; j++)
				{
					// For example, voice 2 and win type 1 give "BritishFemale1" + "AmazingWin" =
					// "BritishFemale1AmazingWin".
					string_VoiceTypeCelebrations[i][j] = pVoiceNames[i] + pWinTypeNames[j];
				}
			}
		}
		
		/// <summary>
		/// Calls the base first, then adds one config for the bundle. Every key registered here
		/// must match a name requested in InitializeAssets.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			int i;
			int j;
			
			AssetConfig ac = new AssetConfig("OriginalIPBaseSlimmed.unity3d");
			// The screen-coordinate text is read back as a coord loader at the end of
			// InitializeAssets.
			ac.AddFileToLoad(new AssetData("WinCelebrationsText_ScreenCoords", AssetType.Text));
			ac.AddFileToLoad(new JsonAssetData("InfoMeterFont"));
			ac.AddFileToLoad(new JsonAssetData("WinCelebrationsText1"));
			
			ac.AddFileToLoad(new AssetData("ButtonPress", "ButtonPress", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("ButtonRelease", "ButtonRelease", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("MouseOver", "MouseOver", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("ReelStop", "ReelStop", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("LeverPull", "LeverPull", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("InsertBill", "InsertBill", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CreditCounter", "CreditCounter", AssetType.Audio));
			
			ac.AddFileToLoad(new AssetData("CelebrationFireworks", "CelebrationFireworks", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CelebrationConfettiSmall", "CelebrationConfettiSmall", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CelebrationConfettiMed", "CelebrationConfettiMed", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CelebrationConfettiLarge", "CelebrationConfettiLarge", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CelebrationCoins", "CelebrationCoins", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("CelebrationBoom", "CelebrationBoom", AssetType.Audio));
			
			ac.AddFileToLoad(new AssetData("AchievementPopUp", "AchievementPopUp", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Win1", "Win1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Win2", "Win2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Win3", "Win3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("Win4", "Win4", AssetType.Audio));
			
			// Registers all 28 voice clips (7 voices × 4 win types), using the table name as both
			// key and asset name.
			for (i = 0; i < 7; i++)
			{
				for (j = 0; j < 4; j++)
				{
					ac.AddFileToLoad(new AssetData(this.string_VoiceTypeCelebrations[i][j], this.string_VoiceTypeCelebrations[i][j], AssetType.Audio));
				}
			}
			
			// Each particle entry pairs a level-specific key with a source name; InitializeAssets
			// fetches by the key.
			ac.AddFileToLoad(new WrappedAssetData("CelebrationLevel3_Level6", "CelebrationLevel3", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationLevel4_Level7", "CelebrationLevel4", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationLevel5_Level8", "CelebrationLevel5", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationLevel6_Level9", "CelebrationLevel6", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter1_Level4", "CelebrationWinMeter1", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter2_Level5", "CelebrationWinMeter2", typeof(NewPhantomParticleSystem)));
			// The same source is registered under two keys here (levels 5 and 6), and under three
			// keys below (levels 7 to 9), so each level slot has its own lookup key.
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter2_Level6", "CelebrationWinMeter2", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level7", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level8", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));
			ac.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level9", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));
			
			// Nothing is registered until the config is added to the shared list, so any
			// AddFileToLoad call placed after this line would not be part of it.
			assetConfigs.Add(ac);
		}
		
		/// <summary>
		/// Resolves each asset registered in InitAssetConfigs into a field. Arrays keyed by
		/// celebration level are allocated at size 10, and the unused slots are left null, so
		/// readers must check for null before use.
		/// </summary>
		protected override void InitializeAssets()
		{
			this.pFont_DashInfo = this.GetPhantomFont("InfoMeterFont", "InfoMeterFont_");
			
			this.pTexture_CelebrationAnims = new PhantomTexture[10];
			this.pTexture_CelebrationAnims[6] = this.GetPhantomTextureFromJSON("GoodWinCelebration");
			this.pTexture_CelebrationAnims[7] = this.GetPhantomTextureFromJSON("ExcellentWinCelebration");
			this.pTexture_CelebrationAnims[8] = this.GetPhantomTextureFromJSON("AmazingWinCelebration");
			this.pTexture_CelebrationAnims[9] = this.GetPhantomTextureFromJSON("IncredibleWinCelebration");
			
			this.pParticle_MainAreaCelebrations = new NewPhantomParticleSystem[10];
			this.pParticle_MainAreaCelebrations[6] = this.GetNewParticleSystem("CelebrationLevel3_Level6");
			this.pParticle_MainAreaCelebrations[7] = this.GetNewParticleSystem("CelebrationLevel4_Level7");
			this.pParticle_MainAreaCelebrations[8] = this.GetNewParticleSystem("CelebrationLevel5_Level8");
			this.pParticle_MainAreaCelebrations[9] = this.GetNewParticleSystem("CelebrationLevel6_Level9");
			
			this.pParticle_WinMeterCelebrations = new NewPhantomParticleSystem[10];
			// Win-meter particles start at level 4, two levels below where the main-area particles
			// and textures start.
			this.pParticle_WinMeterCelebrations[4] = this.GetNewParticleSystem("CelebrationWinMeter1_Level4");
			this.pParticle_WinMeterCelebrations[5] = this.GetNewParticleSystem("CelebrationWinMeter2_Level5");
			this.pParticle_WinMeterCelebrations[6] = this.GetNewParticleSystem("CelebrationWinMeter2_Level6");
			this.pParticle_WinMeterCelebrations[7] = this.GetNewParticleSystem("CelebrationWinMeter3_Level7");
			this.pParticle_WinMeterCelebrations[8] = this.GetNewParticleSystem("CelebrationWinMeter3_Level8");
			this.pParticle_WinMeterCelebrations[9] = this.GetNewParticleSystem("CelebrationWinMeter3_Level9");
			
			this.pSample_ButtonPressed = this.GetPhantomSample("ButtonPress");
			this.pSample_ButtonReleased = this.GetPhantomSample("ButtonRelease");
			this.pSample_ButtonMouseOver = this.GetPhantomSample("MouseOver");
			// The indexed button array holds the same sample objects as the three single fields,
			// filled in press, release, mouse-over order by index.
			this.pSample_ButtonSounds[2] = this.pSample_ButtonMouseOver;
			this.pSample_ButtonSounds[0] = this.pSample_ButtonPressed;
			this.pSample_ButtonSounds[1] = this.pSample_ButtonReleased;
			this.pSample_ClickToStart = this.GetPhantomSample("StartButton");
			this.pSample_ReelStop = this.GetPhantomSample("ReelStop");
			this.pSample_LeverPull = this.GetPhantomSample("LeverPull");
			this.pSample_InsertBill = this.GetPhantomSample("InsertBill");
			this.pSample_CreditCounter = this.GetPhantomSample("CreditCounter");
			
			this.pSample_CelebrationFireworks = this.GetPhantomSample("CelebrationFireworks");
			this.pSample_CelebrationConfettiSmall = this.GetPhantomSample("CelebrationConfettiSmall");
			this.pSample_CelebrationConfettiMed = this.GetPhantomSample("CelebrationConfettiMed");
			this.pSample_CelebrationConfettiLarge = this.GetPhantomSample("CelebrationConfettiLarge");
			this.pSample_CelebrationCoins = this.GetPhantomSample("CelebrationCoins");
			this.pSample_CelebrationBoom = this.GetPhantomSample("CelebrationBoom");
			
			this.pSample_AchievementPopUp = this.GetPhantomSample("AchievementPopUp");
			
			int i;
			int j;
			for (i = 0; i < 7; i++)
			{
				// Each row is allocated here rather than at declaration, so the jagged array's
				// rows exist only after this method has run.
				this.pSample_CelebrationVoice[i] = new PhantomSample[4];
				for (j = 0; j < 4; j++)
				{
					this.pSample_CelebrationVoice[i][j] = this.GetPhantomSample(this.string_VoiceTypeCelebrations[i][j]);
					// The win stingers do not depend on voice, so they are loaded once on the
					// first row; j + 1 maps columns 0 to 3 onto Win1 to Win4.
					if (i == 0)
					{
						this.pSample_CelebrationWins[j] = this.GetPhantomSample("Win" + (j + 1).ToString());
					}
				}
			}
			
			// Built from the text asset registered first in InitAssetConfigs.
			this.coordLoader_OIP = this.GetCoordLoader("WinCelebrationsText_ScreenCoords");
		}
	}
}

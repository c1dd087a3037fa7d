/*
 * Loads a fixed set of big-win celebration textures from one asset bundle, wraps each one first as
 * a PhantomTexture and then as a PhantomSprite, and shows or hides those sprites in response to
 * payout information and slot events. The constructor does all the loading and registers a single
 * handler for four slot event types. Update and DrawMainAreaCelebrations then tick and draw the
 * same sixteen sprites each frame. SetPayoutDurationInfo raises those sixteen sprites to full fade
 * level when the win is at least ten times the bet, and a FINISHED_PAYOUT event sets them back to
 * zero through StopWinMeterCelebrations.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Celebration manager built on SlotCelebrationsManager; it keeps three parallel sets of fields
	/// per asset: the raw texture, its PhantomTexture wrapper and the sprite that is actually
	/// updated and drawn.
	/// </summary>
	public class WMSGPlusDeluxeCelebrations : SlotCelebrationsManager
	{
		
		/// <summary>
		/// Read once per instance in the constructor and passed to the bundle's Init, so changing
		/// it only affects celebrations constructed afterwards.
		/// </summary>
		public static int WMSGPlusDeluxeSlotCelebrationsBundleVersion = 1;
		
		/// <summary>
		/// Texture wrappers, one per asset loaded from the bundle; each is built from the Texture2D
		/// field of the same name and is handed on to the matching sprite.
		/// </summary>
		protected PhantomTexture ptBig_Win_Exclam_Magnificent;
		protected PhantomTexture ptBig_Win_Exclam_Outstanding;
		protected PhantomTexture ptBig_Win_Exclam_Terrific;
		protected PhantomTexture ptBig_Win_Exclam_Unbelievable;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected PhantomTexture ptBig_Win_GP_AwardText_FreeSpins;
		protected PhantomTexture ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected PhantomTexture ptBig_Win_TallyAwardOverlay;
		protected PhantomTexture ptBig_Win_Title_BigWin;
		protected PhantomTexture ptBig_Win_Title_MegaWin;
		protected PhantomTexture ptBig_Win_Title_SuperBigWin;
		
		/// <summary>
		/// Sprites built from the wrappers above. Only sixteen of them are ticked, drawn and faded;
		/// the free-spins award text, the fixed-width font and the tally overlay are created but
		/// never reached by those methods.
		/// </summary>
		protected PhantomSprite psBig_Win_Exclam_Magnificent;
		protected PhantomSprite psBig_Win_Exclam_Outstanding;
		protected PhantomSprite psBig_Win_Exclam_Terrific;
		protected PhantomSprite psBig_Win_Exclam_Unbelievable;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected PhantomSprite psBig_Win_GP_AwardText_FreeSpins;
		protected PhantomSprite psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected PhantomSprite psBig_Win_TallyAwardOverlay;
		protected PhantomSprite psBig_Win_Title_BigWin;
		protected PhantomSprite psBig_Win_Title_MegaWin;
		protected PhantomSprite psBig_Win_Title_SuperBigWin;
		
		/// <summary>
		/// Indexes into the local WinFanfare array in SetPayoutDurationInfo, ordered from the
		/// lowest win-to-bet tier at 0 to the highest at 3.
		/// </summary>
		protected const int GoodWin = 0;
		protected const int ExcellentWin = 1;
		protected const int AmazingWin = 2;
		protected const int IncredibleWin = 3;
		
		/// <summary>
		/// Raw textures as returned by the bundle, each cast to Texture2D. A null result from Load
		/// passes through the cast as null, and an object of any other type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected Texture2D Big_Win_Exclam_Magnificent;
		protected Texture2D Big_Win_Exclam_Outstanding;
		protected Texture2D Big_Win_Exclam_Terrific;
		protected Texture2D Big_Win_Exclam_Unbelievable;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
		protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
		protected Texture2D Big_Win_GP_AwardText_FreeSpins;
		protected Texture2D Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
		protected Texture2D Big_Win_TallyAwardOverlay;
		protected Texture2D Big_Win_Title_BigWin;
		protected Texture2D Big_Win_Title_MegaWin;
		protected Texture2D Big_Win_Title_SuperBigWin;
		
		/// <summary>
		/// Owns every asset this class loads; it is created and initialised in the constructor and
		/// released only through FlushAllTextures.
		/// </summary>
		private PhantomAssetBundle bundle;
			
		/// <summary>
		/// The order inside the constructor matters: the bundle must be initialised before Load is
		/// called, textures must exist before their wrappers, and wrappers before sprites.
		/// </summary>
		public WMSGPlusDeluxeCelebrations() 
		{
			bundle = new PhantomAssetBundle();
			// Names the bundle file and passes the static version number that is current when this
			// instance is built.
			bundle.Init ("WMSGPlusDeluxeSlotCelebrations.unity3d", WMSGPlusDeluxeSlotCelebrationsBundleVersion);
		
			// One handler serves all four event types. HandleSlotEvent acts only on PAYOUT and
			// FINISHED_PAYOUT; FINISHED_LOADING has no case there, and TOGGLE_SHOW_CASH_CREDITS
			// has an empty one.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
		
			// Each asset is looked up by a name string that matches its field name.
			Big_Win_Exclam_Magnificent = (Texture2D)bundle.Load("Big_Win_Exclam_Magnificent");
			Big_Win_Exclam_Outstanding = (Texture2D)bundle.Load("Big_Win_Exclam_Outstanding");
			Big_Win_Exclam_Terrific = (Texture2D)bundle.Load("Big_Win_Exclam_Terrific");
			Big_Win_Exclam_Unbelievable = (Texture2D)bundle.Load("Big_Win_Exclam_Unbelievable");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08");
			Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = (Texture2D)bundle.Load("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09");
			Big_Win_GP_AwardText_FreeSpins = (Texture2D)bundle.Load("Big_Win_GP_AwardText_FreeSpins");
			Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = (Texture2D)bundle.Load("Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109");
			Big_Win_TallyAwardOverlay = (Texture2D)bundle.Load("Big_Win_TallyAwardOverlay");
			Big_Win_Title_BigWin = (Texture2D)bundle.Load("Big_Win_Title_BigWin");
			Big_Win_Title_MegaWin = (Texture2D)bundle.Load("Big_Win_Title_MegaWin");
			Big_Win_Title_SuperBigWin = (Texture2D)bundle.Load("Big_Win_Title_SuperBigWin");
			
			// Most wrappers take only the texture; the two that follow pass two extra size factors
			// and a full 0..1 source rectangle.
			ptBig_Win_Exclam_Magnificent = new PhantomTexture(Big_Win_Exclam_Magnificent);
			ptBig_Win_Exclam_Outstanding = new PhantomTexture(Big_Win_Exclam_Outstanding);
			ptBig_Win_Exclam_Terrific = new PhantomTexture(Big_Win_Exclam_Terrific);
			ptBig_Win_Exclam_Unbelievable = new PhantomTexture(Big_Win_Exclam_Unbelievable);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
			ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
			// The two floats are passed as they stand together with a PhantomRect that spans the
			// whole texture.
			ptBig_Win_GP_AwardText_FreeSpins = new PhantomTexture(Big_Win_GP_AwardText_FreeSpins, 0.39296874f, 0.08888889f, new PhantomRect(0f, 0f, 1f, 1f));
			ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomTexture(Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
			// Same pattern as the free-spins text, with its own pair of size factors.
			ptBig_Win_TallyAwardOverlay = new PhantomTexture(Big_Win_TallyAwardOverlay, 0.48203126f, 0.47083333f, new PhantomRect(0f, 0f, 1f, 1f));
			ptBig_Win_Title_BigWin = new PhantomTexture(Big_Win_Title_BigWin);
			ptBig_Win_Title_MegaWin = new PhantomTexture(Big_Win_Title_MegaWin);
			ptBig_Win_Title_SuperBigWin = new PhantomTexture(Big_Win_Title_SuperBigWin);
			
			// The sixteen sprites created here are the set that Update, DrawMainAreaCelebrations,
			// SetPayoutDurationInfo and StopWinMeterCelebrations all walk in the same order.
			psBig_Win_Exclam_Magnificent = new PhantomSprite(ptBig_Win_Exclam_Magnificent);
			psBig_Win_Exclam_Outstanding = new PhantomSprite(ptBig_Win_Exclam_Outstanding);
			psBig_Win_Exclam_Terrific = new PhantomSprite(ptBig_Win_Exclam_Terrific);
			psBig_Win_Exclam_Unbelievable = new PhantomSprite(ptBig_Win_Exclam_Unbelievable);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
			psBig_Win_Title_BigWin = new PhantomSprite(ptBig_Win_Title_BigWin);
			psBig_Win_Title_MegaWin = new PhantomSprite(ptBig_Win_Title_MegaWin);
			psBig_Win_Title_SuperBigWin = new PhantomSprite(ptBig_Win_Title_SuperBigWin);
			
			// Built like the others but given no position or fade setup here, and none of the
			// shown methods touches it afterwards.
			psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = 
				new PhantomSprite(ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
			
			// Centred horizontally at 0.3 of the height and started at fade level 0; no method
			// shown later changes its fade.
			psBig_Win_GP_AwardText_FreeSpins = new PhantomSprite(ptBig_Win_GP_AwardText_FreeSpins);
			psBig_Win_GP_AwardText_FreeSpins.SetMidPosition(0.5f, 0.3f);
			psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0.0f);
			
			// Centred on the screen and started at fade level 0.
			psBig_Win_TallyAwardOverlay = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
			psBig_Win_TallyAwardOverlay.SetMidPosition(0.5f, 0.5f);
			psBig_Win_TallyAwardOverlay.SetFadeLevel(0.0f);
			// Drawn at 0.8 of its size once it is displayed.
			psBig_Win_TallyAwardOverlay.SetScale(0.8f);
		}
		
		/// <summary>
		/// Advances the sixteen celebration sprites once per call. The three sprites left out here
		/// are also left out of drawing.
		/// </summary>
		public override void Update()
		{
			psBig_Win_Exclam_Magnificent.Update();
			psBig_Win_Exclam_Outstanding.Update();
			psBig_Win_Exclam_Terrific.Update();
			psBig_Win_Exclam_Unbelievable.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.Update();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.Update();
			psBig_Win_Title_BigWin.Update();
			psBig_Win_Title_MegaWin.Update();
			psBig_Win_Title_SuperBigWin.Update();
		}
		
		/// <summary>
		/// Draws the same sixteen sprites in declaration order, so later entries such as the three
		/// titles draw over the exclamations and effect frames. Whether a sprite can be seen
		/// depends on the fade level set elsewhere.
		/// </summary>
		public override void DrawMainAreaCelebrations()
		{
			psBig_Win_Exclam_Magnificent.Draw();
			psBig_Win_Exclam_Outstanding.Draw();
			psBig_Win_Exclam_Terrific.Draw();
			psBig_Win_Exclam_Unbelievable.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.Draw();
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.Draw();
			psBig_Win_Title_BigWin.Draw();
			psBig_Win_Title_MegaWin.Draw();
			psBig_Win_Title_SuperBigWin.Draw();
		}
		
		/// <summary>
		/// Empty, so this class adds nothing to the win meter area.
		/// </summary>
		public override void DrawWinMeterCelebrations()
		{
		}
		
		/// <summary>
		/// Sorts a win into a tier by win-to-bet ratio and builds a fanfare time from fDuration,
		/// then makes the sprites visible for wins of ten times the bet or more. Both the ratio and
		/// the thresholds use long integer division, so 999/100 gives 9 and stays below the lowest
		/// tier. A totalBet of zero throws DivideByZeroException once the win reaches 1000.
		/// </summary>
		public override void SetPayoutDurationInfo(float fDuration, long iStartValue, long iWinValue, long totalBet)
		{
			float fTotalFanfareTime = 0.0f;
			
			// Created fresh on every call with all four entries false, so each !WinFanfare test
			// passes and only the ratio decides which branch runs.
			bool[] WinFanfare = {false, false, false, false};
			
			// Wins under 1000 return before any ratio is taken, so their sprites keep whatever
			// fade level they already had.
			if(iWinValue < 1000)
			{
				return;
			}
			
			// Checked from the highest tier down, so exactly one branch runs. For example, win
			// 12000 with bet 100 gives a ratio of 120 and takes this branch.
			if (!WinFanfare[IncredibleWin] && iWinValue/totalBet >= 100) 
	        {
	            WinFanfare[IncredibleWin] = true;
	
	            // When a fifth of the duration is at most 2500, every tier above the lowest adds
	            // just fDuration/5. For example, 10000 adds 2000.
	            if (fDuration/5.0f <= 2500.0f)
	                fTotalFanfareTime += fDuration/5.0f;
	            else 
				{
	                // Runs four times, adding four fifths of fDuration in total. For example,
	                // fDuration 20000 adds 16000.
	                for(int i=0; i<=3; i++)
	                    fTotalFanfareTime += fDuration/5.0f;
	            }
	        }
	        else if (!WinFanfare[AmazingWin] && iWinValue/totalBet >= 50) 
	        {
	            // A ratio from 50 to 99 lands here. For example, win 5000 with bet 100 gives 50.
	            WinFanfare[AmazingWin] = true;
	
	            if (fDuration/5.0f <= 2500.0f)
	                fTotalFanfareTime += fDuration/5.0f;
	            else 
				{
	                // Runs three times at a quarter each, adding three quarters of fDuration. For
	                // example, fDuration 20000 adds 15000.
	                for(int i=0; i<=2; i++)
	                    fTotalFanfareTime += fDuration/4.0f;
	            }
	        }
	        else if (!WinFanfare[ExcellentWin] && iWinValue/totalBet >= 25) 
	        {
	            // A ratio from 25 to 49 lands here.
	            WinFanfare[ExcellentWin] = true;
	
	            if (fDuration/5.0f <= 2500.0f) 
	                fTotalFanfareTime += fDuration/5.0f;
	            else 
				{
	                // Runs twice at a third each, adding two thirds of fDuration.
	                for(int i=0; i<=1; i++)
	                    fTotalFanfareTime += fDuration/3.0f;
	            }
	        }
	        else if (!WinFanfare[GoodWin] && iWinValue/totalBet >= 10) 
	        {
	            // A ratio from 10 to 24 always adds half of fDuration, with no 2500 test. For
	            // example, win 1050 with bet 100 gives 10.
	            WinFanfare[GoodWin] = true;
	
	            fTotalFanfareTime += fDuration/2.0f;
	        }
			
			// The same threshold as the lowest tier, so every qualifying win shows all sixteen
			// sprites at once; none of them is chosen per tier.
			if (iWinValue /totalBet >= 10)
            {
				psBig_Win_Exclam_Magnificent.SetFadeLevel(1.0f);
				psBig_Win_Exclam_Outstanding.SetFadeLevel(1.0f);
				psBig_Win_Exclam_Terrific.SetFadeLevel(1.0f);
				psBig_Win_Exclam_Unbelievable.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.SetFadeLevel(1.0f);
				psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.SetFadeLevel(1.0f);
				psBig_Win_Title_BigWin.SetFadeLevel(1.0f);
				psBig_Win_Title_MegaWin.SetFadeLevel(1.0f);
				psBig_Win_Title_SuperBigWin.SetFadeLevel(1.0f);
			}
		}
		
		#region Slot Events
		
		/// <summary>
		/// Casts to SlotEventPayout only inside the PAYOUT case, so other event types are never
		/// cast. Event types without a case fall out of the switch with no effect.
		/// </summary>
		public override void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
				case SlotEventTypes.PAYOUT:
					// creditsPaid goes through an int cast before it reaches the long credits
					// parameter. denom is cast to SlotMachineDenominations.
					HandleSlotPaidOut(
						((SlotEventPayout)e).gameType,
						(int)((SlotEventPayout)e).creditsPaid,
						((SlotEventPayout)e).creditsBet,
						(SlotMachineDenominations)((SlotEventPayout)e).denom,
						((SlotEventPayout)e).bDreamWorldOdds,
						((SlotEventPayout)e).bDoingFreeSpins,
						((SlotEventPayout)e).bPaidForSpin);
					break;
				
				// Hides every sprite that SetPayoutDurationInfo showed.
				case SlotEventTypes.FINISHED_PAYOUT:
					StopWinMeterCelebrations();
					break;
				
				// Handled with no action, so toggling the cash display changes nothing here.
				case SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS:
					break;
			}
		}
		
		/// <summary>
		/// Empty, so the payout data unpacked by HandleSlotEvent goes no further in this class.
		/// </summary>
		public override void HandleSlotPaidOut(int gameType,
			long credits,
			long betAmount,
			SlotMachineDenominations denom,
			bool bDreamWorld,
			bool bDoingFreeSpins,
			bool bPaidForSpin)
		{
		}
		
		#endregion
		
		#region Win Meter Celebrations
		
		/// <summary>
		/// Sets the same sixteen sprites back to fade level 0. It is called from the
		/// FINISHED_PAYOUT case and can also be called directly.
		/// </summary>
		public override void StopWinMeterCelebrations()
		{
			psBig_Win_Exclam_Magnificent.SetFadeLevel(0.0f);
			psBig_Win_Exclam_Outstanding.SetFadeLevel(0.0f);
			psBig_Win_Exclam_Terrific.SetFadeLevel(0.0f);
			psBig_Win_Exclam_Unbelievable.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08.SetFadeLevel(0.0f);
			psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09.SetFadeLevel(0.0f);
			psBig_Win_Title_BigWin.SetFadeLevel(0.0f);
			psBig_Win_Title_MegaWin.SetFadeLevel(0.0f);
			psBig_Win_Title_SuperBigWin.SetFadeLevel(0.0f);
		}
		
		/// <summary>
		/// Ignores fTime and flushes the whole bundle at once. The texture, wrapper and sprite
		/// fields keep their references afterwards.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			bundle.Flush();
		}
		
		#endregion
	}
}

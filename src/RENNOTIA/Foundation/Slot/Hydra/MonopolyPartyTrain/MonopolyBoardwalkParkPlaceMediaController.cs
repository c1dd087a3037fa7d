/*
 * Declares the shared constants and the state behind the pick bonus: per-card sprite arrays
 * indexed by button, the winning prize, the bet, timing values and sounds. Times are milliseconds
 * on the clock read by PhantomGetTimeMS.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    public partial class MonopolyBoardwalkParkPlaceMediaController : IMonopolyPickemMediaController {
		#region Constants
		/// <summary>
		/// _BUTTON_ONE is the card used in insta-spin mode.
		/// </summary>
		private const int _BUTTON_ONE = 0;
		private const int _BUTTON_TWO = 1;
		private const int _BUTTON_THREE = 2;
		private const int _BUTTON_FOUR = 3;
		/// <summary>
		/// Sizes every per-card array. The layer mappings only cover cards 0 to 3.
		/// </summary>
		private const int _BUTTON_COUNT = 4;
        #endregion

		#region General Constants
        private const float _PICK_INFO_FADE_DURATION = 250.0f;
		private const float _PAUSE_UNTIL_PICKABLE = 2000.0f;
		private const float _PRIZE_DISPLAY_PAUSE_DURATION = 1000.0f;
		#endregion
		#region Member Variables
		private CreditAccumulator _pCreditAccumulator;
		private PhantomSprite _pSprite_Timer;
		private PhantomSprite _pSprite_SoundController;
		
		private int _iBonusID;
		private bool _bInstaSpinsEnabled;
		/// <summary>
		/// Absolute time in milliseconds when the bonus can finish, set by StartAccumulator.
		/// </summary>
		private float _fBonusEndTime;
		/// <summary>
		/// Bet per line used in the count-up ratio and in money formatting.
		/// </summary>
		private long _iBetPerLine;
		
        private MonopolyPartyTrainAssetMap _pAssetMap;
		private MonopolyButton[] _pButtonArray;
		private PhantomPickemPrizeList _pPickemPrizeList;
		/// <summary>
		/// The first prize-list entry, taken in InitializePrizeList, and the prize paid out.
		/// </summary>
		private PhantomPickemPrize _pPrize_Picked;
		private MonopolyPartyTrainCelebrations _pSlotCelebrations;
		
		private PhantomSprite _pSprite_AECompMaster;
		private PhantomSprite _pSprite_IntroAnim;
		private PhantomSprite _pSprite_PickTitle;
		private PhantomSprite _pSprite_PickMessage;
		private PhantomSprite[] _pSprite_CardGlowBackground;
		private PhantomSprite[] _pSprite_PickIcon;
		private PhantomSprite[] _pSprite_CardFlipColored;
		private PhantomSprite[] _pSprite_CardFlipGrey;
		private PhantomSprite[] _pSprite_PrizeText_Colored;
		private PhantomSprite[] _pSprite_PrizeText_Grey;
		private PhantomSprite[] _pSprite_PickCard;
		
		private PhantomSample _pSample_Countup;
		private PhantomSample _pSample_Stinger;
		private PhantomSample _pSample_CreditPick;
		private PhantomSample _pSample_CardShuffle;
		private PhantomSample _pSample_MusicLoop;
		private PhantomSample _pSample_MusicEnd;
		private PhantomSample[] _pSampleArray_KeepPicking;
		#endregion
	}
}

/*
 * Flashes a set of overlay sprites, one per box position, over each winning symbol of a payline in
 * turn, on top of what the HD base renderer draws. CreateBoxes first runs the base box setup. It
 * then queues timed actions on each overlay: a move to the symbol's mid point, a fade in to
 * _FFadeLevelOfSprite, and a fade out _fFadeDuration later. Update advances those queues, and Draw
 * renders them, clipped to a reel rectangle when one was given. Reset empties the queues and hides
 * the sprites, so the next CreateBoxes starts from a clean timeline.
 */
using System.Collections.Generic;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public partial class HydraPaylineRendererMechanical : HydraPaylineRendererHD
    {
        private bool _bFlashAllLinesTogether = false;
        private float _fFadeDuration = 100f;
        private float _fPaylineCycleInterval = 100f;
        private int _iNumberOfTimesToHighlightLine = 1;
        private int _iFlashTogetherThreshold = -1;
        /// <summary>
        /// Indexed by box position within the payline: entry i overlays the i-th winning symbol, so
        /// the array needs at least as many entries as a payline's winningSymbolCount.
        /// SetupPayboxSprite may replace entries in place.
        /// </summary>
        private PhantomSprite[] _pSpriteArray_PayboxOverlays;
        private bool _bUseAdditive;
        private bool _bUseSymbolSpecificAnims;
        /// <summary>
        /// Keyed by symbol index; SetupPayboxSprite rebuilds an overlay from the tile map stored
        /// for the symbol it covers.
        /// </summary>
        private Dictionary<int, AnimatingTileMap> pDict_SymbolAnims = new Dictionary<int, AnimatingTileMap>();
        private float _FFadeLevelOfSprite;
        private float _FScaleOfOverlaySprite;
        private PhantomRect _pRectClipToReels;
        /// <summary>
        /// Set by the constructor when the clip rect has non-zero width; Draw then wraps each
        /// overlay draw in that clip rect.
        /// </summary>
        private bool _bClipRectSymbolDimmer;

        /// <summary>
        /// The default PhantomRect has zero width, which leaves clipping off; a null texture
        /// dictionary keeps the empty dictionary from the field initializer.
        /// </summary>
        public HydraPaylineRendererMechanical(PhantomSprite[] SymbolOverlay, Dictionary<int, AnimatingTileMap> pDictTextures = null, PhantomTexture pTexture_Payline = null, PhantomTexture pTexture_PayBox = null, PhantomRect pClipRectSymbolOverlay = new PhantomRect()) : base(pTexture_Payline, pTexture_PayBox)
        {
            _fFadeDuration = 100f;
            // Scales with the overlay count, e.g. five overlays give an interval of 500.
            _fPaylineCycleInterval = 100f * SymbolOverlay.Length;
            _pSpriteArray_PayboxOverlays = SymbolOverlay;
            _FFadeLevelOfSprite = 1f;
            _FScaleOfOverlaySprite = 1f;

            if(pClipRectSymbolOverlay.w != 0f)
            {
                _bClipRectSymbolDimmer = true;
                _pRectClipToReels = pClipRectSymbolOverlay;
            }

            if(pDictTextures != null)
            {
                pDict_SymbolAnims = pDictTextures;
            }
        }

        public float FadeDuration
        {
            set
            {
                // Zero or negative durations are ignored and the previous value is kept.
                if (value > 0)
                    _fFadeDuration = value;
            }
            get
            {
                return _fFadeDuration;
            }
        }

        public float PaylineCycleInterval
        {
            set
            {
                if (value > 0)
                    _fPaylineCycleInterval = value;
            }
            get
            {
                return _fPaylineCycleInterval;
            }
        }

        public int TimesToHighlightLine
        {
            set
            {
                // Zero or negative counts are ignored, so CreateBoxes makes at least one highlight
                // pass.
                if (value > 0)
                    _iNumberOfTimesToHighlightLine = value;
            }
            get
            {
                return _iNumberOfTimesToHighlightLine;
            }

        }

        public bool FlashAllLinesTogether
        {
            set
            {
                _bFlashAllLinesTogether = value;
            }
            get
            {
                return _bFlashAllLinesTogether;
            }
        }

        public float FadeLevelOfSprite
        {
            set
            {
                // Values of zero or below are ignored; this is the peak alpha each overlay fades
                // in to.
                if(value > 0f)
                {
                    _FFadeLevelOfSprite = value;
                }
            }
            get
            {
                return _FFadeLevelOfSprite;
            }
        }

        public int FlashTogetherThreshold
        {
            set
            {
                // Compared with winningSymbolCount in CreateBoxes; the default -1 matches no
                // payline with a non-negative count.
                _iFlashTogetherThreshold = value;
            }
            get
            {
                return _iFlashTogetherThreshold;
            }
        }

        public bool UseAdditive
        {
            set
            {
                _bUseAdditive = value;
            }
            get
            {
                return _bUseAdditive;
            }
        }

        public bool UseSymbolSpecificAnims
        {
            set
            {
                _bUseSymbolSpecificAnims = value;
            }
            get
            {
                return _bUseSymbolSpecificAnims;
            }
        }

        public float ScaleOfPaylineOverlay
        {
            set
            {
                // Applied to each overlay with SetScale when its flash is queued; zero or below is
                // ignored.
                if(value > 0f)
                {
                    _FScaleOfOverlaySprite = value;
                }
            }

            get
            {
                return _FScaleOfOverlaySprite;
            }
        }

        public HydraReelSet AssignedSet { get; set; }

        /// <summary>
        /// Only checked for null: with both this and AssignedSet set, CreateBoxes takes box
        /// positions from the reel set instead of from the symbols.
        /// </summary>
        public int[][] PaylineShapes { get; set; }

        public bool ClipPaylineAnimationsToReels { get; set; }



        protected PhantomPoint GetPaylinePosition(WinningLineInfo payline, int iPaylineIndex, int iReel)
        {
            return GetBoxPositionFromPaylineShapeAndSet(payline, iReel);
        }

        protected override float GetSymbolWidth(PhantomArrayList<HydraSymbol> symbolList, int iSymbolIndex)
        {
            // Indexes above 2 are clamped to 2, so with five symbols the fourth and fifth (indexes
            // 3 and 4) reuse the size of the third.
            int iModifiedIndex = iSymbolIndex > 2 ? 2 : iSymbolIndex;
            return base.GetSymbolWidth(symbolList, iModifiedIndex);
        }

        protected override float GetSymbolHeight(PhantomArrayList<HydraSymbol> symbolList, int iSymbolIndex)
        {
            int iModifiedIndex = iSymbolIndex > 2 ? 2 : iSymbolIndex;
            return base.GetSymbolHeight(symbolList, iModifiedIndex);
        }

        public override void CreateBoxes(WinningLineInfo payline)
        {
            // The base setup runs first, and the overlay timeline below is queued in addition to
            // whatever it creates.
            base.CreateBoxes(payline);

            // Every queued action below is scheduled against this absolute time in milliseconds.
            float curTime = PhantomUtil.PhantomGetTimeMS();
            PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();

            HydraSymbol symbolPlacingPaybox = null;

            PhantomPoint mid;
            int iTimesHighlighted;
            int iBox;
            float fBoxActionDuration = 0f;

            if (!bDisplayPayboxes || _pSpriteArray_PayboxOverlays == null)
                return;

            // Timing example with fade 100 and three winning symbols: when flashing in sequence,
            // the boxes start at t, t+100 and t+200, and the next pass starts at t+300. With
            // FlashAllLinesTogether, all three start at t, and the step after the pass moves the
            // next pass to t+300.
            for (iTimesHighlighted = 0; iTimesHighlighted < _iNumberOfTimesToHighlightLine; iTimesHighlighted++)
            {
                for (iBox = 0; iBox < payline.winningSymbolCount; iBox++)
                {
                    if (_pSpriteArray_PayboxOverlays[iBox] != null)
                    {
                        symbolPlacingPaybox = symbols.At(iBox);
                        // The overlay is rebuilt for the symbol only in these modes; otherwise the
                        // sprite keeps whatever image it already had.
                        if (_bUseAdditive || _bUseSymbolSpecificAnims)
                        {
                            SetupPayboxSprite(symbolPlacingPaybox.GetIndex(), iBox);
                        }
                        
                        if(AssignedSet != null && PaylineShapes != null)
                        {
                            mid = GetBoxPositionFromPaylineShapeAndSet(payline, iBox);
                        }
                        else
                        {
                            // Without a reel set and shapes, the box goes to the symbol's own
                            // current mid point.
                            mid = symbolPlacingPaybox.GetMidPosition();
                        }
                        
                        fBoxActionDuration = QueuePayBoxFlashAndMove(curTime, mid, iBox);
                        if (!_bFlashAllLinesTogether)
                        {
                            curTime += fBoxActionDuration;
                        }
                    }
                    else
                    {
                        Debug.Log("Trying to create paybox for reel " + (iTimesHighlighted + 1) + " but paybox sprite is null");
                    }
                }
                // When the count equals the threshold and boxes flash in sequence, this gap is
                // added on top of the sequential steps. Three boxes at fade 100 then push the next
                // pass to t+600 instead of t+300.
                if (_bFlashAllLinesTogether || payline.winningSymbolCount == _iFlashTogetherThreshold)
                {
                    curTime += _fFadeDuration * payline.winningSymbolCount;
                }
            }
        }

        private PhantomPoint GetBoxPositionFromPaylineShapeAndSet(WinningLineInfo pWinningLine, int iReel)
        {
            // The reel set gives the mid point of the cell at this reel and the symbol's row,
            // which can differ from the symbol's own current mid position.
            if(AssignedSet != null)
            {
                HydraSymbol pWinningSymbol = pWinningLine.GetSymbolsInPayline().At(iReel);
                SlotSymbolPosition pPosition = pWinningSymbol.SymbolPosition;
                return AssignedSet.GetSymbolMidPosition(iReel, pPosition.row);
            }
            else
            {
                return pWinningLine.GetSymbolsInPayline().At(iReel).GetMidPosition();
            }
        }

        private void SetupPayboxSprite(int symbolIndex, int iReel)
        {
            // A symbol without an entry gets a fresh empty sprite stored over the old one, and
            // that replacement is what later passes and Draw use.
            if(pDict_SymbolAnims.ContainsKey(symbolIndex))
            {
                _pSpriteArray_PayboxOverlays[iReel].CreateFromAnimatingTileMap(pDict_SymbolAnims[symbolIndex]);
                _pSpriteArray_PayboxOverlays[iReel].StartAnimation();
            }
            else
            {
                _pSpriteArray_PayboxOverlays[iReel] = new PhantomSprite();
            }

            _pSpriteArray_PayboxOverlays[iReel].SetAdditive(_bUseAdditive);
        }

        private float QueuePayBoxFlashAndMove(float fTime, PhantomPoint pMid, int iReelID)
        {
            // The zero-length move and fades make each step instant at its scheduled time. The
            // move starts from the sprite's mid position at the moment the action is queued, not
            // when it runs.
            _pSpriteArray_PayboxOverlays[iReelID].QueueMove(fTime, _pSpriteArray_PayboxOverlays[iReelID].GetMidPosition(), pMid, 0f);
            _pSpriteArray_PayboxOverlays[iReelID].QueueFade(fTime, 0f, _FFadeLevelOfSprite, 0f);
            // Scale is set immediately rather than queued, so it already applies when the flash
            // starts.
            _pSpriteArray_PayboxOverlays[iReelID].SetScale(_FScaleOfOverlaySprite);
            _pSpriteArray_PayboxOverlays[iReelID].QueueStartAnimation(fTime);
            // The fade out is scheduled _fFadeDuration after the fade in, so the returned value is
            // how long the box stays lit and how far CreateBoxes advances its clock.
            _pSpriteArray_PayboxOverlays[iReelID].QueueFade(fTime + _fFadeDuration, _FFadeLevelOfSprite, 0f, 0f);
            return _fFadeDuration;
        }

        public override void Draw()
        {
            // Overlays are drawn before base.Draw, so whatever the base renderer draws appears
            // above them.
            for(int i = 0; i < _pSpriteArray_PayboxOverlays.Length; i++)
            {
                if(_bClipRectSymbolDimmer)
                {
                    DrawUtils.SetClipRect(_pRectClipToReels);
                    _pSpriteArray_PayboxOverlays[i].Draw();
                    DrawUtils.UnSetClipRect();
                }
                else
                {
                    _pSpriteArray_PayboxOverlays[i].Draw();
                }                
            }

            base.Draw();
        }

        public override void Update()
        {
            // Each overlay's action queue is advanced before UpdatePaylines and the base update.
            foreach (PhantomSprite payboxSprite in _pSpriteArray_PayboxOverlays)
                payboxSprite.Update();

            UpdatePaylines();
            base.Update();
        }

        public override void Reset()
        {
            base.Reset();

            // Clearing the queue drops pending flashes from the previous payline, and a fade level
            // of 0 hides each overlay until new actions are queued.
            for (int iReel = 0; iReel < _pSpriteArray_PayboxOverlays.Length; iReel++)
            {
                _pSpriteArray_PayboxOverlays[iReel].ClearActionsQueue();
                _pSpriteArray_PayboxOverlays[iReel].SetFadeLevel(0f);
            }
        }
    }
}

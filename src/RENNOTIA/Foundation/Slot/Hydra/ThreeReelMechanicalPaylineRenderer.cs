/*
 * Flashes one overlay sprite per box over each winning symbol of a payline, either in turn or all
 * at once, repeated a set number of times. CreateBoxes queues on each overlay an instant move to
 * the symbol's mid point, a fade to full alpha, and a fade out _fFadeDuration later. Update and
 * Draw only advance and render these overlays, without calling the base renderer. Reset clears the
 * queues and hides the overlays.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class ThreeReelMechanicalPaylineRenderer : HydraPaylineRendererHD
    {
        private bool _bFlashAllLinesTogether = false;
        private float _fFadeDuration = 100f;
        private float _fPaylineCycleInterval = 300f;
        private int _iNumberOfTimesToHighlightLine = 1;

        /// <summary>
        /// Entry i overlays the i-th winning symbol, so the array needs at least winningSymbolCount
        /// entries.
        /// </summary>
        private PhantomSprite[] _pSpriteArray_PayboxOverlays;

        /// <summary>
        /// Both base textures are passed as null.
        /// </summary>
        public ThreeReelMechanicalPaylineRenderer(PhantomSprite[] SymbolOverlay) : base(null, null)
        {
            _fFadeDuration = 100f;
            _fPaylineCycleInterval = 300f;
            _pSpriteArray_PayboxOverlays = SymbolOverlay;
        }

        public float FadeDuration
        {
            set
            {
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

        public override void CreateBoxes(WinningLineInfo payline)
        {
            float curTime = PhantomUtil.PhantomGetTimeMS();
            PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();

            HydraSymbol symbolPlacingPaybox = null;

            int iTimesHighlighted;
            int iBox;
            float fBoxActionDuration = 0f;


            if (!bDisplayPayboxes || _pSpriteArray_PayboxOverlays == null)
                return;

            // With fade 100 and three winners, sequential flashing starts the boxes at t, t+100
            // and t+200, and the next pass at t+300. Flashing together starts all three at t, and
            // the step after the pass moves the next pass to t+300.
            for (iTimesHighlighted = 0; iTimesHighlighted < _iNumberOfTimesToHighlightLine; iTimesHighlighted++)
            {
                for (iBox = 0; iBox < payline.winningSymbolCount; iBox++)
                {
                    if (_pSpriteArray_PayboxOverlays[iBox] != null)
                    {
                        symbolPlacingPaybox = symbols.At(iBox);
                        fBoxActionDuration = QueuePayBoxFlashAndMove(curTime, symbolPlacingPaybox.GetMidPosition(), iBox);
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
                if (_bFlashAllLinesTogether)
                {
                    curTime += _fFadeDuration * payline.winningSymbolCount;
                }
            }
        }

        private float QueuePayBoxFlashAndMove(float fTime, PhantomPoint pMid, int iReelID)
        {
            // Each step is instant at its scheduled time; the box stays lit at alpha 1 for
            // _fFadeDuration, which is returned so CreateBoxes can advance its clock.
            _pSpriteArray_PayboxOverlays[iReelID].QueueMove(fTime, _pSpriteArray_PayboxOverlays[iReelID].GetMidPosition(), pMid, 0f);
            _pSpriteArray_PayboxOverlays[iReelID].QueueFade(fTime, 0f, 1f, 0f);
            _pSpriteArray_PayboxOverlays[iReelID].QueueStartAnimation(fTime);
            _pSpriteArray_PayboxOverlays[iReelID].QueueFade(fTime + _fFadeDuration, 1f, 0f, 0f);
            return _fFadeDuration;
        }

        public override void Draw()
        {
            // Only the overlays are drawn here; base.Draw is not called.
            foreach (PhantomSprite paybox in _pSpriteArray_PayboxOverlays)
                paybox.Draw();
        }

        public override void Update()
        {
            foreach (PhantomSprite paybox in _pSpriteArray_PayboxOverlays)
                paybox.Update();
        }

        public override void Reset()
        {
            base.Reset();

            // Clears pending flashes and sets alpha to 0, so no overlay shows until the next
            // CreateBoxes.
            for (int iReel = 0; iReel < _pSpriteArray_PayboxOverlays.Length; iReel++)
            {
                _pSpriteArray_PayboxOverlays[iReel].ClearActionsQueue();
                _pSpriteArray_PayboxOverlays[iReel].SetFadeLevel(0f);
            }
        }


    }
}

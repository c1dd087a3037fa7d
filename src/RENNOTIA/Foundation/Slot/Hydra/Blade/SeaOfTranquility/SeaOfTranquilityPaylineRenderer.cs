/*
 * Builds the highlight for one winning payline. For each winning symbol it clones the symbol,
 * hides the reel's own copy, and adds shadow, outline and, when one exists, void sprites to the
 * base renderer's lists, then starts the scaling effect. The constructor only passes its settings
 * on to the base renderer.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
    public class SeaOfTranquilityPaylineRenderer : HydraSymbolScalingPaylineRenderer
    {
        public SeaOfTranquilityPaylineRenderer(
            ReelplateScaleFunc globalScaleFunc,
            HydraWinstack winstack,
            float fMaxScale,
            float fScaleDuration,
            PhantomPoint pMinScalePoint,
            PhantomTexture shadowTexture,
            PhantomTexture outlineTexture,
            PhantomTexture symbolVoidTexture,
            PhantomPoint maxShadowOffset
        ) :
        base(
            globalScaleFunc,
            winstack,
            fMaxScale,
            fScaleDuration,
            pMinScalePoint,
            shadowTexture,
            outlineTexture,
            symbolVoidTexture,
            maxShadowOffset
        )
        { }

        /// <summary>
        /// Instantiate the payline.
        /// This method will clone each winning symbol in the payline
        /// and hide the original symbol on the reelplate.
        /// </summary>
        public override void CreatePayline(WinningLineInfo payline)
        {
            if (pWinstack != null)
            {
                pWinstack.SetPaylineToDisplay(payline);
            }

            // Bonus wins skip all symbol work, so only the winstack is told about them.
            if (payline.winningLineType != WinningLineTypes.BONUS)
            {
                pSymbols_SymbolBases = payline.GetSymbolsInPayline();
                // A null symbol list leaves nothing to draw, so the method returns before scaling
                // begins.
                if (pSymbols_SymbolBases == null)
                {
                    return;
                }

                for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
                {
                    // Only the first winningSymbolCount symbols won. For example, a count of 3 on
                    // a 5-symbol line clones positions 0 to 2 and leaves 3 and 4 visible on the
                    // reels.
                    if (i < payline.winningSymbolCount)
                    {
                        HydraSymbol displaySymbol = pSymbols_SymbolBases[i];
                        HydraSymbol reelSymbol = displaySymbol.Clone(false);
                        // The clone animates if the original was already animating, or if the flag
                        // makes every clone animate.
                        if (displaySymbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
                        {
                            reelSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        }
                        pSymbols_SymbolClones.Add(reelSymbol);
                        displaySymbol.SetVisibility(false);

                        PhantomSprite shadowSprite = CreateShadowSprite(displaySymbol);
                        pSprites_SymbolShadows.Add(shadowSprite);

                        PhantomSprite outlineSprite = CreateOutlineSprite(displaySymbol);
                        pSprites_SymbolOutlines.Add(outlineSprite);

                        PhantomSprite voidSprite = CreateVoidSprite(displaySymbol);
                        // CreateVoidSprite may return null, so the void list can end up shorter
                        // than the shadow and outline lists.
                        if (voidSprite != null)
                        {
                            pSprites_SymbolVoids.Add(voidSprite);
                        }
                    }
                }

                // Scaling begins only after every clone and sprite for the line has been added.
                BeginWinningSymbolScaling(0);
            }
        }
    }
}

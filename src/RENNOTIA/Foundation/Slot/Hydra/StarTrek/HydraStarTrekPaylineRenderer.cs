/*
 * Draws an animated highlight box over each winning symbol of a payline, using the highpay
 * animation for SPECIFIC_SYMBOLS wins and the normal one otherwise. Each box is a pair of sprites
 * from the same animation, started at the same moment: a color-tinted one added to
 * pSpriteList_PayboxesUnder and an untinted additive one added to pSpriteList_Payboxes. Both
 * animations come from HydraStarTrekAssetMap.Instance, which must be built and initialized before
 * any boxes are created.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class HydraStarTrekPaylineRenderer : HydraPaylineRenderer
    {
        public HydraStarTrekPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
            : base(paylineDrawable, payboxDrawable)
        {
        }

        public override void CreateBoxes(WinningLineInfo payline)
        {
            PhantomArrayList<HydraSymbol> symbols = payline.GetSymbolsInPayline();
            PhantomColor color = payline.payboxColor;

            // Nothing is created without a paybox texture or while display is off, and only the
            // first winningSymbolCount symbols of the line get boxes.
            if (pTexture_Paybox != null && bDisplayPayboxes)
            {
                for (int ndx = 0; ndx < payline.winningSymbolCount; ndx++)
                {
                    if (payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        CreateAnimatingPayBox(HydraStarTrekAssetMap.Instance.pAnim_HighpayPaybox, symbols.At(ndx), color);
                    }
                    else
                    {
                        CreateAnimatingPayBox(HydraStarTrekAssetMap.Instance.pAnim_Paybox, symbols.At(ndx), color);
                    }
                }
            }
        }

        protected virtual void CreateAnimatingPayBox(AnimatingTileMap pAnimBox, HydraSymbol pSymbol, PhantomColor color)
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // Converts the symbol's size into a multiple of the paybox graphic's pixel size, then
            // applies the symbol's own axis and global scale so the box tracks a scaled symbol.
            float fWidth = pSymbol.GetSymbolWidth() * SCREEN_WIDTH / fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
            float fHeight = pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;

            PhantomSprite pPayboxSprite = new PhantomSprite(pAnimBox);
            pPayboxSprite.SetColor(color);
            pPayboxSprite.SetMidPosition(pSymbol.GetMidPosition());
            pPayboxSprite.SetXScale(fWidth);
            pPayboxSprite.SetYScale(fHeight);
            // Sharing fStartTime keeps the two layers on the same frame.
            pPayboxSprite.QueueStartAnimation(fStartTime);
            pSpriteList_PayboxesUnder.Add(pPayboxSprite);

            PhantomSprite pPayboxSpriteAdditive = new PhantomSprite(pAnimBox);
            pPayboxSpriteAdditive.SetMidPosition(pSymbol.GetMidPosition());
            pPayboxSpriteAdditive.SetXScale(fWidth);
            pPayboxSpriteAdditive.SetYScale(fHeight);
            pPayboxSpriteAdditive.SetAdditive(true);
            pPayboxSpriteAdditive.QueueStartAnimation(fStartTime);
            pSpriteList_Payboxes.Add(pPayboxSpriteAdditive);
        }
    }
}

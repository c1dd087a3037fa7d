/*
 * Draws payline quads and then paybox and highlighter sprites, moving and scaling the quads to
 * follow a control sprite that scales the reels. SetScaleSprite stores that sprite's mid position
 * as the unscaled origin, with y negated. Each Draw then turns the sprite's current mid position
 * and scale into a per-quad offset and scale. Bonus symbols get no box.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe {
    public class HydraGPlusDeluxePaylineRenderer : HydraPaylineRenderer {
        
        protected AnimatingTileMap pAnim_Goldbox;
        protected UnityEngine.Vector2 UnscaledOrigin;

        public HydraGPlusDeluxePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold)
            : base(paylineDrawable , payboxDrawable ){
            pAnim_Goldbox = payboxGold.Clone();
        }

        public HydraGPlusDeluxePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold, PhantomSprite controlSprite_ReelScaling)
            : base(paylineDrawable, payboxDrawable, controlSprite_ReelScaling) {
            pAnim_Goldbox = payboxGold.Clone();
            // The first constructor does not call this, so UnscaledOrigin stays at zero until
            // SetScaleSprite is called.
            SetScaleSprite(controlSprite_ReelScaling);
        }

        public void SetScaleSprite(PhantomSprite sprite) {
            pControlSprite_ReelScaling = sprite;
            if(sprite != null) {
                // The y is negated here just as it is in Draw, so the offset is zero while the
                // sprite has not moved.
                UnscaledOrigin = new UnityEngine.Vector2(sprite.GetMidPosition().x, -sprite.GetMidPosition().y);
            }
        }

        protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color) {
            // Bonus symbols are skipped; all other symbols get the base box.
            if(!pSymbol.IsBonusSymbol()) {
                base.CreateBox(pSymbol, color);
            }
        }

        public override void Draw() {

            CheckPaylineForChanges();

            UnityEngine.Vector2 v2Offset = UnityEngine.Vector2.zero;
            UnityEngine.Vector2 v2Scale = UnityEngine.Vector2.one;
            for(int i = 0; i < pListQuads.Size(); i++) {
                // Both values are reset on each pass, so without a control sprite every quad is
                // drawn with no offset at unit scale.
                v2Offset = UnityEngine.Vector2.zero;
                v2Scale = UnityEngine.Vector2.one;
                if(pControlSprite_ReelScaling != null) {
                    // The axis scale is multiplied by the global scale; for example, x scale 1.5
                    // and scale 2 give 3.
                    v2Scale.x = pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale();
                    v2Scale.y = pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale();

                    v2Offset = new UnityEngine.Vector2(pControlSprite_ReelScaling.GetMidPosition().x, -pControlSprite_ReelScaling.GetMidPosition().y) - UnscaledOrigin;
                    // Vector2.Scale multiplies component-wise, so an offset of (10,-4) and a
                    // ScreenSize of (2,3) give (20,-12).
                    v2Offset.Scale(pListQuads[i].ScreenSize);
                }

                pListQuads[i].Offset = v2Offset;
                pListQuads[i].Scale = v2Scale;

                pListQuads[i].Draw();
            }
            // Each group below is updated and drawn after the one before it: under-payboxes,
            // payboxes, highlighter lines, then corners.
            for(int i = 0; i < pSpriteList_PayboxesUnder.Size(); i++) {
                pSpriteList_PayboxesUnder[i].Update();
                pSpriteList_PayboxesUnder[i].Draw();
            }

            for(int i = 0; i < pSpriteList_Payboxes.Size(); i++) {
                pSpriteList_Payboxes[i].Update();
                pSpriteList_Payboxes[i].Draw();
            }
        
            for(int i = 0; i < pSpriteList_HighlighterLines.Size(); i++) {
                pSpriteList_HighlighterLines[i].Update();
                pSpriteList_HighlighterLines[i].Draw();
            }

            for(int i = 0; i < pSpriteList_HighlighterCorners.Size(); i++) {
                pSpriteList_HighlighterCorners[i].Update();
                pSpriteList_HighlighterCorners[i].Draw();
            }
        }
    }
}

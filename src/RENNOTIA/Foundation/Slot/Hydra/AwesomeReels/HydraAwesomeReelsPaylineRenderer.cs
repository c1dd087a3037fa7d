/*
 * Draws paylines only for wins that have bUsePayboxes set. Each paybox is replaced by its own
 * animated sprite, built from the AE composition passed to the constructor and centred on the
 * symbol. Draw restarts any paybox whose queued actions are complete, so the animations repeat for
 * as long as the boxes exist.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    public class HydraAwesomeReelsPaylineRenderer : HydraPaylineRendererHD
    {
        protected AnimatingAEComposition aeComp_Paybox;
        /// <summary>
        /// Set to false through SetShouldCreatePaybox to make CreateBox add nothing.
        /// </summary>
        protected bool bShouldCreatePaybox = true;

        public HydraAwesomeReelsPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingAEComposition aeComp_PayboxInput) : base(paylineDrawable, payboxDrawable)
        {
            aeComp_Paybox = aeComp_PayboxInput;
        }

        public void SetShouldCreatePaybox(bool bInput)
        {
            bShouldCreatePaybox = bInput;
        }

        public override void CreatePayline(WinningLineInfo payline)
        {
            if (payline.bUsePayboxes)
            {
                base.CreatePayline(payline);
            }
        }

        protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
        {
            if(!bShouldCreatePaybox)
            {
                return;
            }

            var fTimeOfCreation          = PhantomUtil.PhantomGetTimeMS();
            var pPayboxAnimation         = new PhantomSprite();
            // Each symbol gets a new sprite, and all of these sprites are built from the same
            // composition object.
            pPayboxAnimation.CreateFromAnimatingTileMap(aeComp_Paybox);
            pPayboxAnimation.SetMidPosition(pSymbol.GetMidPosition());
            pPayboxAnimation.QueueStartAnimation(fTimeOfCreation);
            pSpriteList_Payboxes.Add(pPayboxAnimation);
        }

        public override void Draw()
        {
            base.Draw();

            float fDrawTime = PhantomUtil.PhantomGetTimeMS();

            for (var i = 0; i < pSpriteList_Payboxes.Size(); i++)
            {
                if (pSpriteList_Payboxes[i].ActionsComplete())
                {
                    pSpriteList_Payboxes[i].QueueStartAnimation(fDrawTime);
                }
            }
        }
    }
}

/*
 * Draws a winning payline for a five-reel slot, either left to right or right to left, along with
 * a box on each winning reel and an optional animated tile map. The animation's size and frame
 * range depend on the win amount. Both drawing methods share currentPayline, so the animation is
 * set up again only when a different payline comes in. The line mesh is requested from the game
 * renderer using the payline, symbol count and offset flag, with a builder method passed in to
 * create it.
 */
using UnityEngine;
using GameRenderer = RENNOTIA.Foundation.RenderingEngine.GameRenderer;

namespace RENNOTIA.Foundation.Slot
{
    public partial class WMSGPlusDeluxePaylineRenderer : OBDERELPaylineRenderer
    {
        /// <summary>
        /// Forty payline shapes, each giving one row value (1 to 3) for each of the five reels.
        /// </summary>
        public static PaylineShape[] obderel40LineReversePaylineShapes = new PaylineShape[40]
        {
            new PaylineShape(2,2,2,2,2), new PaylineShape(1,1,1,1,1), new PaylineShape(3,3,3,3,3), new PaylineShape(1,2,3,2,1),
            new PaylineShape(3,2,1,2,3), new PaylineShape(2,3,2,1,2), new PaylineShape(2,1,2,3,2), new PaylineShape(3,3,2,1,1),
            new PaylineShape(1,1,2,3,3), new PaylineShape(1,2,1,2,1), new PaylineShape(3,2,3,2,3), new PaylineShape(2,1,1,1,2),
            new PaylineShape(2,3,3,3,2), new PaylineShape(1,2,2,2,1), new PaylineShape(3,2,2,2,3), new PaylineShape(2,2,1,2,2),
            new PaylineShape(2,2,3,2,2), new PaylineShape(1,3,1,3,1), new PaylineShape(3,1,3,1,3), new PaylineShape(3,1,2,1,3),
            new PaylineShape(1,3,2,3,1), new PaylineShape(1,3,3,3,1), new PaylineShape(3,1,1,1,3), new PaylineShape(2,1,3,1,2),

            new PaylineShape(2,3,1,3,2), new PaylineShape(1,1,3,1,1), new PaylineShape(3,3,1,3,3), new PaylineShape(2,1,2,1,2),
            new PaylineShape(2,3,2,3,2), new PaylineShape(3,3,3,2,1), new PaylineShape(3,2,1,1,1), new PaylineShape(1,1,1,2,3),
            new PaylineShape(1,2,3,3,3), new PaylineShape(2,1,2,2,2), new PaylineShape(2,3,2,2,2), new PaylineShape(2,2,2,1,2),
            new PaylineShape(2,2,2,3,2), new PaylineShape(1,2,2,2,3), new PaylineShape(3,2,2,2,1), new PaylineShape(1,2,3,3,2)
        };

        public WMSGPlusDeluxePaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture obderelInnerPaybox, PhantomTexture obderelOuterPaybox, PhantomTileMap paylineAnimTileMap,
                        SlotTypes slotType, int numberOfLines)
            : base(paylineDrawable, obderelInnerPaybox, obderelOuterPaybox, paylineAnimTileMap, slotType, numberOfLines)
        {
            // These base-class fields are assigned again after the base constructor runs, so this
            // class's drawing code reads the values passed here.
            this.paylineDrawable = paylineDrawable;
            this.obderelInnerPaybox = obderelInnerPaybox;
            this.obderelOuterPaybox = obderelOuterPaybox;

            this.paylineAnimationTileMap = paylineAnimTileMap;
            if (paylineAnimTileMap != null)
            {
                // The animator is created only when a tile map is supplied, and both drawing
                // methods check it for null before using it.
                animatingPaylineTileMap = new AnimatingTileMap(null, this.paylineAnimationTileMap, -1, 0, 31, 24);
            }
            this.slotType = slotType;
            this.numberOfLines = numberOfLines;
        }

        #region Drawing

        public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            // Animation state changes only when the payline changes. Calling again for the same
            // payline redraws the line and boxes without restarting or stopping the animation,
            // even if winAmount is different.
            if (currentPayline != payline)
            {
                currentPayline = payline;
                if (animatingPaylineTileMap != null)
                {
                    // The win tiers are checked from largest to smallest: 100 and up plays frames
                    // 0–31 at the largest size, 50–99 plays frames 32–63, and 25–49 plays frames
                    // 64–94. For example, a win of 40 fails the first two checks and takes the
                    // third branch.
                    if (winAmount >= 100)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.14921875f, 0.24583334f);
                        animatingPaylineTileMap.SetPlaybackInfo(0, 31, 24, true, 0, 0, 0);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 50)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.13359375f, 0.21805556f);
                        animatingPaylineTileMap.SetPlaybackInfo(32, 63, 24, true, 0, 0, 32);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 25)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.12578125f, 0.20416667f);
                        animatingPaylineTileMap.SetPlaybackInfo(64, 94, 24, true, 0, 0, 64);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else
                    {
                        // Wins under 25 stop the animation. Because currentPayline was already
                        // updated above, a later call with the same payline and a bigger win will
                        // not start it.
                        animatingPaylineTileMap.StopAnimating();
                    }
                }
            }

            int paybox;
            // The int array holds the payline, the symbol count and 1 or 0 for useOffset. The name
            // has a different prefix in free-spin mode, and CreatePaylineQuadArray is supplied to
            // build the mesh.
            PhantomQuadArrayMeshRenderable array = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(new int[] { payline, symbolCount, useOffset ? 1 : 0 },
                (m_freeSpinMode ? "freespin_payline" : "payline_") + payline + "-" + symbolCount, CreatePaylineQuadArray);
            // If no mesh comes back, the line is skipped but the boxes below are still drawn.
            if (array != null)
            {
                array.Draw();
            }

            // Boxes go on reels 0 up to symbolCount−1, counting from the left, at the row the
            // payline shape gives for each reel. For example, symbolCount 3 marks reels 0, 1 and
            // 2.
            for (paybox = 0; paybox < symbolCount; paybox++)
            {
                int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(paybox);
                DrawPaybox(paybox, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
            }

        }

        public void DrawReversePayline(int payline, int symbolCount, long winAmount, bool useOffset)
        {
            // This uses the same currentPayline as DrawPayline, so switching between the two
            // methods on the same payline keeps the current animation.
            if (currentPayline != payline)
            {
                currentPayline = payline;
                if (animatingPaylineTileMap != null)
                {
                    if (winAmount >= 100)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.14921875f, 0.24583334f);
                        animatingPaylineTileMap.SetPlaybackInfo(0, 31, 24, true, 0, 0, 0);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 50)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.13359375f, 0.21805556f);
                        animatingPaylineTileMap.SetPlaybackInfo(32, 63, 24, true, 0, 0, 32);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else if (winAmount >= 25)
                    {
                        paylineAnimationTileMap.SetDrawSize(0.12578125f, 0.20416667f);
                        animatingPaylineTileMap.SetPlaybackInfo(64, 94, 24, true, 0, 0, 64);
                        animatingPaylineTileMap.StartAnimating();
                    }
                    else
                    {
                        animatingPaylineTileMap.StopAnimating();
                    }
                }
            }

            int paybox;
            // This uses its own name prefixes and CreateReversePaylineQuadArray as the mesh
            // builder.
            PhantomQuadArrayMeshRenderable array = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(new int[] { payline, symbolCount, useOffset ? 1 : 0 },
                (m_freeSpinMode ? "freespin_reverse_payline_" : "reverse_payline_") + payline + "-" + symbolCount, CreateReversePaylineQuadArray);
            if (array != null)
            {
                array.Draw();
            }

            for (paybox = 0; paybox < symbolCount; paybox++)
            {
                // Reels are counted from the right as 4 − paybox, so symbolCount 3 marks reels 4,
                // 3 and 2. Indices stay within 0..4 only when symbolCount is at most 5.
                int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4 - paybox);
                DrawPaybox(4 - paybox, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
            }

        }

        #endregion
    }
}

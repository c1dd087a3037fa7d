/*
 * Highlights a winning payline by cloning its winning symbols, hiding the originals and drawing
 * the clones scaled up and moved toward a fixed point, with void, shadow and outline sprites
 * beneath them. A never-drawn sprite, pSprite_WinningSymbolScale, serves only as a scale timeline:
 * BeginWinningSymbolScaling queues a grow from 1 to fMaxSymbolScale, a hold and a shrink back to
 * 1. Each frame, Draw reads that scale to derive clone size, positions and decoration alpha.
 * CreatePayline fills per-line lists that Draw indexes in step with the base symbols. Reset
 * empties those lists and shows the originals again, and must run before the next CreatePayline.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class HydraSymbolScalingPaylineRenderer : HydraPaylineRenderer
    {
        /// <summary>
        /// Never drawn; it only carries the queued 1 to fMaxSymbolScale to 1 scale animation, and
        /// its current scale drives clone size, positions and decoration fades in Draw.
        /// </summary>
        protected PhantomSprite pSprite_WinningSymbolScale = new PhantomSprite();
        protected PhantomArrayList<PhantomSprite> pSprites_SymbolShadows = new PhantomArrayList<PhantomSprite>();
        protected PhantomArrayList<PhantomSprite> pSprites_SymbolVoids = new PhantomArrayList<PhantomSprite>();
        protected PhantomArrayList<PhantomSprite> pSprites_SymbolOutlines = new PhantomArrayList<PhantomSprite>();

        /// <summary>
        /// Clones, shadows, outlines and voids are appended together in CreatePayline, so entry i
        /// of each list belongs to pSymbols_SymbolBases[i].
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pSymbols_SymbolClones = new PhantomArrayList<HydraSymbol>();
        /// <summary>
        /// Null until the first CreatePayline; Draw only reads it for indexes that have a clone, so
        /// with no clones nothing is read.
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pSymbols_SymbolBases = null;

        protected PhantomTexture pTexture_Shadow;
        protected PhantomTexture pTexture_Outline;
        protected PhantomTexture pTexture_SymbolVoid;

        protected PhantomArrayList<PhantomTexture> pTextures_CustomShadows = new PhantomArrayList<PhantomTexture>();
        protected PhantomArrayList<PhantomTexture> pTextures_CustomOutlines = new PhantomArrayList<PhantomTexture>();
        protected PhantomArrayList<PhantomTexture> pTextures_CustomVoids = new PhantomArrayList<PhantomTexture>();

        protected float fMaxSymbolScale;
        protected float fPaylineCycleRate;

        /// <summary>
        /// The point that clones and outlines are moved toward as the scale animation grows.
        /// </summary>
        protected PhantomPoint pPoint_ReelPlateMin;

        /// <summary>
        /// Called on every Draw, so the reel plate scale can change from frame to frame.
        /// </summary>
        protected ReelplateScaleFunc getReelplateGlobalScale;

        protected HydraWinstack pWinstack;

        /// <summary>
        /// Shadow offset from the symbol's mid point; Draw blends between the offset and unshifted
        /// positions by the current fade level.
        /// </summary>
        protected PhantomPoint pPoint_MaxShadowOffset;

        protected bool bShouldAllClonedSymbolsAnimate = false;
        protected bool bRenderSymbolsTopDown = true;
        /// <summary>
        /// Set when a scale animation is queued and cleared by Update once it has finished, so the
        /// decoration fade out in Update runs once per animation.
        /// </summary>
        protected bool bShouldBeScaling = false;

        protected float fPaylineScaleTime;
        /// <summary>
        /// When true, the hold at full scale is derived from the longest symbol animation on the
        /// payline instead of fPaylineCycleRate.
        /// </summary>
        protected bool bUsesDynamicCycleRate;

        public delegate float ReelplateScaleFunc();

        /// <summary>
        /// Both base textures are null because this renderer draws its own decoration sprites.
        /// fScaleDuration is the length of each of the grow and shrink steps.
        /// </summary>
        public HydraSymbolScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint,
            PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset) : base((PhantomTexture)null, (PhantomTexture)null)
        {
            fMaxSymbolScale = fMaxScale;
            fPaylineScaleTime = fScaleDuration;
            pPoint_ReelPlateMin = pMinScalePoint;
            getReelplateGlobalScale = globalScaleFunc;
            pTexture_Outline = outlineTexture;
            pTexture_Shadow = shadowTexture;
            pTexture_SymbolVoid = symbolVoidTexture;
            pWinstack = winstack;
            pPoint_MaxShadowOffset = maxShadowOffset;
        }

        #region PhantomUITransition Overrides
        public override void Update()
        {
            base.Update();

            pSprite_WinningSymbolScale.Update();

            // Once the scale queue has run out, shadows, outlines and voids are faded to 0;
            // clearing the flag keeps this from repeating every frame.
            if (pSprite_WinningSymbolScale.ActionsComplete() && bShouldBeScaling)
            {
                bShouldBeScaling = false;

                for (int i = 0; i < pSprites_SymbolShadows.Size(); i++)
                {
                    if (pSprites_SymbolShadows[i] != null)
                    {
                        pSprites_SymbolShadows[i].SetFadeLevel(0);
                    }
                }
                for (int i = 0; i < pSprites_SymbolOutlines.Size(); i++)
                {
                    if (pSprites_SymbolOutlines[i] != null)
                    {
                        pSprites_SymbolOutlines[i].SetFadeLevel(0);
                    }
                }
                for (int i = 0; i < pSprites_SymbolVoids.Size(); i++)
                {
                    if (pSprites_SymbolVoids[i] != null)
                    {
                        pSprites_SymbolVoids[i].SetFadeLevel(0);
                    }
                }
            }
        }

        /// <summary>
        /// Linear blend: an fInterpValue of 0 gives fMin, 1 gives fMax, and 0.25 between 0 and 1
        /// gives 0.25.
        /// </summary>
        protected float InterpolateNumbers(float fMax, float fMin, float fInterpValue)
        {
            return fMin + (fMax - fMin) * fInterpValue;
        }

        public override void Draw()
        {
            // Maps the current scale to a 0 to 1 level. With fMaxSymbolScale 1.5, a scale of 1.25
            // gives 0.25 / 0.5 = 0.5, a scale of 1 gives 0, and full scale gives 1.
            float fFadeLevel = InterpolateNumbers(1f, 0f, ((pSprite_WinningSymbolScale.GetScale() - 1f) / (fMaxSymbolScale - 1f)));
            // Clones and decorations share this scale, which is the reel plate scale multiplied by
            // the animation scale; e.g. 0.8 times 1.5 gives 1.2.
            RenderTransform renderClone = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale());

            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                // Voids are drawn first and unanimated, at each original symbol's place and the
                // plain reel plate scale, so everything else drawn here covers them.
                if (pSprites_SymbolVoids[i] != null)
                {
                    PhantomPoint symbolMid = pSymbols_SymbolBases[i].GetMidPosition();
                    pSprites_SymbolVoids[i].SetScale(getReelplateGlobalScale());
                    pSprites_SymbolVoids[i].SetMidPosition(symbolMid);
                    pSprites_SymbolVoids[i].Draw();
                }
            }

            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                if (pSprites_SymbolShadows[i] != null)
                {
                    PhantomPoint shadowMid = pSymbols_SymbolBases[i].GetMidPosition();
                    shadowMid.x += pPoint_MaxShadowOffset.x;
                    shadowMid.y += pPoint_MaxShadowOffset.y;
                    // The shadow is blended between the offset point and the symbol's mid point by
                    // the fade level, so it slides as the clone grows. Its alpha is half that
                    // level, peaking at 0.5 at full scale.
                    shadowMid = PhantomUtil.InterpolatePointsGlobally(shadowMid, pSymbols_SymbolBases[i].GetMidPosition(), fFadeLevel);
                    pSprites_SymbolShadows[i].SetFadeLevel(fFadeLevel * 0.5f);
                    pSprites_SymbolShadows[i].SetMidPosition(shadowMid);
                    pSprites_SymbolShadows[i].SetScale(renderClone.globalScale);
                    pSprites_SymbolShadows[i].Draw();
                }
            }

            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                if (pSprites_SymbolOutlines[i] != null)
                {
                    // Outlines take the same position as the clones, blended from the base mid
                    // point toward pPoint_ReelPlateMin with the raw scale value as the factor, so
                    // each stays aligned with the clone it frames.
                    PhantomPoint colorOutlineMid = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
                    pSprites_SymbolOutlines[i].SetFadeLevel(fFadeLevel);
                    pSprites_SymbolOutlines[i].SetMidPosition(colorOutlineMid);
                    pSprites_SymbolOutlines[i].SetScale(renderClone.globalScale);
                    pSprites_SymbolOutlines[i].Draw();
                }
            }

            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                if (pSprites_SymbolOutlines[i] != null)
                {
                    PhantomPoint colorOutlineMid = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
                    pSprites_SymbolOutlines[i].SetFadeLevel(fFadeLevel);
                    pSprites_SymbolOutlines[i].SetMidPosition(colorOutlineMid);
                    pSprites_SymbolOutlines[i].SetScale(renderClone.globalScale);
                    pSprites_SymbolOutlines[i].Draw();
                }
            }

            // First-layer clones are drawn before second-layer clones, so the second-layer ones
            // appear on top.
            RenderSymbolClones(false, renderClone);
            RenderSymbolClones(true, renderClone);
        }

        public void RenderSymbolClones(bool bRenderOnSecondLayer, RenderTransform rt)
        {
            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                // Only clones whose second-layer flag matches the requested pass are drawn, so the
                // two calls in Draw together draw each clone once.
                if (bRenderOnSecondLayer == pSymbols_SymbolClones.At(i).DoesSymbolRenderOnSecondLayer())
                {
                    PhantomPoint newSymbolPosition = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases.At(i).GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
                    pSymbols_SymbolClones.At(i).SetMidPosition(newSymbolPosition);
                    pSymbols_SymbolClones.At(i).Draw(rt);
                }
            }
        }

        /// <summary>
        /// Must follow a Reset when a payline was already shown: this method appends to the clone
        /// and decoration lists, and Draw pairs entry i of those lists with
        /// pSymbols_SymbolBases[i].
        /// </summary>
        public override void CreatePayline(WinningLineInfo payline)
        {
            if (pWinstack != null)
            {
                pWinstack.SetPaylineToDisplay(payline);
            }


            // Copies every symbol of the payline, winning or not; only the first
            // winningSymbolCount of them get clones below.
            pSymbols_SymbolBases = new PhantomArrayList<HydraSymbol>();
            for (int i = 0; i < payline.GetSymbolsInPayline().Size(); i++)
            {
                pSymbols_SymbolBases.Add(payline.GetSymbolsInPayline().At(i));
            }

            // Bottom-up order reverses the winning symbols and drops the rest: with three winners
            // in [A, B, C, D, E], PushFront yields [C, B, A].
            if (bRenderSymbolsTopDown == false)
            {
                PhantomArrayList<HydraSymbol> tempSymbolList = new PhantomArrayList<HydraSymbol>();
                for (int i = 0; i < payline.winningSymbolCount; i++)
                {
                    tempSymbolList.PushFront(pSymbols_SymbolBases.At(i));
                }
                pSymbols_SymbolBases = new PhantomArrayList<HydraSymbol>();
                for (int i = 0; i < tempSymbolList.Size(); i++)
                {
                    pSymbols_SymbolBases.Add(tempSymbolList.At(i));
                }
            }

            HydraSymbol symbol, symbolClone;
            PhantomSprite pSprite = null;
            if (pSymbols_SymbolBases == null)
                return;

            for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
            {
                if (i < payline.winningSymbolCount)
                {
                    symbol = pSymbols_SymbolBases[i];
                    symbolClone = symbol.Clone(true);
                    // A clone animates if its original was already animating or if all clones are
                    // set to animate.
                    if (symbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
                    {
                        symbolClone.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                    }
                    pSymbols_SymbolClones.Add(symbolClone);
                    // The original is hidden so only the scaled clone is seen; Reset makes it
                    // visible again.
                    symbol.SetVisibility(false);
                    pSprite = CreateShadowSprite(symbol);
                    pSprites_SymbolShadows.Add(pSprite);
                    pSprite = CreateOutlineSprite(symbol);
                    pSprites_SymbolOutlines.Add(pSprite);
                    pSprite = CreateVoidSprite(symbol);
                    if (pSprite != null)
                    {
                        pSprites_SymbolVoids.Add(pSprite);
                    }
                }
            }

            // The payline's longest animation is passed in but only used when the dynamic cycle
            // rate is on.
            BeginWinningSymbolScaling(GetLongestAnimationDurationInPayline(payline));
        }

        private float GetLongestAnimationDurationInPayline(WinningLineInfo payline)
        {
            float fValueToReturn = fPaylineCycleRate;
            fValueToReturn = payline.GetLongestAnimationInPayline();
            return fValueToReturn;
        }

        /// <summary>
        /// A non-null custom texture at the symbol's index takes precedence over the default
        /// shadow. With neither, an empty sprite is returned, so the list entry is never null.
        /// </summary>
        protected PhantomSprite CreateShadowSprite(HydraSymbol pSymbol)
        {
            PhantomSprite pSprite;
            PhantomTexture pTextureToUse = pTexture_Shadow;
            if (DoesSymbolHaveCustomShadowTexture(pSymbol))
            {
                pTextureToUse = pTextures_CustomShadows[pSymbol.GetIndex()];
            }

            if (pTextureToUse != null)
            {
                pSprite = new PhantomSprite(pTextureToUse);
            }
            else
            {
                pSprite = new PhantomSprite();
            }

            return pSprite;
        }

        protected PhantomSprite CreateOutlineSprite(HydraSymbol pSymbol)
        {
            PhantomSprite pSprite;
            PhantomTexture pTextureToUse = pTexture_Outline;
            if (DoesSymbolHaveCustomOutlineTexture(pSymbol))
            {
                pTextureToUse = pTextures_CustomOutlines[pSymbol.GetIndex()];
            }

            if (pTextureToUse != null)
            {
                pSprite = new PhantomSprite(pTextureToUse);
            }
            else
            {
                pSprite = new PhantomSprite();
            }

            return pSprite;
        }

        /// <summary>
        /// With no default void texture, an empty sprite is returned even if a custom void texture
        /// exists for the symbol; custom void textures only take effect when a default is set.
        /// </summary>
        protected PhantomSprite CreateVoidSprite(HydraSymbol pSymbol)
        {
            if (pTexture_SymbolVoid == null)
            {
                return new PhantomSprite();
            }

            PhantomSprite pSprite;
            PhantomTexture pTextureToUse = pTexture_SymbolVoid;
            if (DoesSymbolHaveCustomVoidTexture(pSymbol))
            {
                pTextureToUse = pTextures_CustomVoids[pSymbol.GetIndex()];
            }

            pSprite = new PhantomSprite(pTextureToUse);


            return pSprite;
        }

        protected bool DoesSymbolHaveCustomShadowTexture(HydraSymbol pSymbol)
        {
            return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomShadows);
        }

        protected bool DoesSymbolHaveCustomOutlineTexture(HydraSymbol pSymbol)
        {
            return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomOutlines);
        }

        public void SetUsesDynamicCycleRate(bool bUseDynamicCycleRate)
        {
            bUsesDynamicCycleRate = bUseDynamicCycleRate;
        }

        protected bool DoesSymbolHaveCustomVoidTexture(HydraSymbol pSymbol)
        {
            return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomVoids);
        }


        /// <summary>
        /// Stops clone animations, drops all per-line lists and makes the original symbols visible
        /// again; this method leaves the scale timeline sprite untouched.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            pSprites_SymbolOutlines.Clear();
            pSprites_SymbolShadows.Clear();
            pSprites_SymbolVoids.Clear();
            for (int i = 0; i < pSymbols_SymbolClones.Size(); i++)
            {
                pSymbols_SymbolClones[i].StopAnimation();
            }
            pSymbols_SymbolClones.Clear();
            if (pSymbols_SymbolBases != null)
            {
                for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
                {
                    pSymbols_SymbolBases[i].SetVisibility(true);
                }
            }
            
        }

        protected void BeginWinningSymbolScaling(float fAnimationDuration = 0)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            float fDuration = 0;
            
            pSprite_WinningSymbolScale.ClearActionsQueue();
            pSprite_WinningSymbolScale.SetScale(1f);
            // Grows from 1 to fMaxSymbolScale starting now and lasting fPaylineScaleTime.
            pSprite_WinningSymbolScale.QueueScale(fTime, 1f, fMaxSymbolScale, fPaylineScaleTime);
            fTime += fPaylineScaleTime;

            if(bUsesDynamicCycleRate)
            {
                // The hold at full scale is the total cycle minus the grow and shrink steps: a
                // 2000 ms cycle with 300 ms steps holds for 1400 ms, so the shrink ends at 2000
                // ms.
                fDuration = fAnimationDuration - (2f * fPaylineScaleTime);
            }
            else
            {
                fDuration = fPaylineCycleRate - (2f * fPaylineScaleTime);
            }
            // A cycle shorter than both steps gives no hold: a 400 ms cycle with 300 ms steps
            // clamps the hold to 0, and the whole animation lasts 600 ms.
            if (fDuration < 0)
                fDuration = 0;
            fTime += fDuration;
            // The shrink back to 1 starts once the grow and the hold are over.
            pSprite_WinningSymbolScale.QueueScale(fTime, fMaxSymbolScale, 1, fPaylineScaleTime);

            bShouldBeScaling = true;
        }

        public void SetPaylineCycleRate(float fCycle)
        {
            fPaylineCycleRate = fCycle;
        }

        public void SetShouldAllClonedSymbolsAnimate(bool bShouldAnimate)
        {
            bShouldAllClonedSymbolsAnimate = bShouldAnimate;
        }

        public void SetCustomShadowTextureForSymbol(HydraSymbol pSymbol, PhantomTexture shadowTexture)
        {
            int iIndex = pSymbol.GetIndex();
            // Grows the list to iIndex + 1 entries padded with null and copies the old entries, so
            // any symbol index can be set directly. A list of size 2 and index 4 give five
            // entries, with slots 2 and 3 left null.
            if (pTextures_CustomShadows.Size() < iIndex + 1)
            {
                PhantomArrayList<PhantomTexture> tempTextureList = new PhantomArrayList<PhantomTexture>();
                for (int i = 0; i < iIndex + 1; i++)
                {
                    tempTextureList.Add(null);
                }
                for (int i = 0; i < pTextures_CustomShadows.Size(); i++)
                {
                    tempTextureList[i] = pTextures_CustomShadows[i];
                }
                pTextures_CustomShadows = tempTextureList;
            }
            pTextures_CustomShadows[iIndex] = shadowTexture;
        }

        public void SetCustomOutlineTextureForSymbol(HydraSymbol pSymbol, PhantomTexture outlineTexture)
        {
            int iIndex = pSymbol.GetIndex();
            // Same growth as the shadow list, applied to outline textures.
            if (pTextures_CustomOutlines.Size() < iIndex + 1)
            {
                PhantomArrayList<PhantomTexture> tempTextureList = new PhantomArrayList<PhantomTexture>();
                for (int i = 0; i < iIndex + 1; i++)
                {
                    tempTextureList.Add(null);
                }
                for (int i = 0; i < pTextures_CustomOutlines.Size(); i++)
                {
                    tempTextureList[i] = pTextures_CustomOutlines[i];
                }
                pTextures_CustomOutlines = tempTextureList;
            }
            pTextures_CustomOutlines[iIndex] = outlineTexture;
        }

        public void SetCustomVoidTextureForSymbol(HydraSymbol pSymbol, PhantomTexture voidTexture)
        {
            int iIndex = pSymbol.GetIndex();
            // Same growth as the shadow list, applied to void textures.
            if (pTextures_CustomVoids.Size() < iIndex + 1)
            {
                PhantomArrayList<PhantomTexture> tempTextureList = new PhantomArrayList<PhantomTexture>();
                for (int i = 0; i < iIndex + 1; i++)
                {
                    tempTextureList.Add(null);
                }
                for (int i = 0; i < pTextures_CustomVoids.Size(); i++)
                {
                    tempTextureList[i] = pTextures_CustomVoids[i];
                }
                pTextures_CustomVoids = tempTextureList;
            }
            pTextures_CustomVoids[iIndex] = voidTexture;
        }

        protected void AddTextureToArrayList(HydraSymbol pSymbol, PhantomArrayList<PhantomTexture> textureList, PhantomTexture texture)
        {
            int iIndex = pSymbol.GetIndex();
            if (textureList.Size() < iIndex + 1)
            {
                PhantomArrayList<PhantomTexture> tempTextureList = new PhantomArrayList<PhantomTexture>();
                for (int i = 0; i < iIndex + 1; i++)
                {
                    tempTextureList.Add(null);
                }
                for (int i = 0; i < textureList.Size(); i++)
                {
                    tempTextureList[i] = textureList[i];
                }
                textureList = tempTextureList;
            }
            textureList[iIndex] = texture;
        }

        protected bool DoesElementExistInCustomTextures(HydraSymbol pSymbol, PhantomArrayList<PhantomTexture> textureArrayList)
        {
            int iIndex = pSymbol.GetIndex();
            // False for indexes beyond the list and for null slots: with a list of size 3, index 5
            // returns false without reading the list.
            if (iIndex < textureArrayList.Size() && textureArrayList[iIndex] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes effect on the next CreatePayline, where false reverses the winning symbols.
        /// </summary>
        public void SetRenderSymbolsOrder(bool bTopDown)
        {
            bRenderSymbolsTopDown = bTopDown;
        }

        /// <summary>
        /// Current value of the scale timeline, which returns to 1 after each completed grow and
        /// shrink.
        /// </summary>
        public float GetCurrentScale()
        {
            return pSprite_WinningSymbolScale.GetScale();
        }


        #endregion
    }
}

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	/// <summary>
	/// Draws the symbol scaling payline effect on winning symbols
	/// Has the same sequence as the HydraSymbolScalingPaylineRenderer
	/// </summary>
	public class ExoticButterflySymbolScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="globalScaleFunc">Function delegate for getting the global scale of the reelplates</param>
		/// <param name="winstack">Optional, winstack to skip when resetting</param>
		/// <param name="fMaxScale">The highest a symbol should scale</param>
		/// <param name="fScaleDuration">The time it takes to scale up</param>
		/// <param name="pMinScalePoint">The minimum scale of a symbol</param>
		/// <param name="shadowTexture">The texture to use for the symbol shadow</param>
		/// <param name="outlineTexture">The texture to use for the symbol outline</param>
		/// <param name="symbolVoidTexture">The texture to use for the symbol void</param>
		/// <param name="maxShadowOffset">The offset to move the shadow at maxScale</param>
		public ExoticButterflySymbolScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, 
															float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint,
															PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)
															: base(globalScaleFunc, winstack, fMaxScale, fScaleDuration, pMinScalePoint, shadowTexture, outlineTexture, symbolVoidTexture, maxShadowOffset)
		{ }

		/// <summary>
		/// Draws the winning symbol paylines
		/// </summary>
		public override void Draw()
		{
			//Calculate the scale
            float fInterpolationValue = InterpolateNumbers(1.0f, 0.0f, (pSprite_WinningSymbolScale.GetScale()-1f)/(fMaxSymbolScale-1f));

			// The ratio inside the interpolation runs from 0 at scale 1 to 1 at fMaxSymbolScale.
			// For example, with a max of 1.5 and a current scale of 1.25 it is 0.5.
			// fMaxSymbolScale must not be 1, or the ratio divides by zero.
			RenderTransform renderTransform = new RenderTransform(0, new PhantomColor(1f, 1f, 1f, 1f), (getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale()));

			//Draw all the symbol voids first
            for (int i = 0; i < pSymbols_SymbolClones.Size(); ++i)
			{
				// Voids, shadows and outlines are skipped for wild and bonus symbols. The other
				// lists are read by the same index as pSymbols_SymbolClones.
				if (pSprites_SymbolVoids[i] != null && IsThisSymbolWild(pSymbols_SymbolClones.At(i)) == false && IsThisSymbolBonus(pSymbols_SymbolClones.At(i)) == false)
				{
					PhantomPoint pBasePosition = pSymbols_SymbolBases[i].GetMidPosition();
					
					
					// The void uses only the reelplate scale, so it stays at the size of the
					// symbol's slot while the clone grows over it.
					pSprites_SymbolVoids[i].SetScale(getReelplateGlobalScale());
					pSprites_SymbolVoids[i].SetMidPosition(pBasePosition);
					pSprites_SymbolVoids[i].Draw();
				}
			}
			
			//Draw the shadows next
            for (int i = 0; i < pSymbols_SymbolClones.Size(); ++i)
			{
				if (pSprites_SymbolShadows[i] != null && IsThisSymbolWild(pSymbols_SymbolClones.At(i)) == false && IsThisSymbolBonus(pSymbols_SymbolClones.At(i)) == false)
				{
					PhantomPoint pTempPointClones = pSymbols_SymbolBases[i].GetMidPosition();
					pTempPointClones.x += pPoint_MaxShadowOffset.x;
					pTempPointClones.y += pPoint_MaxShadowOffset.y;
					// The shadow slides between the offset position and the base midpoint as the
					// scale changes.
					pTempPointClones = PhantomUtil.InterpolatePointsGlobally(pTempPointClones, pSymbols_SymbolBases[i].GetMidPosition(), fInterpolationValue);
					
					// The shadow fades at half the outline's level.
					pSprites_SymbolShadows[i].SetFadeLevel(fInterpolationValue * 0.5f);
					pSprites_SymbolShadows[i].SetMidPosition(pTempPointClones);
					pSprites_SymbolShadows[i].SetScale(renderTransform.globalScale);
					pSprites_SymbolShadows[i].Draw();
				}
			}
			
			//Draw the outlines last as they overlap the entire winning symbol
            for (int i = 0; i < pSymbols_SymbolClones.Size(); ++i)
			{
				if (pSprites_SymbolOutlines[i] != null && IsThisSymbolWild(pSymbols_SymbolClones.At(i)) == false && IsThisSymbolBonus(pSymbols_SymbolClones.At(i)) == false)
				{
					PhantomPoint pTempPointClones = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[i].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
					
					pSprites_SymbolOutlines[i].SetFadeLevel(fInterpolationValue);
					pSprites_SymbolOutlines[i].SetMidPosition(pTempPointClones);
					pSprites_SymbolOutlines[i].SetScale(renderTransform.globalScale);
					pSprites_SymbolOutlines[i].Draw();
				}
			}
			
			
			// Clones are drawn after the voids, shadows and outlines so that they sit on top of
			// all three.
			RenderSymbolClones(false, renderTransform);
			RenderSymbolClones(true, renderTransform);
		}
		
		
		/// <summary>
		/// creates a variable payline with a specified payline
		/// </summary>
		/// <param name="payline">The winning line whose symbols are displayed</param>
		public override void CreatePayline(WinningLineInfo payline)
		{
			if (pWinstack != null)
			{
				pWinstack.SetPaylineToDisplay(payline);
			}
			
			// The base symbols are kept so Draw can position each effect at its reel slot.
			pSymbols_SymbolBases = payline.GetSymbolsInPayline();
			
			if (pSymbols_SymbolBases == null)
			{
				// With no symbols, nothing is cloned and scaling never begins.
				return;
			}
			
			for (int i = 0; i < pSymbols_SymbolBases.Size(); ++i)
			{
				// Only the first winningSymbolCount symbols on the line are highlighted.
				if (i < payline.winningSymbolCount)
				{
					HydraSymbol symbol = pSymbols_SymbolBases[i];
					HydraSymbol cloneSymbol = symbol.Clone(false);

                    // A wild clone copies the original's animation state so it stays in step.
                    // Other clones start the payline animation only if the original is already
                    // animating or all clones are set to animate.
                    if (IsThisSymbolWild(symbol))
                        symbol.CopyAnimationStateInto(cloneSymbol);
                    else if (symbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
                        cloneSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);

					pSymbols_SymbolClones.Add(cloneSymbol);
                    // The original is hidden so that only the scaled clone shows in its place.
                    symbol.SetVisibility(false);
					
					// Shadows and outlines are added even when null, keeping them aligned with the
					// clones. Draw skips the null entries.
					PhantomSprite symShadow = CreateShadowSprite(symbol);
					pSprites_SymbolShadows.Add(symShadow);
					
					PhantomSprite symOutline = CreateOutlineSprite(symbol);
					pSprites_SymbolOutlines.Add(symOutline);
					
					PhantomSprite symVoid = CreateVoidSprite(symbol);
					if (symVoid != null)
					{
						pSprites_SymbolVoids.Add(symVoid);
					}
				}
			}
			
			BeginWinningSymbolScaling(0f);
		}

        private bool IsThisSymbolWild(HydraSymbol pSymbol)
        {
            // A symbol counts as wild when its index is 0, 12, 13 or 14.
            return (pSymbol.GetIndex() == 0 || pSymbol.GetIndex() == 12 || pSymbol.GetIndex() == 13 || pSymbol.GetIndex() == 14);
        }

        private bool IsThisSymbolBonus(HydraSymbol pSymbol)
        {
            return (pSymbol.GetIndex() == 11);
        }
	}
}

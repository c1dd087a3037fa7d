using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One symbol of a Hydra reel: its index, artwork (an AnimatingTileMap, optionally replaced by
	/// After Effects compositions while it animates), its pays and its rules (wild, scatter, bonus,
	/// any-pay, tall pieces). Reels hold one master symbol per index and show clones of them.
	/// Pays are per credit bet per line and indexed by the number of symbols counted: pays[3] is
	/// the pay for three of a kind.
	/// </summary>
	public class HydraSymbol
	{
		protected int iSymbolIndex;
		protected AnimatingTileMap pAnimation;
		protected float fSymbolWidth;
		protected float fSymbolHeight;
		protected bool bIsAnimating;

		/// <summary>
		/// Control sprite for timed fades and scales of this symbol. It is never drawn; its fade
		/// level and scale are applied to the symbol's render transform every draw.
		/// </summary>
		public PhantomSprite pSprite_Controller;

		/// <summary>
		/// Reel and row the symbol was last placed on by its reel (row 1 is the top visible row).
		/// </summary>
		public SlotSymbolPosition SymbolPosition;

		protected PhantomPoint pPoint_MidPosition;
		protected RenderTransform pRenderTransform;
		protected int iPositionOnReelStrip;

		protected int[] iSymbolPays;
		protected int[] iAnySymbolPays;
		protected int iSymbolRank;
		protected int iAnyPaySymbolRank;
		protected bool bIsAnyPaySymbol;

		protected bool bIsWild;
		protected bool bWildsCountAsThis;
		protected bool bIsScatter;
		protected bool bIsBonus;
		protected bool bCountOneScatterPerReel;
		protected bool bScatterPayMustBeAdjacent;
		protected bool bUsesMultiplierWithMaxPay;

		protected bool bRenderOnSecondLayer;
		protected bool bRenderUnclipped;
		protected bool bIsAdjustable;
		protected bool bAnimateOnce;
		protected bool bVisible;
		protected float fAnimationDuration;
		protected float fAnimationStartTime;

		protected PhantomArrayList<int> pList_TallSymbolPieces;
		protected PhantomArrayList<int> pList_AnyPaySymbols;
		/// <summary>
		/// Sprites drawn over the symbol where it stands (trigger glows, transfer marks).
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_OverlaySprites;
		protected bool bSymbolIsDirty;
		protected PhantomArrayList<HydraAction> pQueue_Actions;
		protected PhantomArrayList<PhantomSprite> pList_AECompAnimations;

		// Clue2's symbol codes as the game reads them through this class.
		public const int FREE_SPINS = 18;
		public const int BALL_NEED_WILD = 20;
		public const int PROGRESSIVE1 = 24;
		public const int PROGRESSIVE4 = 27;
		public const int AE28 = 28;

		public HydraSymbol(int index, AnimatingTileMap animation, float width, float height)
		{
			iSymbolIndex = index;
			pAnimation = animation;
			fSymbolWidth = width;
			fSymbolHeight = height;
			bIsAnimating = false;

			pSprite_Controller = new PhantomSprite();
			pSprite_Controller.SetFadeLevel(1.0f);
			SymbolPosition = new SlotSymbolPosition();
			pPoint_MidPosition = new PhantomPoint(0.0f, 0.0f);
			pRenderTransform = new RenderTransform();
			iPositionOnReelStrip = -1;

			iSymbolPays = new int[0];
			iAnySymbolPays = new int[0];
			iSymbolRank = index;
			iAnyPaySymbolRank = -1;
			bIsAnyPaySymbol = false;

			bIsWild = false;
			bWildsCountAsThis = true;
			bIsScatter = false;
			bIsBonus = false;
			bCountOneScatterPerReel = false;
			bScatterPayMustBeAdjacent = false;
			bUsesMultiplierWithMaxPay = false;

			bRenderOnSecondLayer = false;
			bRenderUnclipped = false;
			bIsAdjustable = true;
			bAnimateOnce = false;
			bVisible = true;
			fAnimationDuration = (animation != null) ? animation.GetAnimationDuration() : 0.0f;
			fAnimationStartTime = 0.0f;

			pList_TallSymbolPieces = new PhantomArrayList<int>();
			pList_AnyPaySymbols = new PhantomArrayList<int>();
			pList_OverlaySprites = new PhantomArrayList<PhantomSprite>();
			bSymbolIsDirty = false;
			pQueue_Actions = new PhantomArrayList<HydraAction>();
			pList_AECompAnimations = new PhantomArrayList<PhantomSprite>();
		}

		#region Cloning
		/// <summary>
		/// Subclasses return a new instance of their own type; Clone copies the state into it.
		/// </summary>
		protected virtual HydraSymbol GetNewInstaceOfSymbolForCloning()
		{
			return new HydraSymbol(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight);
		}

		/// <summary>
		/// Copies the symbol. With bCloneAnimation the copy gets its own animation, so it can
		/// animate on its own; otherwise it shares the master's artwork.
		/// </summary>
		public HydraSymbol Clone(bool bCloneAnimation)
		{
			HydraSymbol pCopy = GetNewInstaceOfSymbolForCloning();

			if (bCloneAnimation && pAnimation != null)
			{
				pCopy.pAnimation = pAnimation.Clone();
			}
			else
			{
				pCopy.pAnimation = pAnimation;
			}

			pCopy.fSymbolWidth = fSymbolWidth;
			pCopy.fSymbolHeight = fSymbolHeight;
			pCopy.pPoint_MidPosition = pPoint_MidPosition;
			pCopy.pRenderTransform = new RenderTransform(pRenderTransform);
			pCopy.iPositionOnReelStrip = iPositionOnReelStrip;
			pCopy.SymbolPosition = new SlotSymbolPosition(SymbolPosition.reel, SymbolPosition.row);

			pCopy.iSymbolPays = iSymbolPays;
			pCopy.iAnySymbolPays = iAnySymbolPays;
			pCopy.iSymbolRank = iSymbolRank;
			pCopy.iAnyPaySymbolRank = iAnyPaySymbolRank;
			pCopy.bIsAnyPaySymbol = bIsAnyPaySymbol;

			pCopy.bIsWild = bIsWild;
			pCopy.bWildsCountAsThis = bWildsCountAsThis;
			pCopy.bIsScatter = bIsScatter;
			pCopy.bIsBonus = bIsBonus;
			pCopy.bCountOneScatterPerReel = bCountOneScatterPerReel;
			pCopy.bScatterPayMustBeAdjacent = bScatterPayMustBeAdjacent;
			pCopy.bUsesMultiplierWithMaxPay = bUsesMultiplierWithMaxPay;

			pCopy.bRenderOnSecondLayer = bRenderOnSecondLayer;
			pCopy.bRenderUnclipped = bRenderUnclipped;
			pCopy.bIsAdjustable = bIsAdjustable;
			pCopy.bAnimateOnce = bAnimateOnce;
			pCopy.bVisible = bVisible;
			pCopy.fAnimationDuration = fAnimationDuration;

			for (int i = 0; i < pList_TallSymbolPieces.Size(); i++)
			{
				pCopy.pList_TallSymbolPieces.Add(pList_TallSymbolPieces.At(i));
			}

			for (int i = 0; i < pList_AnyPaySymbols.Size(); i++)
			{
				pCopy.pList_AnyPaySymbols.Add(pList_AnyPaySymbols.At(i));
			}

			for (int i = 0; i < pList_AECompAnimations.Size(); i++)
			{
				pCopy.pList_AECompAnimations.Add(pList_AECompAnimations.At(i));
			}

			return pCopy;
		}

		/// <summary>
		/// Gives another symbol this symbol's animation state: whether it animates, when it
		/// started and the current frame.
		/// </summary>
		public void CopyAnimationStateInto(HydraSymbol pOther)
		{
			if (pOther == null)
			{
				return;
			}

			pOther.bIsAnimating = bIsAnimating;
			pOther.fAnimationStartTime = fAnimationStartTime;

			if (pAnimation != null && pOther.pAnimation != null)
			{
				if (pOther.pAnimation == pAnimation)
				{
					pOther.pAnimation = pAnimation.Clone();
				}
				pOther.pAnimation.CopyAnimationStateFrom(pAnimation);
			}
		}
		#endregion

		#region Pays
		public void SetSymbolPay(int[] pays)
		{
			iSymbolPays = (pays != null) ? pays : new int[0];
		}

		/// <summary>
		/// Pay per credit bet for iCount of this symbol; 0 past the end of the pay table.
		/// </summary>
		public int GetSymbolPay(int iCount)
		{
			if (iCount < 0 || iCount >= iSymbolPays.Length)
			{
				return 0;
			}

			return iSymbolPays[iCount];
		}

		/// <summary>
		/// Pay of a run made only of wilds; only a wild has one.
		/// </summary>
		public int GetWildOnlySymbolPay(int iCount)
		{
			if (!bIsWild)
			{
				return 0;
			}

			return GetSymbolPay(iCount);
		}

		/// <summary>
		/// Pay of a run of mixed any-pay symbols led by this symbol.
		/// </summary>
		public int GetAnySymbolPay(int iCount)
		{
			if (!bIsAnyPaySymbol || iCount < 0 || iCount >= iAnySymbolPays.Length)
			{
				return 0;
			}

			return iAnySymbolPays[iCount];
		}

		/// <summary>
		/// Makes the symbol part of an any-pay group (mixed symbols of the group count together)
		/// with its own pay table for such runs.
		/// </summary>
		public void SetAnySymbolPay(int[] pays)
		{
			iAnySymbolPays = (pays != null) ? pays : new int[0];
			bIsAnyPaySymbol = (pays != null);
		}

		public bool HasNormalPay()
		{
			for (int i = 0; i < iSymbolPays.Length; i++)
			{
				if (iSymbolPays[i] > 0)
				{
					return true;
				}
			}

			return false;
		}

		public bool HasAnyPay()
		{
			if (!bIsAnyPaySymbol)
			{
				return false;
			}

			for (int i = 0; i < iAnySymbolPays.Length; i++)
			{
				if (iAnySymbolPays[i] > 0)
				{
					return true;
				}
			}

			return false;
		}

		public bool IsAnyPaySymbol()
		{
			return bIsAnyPaySymbol;
		}

		public void SetSymbolRank(int iRank)
		{
			iSymbolRank = iRank;
		}

		public int GetSymbolRank()
		{
			return iSymbolRank;
		}

		/// <summary>
		/// Ranks the symbol within the any-pay groups; setting a rank makes it an any-pay symbol.
		/// </summary>
		public void SetAnyPaySymbolRank(int iRank)
		{
			iAnyPaySymbolRank = iRank;
			bIsAnyPaySymbol = true;
		}

		public int GetAnyPaySymbolRank()
		{
			return iAnyPaySymbolRank;
		}

		/// <summary>
		/// True when a full line of this symbol still takes the payline multiplier.
		/// </summary>
		public bool GetUsesMultiplierWithMaxPay()
		{
			return bUsesMultiplierWithMaxPay;
		}

		public void SetUsesMultiplierWithMaxPay(bool bUses)
		{
			bUsesMultiplierWithMaxPay = bUses;
		}
		#endregion

		#region Rules
		/// <summary>
		/// bWild makes the symbol substitute for others; bWildsCountAsThis lets wilds stand in for
		/// this symbol (false for bonus and scatter symbols).
		/// </summary>
		public void SetWildBehavior(bool bWild, bool bWildsCountAsThisSymbol)
		{
			bIsWild = bWild;
			bWildsCountAsThis = bWildsCountAsThisSymbol;
		}

		public bool SymbolIsWild()
		{
			return bIsWild;
		}

		public bool WildsCountAsThis()
		{
			return bWildsCountAsThis;
		}

		public void SetIsScatterSymbol(bool bScatter)
		{
			bIsScatter = bScatter;
		}

		public bool IsScatterSymbol()
		{
			return bIsScatter;
		}

		public void SetIsBonusSymbol(bool bBonus)
		{
			bIsBonus = bBonus;
		}

		public bool IsBonusSymbol()
		{
			return bIsBonus;
		}

		/// <summary>
		/// With bOnePerReel a reel showing several of this scatter counts it once.
		/// </summary>
		public void SetScatterCountingBehavior(bool bOnePerReel)
		{
			bCountOneScatterPerReel = bOnePerReel;
		}

		public bool CountOneScatterPerReel()
		{
			return bCountOneScatterPerReel;
		}

		public void SetScatterPayMustBeAdjacent(bool bAdjacent)
		{
			bScatterPayMustBeAdjacent = bAdjacent;
		}

		public bool ScatterPayMustBeAdjacent()
		{
			return bScatterPayMustBeAdjacent;
		}

		/// <summary>
		/// Registers another symbol index as a piece of this tall (stacked) symbol; the pieces
		/// count as this symbol on a line.
		/// </summary>
		public void AddTallSymbolPiece(int iPieceIndex)
		{
			if (!pList_TallSymbolPieces.Contains(iPieceIndex))
			{
				pList_TallSymbolPieces.Add(iPieceIndex);
			}
		}

		public bool SymbolIsTallSymbol(int iIndex)
		{
			return pList_TallSymbolPieces.Contains(iIndex);
		}

		/// <summary>
		/// True when a symbol of the given index counts as this one: the same symbol, one of its
		/// tall pieces, or a member of the same any-pay group.
		/// </summary>
		public bool SymbolCountsAsSymbol(int iIndex)
		{
			if (iIndex == iSymbolIndex || SymbolIsTallSymbol(iIndex) || pList_AnyPaySymbols.Contains(iIndex))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Puts another symbol in this symbol's any-pay group: a run mixing the group's symbols
		/// pays as this symbol (the "any bar" pays).
		/// </summary>
		public void AddAnyPaySymbol(int iIndex)
		{
			if (iIndex != iSymbolIndex && !pList_AnyPaySymbols.Contains(iIndex))
			{
				pList_AnyPaySymbols.Add(iIndex);
			}
		}

		/// <summary>
		/// bSecondLayer draws the symbol in the reel's second pass, over its neighbours;
		/// bUnclipped draws it without the reel's clip rect so oversized art can overlap.
		/// </summary>
		public void SetRenderBehavior(bool bSecondLayer, bool bUnclipped)
		{
			bRenderOnSecondLayer = bSecondLayer;
			bRenderUnclipped = bUnclipped;
		}

		public bool DoesSymbolRenderOnSecondLayer()
		{
			return bRenderOnSecondLayer;
		}

		public bool DoesSymbolRenderUnclipped()
		{
			return bRenderUnclipped;
		}

		/// <summary>
		/// A reel that aligns its stopping position to the symbol grid skips symbols that are not
		/// adjustable.
		/// </summary>
		public void SetIsAdjustable(bool bAdjustable)
		{
			bIsAdjustable = bAdjustable;
		}

		public bool GetIsAdjustable()
		{
			return bIsAdjustable;
		}
		#endregion

		#region Accessors
		public int GetIndex()
		{
			return iSymbolIndex;
		}

		public float GetSymbolWidth()
		{
			return fSymbolWidth;
		}

		public float GetSymbolHeight()
		{
			return fSymbolHeight;
		}

		public PhantomPoint GetMidPosition()
		{
			return pPoint_MidPosition;
		}

		public void SetMidPosition(PhantomPoint pPoint)
		{
			pPoint_MidPosition = pPoint;
		}

		public RenderTransform GetRenderTransform()
		{
			return pRenderTransform;
		}

		public void SetRenderTransform(RenderTransform trans)
		{
			if (trans != null)
			{
				trans.CopyTo(pRenderTransform);
			}
		}

		public int GetPositionOnReelStrip()
		{
			return iPositionOnReelStrip;
		}

		public void SetPositionOnReelStrip(int iPosition)
		{
			iPositionOnReelStrip = iPosition;
		}

		public void SetVisibility(bool bVisibility)
		{
			bVisible = bVisibility;
		}

		public bool GetVisibility()
		{
			return bVisible;
		}

		public AnimatingTileMap GetAnimatingTileMap()
		{
			return pAnimation;
		}

		public void SetAnimatingTileMap(AnimatingTileMap pAnim)
		{
			pAnimation = pAnim;
		}
		#endregion

		#region Animation
		/// <summary>
		/// How long, in ms, one showing of the symbol's win animation lasts; payline cycling
		/// waits at least this long on a line.
		/// </summary>
		public void SetAnimationDuration(float fDuration)
		{
			fAnimationDuration = fDuration;
		}

		public float GetAnimationDuration()
		{
			return fAnimationDuration;
		}

		/// <summary>
		/// The win animation plays through once and then stops instead of looping.
		/// </summary>
		public void SetToAnimateOnce()
		{
			bAnimateOnce = true;
		}

		public bool IsAnimating()
		{
			return bIsAnimating;
		}

		/// <summary>
		/// Starts the symbol's win animation for a winning line of the given type.
		/// </summary>
		public virtual void StartAnimation(int eWinningLineType)
		{
			if (bIsAnimating)
			{
				return;
			}

			bIsAnimating = true;
			fAnimationStartTime = PhantomUtil.PhantomGetTimeMS();

			if (pAnimation != null)
			{
				pAnimation.SetLoopFlag(!bAnimateOnce);
				pAnimation.StartAnimating();
			}

			for (int i = 0; i < pList_AECompAnimations.Size(); i++)
			{
				pList_AECompAnimations.At(i).SetFadeLevel(1.0f);
				pList_AECompAnimations.At(i).StartAnimation();
			}
		}

		public virtual void StopAnimation()
		{
			bIsAnimating = false;

			if (pAnimation != null)
			{
				pAnimation.StopAnimating();
			}

			for (int i = 0; i < pList_AECompAnimations.Size(); i++)
			{
				pList_AECompAnimations.At(i).StopAnimation();
			}
		}

		/// <summary>
		/// Plays an After Effects composition in place of the tile map while the symbol animates.
		/// Several compositions play on top of each other in the order they were added.
		/// </summary>
		public void SetAECompAsSymbolAnimation(AnimatingAEComposition pComp)
		{
			if (pComp == null)
			{
				return;
			}

			PhantomSprite pSprite = new PhantomSprite(pComp);
			pSprite.SetMidPosition(pPoint_MidPosition);
			pList_AECompAnimations.Add(pSprite);
		}

		public void ClearListOfAECompsAsSymbolsAnimations()
		{
			for (int i = 0; i < pList_AECompAnimations.Size(); i++)
			{
				pList_AECompAnimations.At(i).StopAnimation();
			}

			pList_AECompAnimations.Clear();
		}
		#endregion

		#region Actions
		/// <summary>
		/// Queues a timed step on this symbol; it runs as the symbol updates.
		/// </summary>
		public void AddHydraActionToQueue(HydraSymbolAction pAction)
		{
			pQueue_Actions.Add(pAction);
		}

		/// <summary>
		/// Finishes every queued step now, in order.
		/// </summary>
		public void EndAllActions()
		{
			HydraAction.FinishActionQueue(pQueue_Actions, this);
		}

		public bool HasActionsQueued()
		{
			return pQueue_Actions.Size() > 0;
		}
		#endregion

		#region Overlays
		/// <summary>
		/// Draws pSprite over the symbol, kept at the symbol's position, until the overlays are
		/// cleared.
		/// </summary>
		public void AddOverlayAnimationSprite(PhantomSprite pSprite)
		{
			if (pSprite != null && !pList_OverlaySprites.Contains(pSprite))
			{
				pList_OverlaySprites.Add(pSprite);
			}
		}

		public void ClearOverlayAnimationSprites()
		{
			pList_OverlaySprites.Clear();
		}

		/// <summary>
		/// The symbol's look has changed (overlays, type): it is laid out again before it is next
		/// drawn.
		/// </summary>
		public void SetSymbolAsDirty()
		{
			bSymbolIsDirty = true;
		}

		public bool IsSymbolDirty()
		{
			return bSymbolIsDirty;
		}
		#endregion

		#region Update and draw
		public virtual void Update()
		{
			HydraAction.UpdateActionQueue(pQueue_Actions, this);
			pSprite_Controller.Update();

			if (bIsAnimating && pAnimation != null)
			{
				pAnimation.Update();

				if (bAnimateOnce && !pAnimation.IsAnimating())
				{
					bIsAnimating = false;
				}
			}
		}

		/// <summary>
		/// Draws the symbol at its mid position with the given transform, combined with the
		/// control sprite's fade and scale.
		/// </summary>
		public virtual void Draw(RenderTransform trans)
		{
			Update();

			if (!bVisible)
			{
				return;
			}

			RenderTransform pDrawTransform = new RenderTransform(trans != null ? trans : pRenderTransform);
			pDrawTransform.color.a *= pSprite_Controller.GetFadeLevel();
			pDrawTransform.globalScale *= pSprite_Controller.GetScale();
			pDrawTransform.xScale *= pSprite_Controller.GetXScale();
			pDrawTransform.yScale *= pSprite_Controller.GetYScale();

			if (bIsAnimating && pList_AECompAnimations.Size() > 0)
			{
				for (int i = 0; i < pList_AECompAnimations.Size(); i++)
				{
					PhantomSprite pSprite = pList_AECompAnimations.At(i);
					pSprite.SetMidPosition(pPoint_MidPosition);
					pSprite.SetModifierRenderTransform(pDrawTransform);
					pSprite.Update();
					pSprite.Draw();
				}
				DrawOverlays();
				return;
			}

			if (pAnimation != null)
			{
				pAnimation.DrawMid(pPoint_MidPosition, bIsAnimating, pDrawTransform);
			}

			DrawOverlays();
		}

		protected void DrawOverlays()
		{
			for (int i = 0; i < pList_OverlaySprites.Size(); i++)
			{
				PhantomSprite pSprite = pList_OverlaySprites.At(i);
				pSprite.SetMidPosition(pPoint_MidPosition);
				pSprite.Draw();
			}
			bSymbolIsDirty = false;
		}

		public void Draw()
		{
			Draw(pRenderTransform);
		}
		#endregion
	}
}

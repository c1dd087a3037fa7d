/*
 * Gives a reel a mechanical look with a fixed random vertical shift, chosen once in Init and
 * applied only while RenderSymbols draws. Optional overlay and underlay sprite layers follow the
 * visible symbols: for each symbol, the sprite picked by its strip position plus an offset is
 * moved to the symbol's middle, given its render transform and drawn. Overlays are drawn right
 * after the symbols; underlays are drawn only when a caller invokes RenderReelStripUnderlays.
 */
using System;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{ 
	public class HydraSlotReelMechanical : HydraSlotReel {

		public HydraSlotReelMechanical( int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn ) : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn )
		{}

		/// <summary>
		/// Subtracted from fCurrentYOffset while drawing; Init sets it between 0 and a fifth of the
		/// first symbol's height, so a height of 100 gives at most 20.
		/// </summary>
		private float _fRandYOffset;

		public float RandYOffsetForReel
		{
			get { return _fRandYOffset; }
			set { _fRandYOffset = value; }
		}

		/// <summary>
		/// Added to a symbol's strip position before a sprite is picked, e.g. position 3 with
		/// offset 2 uses entry Mod(5, iMaxReelStop).
		/// </summary>
		private int _iReelStripOverlayOffset = 0;
		private int _iReelStripUnderlayOffset = 0;
		/// <summary>
		/// Indexed [layer][strip index]; a null layer is skipped, but a non-null layer needs an
		/// entry for every index Mod can return against iMaxReelStop.
		/// </summary>
		private PhantomSprite[][] _reelStripOverlays;
		private PhantomSprite[][] _reelStripUnderlays;

		public override void Init( int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn ) 
		{
			base.Init( id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn );
			SetDoesAdjustReelStops( false );
			// Reads the first symbol, so the symbol list must not be empty.
			_fRandYOffset = UnityEngine.Random.Range(0f, pListSymbolsIn[0].GetSymbolHeight() / 5f);
		}

		public void SetReelStripOverlays(PhantomSprite[][] reelStripOverlaysIn, int iReelStripOverlayOffset)
		{
			_reelStripOverlays = reelStripOverlaysIn;
			_iReelStripOverlayOffset = iReelStripOverlayOffset;
		}

		public void SetReelStripUnderlays(PhantomSprite[][] reelStripUnderlaysIn, int iReelStripUnderlayOffset)
		{
			_reelStripUnderlays = reelStripUnderlaysIn;
			_iReelStripUnderlayOffset = iReelStripUnderlayOffset;
		}

		void RenderReelStripOverlays( bool bSecondLayer )
		{
			// The clip rect is set and unset even when nothing is drawn, so the DrawUtils calls
			// always come in pairs.
			DrawUtils.SetClipRect(GetClipRect());

			// Overlays
			if ( bSecondLayer && _reelStripOverlays != null )
			{
				// draw each one of the layers one at a time for each sprite that is on a reel strip
				for (int iLayer = 0; iLayer < _reelStripOverlays.Length; iLayer++)
				{
					if (_reelStripOverlays[iLayer] != null)
					{
						for ( int iSymbol = 0; iSymbol < slotSymbols.Length; iSymbol++ )
						{
							int iOverlayIndex = HydraUtil.Mod(slotSymbols[iSymbol].GetPositionOnReelStrip() + _iReelStripOverlayOffset, iMaxReelStop);
							_reelStripOverlays[iLayer][iOverlayIndex].SetMidPosition( slotSymbols[iSymbol].GetMidPosition() );
							_reelStripOverlays[iLayer][iOverlayIndex].SetModifierRenderTransform( slotSymbols[iSymbol].GetRenderTransform() );
							_reelStripOverlays[iLayer][iOverlayIndex].Update();
							_reelStripOverlays[iLayer][iOverlayIndex].Draw();

						}
					}
				}
			}

			DrawUtils.UnSetClipRect();
		}

		/// <summary>
		/// Uses the same scheme as the overlays, with the underlay arrays and offset; RenderSymbols
		/// does not call it, so the caller decides whether it draws before or after the symbols.
		/// </summary>
		public void RenderReelStripUnderlays( bool bSecondLayer )
		{
			DrawUtils.SetClipRect(GetClipRect());

			// Underlays
			if ( bSecondLayer && _reelStripUnderlays != null )
			{
				// draw each one of the layers one at a time for each sprite that is on a reel strip
				for (int iLayer = 0; iLayer < _reelStripUnderlays.Length; iLayer++)
				{
					if (_reelStripUnderlays[iLayer] != null)
					{
						for ( int iSymbol = 0; iSymbol < slotSymbols.Length; iSymbol++ )
						{
							int iUnderlayIndex = HydraUtil.Mod(slotSymbols[iSymbol].GetPositionOnReelStrip() + _iReelStripUnderlayOffset, iMaxReelStop);
							_reelStripUnderlays[iLayer][iUnderlayIndex].SetMidPosition( slotSymbols[iSymbol].GetMidPosition() );
							_reelStripUnderlays[iLayer][iUnderlayIndex].SetModifierRenderTransform( slotSymbols[iSymbol].GetRenderTransform() );
							_reelStripUnderlays[iLayer][iUnderlayIndex].Update();
							_reelStripUnderlays[iLayer][iUnderlayIndex].Draw();
						}
					}
				}
			}

			DrawUtils.UnSetClipRect();
		}

		public override void RenderSymbols( bool bSecondLayer ) 
		{
			// The stored offset is restored afterwards, so the random shift changes only where
			// things are drawn, not the reel's scroll state.
			float fOffHeight =fCurrentYOffset;
			fCurrentYOffset-=_fRandYOffset;
			base.RenderSymbols(bSecondLayer);
			RenderReelStripOverlays( bSecondLayer );
			fCurrentYOffset=fOffHeight;
		}
	}
}

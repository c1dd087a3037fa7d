using System.Xml; // for the Schema xml file load...
using System.IO; // for the Schema xml file load...

namespace RENNOTIA.Foundation.Slot
{
	public class HydraSymbolUnclipped : HydraSymbol
	{
		//handling unclipped animating clips
		private bool	bClipToSpecialClipRect = false;
		private PhantomRect pRect_SpecialClip = new PhantomRect();
		public HydraSymbolUnclipped(int index, AnimatingTileMap animation, float width, float height,
			 bool bUnclipWidth = false, PhantomRect specializedClipRect = new PhantomRect())
			: base(index, animation, width, height)
		{
			bClipToSpecialClipRect = bUnclipWidth;
			pRect_SpecialClip = specializedClipRect;
		}

		public override void Draw(RenderTransform trans)
		{
			// Saved before any change so the caller's clip rect can be put back once this symbol
			// has drawn.
			PhantomRect pRect_TutsClipRect = DrawUtils.GetClipRect();
			if (bClipToSpecialClipRect)
			{
				//set the clip rect to the special clip rect
				DrawUtils.SetClipRect(pRect_SpecialClip);
			}
			else if (bIsAnimating)
			{
				DrawUtils.UnSetClipRect();
			}

			base.Draw(trans);
			
			// Restore only when a branch above changed the clip; a static symbol without a special
			// rect left it untouched.
			if(bIsAnimating || bClipToSpecialClipRect)
				DrawUtils.SetClipRect(pRect_TutsClipRect);//set it back after drawing
		}

		/// <summary>
		/// Clones keep both clip settings, so a copy clips the same way as its source.
		/// </summary>
		protected	override HydraSymbol	GetNewInstaceOfSymbolForCloning() {
			return new HydraSymbolUnclipped(iSymbolIndex, pAnimation, fSymbolWidth, fSymbolHeight,
				bClipToSpecialClipRect,
				pRect_SpecialClip);
		}
	}
}

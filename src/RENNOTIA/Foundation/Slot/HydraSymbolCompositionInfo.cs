/*
 * Holds what makes up one symbol's look: an animated tile map with a width and height, any number
 * of overlay sprites each paired with an offset rect, and at most one decorating text with its
 * font and offset. Overlays are stored in two parallel lists, so index i in one belongs to index i
 * in the other.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class HydraSymbolCompositionInfo
    {
        private AnimatingTileMap pSymbolAnim;
        private float fWidth;
        private float fHeight;

        private PhantomArrayList<PhantomSprite> pList_OverlaySprites;
        private PhantomArrayList<PhantomRect> pList_OverlayOffsets;

        private string sDecoratingString;
        private PhantomFont pFont_DecoratingFont;
        private PhantomRect pRect_DecoratingFontOffset;


        public HydraSymbolCompositionInfo(AnimatingTileMap _animTileMap, float _fWidth, float _fHeight)
        {
            pSymbolAnim = _animTileMap;
            fWidth = _fWidth;
            fHeight = _fHeight;

            pList_OverlaySprites = new PhantomArrayList<PhantomSprite>();
            pList_OverlayOffsets = new PhantomArrayList<PhantomRect>();
        }


        public AnimatingTileMap SymbolAnim { get { return pSymbolAnim; } }
        public string DecoratingText { get { return sDecoratingString; } }
        public PhantomFont DecoratingFont { get { return pFont_DecoratingFont; } }
        public PhantomRect DecoratedFontOffset { get { return pRect_DecoratingFontOffset; } }
        public float Width { get { return fWidth; } }
        public float Height { get { return fHeight; } }
        /// <summary>
        /// The count comes from the offsets list alone, which matches the sprite count because
        /// AddOverlaySprite is the only method that adds to either list and it adds to both.
        /// </summary>
        public int NumOverlaySprites { get { return pList_OverlayOffsets.Size(); } }

        public void AddOverlaySprite(PhantomSprite _overlaySprite, PhantomRect _offsetRect)
        {
            pList_OverlaySprites.Add(_overlaySprite);
            pList_OverlayOffsets.Add(_offsetRect);
        }

        /// <summary>
        /// Despite the name, this replaces any earlier text, font and offset; until it is first
        /// called, all three stay null.
        /// </summary>
        public void AddDecoratingText(string _sText, PhantomFont _decoratingFont, PhantomRect _offsetFromSymbolCenter)
        {
            sDecoratingString = _sText;
            pFont_DecoratingFont = _decoratingFont;
            pRect_DecoratingFontOffset = _offsetFromSymbolCenter;
        }

        /// <summary>
        /// Valid indices run from zero to NumOverlaySprites minus one, shared with
        /// GetOverlaySprite.
        /// </summary>
        public PhantomRect GetOverlayOffsetRect(int _iIndex) { return pList_OverlayOffsets.At(_iIndex); }
        public PhantomSprite GetOverlaySprite(int _iIndex) { return pList_OverlaySprites.At(_iIndex); }
    }
}

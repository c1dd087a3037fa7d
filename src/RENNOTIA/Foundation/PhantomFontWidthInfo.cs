using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Stores individual character width information. In the future will be expanded to store texture/uv information as well
    /// </summary>
    public class PhantomFontWidthInfo
    {
        /// <summary>
        /// One entry per character of a font.
        /// </summary>
        public char letter;
        public int width;
        public PhantomRect uvRect;
        public bool rotated;
        public PhantomPoint offset;
        /// <summary>
        /// HandleInput and the cursor maths treat fullWidth 0 as a character the font can't draw.
        /// Only the third constructor sets a non-zero fullWidth.
        /// </summary>
        public int fullWidth;

        /// <summary>
        /// Initializes the instance of this object with the supplied parameters
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="width"></param>
        public PhantomFontWidthInfo(char letter, int width)
        {
            // This constructor sets only width, so fullWidth stays 0.
            this.letter = letter;
            this.width = width;
            rotated = false;
            offset = new PhantomPoint(0, 0);
            fullWidth = 0;
        }

        /// <summary>
        /// Initializes the instance of this object with the supplied parameters
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="uvRect"></param>
        public PhantomFontWidthInfo(char letter, PhantomRect uvRect)
        {
            // uvRect is set but fullWidth stays 0, so a font built only this way would reject all
            // typed characters.
            this.letter = letter;
            this.uvRect = uvRect;
            rotated = false;
            offset = new PhantomPoint(0, 0);
            fullWidth = 0;
        }

        /// <summary>
        /// Initializes the instance of this object with the supplied parameters
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="uvRect"></param>
        /// <param name="offset"></param>
        /// <param name="fullWidth"></param>
        /// <param name="rotated"></param>
        public PhantomFontWidthInfo(char letter, PhantomRect uvRect, PhantomPoint offset, int fullWidth, bool rotated)
        {
            this.letter = letter;
            this.uvRect = uvRect;
            this.rotated = rotated;
            this.offset = offset;
            this.fullWidth = fullWidth;
        }
    }
}

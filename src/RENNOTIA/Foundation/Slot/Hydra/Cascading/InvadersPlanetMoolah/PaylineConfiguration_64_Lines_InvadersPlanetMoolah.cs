/*
 * Sets up a fixed 64-line payline layout and a 64-entry colour table by overriding two hooks of
 * PaylineConfiguration. SetPaylineShapes fills the inherited paylines field, and SetPaylineColors
 * fills the inherited paylineColors field. Neither method is called in this class, and the
 * constructor only chains to the base constructor, so whatever invokes these overrides decides
 * when they run. The two arrays have the same length: 64 shapes and 64 colours.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// Adds no fields of its own. Every value it supplies is written into members inherited from
	/// PaylineConfiguration.
	/// </summary>
	public class PaylineConfiguration_64_Lines_InvadersPlanetMoolah : PaylineConfiguration
	{
		/// <summary>
		/// The body is empty. Any setup comes from the base constructor and from the two overrides
		/// below.
		/// </summary>
		public PaylineConfiguration_64_Lines_InvadersPlanetMoolah () : base()
		{

		}
		
		/// <summary>
		/// Each shape has five values from 1 to 4, and it is mirrored: the first value equals the
		/// fifth, and the second equals the fourth. That leaves three free positions with four
		/// choices each, giving 4 × 4 × 4 = 64 shapes, and each combination appears exactly once.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			// The outer size must stay 64 to match the number of assignments below. A smaller size
			// throws IndexOutOfRangeException, and a larger one leaves trailing null entries.
			paylines = new int[64][];
			
			// Entry i normally follows the pattern a = i / 16 + 1, b = (i / 4) % 4 + 1, c = i % 4
			// + 1, giving the shape { a, b, c, b, a }. For example, i = 27 gives a = 2, b = 3, c =
			// 4, so the shape is { 2, 3, 4, 3, 2 }. Entries 0 and 21 are the exception: they hold
			// each other's pattern, so index 0 is all 2s.
			paylines [0] = new int[5] { 2, 2, 2, 2, 2 };
			paylines [1] = new int[5] { 1, 1, 2, 1, 1 };
			paylines [2] = new int[5] { 1, 1, 3, 1, 1 };
			paylines [3] = new int[5] { 1, 1, 4, 1, 1 };
			paylines [4] = new int[5] { 1, 2, 1, 2, 1 };
			paylines [5] = new int[5] { 1, 2, 2, 2, 1 };
			paylines [6] = new int[5] { 1, 2, 3, 2, 1 };
			paylines [7] = new int[5] { 1, 2, 4, 2, 1 };
			paylines [8] = new int[5] { 1, 3, 1, 3, 1 };
			paylines [9] = new int[5] { 1, 3, 2, 3, 1 };
			paylines [10] = new int[5] { 1, 3, 3, 3, 1 };
			paylines [11] = new int[5] { 1, 3, 4, 3, 1 };
			paylines [12] = new int[5] { 1, 4, 1, 4, 1 };
			paylines [13] = new int[5] { 1, 4, 2, 4, 1 };
			paylines [14] = new int[5] { 1, 4, 3, 4, 1 };
			paylines [15] = new int[5] { 1, 4, 4, 4, 1 };
			paylines [16] = new int[5] { 2, 1, 1, 1, 2 };
			paylines [17] = new int[5] { 2, 1, 2, 1, 2 };
			paylines [18] = new int[5] { 2, 1, 3, 1, 2 };
			paylines [19] = new int[5] { 2, 1, 4, 1, 2 };
			paylines [20] = new int[5] { 2, 2, 1, 2, 2 };
			// This all-1 shape is the one the pattern assigns to index 0. It was exchanged with
			// the all-2 shape written at index 0.
			paylines [21] = new int[5] { 1, 1, 1, 1, 1 };
			paylines [22] = new int[5] { 2, 2, 3, 2, 2 };
			paylines [23] = new int[5] { 2, 2, 4, 2, 2 };
			// From index 16 on, the first and last value step up by one every 16 entries: 1 for
			// indices 0–15, 2 for 16–31, 3 for 32–47 and 4 for 48–63. Index 0 is the exception, as
			// the note on its entry explains.
			paylines [24] = new int[5] { 2, 3, 1, 3, 2 };
			paylines [25] = new int[5] { 2, 3, 2, 3, 2 };
			paylines [26] = new int[5] { 2, 3, 3, 3, 2 };
			paylines [27] = new int[5] { 2, 3, 4, 3, 2 };
			paylines [28] = new int[5] { 2, 4, 1, 4, 2 };
			paylines [29] = new int[5] { 2, 4, 2, 4, 2 };
			paylines [30] = new int[5] { 2, 4, 3, 4, 2 };
			paylines [31] = new int[5] { 2, 4, 4, 4, 2 };
			paylines [32] = new int[5] { 3, 1, 1, 1, 3 };
			paylines [33] = new int[5] { 3, 1, 2, 1, 3 };
			paylines [34] = new int[5] { 3, 1, 3, 1, 3 };
			paylines [35] = new int[5] { 3, 1, 4, 1, 3 };
			paylines [36] = new int[5] { 3, 2, 1, 2, 3 };
			paylines [37] = new int[5] { 3, 2, 2, 2, 3 };
			paylines [38] = new int[5] { 3, 2, 3, 2, 3 };
			paylines [39] = new int[5] { 3, 2, 4, 2, 3 };
			paylines [40] = new int[5] { 3, 3, 1, 3, 3 };
			paylines [41] = new int[5] { 3, 3, 2, 3, 3 };
			paylines [42] = new int[5] { 3, 3, 3, 3, 3 };
			paylines [43] = new int[5] { 3, 3, 4, 3, 3 };
			paylines [44] = new int[5] { 3, 4, 1, 4, 3 };
			paylines [45] = new int[5] { 3, 4, 2, 4, 3 };
			paylines [46] = new int[5] { 3, 4, 3, 4, 3 };
			paylines [47] = new int[5] { 3, 4, 4, 4, 3 };
			paylines [48] = new int[5] { 4, 1, 1, 1, 4 };
			paylines [49] = new int[5] { 4, 1, 2, 1, 4 };
			paylines [50] = new int[5] { 4, 1, 3, 1, 4 };
			paylines [51] = new int[5] { 4, 1, 4, 1, 4 };
			paylines [52] = new int[5] { 4, 2, 1, 2, 4 };
			paylines [53] = new int[5] { 4, 2, 2, 2, 4 };
			paylines [54] = new int[5] { 4, 2, 3, 2, 4 };
			paylines [55] = new int[5] { 4, 2, 4, 2, 4 };
			paylines [56] = new int[5] { 4, 3, 1, 3, 4 };
			paylines [57] = new int[5] { 4, 3, 2, 3, 4 };
			paylines [58] = new int[5] { 4, 3, 3, 3, 4 };
			paylines [59] = new int[5] { 4, 3, 4, 3, 4 };
			paylines [60] = new int[5] { 4, 4, 1, 4, 4 };
			paylines [61] = new int[5] { 4, 4, 2, 4, 4 };
			paylines [62] = new int[5] { 4, 4, 3, 4, 4 };
			// The last entry is all 4s, the highest value any shape uses, which completes the
			// sixteenth group of four.
			paylines [63] = new int[5] { 4, 4, 4, 4, 4 };
		}

		/// <summary>
		/// Replaces paylineColors with a new array of 64 PhantomColor values, the same count as the
		/// paylines array.
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Each entry passes four float arguments between 0 and 1, and the fourth is 1f in
			// every entry. Adding or removing shapes without changing this list breaks the equal
			// lengths of the two arrays.
			paylineColors = new PhantomColor[] {
				new PhantomColor (0f, 0.18039216f, 1f, 1f),
				new PhantomColor (0.078431375f, 0.972549f, 0.75686276f, 1f),
				new PhantomColor (0.11372549f, 0.5921569f, 1f, 1f),
				new PhantomColor (0f, 0.8745098f, 0.99215686f, 1f),
				new PhantomColor (0f, 0.1254902f, 1f, 1f),
				new PhantomColor (0.078431375f, 0.96862745f, 0.79607844f, 1f),
				new PhantomColor (0.015686275f, 0.8980392f, 0.98039216f, 1f),
				new PhantomColor (0.11372549f, 0.5411765f, 1f, 1f),
				new PhantomColor (0.043137256f, 0.13333334f, 1f, 1f),
				new PhantomColor (0f, 0.93333334f, 0.8039216f, 1f),
				new PhantomColor (0.015686275f, 0.42352942f, 1f, 1f),
				new PhantomColor (0f, 0.83137256f, 1f, 1f),
				new PhantomColor (0f, 0.34509805f, 0.99215686f, 1f),
				new PhantomColor (0f, 0.78431374f, 1f, 1f),
				new PhantomColor (0f, 0.023529412f, 0.972549f, 1f),
				new PhantomColor (0f, 0.9254902f, 0.84313726f, 1f),
				new PhantomColor (0f, 0.63529414f, 1f, 1f),
				new PhantomColor (0f, 0.9137255f, 0.9254902f, 1f),
				new PhantomColor (0f, 0.27058825f, 0.9411765f, 1f),
				new PhantomColor (0.05882353f, 0.76862746f, 1f, 1f),
				new PhantomColor (0.05882353f, 0.30980393f, 1f, 1f),
				new PhantomColor (0f, 0.9254902f, 0.64705884f, 1f),
				new PhantomColor (0f, 0.6627451f, 1f, 1f),
				new PhantomColor (0.007843138f, 0.92941177f, 0.90588236f, 1f),
				new PhantomColor (0f, 0.5529412f, 0.9882353f, 1f),
				new PhantomColor (0.5058824f, 0.98039216f, 0.16470589f, 1f),
				new PhantomColor (0f, 0.8745098f, 0.4392157f, 1f),
				new PhantomColor (0.8862745f, 0.94509804f, 0.05490196f, 1f),
				new PhantomColor (0.3882353f, 1f, 0.2f, 1f),
				new PhantomColor (0.03529412f, 0.9764706f, 0.25490198f, 1f),
				new PhantomColor (0.105882354f, 1f, 0.627451f, 1f),
				new PhantomColor (0.78039217f, 0.98039216f, 0.043137256f, 1f),
				new PhantomColor (0.22745098f, 0.8666667f, 0.13725491f, 1f),
				new PhantomColor (0.03137255f, 1f, 0.29803923f, 1f),
				new PhantomColor (0.039215688f, 1f, 0.36862746f, 1f),
				new PhantomColor (0.41568628f, 0.94509804f, 0.15294118f, 1f),
				new PhantomColor (0.06666667f, 1f, 0.22745098f, 1f),
				new PhantomColor (0.69803923f, 1f, 0.32941177f, 1f),
				new PhantomColor (0.34901962f, 1f, 0.8156863f, 1f),
				new PhantomColor (0.6784314f, 0.9529412f, 0.08235294f, 1f),
				new PhantomColor (0.27450982f, 1f, 0.2627451f, 1f),
				new PhantomColor (0.7137255f, 1f, 0.21568628f, 1f),
				new PhantomColor (0.34901962f, 1f, 0.68235296f, 1f),
				new PhantomColor (0.8352941f, 0.98039216f, 0.023529412f, 1f),
				new PhantomColor (0.16862746f, 1f, 0.22352941f, 1f),
				new PhantomColor (0.14509805f, 1f, 0.49019608f, 1f),
				new PhantomColor (1f, 0.99607843f, 0.17254902f, 1f),
				new PhantomColor (0f, 1f, 0.4509804f, 1f),
				new PhantomColor (1f, 1f, 0.06666667f, 1f),
				new PhantomColor (0f, 0.99607843f, 0.36862746f, 1f),
				new PhantomColor (1f, 0.85490197f, 0.023529412f, 1f),
				new PhantomColor (1f, 0.7607843f, 0.15686275f, 1f),
				new PhantomColor (1f, 0.5372549f, 0.14117648f, 1f),
				new PhantomColor (1f, 0.23529412f, 0.047058824f, 1f),
				new PhantomColor (1f, 0.94509804f, 0.050980393f, 1f),
				new PhantomColor (1f, 0.7176471f, 0.09411765f, 1f),
				new PhantomColor (1f, 0.34901962f, 0.12941177f, 1f),
				new PhantomColor (1f, 0.43529412f, 0f, 1f),
				new PhantomColor (1f, 0.5803922f, 0.11764706f, 1f),
				new PhantomColor (1f, 0.36078432f, 0.08235294f, 1f),
				new PhantomColor (1f, 0.89411765f, 0.06666667f, 1f),
				new PhantomColor (1f, 0.5803922f, 0f, 1f),
				new PhantomColor (1f, 0.92941177f, 0.015686275f, 1f),
				new PhantomColor (1f, 0.7882353f, 0f, 1f)
			};
		}

	}
}

using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "text_" line: one line of text in the component's rect. The text starts as the text
	/// file's line of the same full name. Styles: "<name>_font" (a font in the theme's bundle, or
	/// one of StandardUIAssetProvider's by its font name), "<name>_align" (left, center or right;
	/// centre by default) and "<name>_color".
	/// </summary>
	public class ThemableTextComponent : ThemableComponent
	{
		private const string DEFAULT_FONT = "tw_cent_bold_48_pt";
		
		private PhantomSprite textSprite;
		private PhantomFont font;
		private int iTextOrientation;
		private PhantomPoint baseAnchor;
		private float fBaseScale = 1f;
		
		public ThemableTextComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.Text, coords)
		{
			font = LoadFont(collection.styles.GetString(StyleKey("font"), DEFAULT_FONT));
			
			string sAlign = collection.styles.GetString(StyleKey("align"), "center");
			if(sAlign == "left")
			{
				iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;
			}
			else if(sAlign == "right")
			{
				iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;
			}
			else
			{
				iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_CENTER | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;
			}
			
			textSprite = new PhantomSprite(collection.textFields.GetText(fullName), font);
			textSprite.SetTextOrientation(iTextOrientation);
			baseAnchor = GetAnchorPoint();
			textSprite.SetMidPosition(baseAnchor);
			
			if(collection.styles.ContainsKey(StyleKey("color")))
			{
				textSprite.SetColor(collection.styles.GetColor(StyleKey("color")));
			}
			
			FitTextToCoords();
		}
		
		public PhantomSprite GetTextSprite()
		{
			return textSprite;
		}
		
		public void SetText(string sText)
		{
			SetText(sText, false);
		}
		
		/// <summary>
		/// With bFitToCoords the text is scaled again to the rect's height and kept within its
		/// width; without it, it keeps its current scale, which is cheaper for text set every
		/// frame.
		/// </summary>
		public void SetText(string sText, bool bFitToCoords)
		{
			textSprite.SetText(sText);
			
			if(bFitToCoords)
			{
				FitTextToCoords();
			}
		}
		
		public void SetFont(PhantomFont newFont, bool bFitToCoords)
		{
			font = newFont;
			textSprite.SetFont(newFont);
			
			if(bFitToCoords)
			{
				FitTextToCoords();
			}
		}
		
		/// <summary>
		/// With an animation sprite the text is placed and scaled from the theme's values every
		/// frame, before its own update, as ThemableSpriteComponent does.
		/// </summary>
		public override void Update()
		{
			if(parentCollection.animationSprite != null)
			{
				textSprite.SetMidPosition(GetModifiedPositionRelativeToScale(baseAnchor));
				textSprite.SetScale(GetModifiedScale(fBaseScale));
			}
			
			textSprite.Update();
		}
		
		public override void SetFadeLevel(float fFadeLevel)
		{
			textSprite.SetFadeLevel(fFadeLevel);
		}
		
		public override void Draw()
		{
			if(bEnabled)
			{
				textSprite.Draw();
			}
		}
		
		/// <summary>
		/// One line of the font fills the rect's height: a font 48 pixels high at 768 pixels per
		/// screen height is 0.0625 high, so a rect 0.03125 high gets a scale of 0.5. Wider text is
		/// squeezed into the rect's width.
		/// </summary>
		private void FitTextToCoords()
		{
			float fLineHeight = (float)font.GetMaxCharacterHeight() / (float)font.GetPixelsPerScreenHeight();
			if(fLineHeight > 0f)
			{
				fBaseScale = componentCoords.h / fLineHeight;
				textSprite.SetScale(GetModifiedScale(fBaseScale));
			}
			
			textSprite.SetDrawWithinWidth(componentCoords.w);
		}
		
		/// <summary>
		/// The text's anchor: the rect's left edge, centre or right edge, at half its height, to
		/// match the alignment.
		/// </summary>
		private PhantomPoint GetAnchorPoint()
		{
			PhantomPoint anchor = componentCoords.Center();
			
			if((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_LEFT) != 0)
			{
				anchor.x = componentCoords.x;
			}
			else if((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_RIGHT) != 0)
			{
				anchor.x = componentCoords.x + componentCoords.w;
			}
			
			return anchor;
		}
		
		/// <summary>
		/// A font the theme's bundle carries (a texture and its character data under the one name)
		/// wins over a standard font of the same name.
		/// </summary>
		private PhantomFont LoadFont(string sFontName)
		{
			Theme theme = parentCollection.theme;
			
			if(theme.AssetAvailable(sFontName))
			{
				Texture2D texture = (Texture2D)theme.assetBundle.Load(sFontName, typeof(Texture2D), string.Empty);
				return new PhantomFont(theme.assetBundle, sFontName, string.Empty, string.Empty, texture, theme.iScreenWidth, theme.iScreenHeight);
			}
			
			StandardUIAssetProvider provider = StandardUIAssetProvider.Instance;
			switch(sFontName)
			{
				case "rounds_black_header_96_pt":
					return provider.MakeRoundsBlackHeader96Font();
				case "chunkyblock_header_65_pt":
					return provider.chunkyBlock65ptFont;
				case "fixed_width_numeric_tw_cent_bold_48_pt":
					return provider.MakeTwentiethCenturyBold48FixedWidthFont();
				case "twcen_body_48_pt":
					return provider.twentiethCenturyBold48ptShadowed;
				case "twcent_bold_bankroll_114_pt":
					return provider.twentiethCenturyBold114ptShadowed;
			}
			
			return provider.MakeTwentiethCenturyBold48Font();
		}
	}
}

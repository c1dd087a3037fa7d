using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Renders text using a PhantomFontAsset to define the glyphs.
	/// This is the main class used for generating single lines of text or sections of text with different properties.
	/// </summary>
	public class PhantomTextMeshRenderable : PhantomMeshRenderable 
	{
		#region Private Variables
		[SerializeField,HideInInspector]
		private string m_text;
		[SerializeField, HideInInspector]
		private PhantomFontAsset m_font;
		[SerializeField, HideInInspector]
		private TextAnchor m_anchor;
		[SerializeField, HideInInspector]
		private Vector2 m_size;
		[SerializeField, HideInInspector]
		private float m_lineSpacing; // Multiplier applied to the spacing between lines.
		[SerializeField, HideInInspector]
		private HorizontalWrapMode m_horizontalMode;
		[SerializeField, HideInInspector]
		private VerticalWrapMode m_verticalMode;
		[SerializeField, HideInInspector]
		private bool m_bestFit;
		[SerializeField, HideInInspector]
		private bool m_drawWithinWidth;
		private Vector2 m_contentSize;
		#endregion

		#region Public Properties
		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				// Setters only flag Rebuild when the value actually changes.
				if (Text != value)
				{
					m_text = value;
					Rebuild = true;
				}
			}
		}

		public PhantomFontAsset Font
		{
			get
			{
				return m_font;
			}
			set
			{
				if (Font != value)
				{
					m_font = value;
					Rebuild = true;
					// The texture comes from the font, so a font change also needs a rebatch.
					Rebatch = true;
				}
			}
		}

		public TextAnchor Anchor
		{
			get
			{
				return m_anchor;
			}
			set
			{
				if (Anchor != value)
				{
					m_anchor = value;
					Rebuild = true;
				}
			}
		}

		public Vector2 Size
		{
			get
			{
				return m_size;
			}
			set
			{
				if (Size != value)
				{
					m_size = value;
					Rebuild = true;
				}
			}
		}

		public float LineSpacing
		{
			get
			{
				return m_lineSpacing;
			}
			set
			{
				if (LineSpacing != value)
				{
					m_lineSpacing = value;
					Rebuild = true;
				}
			}
		}

		public HorizontalWrapMode HorizontalMode
		{
			get
			{
				return m_horizontalMode;
			}
			set
			{
				if (HorizontalMode != value)
				{
					m_horizontalMode = value;
					Rebuild = true;
				}
			}
		}

		public VerticalWrapMode VerticalMode
		{
			get
			{
				return m_verticalMode;
			}
			set
			{
				if (VerticalMode != value)
				{
					m_verticalMode = value;
					Rebuild = true;
				}
			}
		}

		public bool BestFit
		{
			get
			{
				return m_bestFit;
			}
			set
			{
				// Disabling is ignored too while neither axis overflows, so m_bestFit can stay set
				// after the wrap modes change.
				if (value != BestFit)
				{
					// Best fit is only valid if we're restricted on at least one axis.
					if (HorizontalMode == HorizontalWrapMode.Overflow || VerticalMode == VerticalWrapMode.Overflow)
					{
						m_bestFit = value;
						Rebuild = true;
					}
				}
			}
		}

		/// <summary>
		/// Whether or not to draw the content within the width. If true it will distort the text, allowing for much larger fonts.
		/// If false it will keep text pixel perfect but may be cutoff on the vertical axis.
		/// </summary>
		public bool DrawWithinWidth
		{
			get
			{
				return m_drawWithinWidth;
			}
			set
			{
				if (value != DrawWithinWidth)
				{
					m_drawWithinWidth = value;
					Rebuild = true;
				}
			}
		}

		/// <summary>
		/// Gets the bounds of the container.
		/// </summary>
		/// <value>The bounds.</value>
		public override Vector2 Bounds
		{
			get
			{
				Vector2 bounds = base.Bounds;

				// A zero component of Size means unconstrained, so that axis falls back to the
				// base bounds.
				if (Size.x != 0)
				{
					bounds.x = Size.x;
				}
				if (Size.y != 0)
				{
					bounds.y = Size.y;
				}

				return bounds;
			}
		}

		protected override Texture2D Texture
		{
			get
			{
				if (Font != null)
				{
					return Font.Texture;
				}
				else
				{
					return null; 
				}
			}
		}

		public Vector2 ContentSize
		{
			get
			{
				return m_contentSize;
			}
			private set
			{
				m_contentSize = value;
			}
		}

		#endregion

		#region Initialization

		protected override void Reset()
		{
			base.Reset();
		
			// Default to spacing of 1 so it's not collapsed if new.
			LineSpacing = 1f;

			// Set default text.
			Text = "New Text";
		}

		/// <summary>
		/// Proxy function to expose rebuild functionality that Unity typically doesn't allow.
		/// </summary>
		public void ForceRebuild()
		{
			DoRebuild();
		}

		protected override void Initialize()
		{
			base.Initialize();
			// These go through the setters, so they also flag a rebuild.
			Text = null;
			Size = Vector2.zero;
			Anchor = TextAnchor.MiddleCenter;
		}
		#endregion

		#region Rendering
		protected override void DoRebuild()
		{
			if (Rebuild)
			{
				ContentSize = Vector2.zero;

				// Clear out the mesh and start from ground 0.
				Mesh.Clear();

				// With no text or font the mesh stays cleared, and the base rebuild still runs.
				if (string.IsNullOrEmpty(Text) || Font == null)
				{
					base.DoRebuild();
					return;
				}

				// Keep track of our current character for vertex loading.
				int character = 0;

				// Get the text's model. An internal breakdown of what each character's position will be.
				PhantomFontAsset.TextGlyphModel model = Font.ProcessText(Text, Size, LineSpacing, HorizontalMode, VerticalMode);

				// Update our content size based on this new information.
				ContentSize = model.ContentSize;

				// get the ratio we need for best fit if necessary.
				Vector2 ratio = Vector2.one;

				if (BestFit)
				{
					if (HorizontalMode == HorizontalWrapMode.Overflow)
					{
						// Only a horizontally overflowing layout reaches here. The width ratio is
						// capped at 1, but the height ratio is not. Example: bounds 100x40 and
						// content 200x20 give (0.5, 2), and x then becomes 0.5.
						ratio = new Vector2(Mathf.Min(Bounds.x / ContentSize.x, 1),
						                          Bounds.y == 0 ? 1 : Bounds.y / ContentSize.y);
					}
					else if (VerticalMode == VerticalWrapMode.Overflow)
					{
						ratio = new Vector2(Mathf.Min(Bounds.x / ContentSize.x, 1),
						                          Mathf.Min(Bounds.y / ContentSize.y, 1));
					}

					// The tighter of the two axes decides the shrink, so x never exceeds y.
					ratio.x = Mathf.Min(ratio.x, ratio.y);

					if (!DrawWithinWidth)
					{
						// With DrawWithinWidth false, both axes share one scale, keeping the glyph
						// aspect. With it true, y keeps its own ratio and glyphs stretch
						// vertically, so the example above gives content 100x40 instead of 100x10.
						ratio.y = ratio.x;
					}

					ContentSize = new Vector2(ContentSize.x * ratio.x, ContentSize.y * ratio.y);
				}

				// Check if the model is needing a larger mesh than we have.
				RebuildMeshArrays(model);

				float advance;
				Vector2 position;
				Vector2 size;
				Vector2 offset;

				// Retrieve our arrays upfront as a cache for faster access on each iteration.
				Vector3[] vertices = Mesh.vertices;
				Vector2[] uvs = Mesh.uv;
				Color32[] colors = Mesh.colors32;
				int[] triangles = Mesh.triangles;

				// For each line in the mesh
				foreach (PhantomFontAsset.TextLineGlyphModel line in model.Lines)
				{
					// Get the bottom left anchor start position.
					position = model.GetLineStartPosition(Size, line.LineNumber, Anchor, ratio);

					// Cache the bottom limit for the line.
					float bottom = position.y;

					// For each glyph on this line
					foreach (PhantomFontAsset.Glyph glyph in line.Glyphs)
					{					
						// get the amount to advance.
						advance = glyph.Advance * ratio.x;

						// Cache the size.
						size = glyph.Size;

						// Cache the offset.
						offset = glyph.Offset;

						// Resize based on the ratio.
						size.Scale(ratio);
						offset.Scale(ratio);

						// If this is a space we don't need to render.
						if (glyph.Character != ' ')
						{
							// Get the sprite UV position.
							Rect uv = glyph.GetTextureUV(Font.Texture);


							// get the vertices for this glyph.
							// Position
							position += offset;

							// Size
							position.y -= size.y;

							// Bottom left
							vertices[character * 4] = new Vector3(position.x, position.y);

							// Top left
							vertices[character * 4 + 1] = new Vector3(position.x, position.y + size.y);

							// Top right
							vertices[character * 4 + 2] = new Vector3(position.x + size.x, position.y + size.y);

							// Bottom right
							vertices[character * 4 + 3] = new Vector3(position.x + size.x, position.y);

							// Get the UV coordinates, always assigned top left clockwise due to how Unity transforms UV coordinates during rendering.
							if (glyph.Rotated)
							{
								// Bottom Left = Top Left of UV space.
								uvs[character * 4 + 3] = new Vector2(uv.x, 1f - uv.y - uv.width);
								
								// Top Left = Top Right of UV space.
								uvs[character * 4] = new Vector2(uv.x, 1f - uv.y);
								
								// Top Right = Bottom Right of UV Space.
								uvs[character * 4 + 1] = new Vector2(uv.x + uv.height, 1f - uv.y);
								
								// Bottom Right = Bottom Left of UV Space. 
								uvs[character * 4 + 2] = new Vector2(uv.x + uv.height, 1f - uv.y - uv.width);
							}
							else
							{
								// Bottom Left
								uvs[character * 4] = new Vector2(uv.x, 1f - uv.y - uv.height);
								// Top Left
								uvs[character * 4 + 1] = new Vector2(uv.x, 1f - uv.y);
								// Top Right
								uvs[character * 4 + 2] = new Vector2(uv.x + uv.width, 1f - uv.y);
								// Bottom Right
								uvs[character * 4 + 3] = new Vector2(uv.x + uv.width, 1f - uv.y - uv.height);
							}

							// Colors
							colors[character * 4] = Color;
							colors[character * 4 + 1] = Color;
							colors[character * 4 + 2] = Color;
							colors[character * 4 + 3] = Color;
							
							// Triangles
							triangles[character * 6] = (character * 4);
							// Quad n uses vertices 4n..4n+3 and triangle slots 6n..6n+5, split as
							// (BL, TL, TR) and (BL, TR, BR). For example, character 2 writes
							// vertices 8-11 and triangle entries 12-17.
							triangles[character * 6 + 1] = (character * 4) + 1;
							triangles[character * 6 + 2] = (character * 4) + 2;
							triangles[character * 6 + 3] = (character * 4);
							triangles[character * 6 + 4] = (character * 4) + 2;
							triangles[character * 6 + 5] = (character * 4) + 3;

							position.y += size.y / 2;
							position -= offset;

							character++;
						}

						// Advance forward.
						position.x += advance;

						// Overlap is subtracted after every glyph, spaces included.
						position -= Font.Overlap;
						// The y position is reset to the line's baseline for every glyph, so the
						// per-glyph offset and size adjustments never carry over to the next
						// glyph.
						position.y = bottom;
					}
				}

				// Save our updated vertices out.
				Mesh.vertices = vertices;
				Mesh.uv = uvs;
				Mesh.colors32 = colors;
				Mesh.triangles = triangles;
			}

			base.DoRebuild();
		}

		/// <summary>
		/// Updates the arrays and the count of our vertices to be the exact length of what is needed.
		/// </summary>
		private void RebuildMeshArrays(PhantomFontAsset.TextGlyphModel model)
		{
			// Arrays are only reallocated when the quad count changes. Otherwise the existing ones
			// are reused and overwritten.
			int expectedNoOfIterations = Mesh.vertexCount / 4;
			int actualNoOfIterations = model.TotalCharacters;

			if (expectedNoOfIterations != actualNoOfIterations)
			{
				Mesh.vertices = new Vector3[actualNoOfIterations * 4];
				Mesh.uv = new Vector2[actualNoOfIterations * 4];
				Mesh.colors32 = new Color32[actualNoOfIterations * 4];
				Mesh.triangles = new int[actualNoOfIterations * 6];
			}
		}

		/// <summary>
		/// Creates a new text gameobject with a PhantomTextMeshRenderable component attached.
		/// </summary>
		/// <returns>The created text renderable.</returns>
		public static PhantomTextMeshRenderable Create()
		{
			GameObject gameObject = new GameObject("Text");
			
			// Add components.
			PhantomTextMeshRenderable text = gameObject.AddComponent<PhantomTextMeshRenderable>();
			text.Shader = PhantomMaterialManager.Instance.TextureVertexColorTransparent;
			
			return text;
		}
		#endregion
	}
}

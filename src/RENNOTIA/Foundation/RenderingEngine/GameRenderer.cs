using System.Collections.Generic;
using System.Text;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.RenderingEngine
{
	/// <summary>
	/// The end of every draw call. It sits on the camera object and collects what is drawn each
	/// frame: one DrawRecord per textured or coloured quad, per mesh renderable and per quad array,
	/// in screen pixels with the clip in force. Nothing is shown; the records are the frame's
	/// output (DrawCalls for the frame being drawn, LastFrameDrawCalls for the one before).
	/// It also caches the quad-array meshes the payline renderers build by key.
	/// </summary>
	public class GameRenderer : MonoBehaviour
	{
		/// <summary>
		/// Builds the quads of a quad array; hashParams and key are what the caller passed to
		/// GetOrCreateQuadArray (hashParams an int, or an array of ints or longs).
		/// </summary>
		public delegate Quad[] CreateQuadArrayDelegate(object hashParams, string key);

		/// <summary>
		/// What kind of thing a record stands for.
		/// </summary>
		public enum DrawRecordType
		{
			TEXTURE,
			COLORED_QUAD,
			MESH,
			QUAD_ARRAY
		}

		/// <summary>
		/// One thing drawn: where (target pixels, top-left origin), with which part of which texture,
		/// tint, rotation in degrees around the rect centre, blending, and the clip in force.
		/// </summary>
		public class DrawRecord
		{
			public DrawRecordType type;
			public Texture texture;
			public Rect screenRect;
			public Rect uvRect;
			public Color color;
			public float rotation;
			public bool bAdditive;
			public bool bHorizontalFlip;
			public bool bVerticalFlip;
			public Rect? clipRect;
			public object source;
			public string name;

			public override string ToString()
			{
				return type + " " + name + " " + screenRect + (clipRect.HasValue ? " clip " + clipRect.Value : string.Empty);
			}
		}

		private Vector2 m_targetScreenSize = Vector2.zero;
		private Vector2 m_defaultScreenSize = Vector2.zero;
		private List<DrawRecord> m_drawCalls = new List<DrawRecord>();
		private List<DrawRecord> m_lastFrameDrawCalls = new List<DrawRecord>();
		private int m_iFrameNumber = 0;
		private int m_iLastFrameCount = -1;
		private int m_iTotalDrawCalls = 0;

		private Dictionary<string, PhantomQuadArrayMeshRenderable> m_quadArrays = new Dictionary<string, PhantomQuadArrayMeshRenderable>();
		private Dictionary<string, string> m_quadArraySignatures = new Dictionary<string, string>();

		#region Properties

		/// <summary>
		/// The size in pixels that is drawn into (the screen, or a fixed size for an embedded
		/// slot).
		/// </summary>
		public Vector2 TargetScreenSize
		{
			get { return m_targetScreenSize; }
			set { m_targetScreenSize = value; }
		}

		/// <summary>
		/// The size in pixels the art was made for; a texture made without a draw size is drawn at
		/// its pixel size over this.
		/// </summary>
		public Vector2 DefaultScreenSize
		{
			get { return m_defaultScreenSize; }
			set { m_defaultScreenSize = value; }
		}

		/// <summary>
		/// What has been drawn so far in the current frame.
		/// </summary>
		public List<DrawRecord> DrawCalls
		{
			get { return m_drawCalls; }
		}

		/// <summary>
		/// Everything drawn in the frame before the current one.
		/// </summary>
		public List<DrawRecord> LastFrameDrawCalls
		{
			get { return m_lastFrameDrawCalls; }
		}

		public int DrawCallCount
		{
			get { return m_drawCalls.Count; }
		}

		public int FrameNumber
		{
			get { return m_iFrameNumber; }
		}

		public int TotalDrawCalls
		{
			get { return m_iTotalDrawCalls; }
		}

		#endregion

		#region Unity Methods

		protected virtual void Awake()
		{
			if (m_targetScreenSize == Vector2.zero)
			{
				m_targetScreenSize = new Vector2(Screen.width, Screen.height);
			}
		}

		protected virtual void OnDestroy()
		{
			foreach (PhantomQuadArrayMeshRenderable quadArray in m_quadArrays.Values)
			{
				if (quadArray != null)
				{
					Destroy(quadArray.gameObject);
				}
			}
			m_quadArrays.Clear();
			m_quadArraySignatures.Clear();

			if (DrawUtils.GetGameRenderer() == this)
			{
				DrawUtils.SetGameRenderer(null);
			}
		}

		#endregion

		#region Frames

		/// <summary>
		/// Starts a new frame: what was drawn becomes LastFrameDrawCalls and the list empties.
		/// Called by DrawUtils.StartRender, and on the first draw of each engine frame.
		/// </summary>
		public void BeginFrame()
		{
			List<DrawRecord> swap = m_lastFrameDrawCalls;
			m_lastFrameDrawCalls = m_drawCalls;
			m_drawCalls = swap;
			m_drawCalls.Clear();
			m_iFrameNumber++;
			m_iLastFrameCount = Time.frameCount;
		}

		private void Record(DrawRecord record)
		{
			if (m_iLastFrameCount != Time.frameCount)
			{
				BeginFrame();
			}
			record.clipRect = DrawUtils.GetScreenClipRect();
			m_drawCalls.Add(record);
			m_iTotalDrawCalls++;
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Records a textured quad. A null texture draws as a blank quad of the tint colour.
		/// </summary>
		public void DrawTexture(Texture texture, Rect screenRect, Rect uvRect, Color color, float fRotation,
		                        bool bAdditive, bool bHorizontalFlip, bool bVerticalFlip)
		{
			DrawRecord record = new DrawRecord();
			record.type = DrawRecordType.TEXTURE;
			record.texture = texture;
			record.screenRect = screenRect;
			record.uvRect = uvRect;
			record.color = color;
			record.rotation = fRotation;
			record.bAdditive = bAdditive;
			record.bHorizontalFlip = bHorizontalFlip;
			record.bVerticalFlip = bVerticalFlip;
			record.name = texture != null ? texture.name : string.Empty;
			Record(record);
		}

		/// <summary>
		/// Records an untextured quad of one colour.
		/// </summary>
		public void DrawColoredQuad(Rect screenRect, Color color, float fRotation, bool bAdditive)
		{
			DrawRecord record = new DrawRecord();
			record.type = DrawRecordType.COLORED_QUAD;
			record.screenRect = screenRect;
			record.uvRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
			record.color = color;
			record.rotation = fRotation;
			record.bAdditive = bAdditive;
			record.name = "ColoredQuad";
			Record(record);
		}

		/// <summary>
		/// Records a mesh renderable drawn at pos (target pixels) with the render transform.
		/// </summary>
		public void Draw(PhantomRenderable renderable, Vector2? pos, RenderTransform rt)
		{
			if (renderable == null)
			{
				return;
			}
			DrawRecord record = new DrawRecord();
			record.type = (renderable is PhantomQuadArrayMeshRenderable) ? DrawRecordType.QUAD_ARRAY : DrawRecordType.MESH;
			record.source = renderable;
			record.name = renderable.name;
			Vector2 position = pos.HasValue ? pos.Value : Vector2.zero;
			record.screenRect = new Rect(position.x, position.y, renderable.ScreenSize.x, renderable.ScreenSize.y);
			record.uvRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
			record.color = Color.white;
			if (rt != null)
			{
				record.color = new Color(rt.color.r, rt.color.g, rt.color.b, rt.color.a);
				record.rotation = rt.rotate;
				record.bAdditive = rt.bAdditive;
				record.bHorizontalFlip = rt.horizFlip;
				record.bVerticalFlip = rt.vertFlip;
			}
			Record(record);
		}

		/// <summary>
		/// Records a renderable drawn after the rest (an overlay), clipped to newClipRect when one
		/// is given (in region units).
		/// </summary>
		public void PostDraw(PhantomRenderable renderable, Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
		{
			if (newClipRect.HasValue)
			{
				DrawUtils.AddClipRect(newClipRect.Value);
				Draw(renderable, pos, rt);
				DrawUtils.RemoveLastClipRectAdded();
			}
			else
			{
				Draw(renderable, pos, rt);
			}
		}

		#endregion

		#region Quad arrays

		/// <summary>
		/// Returns the quad array cached under key, building it with create when there is none or
		/// when hashParams differ from the ones it was built with.
		/// </summary>
		public PhantomQuadArrayMeshRenderable GetOrCreateQuadArray(object hashParams, string key, CreateQuadArrayDelegate create)
		{
			if (key == null)
			{
				key = string.Empty;
			}
			string signature = GetSignature(hashParams);

			PhantomQuadArrayMeshRenderable quadArray;
			string oldSignature;
			if (m_quadArrays.TryGetValue(key, out quadArray) && quadArray != null &&
			    m_quadArraySignatures.TryGetValue(key, out oldSignature) && oldSignature == signature)
			{
				return quadArray;
			}

			if (create == null)
			{
				return quadArray;
			}

			Quad[] quads = create(hashParams, key);
			if (quads == null)
			{
				return null;
			}

			if (quadArray == null)
			{
				GameObject go = new GameObject("QuadArray_" + key);
				quadArray = go.AddComponent<PhantomQuadArrayMeshRenderable>();
			}
			quadArray.SetQuads(quads);
			m_quadArrays[key] = quadArray;
			m_quadArraySignatures[key] = signature;
			return quadArray;
		}

		private static string GetSignature(object hashParams)
		{
			if (hashParams == null)
			{
				return string.Empty;
			}
			System.Array array = hashParams as System.Array;
			if (array == null)
			{
				return hashParams.ToString();
			}
			StringBuilder builder = new StringBuilder();
			foreach (object item in array)
			{
				builder.Append(item);
				builder.Append(',');
			}
			return builder.ToString();
		}

		#endregion
	}
}

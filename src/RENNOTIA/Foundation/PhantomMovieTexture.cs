using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A video drawn on a quad: owns the PhantomMovieTextureMeshRenderable (on its own
	/// GameObject) that plays it.
	/// </summary>
	public class PhantomMovieTexture
	{
		private PhantomMovieTextureMeshRenderable m_renderable;
		private string m_path;
		private int m_iStartFrame;
		private float m_fFPS = 30.0f;
		private int m_iViewWidth = (int)PhantomTexture.REFERENCE_SCREEN_WIDTH;
		private int m_iViewHeight = (int)PhantomTexture.REFERENCE_SCREEN_HEIGHT;

		public PhantomMovieTexture(string name)
		{
			m_renderable = PhantomMovieTextureMeshRenderable.Create(name);
			m_renderable.Parent = this;
		}

		public PhantomMovieTextureMeshRenderable Renderable
		{
			get { return m_renderable; }
		}

		/// <summary>
		/// The first frame shown, the frame rate, and the screen size its pixels are made for.
		/// </summary>
		public void SetPlayback(int iStartFrame, float fFPS, int iViewWidth, int iViewHeight)
		{
			m_iStartFrame = iStartFrame;
			if (fFPS > 0.0f)
			{
				m_fFPS = fFPS;
			}
			if (iViewWidth > 0 && iViewHeight > 0)
			{
				m_iViewWidth = iViewWidth;
				m_iViewHeight = iViewHeight;
			}
		}

		public int GetStartFrame()
		{
			return m_iStartFrame;
		}

		public float GetFPS()
		{
			return m_fFPS;
		}

		/// <summary>
		/// Draw size in screen units: the video's pixel size over the view size.
		/// </summary>
		public float GetWidth()
		{
			return (m_renderable != null && m_renderable.MobileMovieTexture != null) ? m_renderable.MobileMovieTexture.Width / (float)m_iViewWidth : 0.0f;
		}

		public float GetHeight()
		{
			return (m_renderable != null && m_renderable.MobileMovieTexture != null) ? m_renderable.MobileMovieTexture.Height / (float)m_iViewHeight : 0.0f;
		}

		/// <summary>
		/// Opens the video file (absolute path, or relative to the streaming assets).
		/// </summary>
		public void Open(string path, bool bAbsolutePath = true)
		{
			m_path = path;
			if (m_renderable != null)
			{
				m_renderable.Open(path, bAbsolutePath);
			}
		}

		public string GetPath()
		{
			return m_path;
		}

		/// <summary>
		/// Draws the video this frame (at pos in target pixels when given).
		/// </summary>
		public void Draw(Vector2? pos)
		{
			if (m_renderable != null)
			{
				m_renderable.Draw(pos);
			}
		}

		public RenderTransform GetRenderTransform()
		{
			return (m_renderable != null) ? m_renderable.rt : null;
		}

		/// <summary>
		/// Stops the video and lets go of its object.
		/// </summary>
		public void Unload()
		{
			if (m_renderable != null)
			{
				m_renderable.Unload();
				Object.Destroy(m_renderable.gameObject);
				m_renderable = null;
			}
		}
	}
}

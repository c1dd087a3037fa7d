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

// Part of the engine stand-in (stubs/UnityEngine): a camera with real projection maths; renders nothing.

namespace UnityEngine
{
	/// <summary>
	/// Projection between world and screen for orthographic and perspective cameras, over the whole
	/// screen (Screen.width x Screen.height) or its viewport rect.
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// These four have no property here, so projection always uses size 5, field of view 60 and
		/// clip planes 0.3 to 1000; in Unity, orthographicSize, fieldOfView, nearClipPlane and
		/// farClipPlane can be set.
		/// </summary>
		private float m_fOrthographicSize = 5f;
		private float m_fFieldOfView = 60f;
		private float m_fNear = 0.3f;
		private float m_fFar = 1000f;
		private Rect m_rect = new Rect(0f, 0f, 1f, 1f);
		private float m_fAspect = -1f;

		public Camera()
		{
			backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
			clearFlags = CameraClearFlags.Skybox;
			cullingMask = -1;
		}

		public bool orthographic { get; set; }

		public int cullingMask { get; set; }

		public CameraClearFlags clearFlags { get; set; }

		public Color backgroundColor { get; set; }

		public Rect pixelRect
		{
			get { return new Rect(m_rect.x * Screen.width, m_rect.y * Screen.height, m_rect.width * Screen.width, m_rect.height * Screen.height); }
			set { m_rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
		}

		public float aspect
		{
			get { return m_fAspect > 0f ? m_fAspect : (pixelRect.height > 0f ? pixelRect.width / pixelRect.height : 1f); }
			set { m_fAspect = value; }
		}

		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				// Camera space looks down -z, as in Unity.
				Matrix4x4 flip = Matrix4x4.Scale(new Vector3(1f, 1f, -1f));
				return flip * (transform != null ? transform.worldToLocalMatrix : Matrix4x4.identity);
			}
		}

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (orthographic)
				{
					float h = m_fOrthographicSize;
					float w = h * aspect;
					return Matrix4x4.Ortho(-w, w, -h, h, m_fNear, m_fFar);
				}
				return Matrix4x4.Perspective(m_fFieldOfView, aspect, m_fNear, m_fFar);
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 cam = worldToCameraMatrix.MultiplyPoint3x4(position);
			Vector4 clip = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
			float w = clip.w != 0f ? clip.w : 1f;
			return new Vector3((clip.x / w + 1f) * 0.5f, (clip.y / w + 1f) * 0.5f, -cam.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			Rect p = pixelRect;
			return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
		}
	}
}

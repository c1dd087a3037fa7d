// Part of the engine stand-in (stubs/UnityEngine): position, rotation, scale and the parent/child tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Position, rotation and scale of a game object, relative to its parent, with real maths.
	/// Enumerating a transform yields its children.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		private Vector3 m_localPosition = Vector3.zero;
		private Quaternion m_localRotation = Quaternion.identity;
		private Vector3 m_localScale = Vector3.one;
		private Transform m_parent;
		private readonly List<Transform> m_children = new List<Transform>();

		internal Transform()
		{
		}

		#region Local values

		public Vector3 localPosition
		{
			get { return m_localPosition; }
			set { m_localPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_localRotation; }
			set { m_localRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_localScale; }
			set { m_localScale = value; }
		}

		#endregion

		#region World values

		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.localToWorldMatrix.MultiplyPoint3x4(m_localPosition); }
			set { m_localPosition = m_parent == null ? value : m_parent.worldToLocalMatrix.MultiplyPoint3x4(value); }
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
				return m_parent == null ? local : m_parent.localToWorldMatrix * local;
			}
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get { return localToWorldMatrix.inverse; }
		}

		#endregion

		#region Hierarchy

		/// <summary>
		/// Setting the parent keeps the world position, rotation and scale, like SetParent(parent, true).
		/// </summary>
		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == m_parent)
			{
				return;
			}
			for (Transform t = parent; t != null; t = t.m_parent)
			{
				if (t == this)
				{
					Debug.LogError("SetParent: a transform cannot become its own descendant");
					return;
				}
			}

			bool wasActive = gameObject != null && gameObject.activeInHierarchy;
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;

			if (m_parent != null)
			{
				m_parent.m_children.Remove(this);
			}
			m_parent = parent;
			if (m_parent != null)
			{
				m_parent.m_children.Add(this);
			}

			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				if (m_parent == null)
				{
					m_localScale = worldScale;
				}
				else
				{
					Vector3 ps = m_parent.lossyScale;
					m_localScale = new Vector3(ps.x != 0 ? worldScale.x / ps.x : 0, ps.y != 0 ? worldScale.y / ps.y : 0, ps.z != 0 ? worldScale.z / ps.z : 0);
				}
			}

			if (gameObject != null && wasActive != gameObject.activeInHierarchy)
			{
				EngineWorld.OnActiveChanged(gameObject);
			}
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_parent != null)
				{
					t = t.m_parent;
				}
				return t;
			}
		}

		public int childCount
		{
			get { return m_children.Count; }
		}

		public Transform GetChild(int index)
		{
			// An index out of range throws the list's ArgumentOutOfRangeException in this stub,
			// where Unity throws a UnityException saying the child is out of bounds.
			return m_children[index];
		}

		/// <summary>
		/// Finds a child by name, or by a path such as "Child/GrandChild".
		/// </summary>
		public Transform Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			string[] parts = name.Split('/');
			Transform current = this;
			foreach (string part in parts)
			{
				if (part.Length == 0)
				{
					continue;
				}
				Transform next = null;
				foreach (Transform child in current.m_children)
				{
					if (child.gameObject != null && child.gameObject.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				current = next;
			}
			return current;
		}

		internal void RemoveChildOnDestroy(Transform child)
		{
			m_children.Remove(child);
		}

		internal List<Transform> ChildList
		{
			get { return m_children; }
		}

		public IEnumerator GetEnumerator()
		{
			// This enumerates a copy of the child list taken when enumeration starts, so children
			// added or reparented during a foreach do not change what it yields. Unity's
			// enumerator instead reads childCount and GetChild live at each step.
			return m_children.ToArray().GetEnumerator();
		}

		#endregion
	}
}

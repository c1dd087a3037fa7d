/*
 * Base Unity component for objects drawn through the game renderer. Visible is the component's
 * enabled flag. With UseDrawLoop set, Update hides the object every frame, so it stays visible
 * only while something enables it again each frame. Initialize runs in Awake and gathers
 * PhantomRenderable components on direct child transforms. OnEnable and OnDisable pass the enabled
 * state on to those children. The static OverrideUpdateDraw flag is shared by all instances. While
 * it is set, Update, Draw and PostDraw do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    [ExecuteInEditMode]
    public class PhantomRenderable : MonoBehaviour, IPhantomRenderable
    {
        static bool _OverrideUpdateDraw = false;
		private Vector2 m_screenSize = Vector2.zero;
        private PhantomRenderable[] m_children;
        private GameObject m_gameObject;
        private Transform m_transform;
        private bool m_useDrawLoop = true;
        ScreenSettings.SubRegion m_subRegionSettings;
        
        public static bool OverrideUpdateDraw
        {
            get { return _OverrideUpdateDraw; }
            set { _OverrideUpdateDraw = value; }
        }
        
        public Vector2 ScreenSize
        {
            get { return m_screenSize; }
            set { m_screenSize = value; }
        }

        protected PhantomRenderable[] Children { get { return m_children; } private set { m_children = value; } }

		public bool UseDrawLoop { get { return m_useDrawLoop; } set { m_useDrawLoop = value; } }

        #region Unity Methods        
        protected virtual void Awake() { Initialize(); }

        protected virtual void Start() { }

        /// <summary>
        /// Children is set in Awake, which Unity runs before OnEnable, so the list exists by the
        /// time this runs.
        /// </summary>
        protected virtual void OnEnable() { if (Children != null) foreach (var child in Children) child.enabled = true; }

        protected virtual void Update()
        {
            if (OverrideUpdateDraw)
                return;
            
            // Hides the object at the start of each frame, so it shows only in frames where it is
            // drawn again.
            if (UseDrawLoop)
                Visible = false;
        }

        protected virtual void OnDisable() { foreach (var child in Children) child.enabled = false; }

        /// <summary>
        /// Unity calls this when the component is added or reset in the editor. It puts the local
        /// transform back to identity.
        /// </summary>
        protected virtual void Reset()
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
            UseDrawLoop = true;
        }
        #endregion

        #region IPhantomRenderable


        public Camera lastCamera { get; set; }

        public GameObject GameObject { get { return m_gameObject; } private set { m_gameObject = value; } }

        public Transform Transform { get { return m_transform; } private set { m_transform = value; } }

        public bool Visible { get { return enabled; } set { enabled = value; } }

        public ScreenSettings.SubRegion SubRegionSettings { get { return m_subRegionSettings; } set { m_subRegionSettings = value; } }

        public virtual void Draw(Vector2? pos, RenderTransform rt)
        {
            if( OverrideUpdateDraw )
                return;

            DrawUtils.GetGameRenderer().Draw(this, pos, rt);
        }

        public virtual void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
        {
            if (OverrideUpdateDraw)
                return;

            DrawUtils.GetGameRenderer().PostDraw(this, pos, rt, newClipRect);
        }

        /// <summary>
        /// Needs lastCamera to have been set, since it projects the world position through that
        /// camera.
        /// </summary>
        public Vector3 GetLastRenderPosition()
        {
            return lastCamera.WorldToScreenPoint(Transform.position);
        }

        #endregion

        protected virtual void Initialize()
        {
            GameObject = gameObject;
            Transform = GameObject.transform;

            // Only direct children are collected, and only once. Renderables added later are not
            // enabled or disabled with this one.
            List<PhantomRenderable> children = new List<PhantomRenderable>();
            for (int i = 0; i < Transform.childCount; i++)
            {
                var child = Transform.GetChild(i).GetComponent<PhantomRenderable>();
                if(child != null)
                    children.Add(child);
            }
            Children = children.ToArray() ;
        }
    }
}

/*
 * Plays a movie on a flat quad mesh whose size matches the movie's pixel width and height.
 * Initialize creates the MobileMovieTexture and its YCbCr-to-RGB material and sets Rebuild so the
 * first DoRebuild builds the mesh. DoRebatch then binds that movie material to the renderer.
 * Callers use Open to point the texture at a file, Update to advance it, Draw each frame while it
 * plays, and Unload to stop it.
 */
using System.IO;
using UnityEngine;
using MMT;

namespace RENNOTIA.Foundation
{
    public class PhantomMovieTextureMeshRenderable : PhantomMeshRenderable
    {
        [SerializeField]
        private MobileMovieTexture m_texture;
        [SerializeField]
        protected PhantomMovieTexture m_parent;
        [SerializeField]
        private RenderTransform m_rt;

        #region Properties

        /// <summary>
        /// Returns null because the renderer's material comes from MobileMovieTexture.MovieMaterial
        /// in DoRebatch, not from a texture.
        /// </summary>
        protected override Texture2D Texture { get { return null; } }

        public MobileMovieTexture MobileMovieTexture { get { return m_texture; } }

        public PhantomMovieTexture Parent { get { return m_parent; } set { m_parent = value; } }

        public RenderTransform rt
        {
            get { return m_rt; }
            set { m_rt = value; }
        }

        #endregion

        #region Methods

        protected override void Initialize()
        {
            // The texture, its material and the render transform must exist before base.Initialize
            // runs, because the base setup may rebuild or rebatch from them.
            m_texture = new MobileMovieTexture();

            Shader ycbcrShader = Shader.Find("Color Space/YCbCrtoRGB");
            Material ycbcrMaterial = new Material(ycbcrShader);
            m_texture.MovieMaterial = ycbcrMaterial;

            rt = new RenderTransform();
            Rebuild = true;

            base.Initialize();
        }

        /// <summary>
        /// Builds a quad centred on the origin; a 640x360 movie gives corners at (±320, ±180).
        /// </summary>
        protected override void DoRebuild()
        {
            if (Rebuild)
            {
                Mesh.Clear();

                Vector3[] verts = new Vector3[4];
                Vector2[] texCoords = new Vector2[4];
                Color32[] colors = new Color32[4];
                int[] indices = new int[6];

                float width = MobileMovieTexture.Width;
                float height = MobileMovieTexture.Height;

                verts[0] = new Vector2(-width / 2, -height / 2);
                verts[1] = new Vector2(-width / 2, height / 2);
                verts[2] = new Vector2(width / 2, height / 2);
                verts[3] = new Vector2(width / 2, -height / 2);

                // The UVs map the bottom-left vertex to (0,0) and the top-right to (1,1), so the
                // movie is not flipped.
                texCoords[0] = new Vector2(0, 0);
                texCoords[1] = new Vector2(0, 1);
                texCoords[2] = new Vector2(1, 1);
                texCoords[3] = new Vector2(1, 0);

                colors[0] = Color;
                colors[1] = Color;
                colors[2] = Color;
                colors[3] = Color;

                // Two triangles, (0,1,2) and (0,2,3), share the diagonal from vertex 0 to vertex 2
                // to cover the quad.
                indices[0] = 0;
                indices[1] = 1;
                indices[2] = 2;
                indices[3] = 0;
                indices[4] = 2;
                indices[5] = 3;

                Mesh.vertices = verts;
                Mesh.uv = texCoords;
                Mesh.colors32 = colors;
                Mesh.triangles = indices;
            }
        }

        protected override void DoRebatch()
        {
            Renderer.sharedMaterial = MobileMovieTexture.MovieMaterial;

            Rebatch = false;
        }

        public void Open(string filename, bool absolutePath = true)
        {
            // Sets Rebuild because a new file can have a different width and height, which changes
            // the quad.
            Rebuild = true;
            MobileMovieTexture.Path = filename;
            MobileMovieTexture.AbsolutePath = absolutePath;
        }

        public void Unload()
        {
            MobileMovieTexture.Stop();
            MobileMovieTexture.OnDestroy();
        }

        /// <summary>
        /// Draws with this object's own render transform only once the movie is loaded and hides it
        /// otherwise. The transform is updated in both cases.
        /// </summary>
        public void Draw(Vector2? pos)
        {
            if (MobileMovieTexture.IsLoaded)
                Draw(pos, rt);
            else
                Visible = false;

            DoUpdateRenderTransform(rt);
        }

        /// <summary>
        /// Advances the movie texture each frame in place of the base Update.
        /// </summary>
        protected override void Update() { MobileMovieTexture.Update(); }

        /// <summary>
        /// Adding the component to a new GameObject triggers Awake, which runs the setup chain.
        /// </summary>
        public static PhantomMovieTextureMeshRenderable Create(string name)
        {
            GameObject go = new GameObject(name);
            return go.AddComponent<PhantomMovieTextureMeshRenderable>();
        }

        #endregion
    }
}

/*
 * Builds one Unity mesh that draws every particle in a parent emitter's render list as a textured
 * quad. While the list is non-empty, Update marks the mesh for rebuild each frame. DoRebuild then
 * writes four vertices, four uvs, four colours and six triangle indices per particle, applying
 * tilemap frame selection, optional rectangle clipping, emitter scale and offset, resolution
 * scaling, rotation and a y flip. SetTexture flags a rebatch, and DoRebatch then picks the
 * material through PhantomMaterialManager. Draw and PostDraw do nothing while the list is empty,
 * and Parent must be set before any of these run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class NewPhantomParticleMeshRenderable : PhantomMeshRenderable
    {
        /// <summary>
        /// Texture used to choose the material in DoRebatch; Initialize sets it to null, so
        /// SetTexture must supply it afterwards.
        /// </summary>
        [SerializeField]
        private Texture2D m_texture;
        /// <summary>
        /// Source of the particle render list and of every emitter setting read during rebuild;
        /// Update, Draw, PostDraw and DoRebuild dereference it without a null check.
        /// </summary>
        [SerializeField]
        protected NewPhantomParticleEmitter m_parent;

        protected override Texture2D Texture { get { return m_texture; } }
        public NewPhantomParticleEmitter Parent { get { return m_parent; } set { m_parent = value; } }

        /// <summary>
        /// Runs the base setup first, then clears the texture, so a texture assigned in the
        /// inspector does not survive initialization.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            m_texture = null;
        }

        /// <summary>
        /// Looks up the shared material keyed by texture, a clear tint and the shader, then clears
        /// the flag so the lookup repeats only after SetTexture changes the texture.
        /// </summary>
        protected override void DoRebatch()
        {
            Renderer.sharedMaterial = PhantomMaterialManager.Instance[Texture, Color.clear, Shader];
            Rebatch = false;
        }

        /// <summary>
        /// Rebuild is set by Update whenever particles exist, so this path normally runs every
        /// frame an emitter has live particles. The base call still runs when Rebuild is false.
        /// </summary>
        protected override void DoRebuild()
        {
            if (Rebuild)
            {
                Mesh.Clear();

                // After Clear the mesh has no vertex data, so this step must come first to give
                // the arrays read below one slot per particle.
                RebuildMeshArrays();

                // These are local arrays; edits to them reach the mesh only through the
                // assignments after the loop.
                Vector3[] vertices = Mesh.vertices;
                Vector2[] uvs = Mesh.uv;
                Color32[] colors = Mesh.colors32;
                int[] triangles = Mesh.triangles;

                // insert vertex, uv, coloring and triangles data
                float width, height; // width and height of the current particle
                NewPhantomUnityParticle particle;
                int offset; // mesh data offset
                PhantomRect tempRect = new PhantomRect(); // used to calculate the rect for current particle
                Color32 color32 = new Color32(); // used to calculate the coloring of current particle

                // tilemap params
                float uvLeft, uvRight, uvTop, uvBottom;
                int curUvRow, curUvCol;
                float curFrameUvLeft, curFrameUvTop;
                float curFrameUCorrection, curFrameVCorrection;
                bool isCulled = false;

                // clipping params
                float clippedU1Offset = 0.0f;
                float clippedU2Offset = 0.0f;
                float clippedV1Offset = 0.0f;
                float clippedV2Offset = 0.0f;

                float clippedWidthLeftAmount = 0.0f;
                float clippedWidthRightAmount = 0.0f;
                float clippedHeightTopAmount = 0.0f;
                float clippedHeightBottomAmount = 0.0f;
                // Particle i owns vertices 4i to 4i+3 and triangle indices 6i to 6i+5, so the list
                // order fixes each particle's slot.
                for (int i = 0; i < m_parent.m_vParticleRenderList.Count; i++)
                {
                    particle = m_parent.m_vParticleRenderList[i];

                    offset = i * 4;

                    // Scale applies to both axes before centring, so the rect stays centred on
                    // position plus offset. For example, width 0.2 at scale 0.5 gives 0.1 and x =
                    // position.x - 0.05 + offset.x.
                    width = particle.width * particle.scale;
                    height = particle.height * particle.scale;

                    tempRect.x = particle.position.x - width * 0.5f + particle.offset.x;
                    tempRect.y = particle.position.y - height * 0.5f + particle.offset.y;
                    tempRect.w = width;
                    tempRect.h = height;

                    // set and update vertex color
                    color32.r = (byte)(particle.color.r * 255);
                    color32.g = (byte)(particle.color.g * 255);
                    color32.b = (byte)(particle.color.b * 255);
                    color32.a = (byte)(particle.fade * 255); // even though the name is fade, it's really just alpha
                    colors[offset] = color32;
                    colors[offset + 1] = color32;
                    colors[offset + 2] = color32;
                    colors[offset + 3] = color32;

                    // uvs calculation
                    uvLeft = 0.0f;
                    uvRight = 1.0f;
                    uvTop = 1.0f;
                    uvBottom = 0.0f;

                    if (Parent.bUsesTilemap)
                    {
                        // Frames are numbered row by row. For example, with 4 frames per line,
                        // frame 6 gives row 1 and column 2, and a frame width of 0.25 puts its
                        // left edge at u = 0.5.
                        curUvRow = particle.tilemapCurrentFrame / Parent.tilemapFramesPerLine;
                        curUvCol = particle.tilemapCurrentFrame % Parent.tilemapFramesPerLine;

                        curFrameUvLeft = Parent.tilemapFrameSize.w * curUvCol;
                        curFrameUvTop = Parent.tilemapFrameSize.h * curUvRow;

                        // Shifts the frame by an odd multiple of the border per column or row. For
                        // column 2 the shift is 5 times tileMapBorderX.
                        curFrameUCorrection = Parent.tileMapBorderX * (curUvCol * 2 + 1);
                        curFrameVCorrection = Parent.tileMapBorderY * (curUvRow * 2 + 1);

                        uvLeft = curFrameUvLeft + curFrameUCorrection;
                        // Rows count down from the top of the texture, so v is taken as 1 minus
                        // the distance from the top.
                        uvTop = 1.0f - (curFrameUvTop + curFrameVCorrection);
                        uvBottom = 1.0f - (curFrameUvTop + Parent.tilemapFrameSize.h + curFrameVCorrection);
                        uvRight = curFrameUvLeft + Parent.tilemapFrameSize.w + curFrameUCorrection;
                    }

                    // clipping calculation
                    isCulled = false;
                    // Clipping here runs only for the older clip-rect style.
                    if (Parent.bUseClipRect && !Parent.bNewStyleClipRect)
                    {
                        // A rotated particle is never trimmed; it is either kept whole or culled,
                        // depending on whether its position lies inside the clip rect.
                        if (particle.rotate != 0.0f)
                        {
                            if (!PhantomUtil.IsPointInRect(particle.position, Parent.cliprect))
                                isCulled = true;
                        }
                        else
                        {
                            clippedU1Offset = 0.0f;
                            clippedU2Offset = 0.0f;
                            clippedV1Offset = 0.0f;
                            clippedV2Offset = 0.0f;

                            clippedWidthLeftAmount = 0.0f;
                            clippedWidthRightAmount = 0.0f;
                            clippedHeightTopAmount = 0.0f;
                            clippedHeightBottomAmount = 0.0f;

                            // The particle is culled when its rect lies entirely above, below,
                            // left of or right of the clip rect. Touching an edge does not cull
                            // it.
                            isCulled |= tempRect.y + tempRect.h < Parent.cliprect.y;
                            isCulled |= tempRect.y > (Parent.cliprect.y + Parent.cliprect.h);
                            isCulled |= tempRect.x + tempRect.w < Parent.cliprect.x;
                            isCulled |= tempRect.x > (Parent.cliprect.x + Parent.cliprect.w);

                            if (!isCulled)
                            {
                                // Each overhang becomes a fraction of the particle's size for the
                                // uv trim. With a tilemap, that fraction is scaled to the frame
                                // size. For example, x 0.1, width 0.2 and clip x 0.15 give an
                                // overhang of 0.05, a fraction of 0.25, and 0.0625 for frames 0.25
                                // wide.
                                if (tempRect.y < Parent.cliprect.y)
                                {
                                    clippedHeightTopAmount = Parent.cliprect.y - tempRect.y;
                                    clippedV1Offset = clippedHeightTopAmount / tempRect.h;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedV1Offset *= Parent.tilemapFrameSize.h;
                                    }
                                }
                                if ((tempRect.y + tempRect.h) > (Parent.cliprect.y + Parent.cliprect.h))
                                {
                                    clippedHeightBottomAmount = (tempRect.y + tempRect.h) - (Parent.cliprect.y + Parent.cliprect.h);
                                    clippedV2Offset = clippedHeightBottomAmount / tempRect.h;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedV2Offset *= Parent.tilemapFrameSize.h;
                                    }
                                }
                                if (tempRect.x < Parent.cliprect.x)
                                {
                                    clippedWidthLeftAmount = Parent.cliprect.x - tempRect.x;
                                    clippedU1Offset = clippedWidthLeftAmount / tempRect.w;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedU1Offset *= Parent.tilemapFrameSize.w;
                                    }
                                }
                                if ((tempRect.x + tempRect.w) > (Parent.cliprect.x + Parent.cliprect.w))
                                {
                                    clippedWidthRightAmount = (tempRect.x + tempRect.w) - (Parent.cliprect.x + Parent.cliprect.w);
                                    clippedU2Offset = clippedWidthRightAmount / tempRect.w;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedU2Offset *= Parent.tilemapFrameSize.w;
                                    }
                                }

                                // adjust mesh
                                tempRect.y += clippedHeightTopAmount;
                                tempRect.h -= clippedHeightBottomAmount + clippedHeightTopAmount;
                                tempRect.x += clippedWidthLeftAmount;
                                tempRect.w -= clippedWidthRightAmount + clippedWidthLeftAmount;

                                // adjust uv
                                uvLeft += clippedU1Offset;
                                uvRight -= clippedU2Offset;
                                uvTop -= clippedV1Offset;
                                uvBottom += clippedV2Offset;
                            }
                        }
                    }

                    // set uv
                    uvs[offset].x = uvLeft;
                    uvs[offset].y = uvTop;
                    uvs[offset + 1].x = uvLeft;
                    uvs[offset + 1].y = uvBottom;
                    uvs[offset + 2].x = uvRight;
                    uvs[offset + 2].y = uvBottom;
                    uvs[offset + 3].x = uvRight;
                    uvs[offset + 3].y = uvTop;

                    // vertex calculation
                    float centreCorrection;
                    if (!isCulled)
                    {
                        // reposition the Rect to the new area if we scale slot emitters after creation
                        if (Parent.fullOffset)
                        {
                            tempRect.x = (tempRect.x - 0.5f) * Parent.scale.x + 0.5f;
                            tempRect.y = (tempRect.y - 0.5f) * Parent.scale.y + 0.5f;
                            tempRect.w *= Parent.scale.x;
                            tempRect.h *= Parent.scale.y;
                            tempRect.x += Parent.offsetX;
                            tempRect.y += Parent.offsetY;
                        }
                        else
                        {
                            // The other branch scales only the size and moves x and y back by half
                            // the growth to keep the centre. For example, width 0.2 at scale 2
                            // becomes 0.4, and x moves left by 0.1.
                            centreCorrection = tempRect.w;
                            tempRect.w *= Parent.scale.x;
                            centreCorrection = (tempRect.w - centreCorrection) * 0.5f;
                            tempRect.x -= centreCorrection;

                            centreCorrection = tempRect.h;
                            tempRect.h *= Parent.scale.y;
                            centreCorrection = (tempRect.h - centreCorrection) * 0.5f;
                            tempRect.y -= centreCorrection;
                        }

                        // Converts the 0–1 emitter space into units of the emitter's resolution;
                        // everything before this point is a fraction.
                        tempRect.x *= Parent.emitterResolutionWidth;
                        tempRect.y *= Parent.emitterResolutionHeight;
                        tempRect.w *= Parent.emitterResolutionWidth;
                        tempRect.h *= Parent.emitterResolutionHeight;

                        vertices[offset].x = tempRect.x;
                        vertices[offset].y = tempRect.y;
                        vertices[offset + 1].x = tempRect.x;
                        vertices[offset + 1].y = tempRect.y + tempRect.h;
                        vertices[offset + 2].x = tempRect.x + tempRect.w;
                        vertices[offset + 2].y = tempRect.y + tempRect.h;
                        vertices[offset + 3].x = tempRect.x + tempRect.w;
                        vertices[offset + 3].y = tempRect.y;

                        // pivot the rotated particle's position and size around its center
                        if (particle.rotate != 0.0f)
                        {
                            float rotazian = particle.rotate * Mathf.Deg2Rad;

                            float sinRota = Mathf.Sin(rotazian);
                            float cosRota = Mathf.Cos(rotazian);

                            Vector2 rectCenter = new Vector2();
                            rectCenter.x = tempRect.x + tempRect.w * 0.5f;
                            rectCenter.y = tempRect.y + tempRect.h * 0.5f;

                            float temp;
                            temp = vertices[offset].x - rectCenter.x;
                            float temp2 = vertices[offset].y - rectCenter.y;
                            vertices[offset].x = rectCenter.x + (temp * cosRota - temp2 * sinRota);
                            vertices[offset].y = rectCenter.y + (temp * sinRota + temp2 * cosRota);

                            temp = vertices[offset + 1].x - rectCenter.x;
                            temp2 = vertices[offset + 1].y - rectCenter.y;
                            vertices[offset + 1].x = rectCenter.x + (temp * cosRota - temp2 * sinRota);
                            vertices[offset + 1].y = rectCenter.y + (temp * sinRota + temp2 * cosRota);

                            temp = vertices[offset + 2].x - rectCenter.x;
                            temp2 = vertices[offset + 2].y - rectCenter.y;
                            vertices[offset + 2].x = rectCenter.x + (temp * cosRota - temp2 * sinRota);
                            vertices[offset + 2].y = rectCenter.y + (temp * sinRota + temp2 * cosRota);

                            temp = vertices[offset + 3].x - rectCenter.x;
                            temp2 = vertices[offset + 3].y - rectCenter.y;
                            vertices[offset + 3].x = rectCenter.x + (temp * cosRota - temp2 * sinRota);
                            vertices[offset + 3].y = rectCenter.y + (temp * sinRota + temp2 * cosRota);
                        }

                        // flip y-coordinate
                        vertices[offset].y *= -1f;
                        vertices[offset + 1].y *= -1f;
                        vertices[offset + 2].y *= -1f;
                        vertices[offset + 3].y *= -1f;
                    }
                    else
                    {
                        // Culled particles keep their slot but collapse to a single point at the
                        // origin, so they produce zero-area triangles and the index layout stays
                        // fixed.
                        vertices[offset] = vertices[offset + 1] = vertices[offset + 2] = vertices[offset + 3] = new Vector3(0.0f, 0.0f, 0.0f);
                    }

                    // tri 1
                    int offsetTriangle = i * 6;
                    triangles[offsetTriangle] = offset;
                    triangles[offsetTriangle + 1] = offset + 1;
                    triangles[offsetTriangle + 2] = offset + 2;
                    // tri 2
                    triangles[offsetTriangle + 3] = offset;
                    triangles[offsetTriangle + 4] = offset + 2;
                    triangles[offsetTriangle + 5] = offset + 3;
                }

                // Writing vertices before triangles means every index written here already refers
                // to an existing vertex.
                Mesh.vertices = vertices;
                Mesh.uv = uvs;
                Mesh.colors32 = colors;
                Mesh.triangles = triangles;
            }

            base.DoRebuild();
        }

        private void RebuildMeshArrays()
        {
            // Reallocates only when the particle count differs from the vertex count divided by
            // four. Right after Mesh.Clear the vertex count is zero, so any non-empty list gets
            // fresh zeroed arrays.
            if (Mesh.vertexCount / 4 != m_parent.m_vParticleRenderList.Count)
            {
                Mesh.vertices = new Vector3[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.uv = new Vector2[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.colors32 = new Color32[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.triangles = new int[m_parent.m_vParticleRenderList.Count * 6];
            }
        }

        /// <summary>
        /// Assigning the same texture again does nothing, which avoids needless material lookups.
        /// </summary>
        public void SetTexture(Texture2D texture)
        {
            if (m_texture != texture)
            {
                m_texture = texture;
                Rebatch = true;
            }
        }

        public Texture2D GetTexture()
        {
            return Texture;
        }

        /// <summary>
        /// An empty list leaves Rebuild untouched, so the mesh keeps its last data, but Draw and
        /// PostDraw skip it.
        /// </summary>
        protected override void Update()
        {
            base.Update();

            if (Parent.m_vParticleRenderList.Count > 0)
            {
                Rebuild = true;
            }
        }

        /// <summary>
        /// Skips drawing entirely when there are no particles, so stale mesh data is never shown.
        /// </summary>
        public override void Draw(Vector2? pos, RenderTransform rt)
        {
            if (Parent.m_vParticleRenderList.Count > 0)
            {
                base.Draw(pos, rt);
            }
        }

        public override void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
        {
            if (Parent.m_vParticleRenderList.Count > 0)
            {
                base.PostDraw(pos, rt, newClipRect);
            }
        }

        /// <summary>
        /// Creates a new GameObject with the given name and attaches this component; Parent and the
        /// texture still need to be set by the caller.
        /// </summary>
        public static NewPhantomParticleMeshRenderable Create(string name)
        {
            GameObject go = new GameObject(name);
            return go.AddComponent<NewPhantomParticleMeshRenderable>();
        }
    }
}

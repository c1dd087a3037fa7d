using System;
using UnityEngine;

namespace RENNOTIA.Foundation {
    /// <summary>
    /// Represents a phantom sprite asset.
    /// 
    /// A phantom sprite asset is the "UV rectangle" describing where the sprite lives on its texture atlas.
    /// 
    /// Use CreateInstance(PhantomAtlasAsset atlas, string name, UnityEngine.Rect uv, UnityEngine.Vector2 size, UnityEngine.Rect extractRect, bool rotated, bool adjustForRotation) to create a new instance.
    /// </summary>
    [ExecuteInEditMode()]
    public class PhantomSpriteAsset : ScriptableObject, IEquatable<PhantomSpriteAsset> {
#region Fields
        /// <summary>
        /// The name of the asset.
        /// </summary>
        [SerializeField()]
        string m_name;

        /// <summary>
        /// The atlas the sprite is on.
        /// Ignore the "assigned value is never used" warning; this variable is used by the serialize, but unity won't show that.
        /// </summary>
        [SerializeField()]
        [HideInInspector()]
        PhantomAtlasAsset m_atlas;

        /// <summary>
        /// The UV coordinates of the sprite on the atlas.
        /// </summary>
        [SerializeField()]
        Rect m_uV;

        /// <summary>
        /// The size of the original (unmodified) image.
        /// </summary>
        [SerializeField()]
        Vector2 m_size;

        /// <summary>
        /// The rectangle of the image that is actually in the atlas.
        /// </summary>
        [SerializeField()]
        Rect m_extractRect;

        /// <summary>
        /// Specifies if the sprite was rotated during packing.
        /// </summary>
        [SerializeField()]
        bool m_rotated;
#endregion
#region Constructor
public PhantomSpriteAsset(){
}
#endregion
#region Properties
        /// <value>
        /// Returns the name of the asset
        /// </value>
        public string Name{
            get{
                return m_name;
            }private set{
                m_name = value;
                // Also sets the Unity object name, so the asset shows under the sprite's name in
                // the editor and in serialized data.
                name = value;
            }
        }

        /// <value>
        /// Gets the atlas the sprite is on.
        /// </value>
        public PhantomAtlasAsset Atlas{
            get{
                return m_atlas;
            }private set{
                m_atlas = value;
            }
        }

        /// <value>
        /// Gets the UV coordinates of the sprite on the atlas.
        /// </value>
        public Rect UV{
            get{
                return m_uV;
            }private set{
                m_uV = value;
            }
        }

        /// <value>
        /// Gets the TextureUV coordinates of the sprite, in terms of the atlas' texture (0 to 1).
        /// </value>
        public Rect TextureUV {
            get{
                // Returns an empty rect when the atlas has no texture, so Populate then maps every
                // corner to the bottom-left UV column.
                if(Atlas.Texture == null){
                    return new Rect(0,0,0,0);
                }

                // UV is in atlas pixels; dividing by texture size gives 0..1. Example: x=128 on a
                // 512-wide texture becomes 0.25.
                Rect textureUV = UV;
                textureUV.x/=Atlas.Texture.width;
                textureUV.y/=Atlas.Texture.height;

                textureUV.width/=Atlas.Texture.width;
                textureUV.height/=Atlas.Texture.height;

                return textureUV;
            }
        }

        /// <value>
        /// Gets the size of the original (unmodified) image.
        /// </value>
        public Vector2 Size{
            get{
                return m_size;
            }private set{
                m_size = value;
            }
        }

        /// <value>
        /// Gets the rectangle of the image that is actually in the atlas.
        /// </value>
        public Rect ExtractRect{
            get{
                return m_extractRect;
            }private set{
                m_extractRect = value;
            }
        }

        /// <value>
        /// Gets or sets a value indicating whether this <see cref="RENNOTIA.Foundation.PhantomSpriteAsset"/> is rotated in the atlas.
        /// </value>
        public bool Rotated{
            get{
                return m_rotated;
            }
            set{
                m_rotated = value;
            }
        }
#endregion
#region Methods
        /// <summary>
        /// Populates the mesh.
        /// </summary>
        /// <param name='mesh'>
        /// Mesh to populate.
        /// </param>
        public void Populate(Mesh mesh) {
            //Generate Vertices
            Vector3[] verts = mesh.vertices;

            // Vertices are centred on the origin and sized from ExtractRect, not Size, so a
            // trimmed sprite draws at its trimmed size. The mesh must already have at least four
            // vertices and four UVs; the arrays are read back and reused, not grown.
            verts[0] = new Vector3 (-ExtractRect.width/2, -ExtractRect.height/2,0);
            verts[1] = new Vector3 (-ExtractRect.width/2,  ExtractRect.height/2,0);
            verts[2] = new Vector3 ( ExtractRect.width/2,  ExtractRect.height/2,0);
            verts[3] = new Vector3 ( ExtractRect.width/2, -ExtractRect.height/2,0);

            // Mesh arrays are copies, so the edited array must be assigned back for the change to
            // take effect.
            mesh.vertices = verts; 

            Rect textureUV = TextureUV;

            //Generate UV
            Vector2[] uv   = mesh.uv;

            // The V axis is flipped (1 - y) because UV rows count from the top of the atlas while
            // texture coordinates count from the bottom.
            if(Rotated){
                // For a rotated sprite each texture corner shifts one vertex along, turning the
                // image a quarter turn back to upright.
                uv[3]= new Vector2 (
                    textureUV.x,
                    1-textureUV.y - textureUV.height);

                uv[0] = new Vector2 (
                    textureUV.x,
                    1-textureUV.y);

                uv[1] = new Vector2 (
                    textureUV.x + textureUV.width,
                    1-textureUV.y);

                uv[2] = new Vector2 (
                    textureUV.x + textureUV.width,
                    1-textureUV.y - textureUV.height);
            }else{
                // Unrotated order matches the vertices: bottom-left, top-left, top-right,
                // bottom-right.
                uv[0]= new Vector2 (
                    textureUV.x,
                    1-textureUV.y - textureUV.height);
                uv[1] = new Vector2 (
                    textureUV.x,
                    1-textureUV.y);

                uv[2] = new Vector2 (
                    textureUV.x + textureUV.width,
                    1-textureUV.y);

                uv[3] = new Vector2 (
                    textureUV.x + textureUV.width,
                    1-textureUV.y - textureUV.height);
            }
            mesh.uv = uv;
        }

        /// <summary>
        /// Destroying the asset only lets go of its atlas; the atlas is shared by every sprite on
        /// it and stays.
        /// </summary>
        protected virtual void OnDestroy(){
               Atlas = null;
        }
#endregion
#region Object/Value Comparison
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="RENNOTIA.Foundation.PhantomSpriteAsset"/>.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o is PhantomSpriteAsset){
                return Equals(o as PhantomSpriteAsset);
            }
            return false;
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="RENNOTIA.Foundation.PhantomSpriteAsset"/> object.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash uses only Name, matching Equals, so two sprites with the same name count as one
            // even if their UVs differ. A null Name throws here.
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("[PhantomSpriteAsset: Name={0}, UV={1}, Size={2}]", Name, UV, Size);
        }

        /// <summary>
        /// Returns false if the specified <see cref="RENNOTIA.Foundation.PhantomSpriteAsset"/> is <c>null</c>.
        /// Returns true if this utility and the specified <see cref="RENNOTIA.Foundation.PhantomSpriteAsset"/> are equal.
        /// </summary>
        public bool Equals(PhantomSpriteAsset other)
        {
            if (ReferenceEquals(other, null)){
                return false;
            }
            // Equality is by name only; atlas, UV and rotation are ignored.
            return Name == other.Name;
        }
#endregion
#region Instantiation Methods
        /// <summary>
        /// Creates a new instance of a <code>PhantomSpriteAsset</code> specified with the properties.
        /// </summary>
        /// <param name="atlas">
        /// The atlas the sprite is assigned to.
        /// </param>
        /// <param name="name">
        /// The sprite's name.
        /// </param>
        /// <param name="uv">
        /// The UV coordinates of the sprite on that atlas.
        /// </param>
        /// <param name="size">
        /// The size of the original (unmodified) image.
        /// </param>
        /// <param name="extractRect">
        /// The rectangle of the image that is actually in the atlas.
        /// </param>
        /// <param name="rotated">
        /// Specifies if the sprite was rotated during packing.
        /// </param>        
        /// <param name="adjustForRotation">
        /// Specifies if UV should be automatically rotated to adjust width/height.
        /// </param>     
        /// <returns>
        /// A unique <code>PhantomSpriteAsset</code> that can be used to represent a sprite in a Phantom game.
        /// </returns>
        public static PhantomSpriteAsset CreateInstance(PhantomAtlasAsset atlas, string name, Rect uv, 
                                                  Vector2 size, Rect extractRect, bool rotated, 
                                                  bool adjustForRotation = true){

            Rect finalUV = uv;
            // A rotated sprite's UV rect comes in with width and height swapped, so they are
            // swapped back here. Example: 40x100 becomes 100x40. Pass adjustForRotation false when
            // the rect is already in atlas orientation.
            if(rotated && adjustForRotation){
                float tmp = finalUV.width;
                finalUV.width = finalUV.height;
                finalUV.height = tmp;
            }

            // Built through ScriptableObject.CreateInstance rather than the constructor so Unity
            // manages the object.
            PhantomSpriteAsset retval = CreateInstance<PhantomSpriteAsset>();
            retval.Name = name;
            retval.Atlas = atlas;
            retval.UV = finalUV;
            retval.Size = size;
            retval.ExtractRect = extractRect;
            retval.Rotated = rotated;

            return retval;
        }
#endregion
    }
}

/*
 * Reads a JSON texture-atlas description into a frame dictionary keyed by name, plus a metadata
 * object. The constructor has Json.NET populate this instance. Opt-in serialization maps "meta" to
 * m_meta and sends the "frames" array through the AllFrames setter, which indexes each frame by
 * its Name. The indexer, Count and the enumerator all read that dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation
{
	[JsonObject( MemberSerialization = MemberSerialization.OptIn )]
	public class TexturePackerJSONModel : IEnumerable
	{
		private Dictionary<string, TexturePackerSpriteFrameJSONModel>	m_frames;
		[JsonProperty( "meta" )]
		private TexturePackerMetaDataJSONModel							m_meta;
		
		public TexturePackerJSONModel( string json )
		{
			// Populates the existing instance instead of creating one, which lets the private
			// AllFrames setter receive the frames array.
			JsonConvert.PopulateObject( json, this );
		}
		
		private Dictionary<string, TexturePackerSpriteFrameJSONModel> Frames {
			get { return m_frames; }
			set { m_frames = value; }
		}
		
		[JsonProperty( "frames" )]
		private TexturePackerSpriteFrameJSONModel[] AllFrames {
			get {
				if( Frames == null || Frames.Count == 0 ) {
					return null;
				}
				
				// Rebuilds an array from the dictionary values on each read; an empty or absent
				// dictionary gives null.
				return new List<TexturePackerSpriteFrameJSONModel>( Frames.Values ).ToArray();
			}
			
			set {
				Frames = new Dictionary<string, TexturePackerSpriteFrameJSONModel>();
				foreach( TexturePackerSpriteFrameJSONModel frame in value ) {
					// Dictionary.Add throws ArgumentException on a duplicate frame name, so names
					// in the file must be unique.
					Frames.Add( frame.Name, frame );
				}
			}
		}
		
		public TexturePackerSpriteFrameJSONModel this[ string name ] {
			get {
				if( Frames.ContainsKey( name ) ) {
					return Frames[ name ];
				}
				
				// An unknown name returns null rather than throwing.
				return null;
			}
		}
		
		public TexturePackerMetaDataJSONModel Meta {
			get { return m_meta; }
			private set { m_meta = value; }
		}
		
		public int Count {
			get { return Frames == null ? 0 : Frames.Count; }
		}
		
		
		public IEnumerator GetEnumerator()
		{
			// Yields the frame objects themselves, not name/frame pairs.
			return Frames.Values.GetEnumerator();
		}
  }
}

using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation{
	/// <summary>
	/// The ResourceHolder stores all assets loaded so far by the application, or it
	/// returns already loaded assets to the application per request. This is done in
	/// order to minimize memory usage.
	/// </summary>
	public class ResourceHolder{		
		/// <summary>
		/// Each holder is created lazily on first access, so Clear and the getters never see a null
		/// dictionary.
		/// </summary>
		private Dictionary<string, Texture2D> _textureHolder;
		public Dictionary<string, Texture2D> textureHolder{
			get{
				if(_textureHolder == null){
					_textureHolder = new Dictionary<string, Texture2D>();
				}
				return _textureHolder;
			}
		}
		
		private Dictionary<string, AudioClip> _audioClipHolder;		
		public Dictionary<string, AudioClip> audioClipHolder{
			get{
				if(_audioClipHolder == null){
					_audioClipHolder = new Dictionary<string, AudioClip>();
				}
				return _audioClipHolder;
			}
		}
		
		private Dictionary<string, TextAsset> _textAssetHolder;
		public Dictionary<string, TextAsset> textAssetHolder{
			get{
				if(_textAssetHolder == null){
					_textAssetHolder = new Dictionary<string, TextAsset>();
				}
				return _textAssetHolder;
			}
		}
		
		// a holder for all loaded json packages
        private PhantomJSONData _jsonData;
        public PhantomJSONData jsonData
        {
            get
            {
                if (_jsonData == null)
                {
                    // Recreated on demand, which is why Clear can simply set this to null instead
                    // of emptying it.
                    _jsonData = new PhantomJSONData();
                }
                return _jsonData;
            }
            protected set
            {
                _jsonData = value;
            }
        }
	    	
		//a holder for all wrapped assets
		private Dictionary<string, object> _wrappedAssetHolder;
		public Dictionary<string, object> wrappedAssetHolder{
			get{
				if(_wrappedAssetHolder == null){
					_wrappedAssetHolder = new Dictionary<string, object>();
				}
				return _wrappedAssetHolder;
			}
		}	
		
		/// <summary>
		/// Clears out all loaded assets from the holders
		/// </summary>
		public void Clear()
		{
			textureHolder.Clear();
			audioClipHolder.Clear();
			textAssetHolder.Clear();
			wrappedAssetHolder.Clear();
			// Dropping the json holder lets the getter build a fresh, empty one on next access.
			jsonData = null;
		}	
	}
}

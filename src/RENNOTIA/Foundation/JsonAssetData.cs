using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Asset data for a json asset; keeps a text asset entry for its underlying json file
	/// </summary>
	public class JsonAssetData : AssetData
	{
		public AssetData jsonTextFile;		//kept so we know if the json string file has finished loading

		/// <summary>
		/// Constructor
		/// </summary>	
		public JsonAssetData (string filePath) : this (filePath, filePath, AssetType.Texture)
		{
		}
		
		public JsonAssetData (string uniqueIdentifier, string filePath) : this (uniqueIdentifier, filePath, AssetType.Texture)
		{
		}
		
		public JsonAssetData (string uniqueIdentifier, string filePath, AssetType assetType) : base ( uniqueIdentifier,  filePath, assetType)
		{
			// The text entry shares this asset's identifier and path, so the json and its
			// underlying text file are looked up under the same key.
			this.jsonTextFile = new AssetData(this.uniqueIdentifier, this.filePath, AssetType.Text);
		}		
	}
}

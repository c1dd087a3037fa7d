/*
 * Describes an asset of AssetType.Wrapped, recording the System.Type to load it as and an optional
 * view width and height. All constructors chain to the five-argument one. Omitted dimensions
 * become 0, and the forms taking one path use it as both the unique identifier and the file path.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Wraps an Asset type that doesn't have a prebuilt AssetData type to handle it.
	/// </summary>
	public class WrappedAssetData : AssetData
	{
		public System.Type typeOfWrappedAsset;
		public int viewWidth { get; set; }
		public int viewHeight { get; set; }
				
		public WrappedAssetData (string filePathAsIdentifier, System.Type typeOfWrappedAsset) : this(filePathAsIdentifier, typeOfWrappedAsset, 0, 0)
		{
		}
		
		public WrappedAssetData (string filePathAsIdentifier, System.Type typeOfWrappedAsset, int viewWidth, int viewHeight) : this(filePathAsIdentifier, filePathAsIdentifier, typeOfWrappedAsset, viewWidth, viewHeight)
		{
		}
		
		public WrappedAssetData (string uniqueIdentifier, string filePath, System.Type typeOfWrappedAsset) : this(uniqueIdentifier, filePath, typeOfWrappedAsset, 0, 0)
		{
		}
		
		public WrappedAssetData (string uniqueIdentifier, string filePath, System.Type typeOfWrappedAsset, int viewWidth, int viewHeight) : base ( uniqueIdentifier,  filePath, AssetType.Wrapped)
		{
			this.typeOfWrappedAsset = typeOfWrappedAsset;
			this.viewWidth = viewWidth;
			this.viewHeight = viewHeight;
		}				
	}
}

using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// AssetData is the base class of custom hashable type that defines the attributes required for assets to load with the PhantomAssetLoader
    /// </summary>
    public class AssetData
    {
        public AssetData(string filePathAsIdentifier, AssetType assetType)
            : this(filePathAsIdentifier, filePathAsIdentifier, assetType)
        {
        }

		public AssetData(string uniqueIdentifier, string filePath, AssetType assetType)
        {
			this.uniqueIdentifier = uniqueIdentifier;
            this.filePath = filePath;
            this.assetType = assetType;
            // LoadingType.None and an empty bundle stay until an AssetConfig stamps them when the
            // asset is added.
            this.loadingType = LoadingType.None;
            this.bundleToLoadFrom = string.Empty;
            this.isLoaded = false;
        }

		public string uniqueIdentifier
		{
			get;
			set;
		}
        public string filePath
        {
            get;
            set;
        }
        public AssetType assetType
        {
            get;
            set;
        }
        public LoadingType loadingType
        {
            get;
            set;
        }
        public string bundleToLoadFrom
        {
            get;
            set;
        }
        public bool isLoaded
        {
            get;
            set;
        }

        /// <summary>
        /// All methods for AssetData and all derived classes must include overriding the default Equals and GetHashCode methods as they will
        /// be the keys in PhantomArrayList collections, which uses dictionary since it's faster.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = false;

            AssetData myObj = obj as AssetData;

            // uniqueIdentifier and isLoaded are not compared, so two entries with different
            // identifiers but the same path and source are equal.
            if (myObj != null &&
                this.filePath == myObj.filePath && 
                this.assetType == myObj.assetType &&
                this.loadingType == myObj.loadingType &&
                this.bundleToLoadFrom == myObj.bundleToLoadFrom)
            {
                isEqual = true;
            }

            return isEqual;
        }

        public override int GetHashCode()
        {
            int hashCode = 13;
            // Every field used by Equals feeds the hash, so equal objects hash alike. A null
            // filePath or bundleToLoadFrom throws here. The arithmetic may overflow, which wraps
            // silently in unchecked C#.
            hashCode = (hashCode * 7) + this.filePath.GetHashCode();
            hashCode = (hashCode * 7) + this.assetType.GetHashCode();
            hashCode = (hashCode * 7) + this.loadingType.GetHashCode();
            hashCode = (hashCode * 7) + this.bundleToLoadFrom.GetHashCode();

            return hashCode;
        }
    }
}

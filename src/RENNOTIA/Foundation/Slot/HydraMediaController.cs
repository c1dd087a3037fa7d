using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Hydra media controller.
	/// </summary>
	public class HydraMediaController
	{
		/// <summary>
		/// The HydraBase assets.
		/// </summary>
	    protected HydraBaseAssetMap pAssetMap_HydraBase;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RENNOTIA.Foundation.Slot.HydraMediaController"/> class.
		/// </summary>
		public HydraMediaController ()
		{
		}

		/// <summary>
		/// Attachs the controller specific asset map.
		/// </summary>
		/// <param name="pAssetMap">P asset map.</param>
		public virtual void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
		{
		}

		/// <summary>
		/// Attachs the HydraBase asset map.
		/// </summary>
		/// <param name="pAssetMap">P asset map.</param>
		public virtual void AttachHydraBaseAssetMap(HydraBaseAssetMap pAssetMap) 
		{
			// Stores the shared asset map so subclasses can reach it through the protected field.
			// Until this is called the field stays null, so subclasses should not read it before
			// attachment.
			pAssetMap_HydraBase = pAssetMap;
		}

		/// <summary>
		/// Initializes the media controller.
		/// </summary>
		public virtual void InitializeMediaController()
		{
		}

		/// <summary>
		/// Updates all sprites.
		/// </summary>
		public virtual void UpdateAllSprites()
		{
		}
	}
}

// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// The result of an asynchronous bundle load; the stand-in loads at once, so it is done when returned.
	/// </summary>
	public sealed class AssetBundleRequest : AsyncOperation
	{
		private readonly Object m_asset;
		private readonly Object[] m_allAssets;

		internal AssetBundleRequest(Object asset, Object[] allAssets)
		{
			m_asset = asset;
			m_allAssets = allAssets ?? (asset != null ? new Object[] { asset } : new Object[0]);
			m_bDone = true;
		}

		public Object asset
		{
			get { return m_asset; }
		}

		public Object[] allAssets
		{
			get { return m_allAssets; }
		}
	}
}

// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// The result of AssetBundle.CreateFromMemory; the stand-in reads at once, so it is done when returned.
	/// </summary>
	public sealed class AssetBundleCreateRequest : AsyncOperation
	{
		private readonly AssetBundle m_bundle;

		internal AssetBundleCreateRequest(AssetBundle bundle)
		{
			m_bundle = bundle;
			m_bDone = true;
		}

		public AssetBundle assetBundle
		{
			get { return m_bundle; }
		}
	}
}

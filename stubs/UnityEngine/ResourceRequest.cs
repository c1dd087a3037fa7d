// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// The result of Resources.LoadAsync; the stand-in loads at once, so it is done when returned.
	/// </summary>
	public class ResourceRequest : AsyncOperation
	{
		private readonly Object m_asset;

		internal ResourceRequest(Object asset)
		{
			m_asset = asset;
			m_bDone = true;
		}

		public Object asset
		{
			get { return m_asset; }
		}
	}
}

using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Named sub-regions of the canvas (in canvas units, see DrawUtils) that renderables can be
	/// placed in.
	/// </summary>
	public class ScreenSettings
	{
		/// <summary>
		/// One named part of the canvas.
		/// </summary>
		public class SubRegion
		{
			public string Name;
			public PhantomRect Region;

			public SubRegion()
			{
				Name = string.Empty;
				Region = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			}

			public SubRegion(string name, PhantomRect region)
			{
				Name = name;
				Region = region;
			}

			/// <summary>
			/// Makes this the draw region, so 0..1 coordinates map into it.
			/// </summary>
			public void Apply()
			{
				DrawUtils.SetDrawRegion(Region);
			}
		}

		private List<SubRegion> m_subRegions = new List<SubRegion>();

		public List<SubRegion> SubRegions
		{
			get { return m_subRegions; }
		}

		public SubRegion Add(string name, PhantomRect region)
		{
			SubRegion subRegion = new SubRegion(name, region);
			m_subRegions.Add(subRegion);
			return subRegion;
		}

		/// <summary>
		/// The sub-region of that name, or null.
		/// </summary>
		public SubRegion Find(string name)
		{
			for (int i = 0; i < m_subRegions.Count; i++)
			{
				if (m_subRegions[i].Name == name)
				{
					return m_subRegions[i];
				}
			}
			return null;
		}
	}
}

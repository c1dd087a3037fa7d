// Stand-in for the MobileMovieTexture video player (no registry serves it): it holds its settings and plays
// nothing; a movie never loads, so IsLoaded stays false and the size stays 0 x 0.
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public string Path { get; set; }

		public bool AbsolutePath { get; set; }

		public Material MovieMaterial { get; set; }

		public bool IsLoaded
		{
			get { return false; }
		}

		public int Width
		{
			get { return 0; }
		}

		public int Height
		{
			get { return 0; }
		}

		public void Stop()
		{
		}

		public void Update()
		{
		}

		public void OnDestroy()
		{
		}
	}
}

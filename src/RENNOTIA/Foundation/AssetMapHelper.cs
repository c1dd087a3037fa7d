/*
 * Builds lists of asset file names and queues them on an AssetConfig: JSON files numbered from 1,
 * and After Effects compositions or particle systems wrapped with their target type.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class AssetMapHelper
    {
        public static void AddJsonFilesToAssetConfig(AssetConfig config, string sFileNamePattern, int iNumFiles = 1)
        {
            	// Suffixes run from 1 to iNumFiles without padding, so "level" with 3 gives
            	// "level1" to "level3"; zero or less adds nothing.
            	for(int i = 1; i <= iNumFiles; i++)
		        {
                    config.AddFileToLoad(new JsonAssetData(sFileNamePattern + i.ToString()));
                }
        }

		public static string[] CreateStringArrayForAsset(string sBaseAssetName, int iLastFrameNumber)
		{
			// Index 0 maps to frame 01, so base "run" with 3 frames yields "run01", "run02" and
			// "run03".
			string[] scratchArray = new string[iLastFrameNumber];
			for(int i = 0; i < iLastFrameNumber;i++)
			{
				scratchArray[i] = CreateAssetString(sBaseAssetName, i);
			}
			return scratchArray;
		}

		public static string CreateAssetString(string sBase, int iArrayIndex)
		{
			return sBase + GetStringForNumber(iArrayIndex+1);
		}
		
		public static void AddAECompositionToAssetConfig(AssetConfig config, string[] animationFileNames, int width, int height)
		{
			foreach(string animationFileName in animationFileNames)
			{
				config.AddFileToLoad(new WrappedAssetData(animationFileName, typeof(AnimatingAEComposition), width, height));
			}
		}
		
		public static void AddParticlesToAssetConfig(AssetConfig config, string[] particleFileNames)
		{
			foreach(string particleFileName in particleFileNames)
			{
				config.AddFileToLoad(new WrappedAssetData(particleFileName, typeof(NewPhantomParticleSystem)));
			}
		}
		
		//MAGIC: This should only be used internally, not by any other class.
		private static string GetStringForNumber(int iNumber)
        {
            // Pads only to two digits: 7 becomes "07", while 12 and 123 stay as they are.
            return iNumber < 10 ? "0" + iNumber.ToString() : iNumber.ToString();
        }
    }
}

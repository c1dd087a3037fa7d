/*
 * Loads this game's math data by name and reads submarine placement tables as jagged integer
 * arrays.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	namespace BattleshipColossalReels
	{
		public class BattleshipColossalReelsMathLoader : MathLoader
		{
			public BattleshipColossalReelsMathLoader(String strName) : base(strName, true, false)
			{
			}

			public int[][] GetSubmarineLocArray(String id)
			{
				return GetTwoDimensionalIntArrayFromObject(jSONObject.getObject(id));
			}
		}
	}
}

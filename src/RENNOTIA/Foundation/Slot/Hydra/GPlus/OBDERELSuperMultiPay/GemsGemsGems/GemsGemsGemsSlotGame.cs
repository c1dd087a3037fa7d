// The title data of Gems Gems Gems (reel strips, art, sounds) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.OBDERELSuperMultiPay.GemsGemsGems
{
	/// <summary>
	/// Gems Gems Gems on the Hydra G+ engine. The title's data is not in this project, so this
	/// is the thinnest class its controller needs: the game loads on its family's base and keeps
	/// the math model the controller hands it.
	/// </summary>
	public class GemsGemsGemsSlotGame : HydraGPlusSlotGame
	{
		/// <summary>
		/// The controller asks for the dashboards to be used as transition screens, drawn in this
		/// region. The transitions are part of the title data that is not in this project, so
		/// nothing here reads them.
		/// </summary>
		public static bool CONFIG_UseTransitionSubregion = false;
		public static PhantomRect CONFIG_TransitionSubregionRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

		public override string GetSlotName()
		{
			return "Gems Gems Gems";
		}
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	public class GarmeRenMathClass : HydraColossalMathClass
	{
	}
}

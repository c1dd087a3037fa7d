/// <summary>
/// The chip drop feature: a pick'em meter that an enrolled player fills by spinning the slots that carry it.
/// </summary>
public class ChipDrop : PickemMeterFeature<ChipDrop>
{
	ChipDrop()
	{
	}
	
	public void PopulateChipDropStdKontagent(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		standardKontagentJSONModel.sShellDropStatus = bIsEnrolled ? "enrolled" : "inactive";
	}
	
	protected override PickemMeterJSONModel GetEnrollment(FeaturesJSONModel features)
	{
		return features.chipDrop;
	}
	
	protected override PickemMeterTrackGameJSONModel GetSpinProgress(SpinReturnFeaturesJSONModel features)
	{
		return features.chipdrop;
	}
	
	protected override PickemMeterTrackGameFeatureJSONModel GetGameFeature(SlotGameFeaturesJSONModel features)
	{
		return features.chipDropJSONModel;
	}
}

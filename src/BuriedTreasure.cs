/// <summary>
/// The buried treasure feature (the server's "prize_vault"): a pick'em meter that an enrolled player fills by
/// spinning the slots that carry it.
/// </summary>
public class BuriedTreasure : PickemMeterFeature<BuriedTreasure>
{
	BuriedTreasure()
	{
	}
	
	public void PopulateBuriedTreasureStdKontagent(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		standardKontagentJSONModel.sBuriedTreasureStatus = bIsEnrolled ? "enrolled" : "inactive";
	}
	
	protected override PickemMeterJSONModel GetEnrollment(FeaturesJSONModel features)
	{
		return features.buriedTreasure;
	}
	
	protected override PickemMeterTrackGameJSONModel GetSpinProgress(SpinReturnFeaturesJSONModel features)
	{
		return features.buriedTreasure;
	}
	
	protected override PickemMeterTrackGameFeatureJSONModel GetGameFeature(SlotGameFeaturesJSONModel features)
	{
		return features.buriedTreasureJSONModel;
	}
}

using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Tells the player that the bet just chosen is below what a feature of the slot needs (a
/// jackpot, the buried treasure or the chip drop meter). The feature's own bet popups theme
/// gives the look, collection "bet_warning"; the message's "{0}" is the bet needed.
/// </summary>
public class PopupBetWarning : Popup
{
	private string sFeatureThemeKey;
	private long lQualifyingBet;
	
	public PopupBetWarning(string sNewFeatureThemeKey, long lNewQualifyingBet)
	{
		sFeatureThemeKey = sNewFeatureThemeKey;
		lQualifyingBet = lNewQualifyingBet;
	}
	
	protected override string sThemeKey
	{
		get { return sFeatureThemeKey; }
	}
	
	protected override string sCollectionKey
	{
		get { return "bet_warning"; }
	}
	
	protected override void InitializeComponents()
	{
		componentCollection.SetTextComponentText("message", componentCollection.textFields.GetText("text_message").Replace("{0}", lQualifyingBet.ToString("N0")));
	}
}

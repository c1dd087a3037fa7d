using UnityEngine;
using RENNOTIA.Foundation;
using Theming;

/// <summary>
/// The settings menu: the "sound" button turns all game sound on or off and saves the setting
/// on the server; the "soundon" or "soundoff" text shows the current setting.
/// </summary>
public class PopupSettingsMenu : Popup
{
	public PopupSettingsMenu()
	{
	}
	
	protected override string sThemeKey
	{
		get { return "settings_menu"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "settings_menu"; }
	}
	
	protected override void InitializeComponents()
	{
		componentCollection.SetButtonComponentHandler("sound", HandleSoundButton);
		UpdateSoundTexts();
	}
	
	private void HandleSoundButton(ButtonEvent e)
	{
		StaticClient.bSoundOn = !StaticClient.bSoundOn;
		AudioListener.volume = StaticClient.bSoundOn ? 1f : 0f;
		
		PersistentMonobehavior.instance.packetList.Add(new SubmitSoundLevelsPacket(), false);
		
		UpdateSoundTexts();
	}
	
	private void UpdateSoundTexts()
	{
		ThemableComponent soundOnText = componentCollection.GetComponent("soundon", ThemableComponentCollection.ComponentTypes.Text);
		ThemableComponent soundOffText = componentCollection.GetComponent("soundoff", ThemableComponentCollection.ComponentTypes.Text);
		
		if(soundOnText != null)
		{
			soundOnText.SetEnabled(StaticClient.bSoundOn);
		}
		if(soundOffText != null)
		{
			soundOffText.SetEnabled(!StaticClient.bSoundOn);
		}
	}
}

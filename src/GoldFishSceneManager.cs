using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Moves the client between its scenes: the log-in, the lobby, the lost-connection screen, and
/// one scene per integrated slot, found by the slot's game ID.
/// </summary>
public class GoldFishSceneManager
{
	/// <summary>
	/// The client's own scenes; each scene is named as its value.
	/// </summary>
	public enum ClientScenes
	{
		LogIn,
		MobileLobby,
		LostConnection
	}

	/// <summary>
	/// Game ID to slot scene. A scene is named after its controller: scene "Goldfish" holds
	/// SlotGoldfishGameController and its game. The IDs are those of the lobby icons
	/// (SlotIconTextureMap); a game whose controller is not in the build has no scene.
	/// 337 ("monopoly") is taken to be Super Monopoly Cool Nights and 523 ("KISS2") KISS Destroyer.
	/// </summary>
	public static readonly Dictionary<int, string> SlotScenes = new Dictionary<int, string>()
	{
		{ 35, "GarmeRen" },
		{ 36, "FortuneSeeker" },
		{ 38, "DeanMartinsWildParty" },
		{ 39, "Goldfish" },
		{ 40, "ForbiddenDragons" },
		{ 41, "MayanSun" },
		{ 42, "JungleWildII" },
		{ 43, "JadeMonkey" },
		{ 44, "MaoriRiches" },
		{ 45, "LadyOfAthens" },
		{ 46, "SummerSolstice" },
		{ 47, "GreatEagleII" },
		{ 49, "KingMidas" },
		{ 50, "EyeOfHorus" },
		{ 51, "LilRed" },
		{ 52, "JewelsOfTheNight" },
		{ 53, "JewelsOfAfrica" },
		{ 54, "FairyDust" },
		{ 55, "GoldenHammer" },
		{ 56, "OMGKittens" },
		{ 58, "GoldenMaiden" },
		{ 60, "GemsGemsGems" },
		{ 61, "KnightsKeep" },
		{ 62, "WildStampede" },
		{ 63, "CrystalBallCash" },
		{ 64, "RagingRhino" },
		{ 65, "Merlin" },
		{ 66, "SamuraiMaster" },
		{ 67, "FireQueen" },
		{ 69, "PlanetLoot" },
		{ 71, "DashingDolphins" },
		{ 75, "NemosVoyage" },
		{ 76, "GoldmineGulch" },
		{ 78, "JackpotBlockParty" },
		{ 82, "InvadersPlanetMoolah" },
		{ 83, "Lancelot" },
		{ 84, "GreatZeus" },
		{ 86, "DesertMoon" },
		{ 87, "Spartacus" },
		{ 93, "PegasusIII" },
		{ 102, "RunningWild" },
		{ 114, "DragonsFire" },
		{ 214, "PirateShip" },
		{ 215, "WickedBeauty" },
		{ 221, "RoseOfCairo" },
		{ 222, "DeanMartinsPoolParty" },
		{ 223, "GameOfDragonsI" },
		{ 232, "LadyGodiva" },
		{ 241, "CoolJewels" },
		{ 251, "PawnStars" },
		{ 257, "RomanChariots" },
		{ 265, "WildWaves" },
		{ 271, "ExoticButterfly" },
		{ 272, "Shoji" },
		{ 274, "Twister" },
		{ 275, "Ouija" },
		{ 293, "LadyOfEgypt" },
		{ 298, "NapoleonJosephine" },
		{ 324, "QueensKnight" },
		{ 335, "Empire" },
		{ 337, "SuperMonopolyCoolNights" },
		{ 358, "RobinHood" },
		{ 364, "SeaOfTranquility" },
		{ 374, "Margaritaville" },
		{ 376, "WizardSpins" },
		{ 386, "NymphsGarden" },
		{ 391, "EpicMonopoly" },
		{ 393, "DeanMartinsVegasShindigHD" },
		{ 396, "KodiakIsland" },
		{ 398, "GreatWall2" },
		{ 402, "MermaidsDreamHD" },
		{ 404, "DragonsRealm" },
		{ 406, "ShadowPrincess" },
		{ 413, "PiratesOfTheGoldenShores" },
		{ 416, "MysticalBayou" },
		{ 418, "MonopolyPartyTrain" },
		{ 441, "OMGPuppies" },
		{ 450, "GodfatherCorleonesOffice" },
		{ 451, "WrathOfKhan" },
		{ 452, "TigersRealmII" },
		{ 454, "PeekABooPixie" },
		{ 455, "PrincessSakuraGF" },
		{ 462, "SuperJungleWildGF" },
		{ 466, "KingOfTheAndes" },
		{ 469, "TropicalFish" },
		{ 474, "WannaBeStartinSomethin" },
		{ 482, "RubyStar" },
		{ 486, "PlayboyDontStopThePartyGF" },
		{ 496, "SnowMaiden" },
		{ 520, "QuickHitPlatinumTripleBlazing7s" },
		{ 523, "KissDestroyer" },
	};

	private static GoldFishSceneManager m_instance;

	public static GoldFishSceneManager Instance
	{
		get
		{
			if(m_instance == null)
				m_instance = new GoldFishSceneManager();

			return m_instance;
		}
	}

	/// <summary>
	/// The game ID of the slot scene entered last; 0 outside the slots.
	/// </summary>
	public int iCurrentSceneID { get; private set; }

	/// <summary>
	/// The scene asked for last; a repeated request for it is dropped until it has loaded.
	/// </summary>
	private string sRequestedSceneName = string.Empty;

	private GoldFishSceneManager()
	{
		iCurrentSceneID = 0;
	}

	public bool bPlayerIsInLobby
	{
		get { return Application.loadedLevelName == ClientScenes.MobileLobby.ToString(); }
	}

	/// <summary>
	/// The scene of a slot, or "" for a game that has no scene in this build.
	/// </summary>
	public string GetSceneName(int iGameID)
	{
		string sSceneName;
		return SlotScenes.TryGetValue(iGameID, out sSceneName) ? sSceneName : string.Empty;
	}

	public string GetSceneName(ClientScenes scene)
	{
		return scene.ToString();
	}

	/// <summary>
	/// The controller class a slot scene carries, by the scene's name.
	/// </summary>
	public static string GetControllerTypeName(string sSceneName)
	{
		return "Slot" + sSceneName + "GameController";
	}

	public void RequestSceneChange(ClientScenes scene)
	{
		iCurrentSceneID = 0;
		LoadScene(GetSceneName(scene));
	}

	/// <summary>
	/// Loads the slot's scene; false when the game has no scene in this build.
	/// </summary>
	public bool RequestSlotSceneChange(int iGameID)
	{
		string sSceneName = GetSceneName(iGameID);
		if(sSceneName.Length == 0)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "No scene for game " + iGameID + ", slot not integrated.");
			return false;
		}

		iCurrentSceneID = iGameID;
		LoadScene(sSceneName);
		return true;
	}

	private void LoadScene(string sSceneName)
	{
		// Callers may ask every frame until the change happens.
		if(sSceneName == sRequestedSceneName && Application.loadedLevelName != sSceneName)
			return;

		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Scene change: " + Application.loadedLevelName + " -> " + sSceneName);

		sRequestedSceneName = sSceneName;
		Application.LoadLevel(sSceneName);
	}
}

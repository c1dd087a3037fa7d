// The start (stubs/UnityPlayer): the slot scenes of the scene table. Unity scenes are not written: each slot scene
// is one object, named as the scene, carrying the game class (a PhantomGame) and then its Slot*GameController,
// named here by full type name. The game class of each scene was worked out from its controller's code (its casts
// of myGame, its math class) and the game classes in the tree; where a title had no game class, a thin one was
// written on its family's base (see the list in /work/tools/notes/scenes.md and the README).
namespace UnityPlayer
{
	public partial class Player
	{
		private const string S = "RENNOTIA.Foundation.Slot.";
		private const string H = S + "Hydra.";

		/// <summary>
		/// One slot scene: the object named as the scene, the game class, then its controller.
		/// </summary>
		private void Slot(string sceneName, string gameClass, string controllerClass)
		{
			m_scenes[sceneName] = new SceneSpec(sceneName, gameClass, controllerClass);
		}

		/// <summary>
		/// Every scene of GoldFishSceneManager.SlotScenes (game ID in the comment), then the slot controllers of this
		/// project that the scene manager names no scene for: they have no lobby icon and so no game ID, and
		/// are opened by scene name only.
		/// </summary>
		private void AddSlotScenes()
		{
			Slot("GarmeRen", H + "Colossal.Kiss.GarmeRenSlotGame", H + "Colossal.Kiss.SlotGarmeRenGameController"); // 35
			Slot("FortuneSeeker", S + "FortuneSeeker.FortuneSeekerSlotGame", "SlotFortuneSeekerGameController"); // 36
			Slot("DeanMartinsWildParty", H + "MoneyBurst.DeanMartinsWildPartyHydra.DeanMartinsWildPartySlotGame", H + "MoneyBurst.DeanMartinsWildPartyHydra.SlotDeanMartinsWildPartyGameController"); // 38
			Slot("Goldfish", S + "Goldfish.GoldfishSlotGame", "SlotGoldfishGameController"); // 39
			Slot("ForbiddenDragons", H + "ColossalHD.ForbiddenDragonsHD.ForbiddenDragonsSlotGame", H + "ColossalHD.ForbiddenDragonsHD.SlotForbiddenDragonsGameController"); // 40
			Slot("MayanSun", S + "MayanSun.MayanSunSlotGame", "SlotMayanSunGameController"); // 41
			Slot("JungleWildII", S + "JungleWildII.JungleWildIISlotGame", "SlotJungleWildIIGameController"); // 42
			Slot("JadeMonkey", S + "JadeMonkey.JadeMonkeySlotGame", "SlotJadeMonkeyGameController"); // 43
			Slot("MaoriRiches", S + "MaoriRiches.MaoriRichesSlotGame", S + "Legacy.MaoriRiches.SlotMaoriRichesGameController"); // 44
			Slot("LadyOfAthens", S + "LadyOfAthens.LadyOfAthensSlotGame", "SlotLadyOfAthensGameController"); // 45
			Slot("SummerSolstice", S + "SummerSolstice.SummerSolsticeSlotGame", "SlotSummerSolsticeGameController"); // 46
			Slot("GreatEagleII", S + "GreatEagleII.GreatEagleIISlotGame", "SlotGreatEagleIIGameController"); // 47
			Slot("KingMidas", S + "KingMidas.KingMidasSlotGame", "SlotKingMidasGameController"); // 49
			Slot("EyeOfHorus", S + "EyeOfHorus.EyeOfHorus", "SlotEyeOfHorusGameController"); // 50
			Slot("LilRed", S + "LilRed.LilRedSlotGame", "SlotLilRedGameController"); // 51
			Slot("JewelsOfTheNight", S + "JewelsOfTheNight.JewelsOfTheNightSlotGame", "SlotJewelsOfTheNightGameController"); // 52
			Slot("JewelsOfAfrica", S + "JewelsOfAfrica.JewelsOfAfricaSlotGame", "SlotJewelsOfAfricaGameController"); // 53
			Slot("FairyDust", S + "FairyDust.FairyDust", "SlotFairyDustGameController"); // 54
			Slot("GoldenHammer", S + "GoldenHammer.GoldenHammerSlotGame", "SlotGoldenHammerGameController"); // 55
			Slot("OMGKittens", H + "BladeHD.OMGKittensHydra.OMGKittensSlotGame", H + "BladeHD.OMGKittensHydra.SlotOMGKittensGameController"); // 56
			Slot("GoldenMaiden", S + "GoldenMaiden.GoldenMaidenSlotGame", "SlotGoldenMaidenGameController"); // 58
			Slot("GemsGemsGems", H + "GPlus.OBDERELSuperMultiPay.GemsGemsGems.GemsGemsGemsSlotGame", "SlotGemsGemsGemsGameController"); // 60
			Slot("KnightsKeep", H + "OBDERELReelBoost.KnightsKeep.KnightsKeepSlotGame", "SlotKnightsKeepGameController"); // 61
			Slot("WildStampede", H + "GPlus.FiveByFour.WildStampede.WildStampedeSlotGame", "SlotWildStampedeGameController"); // 62
			Slot("CrystalBallCash", S + "CrystalBallCash.CrystalBallCash", "SlotCrystalBallCashGameController"); // 63
			Slot("RagingRhino", H + "BladeHD.RagingRhinoHD.RagingRhinoSlotGame", H + "BladeHD.RagingRhinoHD.SlotRagingRhinoGameController"); // 64
			Slot("Merlin", S + "Merlin.MerlinSlotGame", "SlotMerlinGameController"); // 65
			Slot("SamuraiMaster", H + "GPlus.FiveByThree.SamuraiMaster.SamuraiMasterSlotGame", "SlotSamuraiMasterGameController"); // 66
			Slot("FireQueen", H + "DoubleMoneyBurst.FireQueen.FireQueenSlotGame", "SlotFireQueenGameController"); // 67
			Slot("PlanetLoot", H + "HotHotPenny.PlanetLoot.PlanetLootSlotGame", "SlotPlanetLootGameController"); // 69
			Slot("DashingDolphins", H + "GPlus.FiveByFour.DashingDolphins.DashingDolphinsSlotGame", "SlotDashingDolphinsGameController"); // 71
			Slot("NemosVoyage", H + "OriginalIP2014.NemosVoyage.NemosVoyageSlotGame", "SlotNemosVoyageGameController"); // 75
			Slot("GoldmineGulch", H + "OriginalIP2014.GoldmineGulch.GoldmineGulchSlotGame", "SlotGoldmineGulchGameController"); // 76
			Slot("JackpotBlockParty", H + "JackpotBlockParty.JackpotBlockPartySlotGame", "SlotJackpotBlockPartyGameController"); // 78
			Slot("InvadersPlanetMoolah", H + "Cascading.InvadersPlanetMoolah.InvadersPlanetMoolahSlotGame", "SlotInvadersPlanetMoolahGameController"); // 82
			Slot("Lancelot", H + "GPlusHD.FiveByFourHD.LancelotHD.LancelotSlotGame", H + "GPlusHD.FiveByFourHD.LancelotHD.SlotLancelotGameController"); // 83
			Slot("GreatZeus", H + "Blade.GreatZeus.GreatZeusSlotGame", "SlotGreatZeusGameController"); // 84
			Slot("DesertMoon", H + "GPlus.Deluxe.DesertMoon.DesertMoonSlotGame", "SlotDesertMoonGameController"); // 86
			Slot("Spartacus", H + "Colossal.Spartacus.SpartacusSlotGame", "SlotSpartacusGameController"); // 87
			Slot("PegasusIII", H + "MoneyBurst.PegasusIII.PegasusIIISlotGame", "SlotPegasusIIIGameController"); // 93
			Slot("RunningWild", H + "GPlus.PaddlePop.RunningWild.RunningWildSlotGame", "SlotRunningWildGameController"); // 102
			Slot("DragonsFire", H + "GPlus.Deluxe.DragonsFire.DragonsFireSlotGame", "SlotDragonsFireGameController"); // 114
			Slot("PirateShip", H + "MoneyBurst.PirateShip.PirateShipSlotGame", "SlotPirateShipGameController"); // 214
			Slot("WickedBeauty", H + "GPlus.Deluxe.WickedBeauty.WickedBeautySlotGame", H + "GPlus.Deluxe.WickedBeauty.SlotWickedBeautyGameController"); // 215
			Slot("RoseOfCairo", H + "GPlus.FiveByThree.RoseOfCairo.RoseOfCairoSlotGame", "SlotRoseOfCairoGameController"); // 221
			Slot("DeanMartinsPoolParty", H + "DoubleMoneyBurst.DeanMartinsPoolParty.DeanMartinsPoolPartySlotGame", "SlotDeanMartinsPoolPartyGameController"); // 222
			Slot("GameOfDragonsI", H + "RoyalSeries.GameOfDragonsI.GameOfDragonsISlotGame", "SlotGameOfDragonsIGameController"); // 223
			Slot("LadyGodiva", H + "Blade.LadyGodiva.LadyGodivaSlotGame", "SlotLadyGodivaGameController"); // 232
			Slot("CoolJewels", H + "Cascading.ExplodingPays.CoolJewels.CoolJewelsSlotGame", "SlotCoolJewelsGameController"); // 241
			Slot("PawnStars", H + "Velranex.PawnStars.PawnStarsSlotGame", H + "Velranex.PawnStars.SlotPawnStarsGameController"); // 251
			Slot("RomanChariots", H + "GPlus.FiveByThree.RomanChariots.RomanChariotsSlotGame", "SlotRomanChariotsGameController"); // 257
			Slot("WildWaves", H + "GPlus.FiveByThree.WildWaves.WildWavesSlotGame", H + "GPlus.FiveByThree.SlotWildWavesGameController"); // 265
			Slot("ExoticButterfly", H + "BladeHD.ExoticButterfly.ExoticButterflySlotGame", H + "BladeHD.ExoticButterfly.SlotExoticButterflyGameController"); // 271
			Slot("Shoji", H + "BladeHD.Shoji.ShojiSlotGame", H + "BladeHD.Shoji.SlotShojiGameController"); // 272
			Slot("Twister", H + "OriginalIP2015HD.Twister.TwisterSlotGame", H + "BladeHD.OMGKittensHydra.SlotTwisterGameController"); // 274
			Slot("Ouija", H + "OriginalIP2015HD.Ouija.OuijaSlotGame", H + "OriginalIP2015HD.Ouija.SlotOuijaGameController"); // 275
			Slot("LadyOfEgypt", H + "SpeedSpins.LadyOfEgyptSlotGame", H + "SpeedSpins.SlotLadyOfEgyptGameController"); // 293
			Slot("NapoleonJosephine", H + "GPlus.Deluxe.NapoleonJosephineHydraHD.NapoleonJosephineSlotGame", H + "GPlus.Deluxe.NapoleonJosephineHydraHD.SlotNapoleonJosephineGameController"); // 298
			Slot("QueensKnight", S + "QueensKnight.QueensKnightSlotGame", S + "QueensKnight.SlotQueensKnightGameController"); // 324
			Slot("Empire", H + "OriginalIP2015HD.Empire.EmpireSlotGame", H + "OriginalIP2015HD.Empire.SlotEmpireGameController"); // 335
			Slot("SuperMonopolyCoolNights", H + "MonopolyCoolNights.SuperMonopolyCoolNightsSlotGame", H + "SlotSuperMonopolyCoolNightsGameController"); // 337
			Slot("RobinHood", H + "GPlusDeluxe.RobinHoodHD.RobinHoodSlotGame", H + "GPlusDeluxe.RobinHoodHD.SlotRobinHoodGameController"); // 358
			Slot("SeaOfTranquility", H + "Blade.SeaOfTranquility.SeaOfTranquilitySlotGame", H + "Blade.SeaOfTranquility.SlotSeaOfTranquilityGameController"); // 364
			Slot("Margaritaville", H + "OriginalIP2015HD.DoubleMoneyBurst.Margaritaville.MargaritavilleSlotGame", H + "OriginalIP2015HD.DoubleMoneyBurst.Margaritaville.SlotMargaritavilleGameController"); // 374
			Slot("WizardSpins", H + "OriginalIP2015HD.Empire.WizardSpinsSlotGame", H + "OriginalIP2015HD.Empire.SlotWizardSpinsGameController"); // 376
			Slot("NymphsGarden", H + "DoubleMoneyBurstHD.NymphsGarden.NymphsGardenSlotGame", H + "DoubleMoneyBurstHD.NymphsGarden.SlotNymphsGardenGameController"); // 386
			Slot("EpicMonopoly", H + "EpicMonopoly.EpicMonopolySlotGame", H + "EpicMonopoly.SlotEpicMonopolyGameController"); // 391
			Slot("DeanMartinsVegasShindigHD", H + "ReelBoostHD.DeanMartinsVegasShindig.DeanMartinsVegasShindigSlotGame", H + "ReelBoostHD.DeanMartinsVegasShindig.SlotDeanMartinsVegasShindigHDGameController"); // 393
			Slot("KodiakIsland", H + "GPlus.Deluxe.KodiakIslandHD.KodiakIslandSlotGame", H + "GPlus.Deluxe.KodiakIslandHD.SlotKodiakIslandGameController"); // 396
			Slot("GreatWall2", H + "MoneyBurstHD.GreatWall2.GreatWall2SlotGame", H + "MoneyBurstHD.GreatWall2.SlotGreatWall2GameController"); // 398
			Slot("MermaidsDreamHD", H + "BladeHD.MermaidsDream.MermaidsDreamSlotGame", H + "BladeHD.MermaidsDream.SlotMermaidsDreamHDGameController"); // 402
			Slot("DragonsRealm", H + "GPlusHD.FiveByFourHD.DragonsRealmHD.DragonsRealmSlotGame", H + "GPlusHD.FiveByFourHD.DragonsRealmHD.SlotDragonsRealmGameController"); // 404
			Slot("ShadowPrincess", H + "Velranex.ShadowPrincess.ShadowPrincessSlotGame", H + "Velranex.ShadowPrincess.SlotShadowPrincessGameController"); // 406
			Slot("PiratesOfTheGoldenShores", H + "PiratesOfTheGoldenShores.PiratesOfTheGoldenShoresSlotGame", H + "PiratesOfTheGoldenShores.SlotPiratesOfTheGoldenShoresGameController"); // 413
			Slot("MysticalBayou", H + "GPlusDeluxe.MysticalBayouHD.MysticalBayouSlotGame", H + "GPlusDeluxe.MysticalBayouHD.SlotMysticalBayouGameController"); // 416
			Slot("MonopolyPartyTrain", H + "MonopolyPartyTrain.MonopolyPartyTrainSlotGame", H + "MonopolyPartyTrain.SlotMonopolyPartyTrainGameController"); // 418
			Slot("OMGPuppies", H + "BladeHD.OMGPuppiesHydra.OMGPuppiesSlotGame", H + "BladeHD.OMGPuppiesHydra.SlotOMGPuppiesGameController"); // 441
			Slot("GodfatherCorleonesOffice", H + "CorleonesOffice.GodfatherCorleonesOfficeSlotGame", H + "CorleonesOffice.SlotGodfatherCorleonesOfficeGameController"); // 450
			Slot("WrathOfKhan", H + "OriginalIP2015HD.WrathOfKhan.WrathOfKhanSlotGame", H + "OriginalIP2015HD.WrathOfKhan.SlotWrathOfKhanGameController"); // 451
			Slot("TigersRealmII", H + "AwesomeReels.TigersRealm2.TigersRealmIISlotGame", H + "AwesomeReels.TigersRealm2.SlotTigersRealmIIGameController"); // 452
			Slot("PeekABooPixie", H + "PeekaBooPixieHD.PeekABooPixieSlotGame", H + "PeekaBooPixieHD.SlotPeekABooPixieGameController"); // 454
			Slot("PrincessSakuraGF", H + "GPlusDeluxe.PrincessSakura.PrincessSakuraSlotGame", H + "GPlusDeluxe.PrincessSakura.SlotPrincessSakuraGFGameController"); // 455
			Slot("SuperJungleWildGF", H + "ReelBoostHD.SuperJungleWild.SuperJungleWildSlotGame", H + "ReelBoostHD.SuperJungleWild.SlotSuperJungleWildGFGameController"); // 462
			Slot("KingOfTheAndes", H + "DoubleMoneyBurstHD.KingOfTheAndesHD.KingOfTheAndesSlotGame", H + "DoubleMoneyBurstHD.KingOfTheAndesHD.SlotKingOfTheAndesGameController"); // 466
			Slot("TropicalFish", H + "BladeHD.TropicalFish.TropicalFishSlotGame", H + "BladeHD.TropicalFish.SlotTropicalFishGameController"); // 469
			Slot("WannaBeStartinSomethin", H + "OriginalIP2015HD.WannaBeStartinSomethinOne.WannaBeStartinSomethinSlotGame", H + "OriginalIP2015HD.WannaBeStartinSomethinOne.SlotWannaBeStartinSomethinGameController"); // 474
			Slot("RubyStar", H + "BladeHD.RubyStarHD.RubyStarSlotGame", H + "BladeHD.RubyStarHD.SlotRubyStarGameController"); // 482
			Slot("PlayboyDontStopThePartyGF", H + "Velranex.PlayboyDontStopTheParty.PlayboyDontStopThePartySlotGame", H + "Velranex.PlayboyDontStopTheParty.SlotPlayboyDontStopThePartyGFGameController"); // 486
			Slot("SnowMaiden", H + "Velranex.SnowMaiden.SnowMaidenSlotGame", H + "Velranex.SnowMaiden.SlotSnowMaidenGameController"); // 496
			Slot("QuickHitPlatinumTripleBlazing7s", H + "Velranex.QuickHitPlatinumPlusTripleBlazing7sHD.QuickHitPlatinumTripleBlazing7sSlotGame", H + "Velranex.QuickHitPlatinumPlusTripleBlazing7sHD.SlotQuickHitPlatinumTripleBlazing7sGameController"); // 520
			Slot("KissDestroyer", H + "OriginalIP2015HD.KISSDestroyer.KissDestroyerSlotGame", H + "OriginalIP2015HD.KISSDestroyer.SlotKissDestroyerGameController"); // 523

			// No game ID: not in GoldFishSceneManager.SlotScenes.
			Slot("GoldenEmperor", S + "GoldenEmperor.GoldenEmperorSlotGame", "SlotGoldenEmperorGameController");
			Slot("HotMoltenMoney", S + "HotMoltenMoney.HotMoltenMoneySlotGame", "SlotHotMoltenMoneyGameController");
			Slot("ValiantKnight", H + "GPlus.FiveByThree.ValiantKnight.ValiantKnightSlotGame", "SlotValiantKnightGameController");
		}
	}
}

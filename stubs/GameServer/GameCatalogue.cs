// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System.Collections.Generic;

namespace GameServer
{
	/// <summary>
	/// One game the server offers: its ID, display name and asset folder (the client's scene name).
	/// </summary>
	public class GameEntry
	{
		public int Id;
		public string Name;
		public string Folder;

		public GameEntry(int id, string name, string folder)
		{
			Id = id;
			Name = name;
			Folder = folder;
		}

		/// <summary>
		/// The one bundle the server lists for the game: its folder name as a Unity bundle file.
		/// </summary>
		public string BundleName
		{
			get { return Folder + ".unity3d"; }
		}
	}

	/// <summary>
	/// The server's games table: every game the client has a scene for (GoldFishSceneManager),
	/// with the level that opens it. Goldfish (39) is the starting game, open from level 1; the
	/// others open two levels apart in ID order.
	/// </summary>
	public class GameCatalogue
	{
		public const int StartingGameId = 39;
		public const int BundleVersion = 1;

		public readonly List<GameEntry> Games = new List<GameEntry>()
		{
			new GameEntry(35, "Garme Ren", "GarmeRen"),
			new GameEntry(36, "Fortune Seeker", "FortuneSeeker"),
			new GameEntry(38, "Dean Martins Wild Party", "DeanMartinsWildParty"),
			new GameEntry(39, "Goldfish", "Goldfish"),
			new GameEntry(40, "Forbidden Dragons", "ForbiddenDragons"),
			new GameEntry(41, "Mayan Sun", "MayanSun"),
			new GameEntry(42, "Jungle Wild II", "JungleWildII"),
			new GameEntry(43, "Jade Monkey", "JadeMonkey"),
			new GameEntry(44, "Maori Riches", "MaoriRiches"),
			new GameEntry(45, "Lady Of Athens", "LadyOfAthens"),
			new GameEntry(46, "Summer Solstice", "SummerSolstice"),
			new GameEntry(47, "Great Eagle II", "GreatEagleII"),
			new GameEntry(49, "King Midas", "KingMidas"),
			new GameEntry(50, "Eye Of Horus", "EyeOfHorus"),
			new GameEntry(51, "Lil Red", "LilRed"),
			new GameEntry(52, "Jewels Of The Night", "JewelsOfTheNight"),
			new GameEntry(53, "Jewels Of Africa", "JewelsOfAfrica"),
			new GameEntry(54, "Fairy Dust", "FairyDust"),
			new GameEntry(55, "Golden Hammer", "GoldenHammer"),
			new GameEntry(56, "OMG Kittens", "OMGKittens"),
			new GameEntry(58, "Golden Maiden", "GoldenMaiden"),
			new GameEntry(60, "Gems Gems Gems", "GemsGemsGems"),
			new GameEntry(61, "Knights Keep", "KnightsKeep"),
			new GameEntry(62, "Wild Stampede", "WildStampede"),
			new GameEntry(63, "Crystal Ball Cash", "CrystalBallCash"),
			new GameEntry(64, "Raging Rhino", "RagingRhino"),
			new GameEntry(65, "Merlin", "Merlin"),
			new GameEntry(66, "Samurai Master", "SamuraiMaster"),
			new GameEntry(67, "Fire Queen", "FireQueen"),
			new GameEntry(69, "Planet Loot", "PlanetLoot"),
			new GameEntry(71, "Dashing Dolphins", "DashingDolphins"),
			new GameEntry(75, "Nemos Voyage", "NemosVoyage"),
			new GameEntry(76, "Goldmine Gulch", "GoldmineGulch"),
			new GameEntry(78, "Jackpot Block Party", "JackpotBlockParty"),
			new GameEntry(82, "Invaders Planet Moolah", "InvadersPlanetMoolah"),
			new GameEntry(83, "Lancelot", "Lancelot"),
			new GameEntry(84, "Great Zeus", "GreatZeus"),
			new GameEntry(86, "Desert Moon", "DesertMoon"),
			new GameEntry(87, "Spartacus", "Spartacus"),
			new GameEntry(93, "Pegasus III", "PegasusIII"),
			new GameEntry(102, "Running Wild", "RunningWild"),
			new GameEntry(114, "Dragons Fire", "DragonsFire"),
			new GameEntry(214, "Pirate Ship", "PirateShip"),
			new GameEntry(215, "Wicked Beauty", "WickedBeauty"),
			new GameEntry(221, "Rose Of Cairo", "RoseOfCairo"),
			new GameEntry(222, "Dean Martins Pool Party", "DeanMartinsPoolParty"),
			new GameEntry(223, "Game Of Dragons I", "GameOfDragonsI"),
			new GameEntry(232, "Lady Godiva", "LadyGodiva"),
			new GameEntry(241, "Cool Jewels", "CoolJewels"),
			new GameEntry(251, "Pawn Stars", "PawnStars"),
			new GameEntry(257, "Roman Chariots", "RomanChariots"),
			new GameEntry(265, "Wild Waves", "WildWaves"),
			new GameEntry(271, "Exotic Butterfly", "ExoticButterfly"),
			new GameEntry(272, "Shoji", "Shoji"),
			new GameEntry(274, "Twister", "Twister"),
			new GameEntry(275, "Ouija", "Ouija"),
			new GameEntry(293, "Lady Of Egypt", "LadyOfEgypt"),
			new GameEntry(298, "Napoleon Josephine", "NapoleonJosephine"),
			new GameEntry(324, "Queens Knight", "QueensKnight"),
			new GameEntry(335, "Empire", "Empire"),
			new GameEntry(337, "Super Monopoly Cool Nights", "SuperMonopolyCoolNights"),
			new GameEntry(358, "Robin Hood", "RobinHood"),
			new GameEntry(364, "Sea Of Tranquility", "SeaOfTranquility"),
			new GameEntry(374, "Margaritaville", "Margaritaville"),
			new GameEntry(376, "Wizard Spins", "WizardSpins"),
			new GameEntry(386, "Nymphs Garden", "NymphsGarden"),
			new GameEntry(391, "Epic Monopoly", "EpicMonopoly"),
			new GameEntry(393, "Dean Martins Vegas Shindig HD", "DeanMartinsVegasShindigHD"),
			new GameEntry(396, "Kodiak Island", "KodiakIsland"),
			new GameEntry(398, "Great Wall2", "GreatWall2"),
			new GameEntry(402, "Mermaids Dream HD", "MermaidsDreamHD"),
			new GameEntry(404, "Dragons Realm", "DragonsRealm"),
			new GameEntry(406, "Shadow Princess", "ShadowPrincess"),
			new GameEntry(413, "Pirates Of The Golden Shores", "PiratesOfTheGoldenShores"),
			new GameEntry(416, "Mystical Bayou", "MysticalBayou"),
			new GameEntry(418, "Monopoly Party Train", "MonopolyPartyTrain"),
			new GameEntry(441, "OMG Puppies", "OMGPuppies"),
			new GameEntry(450, "Godfather Corleones Office", "GodfatherCorleonesOffice"),
			new GameEntry(451, "Wrath Of Khan", "WrathOfKhan"),
			new GameEntry(452, "Tigers Realm II", "TigersRealmII"),
			new GameEntry(454, "Peek A Boo Pixie", "PeekABooPixie"),
			new GameEntry(455, "Princess Sakura GF", "PrincessSakuraGF"),
			new GameEntry(462, "Super Jungle Wild GF", "SuperJungleWildGF"),
			new GameEntry(466, "King Of The Andes", "KingOfTheAndes"),
			new GameEntry(469, "Tropical Fish", "TropicalFish"),
			new GameEntry(474, "Wanna Be Startin Somethin", "WannaBeStartinSomethin"),
			new GameEntry(482, "Ruby Star", "RubyStar"),
			new GameEntry(486, "Playboy Dont Stop The Party GF", "PlayboyDontStopThePartyGF"),
			new GameEntry(496, "Snow Maiden", "SnowMaiden"),
			new GameEntry(520, "Quick Hit Platinum Triple Blazing7s", "QuickHitPlatinumTripleBlazing7s"),
			new GameEntry(523, "Kiss Destroyer", "KissDestroyer"),
		};

		private readonly Dictionary<int, int> requiredLevels = new Dictionary<int, int>();

		public GameCatalogue()
		{
			int index = 0;
			foreach(GameEntry game in Games)
			{
				if(game.Id == StartingGameId)
				{
					requiredLevels[game.Id] = 1;
					continue;
				}

				requiredLevels[game.Id] = 3 + 2 * index;
				++index;
			}
		}

		public GameEntry Find(int gameId)
		{
			foreach(GameEntry game in Games)
			{
				if(game.Id == gameId)
					return game;
			}
			return null;
		}

		public GameEntry FindByFolder(string folder)
		{
			foreach(GameEntry game in Games)
			{
				if(game.Folder == folder)
					return game;
			}
			return null;
		}

		public int RequiredLevel(int gameId)
		{
			int level;
			return requiredLevels.TryGetValue(gameId, out level) ? level : int.MaxValue;
		}

		/// <summary>
		/// The game a level opens, or 0 when it opens none.
		/// </summary>
		public int GameUnlockedAtLevel(int level)
		{
			foreach(KeyValuePair<int, int> entry in requiredLevels)
			{
				if(entry.Value == level && entry.Key != StartingGameId)
					return entry.Key;
			}
			return 0;
		}
	}
}

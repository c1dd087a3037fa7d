// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	/// <summary>
	/// An answer: HTTP status, content type and body.
	/// </summary>
	public class ApiResponse
	{
		public int StatusCode = 200;
		public string ContentType = "application/json";
		public byte[] Body = new byte[0];

		public static ApiResponse Json(JToken json)
		{
			ApiResponse response = new ApiResponse();
			response.Body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
			return response;
		}

		public static ApiResponse Error(string reason)
		{
			return Json(new JObject { { "status", "error" }, { "reason", reason } });
		}

		public static ApiResponse NotFound(string path)
		{
			ApiResponse response = Error("unknown request " + path);
			response.StatusCode = 404;
			return response;
		}
	}

	/// <summary>
	/// Answers the client's requests from the player state, in the shapes of the client's JSON
	/// models (src/*JSONModel.cs). Every answer is worked out from the request and the state; the
	/// requests that change the player change it here.
	/// </summary>
	public class ServerApi
	{
		/// <summary>
		/// The salt the client's packets sign their keys with (md5 of salt + fields).
		/// </summary>
		public string PacketSalt = "YOUR_PACKET_SALT";

		/// <summary>
		/// The server's own address, handed to the client in "urls".
		/// </summary>
		public string BaseUrl = string.Empty;

		public Func<DateTime> Clock = delegate { return DateTime.UtcNow; };

		public readonly GameCatalogue Catalogue = new GameCatalogue();

		public readonly List<PlayerState> Players = new List<PlayerState>();

		/// <summary>
		/// Run on each new player, right after it is made (e.g. the player's --ab and --cheats options).
		/// </summary>
		public Action<PlayerState> NewPlayerSetup;

		private byte[] packedBundle;

		public const int FirstPlayerId = 1001;

		/// <summary>
		/// The requests that name a player: route/&lt;player id&gt;?query.
		/// </summary>
		public static readonly string[] PlayerRoutes = new string[]
		{
			"player/info", "games/list", "spin/submit", "player/special_award", "pickem/results", "player/set_setting",
			"games/unlock", "timed_promotions/info", "tournament/info", "test_system/test", "test_system/results",
			"test_system/player_data", "analytics/track"
		};

		public ApiResponse Handle(string path, NameValueCollection query)
		{
			string[] segments = path.Trim('/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if(segments.Length < 2)
				return ApiResponse.NotFound(path);

			string route = segments[0] + "/" + segments[1];

			if(route == "player/guest_login")
				return GuestLogin(query);
			if(route == "player/facebook_login")
				return FacebookLogin(query);
			if(segments[0] == "bundles")
				return Bundle(segments, path);

			if(segments.Length < 3 || Array.IndexOf(PlayerRoutes, route) < 0)
				return ApiResponse.NotFound(path);

			int playerId;
			if(!int.TryParse(segments[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out playerId))
				return ApiResponse.NotFound(path);

			PlayerState player = FindPlayer(playerId);
			if(player == null)
				return ApiResponse.Error("unknown player " + playerId);

			DateTime now = Clock();
			player.ExpirePromotions(now);

			switch(route)
			{
				case "player/info":
					return ApiResponse.Json(PlayerInfo(player, now));
				case "games/list":
					return ApiResponse.Json(GamesList(player, now));
				case "spin/submit":
					return SubmitSpin(player, query, now);
				case "player/special_award":
					return SpecialAward(player, query);
				case "pickem/results":
					return PickemResults(player, query);
				case "player/set_setting":
					return SetSetting(player, query);
				case "games/unlock":
					return UnlockGame(player, query, now);
				case "timed_promotions/info":
					return ApiResponse.Json(new JObject { { "status", "ok" }, { "promotions", PromotionsJson(player, now) } });
				case "tournament/info":
					return ApiResponse.Json(new JObject { { "status", "ok" }, { "tournament", Tournament(player, now) } });
				case "test_system/test":
					return TestData(player, query, now);
				case "test_system/results":
					return TestResults(player, query);
				case "test_system/player_data":
					return PlayerData(player, query, now);
				case "analytics/track":
					return Analytics(player, query);
			}

			return ApiResponse.NotFound(path);
		}

		#region Players
		public PlayerState FindPlayer(int playerId)
		{
			foreach(PlayerState player in Players)
			{
				if(player.PlayerId == playerId)
					return player;
			}
			return null;
		}

		private PlayerState CreatePlayer(DateTime now)
		{
			PlayerState player = new PlayerState(FirstPlayerId + Players.Count, now);
			Players.Add(player);
			if(NewPlayerSetup != null)
			{
				NewPlayerSetup(player);
				// The promotions start again, with the length the setup may have given them.
				player.StartPromotions(now);
			}
			return player;
		}

		private ApiResponse GuestLogin(NameValueCollection query)
		{
			string uuid = query["uuid"];
			if(string.IsNullOrEmpty(uuid))
				return ApiResponse.Json(new JObject { { "status", "error" }, { "reason", "missing device id" } });

			DateTime now = Clock();
			bool created = false;
			PlayerState player = Players.Find(p => p.DeviceUuid == uuid);
			if(player == null)
			{
				player = CreatePlayer(now);
				player.DeviceUuid = uuid;
				created = true;
			}

			return ApiResponse.Json(LogInReply(player, created, now));
		}

		private ApiResponse FacebookLogin(NameValueCollection query)
		{
			string facebookId = query["fb_id"];
			string uuid = query["uuid"];
			if(string.IsNullOrEmpty(facebookId))
				return ApiResponse.Json(new JObject { { "status", "error" }, { "reason", "missing facebook id" } });

			DateTime now = Clock();
			bool created = false;
			PlayerState player = Players.Find(p => p.FacebookId == facebookId);
			if(player == null && !string.IsNullOrEmpty(uuid))
			{
				// A guest who connects Facebook keeps the guest account.
				player = Players.Find(p => p.DeviceUuid == uuid && string.IsNullOrEmpty(p.FacebookId));
			}
			if(player == null)
			{
				player = CreatePlayer(now);
				created = true;
			}

			player.FacebookId = facebookId;
			if(!string.IsNullOrEmpty(uuid) && string.IsNullOrEmpty(player.DeviceUuid))
				player.DeviceUuid = uuid;

			return ApiResponse.Json(LogInReply(player, created, now));
		}

		private JObject LogInReply(PlayerState player, bool created, DateTime now)
		{
			player.ExpirePromotions(now);

			return new JObject
			{
				{ "status", "ok" },
				{ "features", Features(player, now) },
				{ "login_settings", new JObject
					{
						{ "player_id", player.PlayerId },
						{ "player_created", created },
						{ "ab_tests", JObject.FromObject(player.AbTests) },
						{ "urls", Urls() }
					}
				},
				{ "min_app_version", 0 }
			};
		}

		private JObject Urls()
		{
			return new JObject
			{
				{ "app_server", BaseUrl },
				{ "asset_server", BaseUrl + "bundles" },
				{ "analytics_server", BaseUrl + "analytics/track/" }
			};
		}
		#endregion

		#region Player info and features
		private JObject PlayerInfo(PlayerState player, DateTime now)
		{
			return new JObject
			{
				{ "status", "ok" },
				{ "achievement_game_folder_name", null },
				{ "ruby_level", player.LifetimeRubyUnlocks },
				{ "rubies_max", player.RubiesMax },
				{ "rubies_total", player.RubiesTotal },
				{ "fifo_unlock_duration", player.FifoUnlockDuration },
				{ "player_id", player.PlayerId },
				{ "credits", player.Credits },
				{ "experience", player.Experience },
				{ "level_max_xp", Levels.MaxXp(player.Level) },
				{ "level", player.Level },
				{ "level_track", player.LevelTrack },
				{ "total_lifetime_spins", player.TotalLifetimeSpins },
				{ "sound_on", player.SoundOn },
				{ "gift_id_count", player.GiftIdCount },
				{ "daily_bonus_credits", Levels.DailyBonusCredits(player.Level) },
				{ "friend_bonus_credits", Levels.FriendBonusCredits(player.Level) },
				{ "mega_bonus_level", 0 },
				{ "mega_bonus_multiplier", 1 },
				{ "bonus_timer_seconds_left", 0 },
				{ "purchase_count", player.PurchaseCount },
				{ "total_spent", player.TotalSpent },
				{ "features", Features(player, now) },
				{ "abtests", JObject.FromObject(player.AbTests) },
				{ "min_app_version", 0 },
				{ "urls", Urls() }
			};
		}

		/// <summary>
		/// The features the server runs: the player's flags, the QA tests, the tournament, the promo
		/// slot and the timed promotions. Features it does not run are left out, as the client expects.
		/// </summary>
		private JObject Features(PlayerState player, DateTime now)
		{
			JArray tests = new JArray();
			foreach(GameEntry game in Catalogue.Games)
			{
				if(IsPlayable(player, game.Id, now))
					tests.Add(new JObject { { "name", TestName(game) }, { "description", "Download, load, spin and cash out " + game.Name + "." } });
			}

			return new JObject
			{
				{ "flags", new JObject { { "cheats_enabled", player.CheatsEnabled }, { "exception_log", player.ExceptionLog } } },
				{ "test_system", tests },
				{ "tournament", Tournament(player, now) },
				{ "promo_slots", PromoSlot(player, now) },
				{ "prize_vault", MeterEnrollment() },
				{ "chip_drop", MeterEnrollment() },
				{ "timed_promotions", new JObject { { "promotions", PromotionsJson(player, now) }, { "popups", new JArray() } } }
			};
		}

		/// <summary>
		/// The promo slot: Jungle Wild II, a game whose math is in the client, so the offer can be
		/// played through.
		/// </summary>
		public int PromoSlotGameId = 42;

		public const int PromoSeconds = 86400;
		public const int PromoSpinsRequired = 10;
		public const long PromoAward = 100000;

		/// <summary>
		/// The promo (preview) slot (PromoSlotsJSONModel): PromoSlotGameId, offered for a day from when
		/// it is first asked, in the preview location. Unlocking it (games/unlock) enrolls the player;
		/// PromoSpinsRequired paid spins on it then complete the offer and pay PromoAward.
		/// </summary>
		private JObject PromoSlot(PlayerState player, DateTime now)
		{
			if(player.PromoGameId == 0 && Catalogue.Find(PromoSlotGameId) != null)
			{
				player.PromoGameId = PromoSlotGameId;
				player.PromoEnds = now.AddSeconds(PromoSeconds);
			}

			int secondsRemaining = PromoSecondsRemaining(player, now);
			if(secondsRemaining <= 0)
				return new JObject { { "status", "inactive" } };

			return new JObject
			{
				{ "status", player.PromoStatus },
				{ "game_id", player.PromoGameId },
				{ "seconds_remaining", secondsRemaining },
				{ "spins_required", PromoSpinsRequired },
				{ "spins_completed", player.PromoSpins },
				{ "award", PromoAward }
			};
		}

		private static int PromoSecondsRemaining(PlayerState player, DateTime now)
		{
			return player.PromoGameId == 0 ? 0 : Math.Max(0, (int)Math.Ceiling((player.PromoEnds - now).TotalSeconds));
		}

		private JObject PromotionsJson(PlayerState player, DateTime now)
		{
			JObject promotions = new JObject();
			foreach(Promotion promotion in player.Promotions.Values)
			{
				int secondsRemaining = (int)Math.Ceiling((promotion.Ends - now).TotalSeconds);
				if(secondsRemaining <= 0)
					continue;

				promotions[promotion.Key] = new JObject
				{
					{ "seconds_remaining", secondsRemaining },
					{ "bundle", promotion.Bundle },
					{ "multiplier", promotion.Multiplier },
					{ "duration", promotion.DurationSeconds },
					{ "level_modulus", promotion.LevelModulus }
				};
			}
			return promotions;
		}

		/// <summary>
		/// A running promotion's popup goes once to a player of the promotions' group, with the
		/// first spin reply that carries the promotion.
		/// </summary>
		private JArray PopupsJson(PlayerState player)
		{
			JArray popups = new JArray();
			foreach(Promotion promotion in player.Promotions.Values)
			{
				if(promotion.Popup != null && !promotion.PopupSent && player.InPromotionGroup())
				{
					popups.Add(new JObject { { "asset_bundle", promotion.Popup }, { "promotion_key", promotion.Key } });
					promotion.PopupSent = true;
				}
			}
			return popups;
		}

		/// <summary>
		/// The promotions' theme bundles, blank art, with only what the client looks up in them:
		/// the experience multiplier's slot bar part ("slot_bar": the "multiplier" text, whose
		/// "text_multiplier" wording takes the multiplier, and the "timer" placeholder and text) and
		/// its popup ("timed_promotion_popup": the "timer" text and the "close" button). Each is a
		/// file name and its text.
		/// </summary>
		private static readonly Dictionary<string, string[]> PromotionBundles = new Dictionary<string, string[]>
		{
			{ "TPSXPMultiplier.unity3d", new string[]
				{
					"slot_bar_coordinates.txt", "1366,768\ntext_multiplier,1080,6,110,32\nplaceholder_timer,1200,6,156,32\ntext_timer,1200,6,156,32\n",
					"slot_bar_text.txt", "text_multiplier,{0}X XP\n"
				}
			},
			{ "TPSXPMultiplierPopup.unity3d", new string[]
				{
					"timed_promotion_popup_coordinates.txt", "1366,768\ntext_timer,383,440,600,50\nbutton_close,958,194,60,60\n"
				}
			}
		};

		/// <summary>
		/// Tournaments run for an hour each, from the top of every hour; the score is the credits
		/// the player won in the running one (sent in hundredths, as the client divides by 100).
		/// </summary>
		private JObject Tournament(PlayerState player, DateTime now)
		{
			long tournamentId = TournamentIdAt(now);
			if(player.TournamentId != tournamentId)
			{
				player.TournamentId = tournamentId;
				player.TournamentScore = 0;
			}

			DateTime ends = DateTimeOffset.FromUnixTimeSeconds((tournamentId + 1) * 3600).UtcDateTime;
			JObject entry = new JObject
			{
				{ "player_id", (long)player.PlayerId },
				// A guest has no Facebook ID: null, not "", or the client fetches a Facebook picture for it.
				{ "user_id", string.IsNullOrEmpty(player.FacebookId) ? null : player.FacebookId },
				{ "score", player.TournamentScore * 100 },
				{ "position", 1 }
			};

			return new JObject
			{
				{ "status", "running" },
				{ "tournament_id", tournamentId },
				{ "seconds_remaining", (int)Math.Ceiling((ends - now).TotalSeconds) },
				{ "seconds_until_start", 0 },
				{ "score", player.TournamentScore * 100 },
				{ "position", 1 },
				{ "top_players", new JArray(entry) },
				{ "current_players", new JArray(entry.DeepClone()) },
				{ "payouts", new JArray(250000L, 100000L, 50000L) }
			};
		}

		private static long TournamentIdAt(DateTime now)
		{
			return new DateTimeOffset(DateTime.SpecifyKind(now, DateTimeKind.Utc)).ToUnixTimeSeconds() / 3600;
		}
		#endregion

		#region Games
		public bool IsPlayable(PlayerState player, int gameId, DateTime now)
		{
			if(Catalogue.Find(gameId) == null)
				return false;

			if(gameId == GameCatalogue.StartingGameId || player.Level >= Catalogue.RequiredLevel(gameId))
				return true;

			if(player.SecondsOfPlayRemaining(gameId, now) > 0)
				return true;

			Promotion promotion;
			return player.Promotions.TryGetValue("unlock_track_slots", out promotion) && promotion.Ends > now;
		}

		private JObject GamesList(PlayerState player, DateTime now)
		{
			JObject list = new JObject();
			foreach(GameEntry game in Catalogue.Games)
			{
				// The running promo slot is shown in the preview location too, until its offer ends.
				bool promo = game.Id == player.PromoGameId && PromoSecondsRemaining(player, now) > 0;
				list[game.Id.ToString(CultureInfo.InvariantCulture)] = new JObject
				{
					{ "name", game.Name },
					{ "folder", game.Folder },
					{ "bet_lines", 0 },
					{ "locked", false },
					{ "locations", promo ? new JArray("level", "quick_spin", "preview") : new JArray("level", "quick_spin") },
					{ "level", Catalogue.RequiredLevel(game.Id) },
					{ "flags", game.Id == GameCatalogue.StartingGameId ? new JArray() : new JArray("premium") },
					{ "seconds_until_expiration", promo ? PromoSecondsRemaining(player, now) : 0 },
					{ "seconds_of_play_remaining", player.SecondsOfPlayRemaining(game.Id, now) },
					{ "features", new JObject
						{
							{ "slot_release_system", new JObject
								{
									{ "released_on_mobile", true },
									{ "bundles", new JArray(new JObject { { "name", game.BundleName }, { "version", GameCatalogue.BundleVersion }, { "size", PackedBundle().Length } }) }
								}
							}
						}
					}
				};

				if(game.Id == GameCatalogue.StartingGameId)
				{
					list[game.Id.ToString(CultureInfo.InvariantCulture)]["features"]["prize_vault"] = MeterGameFeature(BuriedTreasureMeterSize);
					list[game.Id.ToString(CultureInfo.InvariantCulture)]["features"]["chip_drop"] = MeterGameFeature(ChipDropMeterSize);
				}

				JArray pots = JackpotsJson(game.Id);
				if(pots != null)
				{
					JObject jackpots = new JObject { { "min_bet", 0 }, { "max_bet", 0 } };
					for(int i = 0; i < pots.Count; ++i)
					{
						jackpots[i.ToString(CultureInfo.InvariantCulture)] = pots[i];
					}
					list[game.Id.ToString(CultureInfo.InvariantCulture)]["features"]["jackpot_slots_v2"] = jackpots;
				}
			}

			return new JObject { { "status", "ok" }, { "list", list } };
		}

		private ApiResponse UnlockGame(PlayerState player, NameValueCollection query, DateTime now)
		{
			int gameId;
			if(!TryGetInt(query, "gameID", out gameId) || Catalogue.Find(gameId) == null)
				return ApiResponse.Error("unknown game");

			if(!KeyMatches(query["key"], PacketSalt + player.PlayerId))
				return ApiResponse.Error("bad key");

			if(player.RubiesTotal < player.RubiesMax)
				return ApiResponse.Error("ruby meter not full");

			// A running unlock is lengthened from its end.
			DateTime from = now;
			DateTime running;
			if(player.Unlocks.TryGetValue(gameId, out running) && running > now)
				from = running;

			player.Unlocks[gameId] = from.AddSeconds(player.FifoUnlockDuration);
			if(gameId == player.PromoGameId && player.PromoStatus == "not_enrolled" && PromoSecondsRemaining(player, now) > 0)
				player.PromoStatus = "enrolled";
			player.RubiesTotal = 0;
			player.RubiesMax += 5;
			player.LifetimeRubyUnlocks += 1;

			return ApiResponse.Json(new JObject
			{
				{ "status", "ok" },
				{ "gameID", gameId },
				{ "fifoGameExpires", player.SecondsOfPlayRemaining(gameId, now) },
				{ "rubies_max", player.RubiesMax }
			});
		}

		private ApiResponse Bundle(string[] segments, string path)
		{
			// bundles/<folder>/<bundle name>.<version>.7z, or bundles/<promotion bundle name>.<version>.7z
			if(segments.Length == 2)
				return PromotionBundle(segments[1], path);
			if(segments.Length != 3)
				return ApiResponse.NotFound(path);

			GameEntry game = Catalogue.FindByFolder(segments[1]);
			string expected = game != null ? game.BundleName + "." + GameCatalogue.BundleVersion + ".7z" : null;
			if(game == null || segments[2] != expected)
				return ApiResponse.NotFound(path);

			ApiResponse response = new ApiResponse();
			response.ContentType = "application/octet-stream";
			response.Body = PackedBundle();
			return response;
		}

		private ApiResponse PromotionBundle(string file, string path)
		{
			foreach(KeyValuePair<string, string[]> bundle in PromotionBundles)
			{
				if(file.StartsWith(bundle.Key + ".", StringComparison.Ordinal) && file.EndsWith(".7z", StringComparison.Ordinal))
				{
					ApiResponse response = new ApiResponse();
					response.ContentType = "application/octet-stream";
					response.Body = BundleBuilder.Pack(BundleBuilder.TextBundle(bundle.Value));
					return response;
				}
			}
			return ApiResponse.NotFound(path);
		}

		private byte[] PackedBundle()
		{
			if(packedBundle == null)
				packedBundle = BundleBuilder.Pack(BundleBuilder.EmptyBundle());

			return packedBundle;
		}
		#endregion

		#region Jackpots
		private static readonly string[] JackpotNames = new string[] { "Mini", "Major", "Grand" };
		private static readonly long[] JackpotSeeds = new long[] { 50000, 500000, 5000000 };

		/// <summary>
		/// Credits of every 1000 bet that go to each pot.
		/// </summary>
		private static readonly long[] JackpotSharesPerMille = new long[] { 10, 5, 2 };

		/// <summary>
		/// The progressive pots, shared by all players, by game: the server runs one progressive,
		/// on the starting game. A pot starts at its seed, grows by its share of every bet on the
		/// game (at least a credit a spin) and stops at a hundred times its seed.
		/// </summary>
		public readonly Dictionary<int, long[]> Jackpots = new Dictionary<int, long[]>();

		private long[] JackpotPots(int gameId)
		{
			if(gameId != GameCatalogue.StartingGameId)
				return null;

			long[] pots;
			if(!Jackpots.TryGetValue(gameId, out pots))
			{
				pots = (long[])JackpotSeeds.Clone();
				Jackpots[gameId] = pots;
			}
			return pots;
		}

		private void FeedJackpots(int gameId, long bet)
		{
			long[] pots = JackpotPots(gameId);
			for(int i = 0; pots != null && bet > 0 && i < pots.Length; ++i)
			{
				pots[i] = Math.Min(pots[i] + Math.Max(1, bet * JackpotSharesPerMille[i] / 1000), JackpotSeeds[i] * 100);
			}
		}

		/// <summary>
		/// The game's pots, smallest first (JackpotTrackGameJSONModel); null for a game without.
		/// The amounts change only with bets, so they do not grow between answers.
		/// </summary>
		private JArray JackpotsJson(int gameId)
		{
			long[] pots = JackpotPots(gameId);
			if(pots == null)
				return null;

			JArray json = new JArray();
			for(int i = 0; i < pots.Length; ++i)
			{
				json.Add(new JObject
				{
					{ "name", JackpotNames[i] },
					{ "winner", null },
					{ "jackpot", pots[i] },
					{ "velocity", 0 },
					{ "max_jackpot", JackpotSeeds[i] * 100 },
					{ "min_jackpot", JackpotSeeds[i] }
				});
			}
			return json;
		}
		#endregion

		#region Buried treasure and chip drop
		/// <summary>
		/// The qualifying total bets of the two meter features, by bet index.
		/// </summary>
		public static readonly long[] MeterBets = new long[] { 25, 125, 250 };
		public const int BuriedTreasureMeterSize = 10;
		public const int ChipDropMeterSize = 20;

		/// <summary>
		/// The two meter features (buried treasure, sent as "prize_vault", and chip drop) run on the
		/// starting game. Every player takes part at bet index 0 (BuriedTreasureJSONModel /
		/// ChipDropJSONModel).
		/// </summary>
		private static JObject MeterEnrollment()
		{
			return new JObject { { "enrolled", true }, { "bet_index", 0 }, { "multiplier", 1 } };
		}

		/// <summary>
		/// A game's side of a meter feature in the games list (*TrackGameFeatureJSONModel).
		/// </summary>
		private static JObject MeterGameFeature(int size)
		{
			return new JObject { { "bets", new JArray(MeterBets) }, { "max_progress", size } };
		}

		/// <summary>
		/// The meter after a spin (*TrackGameJSONModel): each spin on the game that bets at least
		/// the qualifying bet adds one, up to the meter's size; a full meter is ready for its
		/// pick'em, and stays full until one is played.
		/// </summary>
		private static JObject MeterAfterSpin(ref int progress, int size, long bet)
		{
			if(bet >= MeterBets[0])
				progress = Math.Min(progress + 1, size);

			return new JObject { { "progress", progress }, { "max_progress", size }, { "pickem_ready", progress >= size }, { "award", 0 } };
		}
		#endregion

		#region Spins and awards
		private ApiResponse SubmitSpin(PlayerState player, NameValueCollection query, DateTime now)
		{
			int gameId;
			long bet;
			long won;
			if(!TryGetInt(query, "game_id", out gameId) || !TryGetLong(query, "bet", out bet) || !TryGetLong(query, "won", out won) || bet < 0 || won < 0)
				return SpinRefused(player, "bad spin data");

			if(!KeyMatches(query["key"], PacketSalt + player.PlayerId + bet + won))
				return SpinRefused(player, "bad key");

			if(!IsPlayable(player, gameId, now))
				return SpinRefused(player, "game locked");

			if(bet > player.Credits)
				return SpinRefused(player, "not enough credits");

			player.Credits = player.Credits - bet + won;
			FeedJackpots(gameId, bet);

			long rubiesAwarded = 0;
			if(bet > 0)
			{
				player.TotalLifetimeSpins += 1;
				if(player.RubiesTotal < player.RubiesMax)
				{
					rubiesAwarded = 1;
					player.RubiesTotal += 1;
				}

				// A paid spin on the promo slot counts toward its offer while the player is enrolled.
				if(gameId == player.PromoGameId && player.PromoStatus == "enrolled" && PromoSecondsRemaining(player, now) > 0)
				{
					player.PromoSpins += 1;
					if(player.PromoSpins >= PromoSpinsRequired)
					{
						player.PromoStatus = "completed";
						player.Credits += PromoAward;
					}
				}
			}

			// The tournament score is what the player won in the running tournament; reading it
			// first starts the score anew when a new tournament has begun.
			Tournament(player, now);
			player.TournamentScore += won;
			JObject tournament = Tournament(player, now);

			int levelBefore = player.Level;
			player.Experience += Levels.XpForBet(bet, player.XpMultiplier(now));
			while(player.Experience >= Levels.MaxXp(player.Level))
			{
				player.Level += 1;
				player.Credits += Levels.BonusCredits(player.Level);
			}
			bool leveledUp = player.Level > levelBefore;

			JObject reply = new JObject
			{
				{ "status", "ok" },
				{ "ruby_level", player.LifetimeRubyUnlocks },
				{ "rubies_total", player.RubiesTotal },
				{ "rubies_max", player.RubiesMax },
				{ "rubies_awarded", 1 },
				{ "rubies", rubiesAwarded },
				{ "credits", player.Credits },
				{ "experience", player.Experience },
				{ "level_max_xp", Levels.MaxXp(player.Level) },
				{ "level", player.Level },
				{ "leveled_up", leveledUp },
				{ "total_lifetime_spins", player.TotalLifetimeSpins },
				{ "abtests", JObject.FromObject(player.AbTests) },
				{ "tournament", tournament },
				{ "promo_slots", PromoSlot(player, now) },
				{ "features", new JObject { { "timed_promotions", new JObject { { "promotions", PromotionsJson(player, now) }, { "popups", PopupsJson(player) } } } } }
			};

			JArray spinPots = JackpotsJson(gameId);
			if(spinPots != null)
				reply["features"]["jackpot_slots_v2"] = spinPots;

			if(gameId == GameCatalogue.StartingGameId)
			{
				reply["features"]["prize_vault"] = MeterAfterSpin(ref player.BuriedTreasureProgress, BuriedTreasureMeterSize, bet);
				reply["features"]["chip_drop"] = MeterAfterSpin(ref player.ChipDropProgress, ChipDropMeterSize, bet);
			}

			if(leveledUp)
			{
				player.PendingPickem = Levels.PickemAwards(player.Level);

				JArray awards = new JArray();
				foreach(long minimum in player.PendingPickem)
				{
					awards.Add(new JObject { { "min", minimum } });
				}

				reply["max_denom_amt"] = Levels.MaxDenominationAmount(player.Level);
				reply["level_info"] = new JObject
				{
					{ "new_level", LevelData(player.Level) },
					{ "next_level", LevelData(player.Level + 1) },
					{ "jackpot_slots_v2", new JObject() },
					{ "prize_vault", new JObject() },
					{ "chip_drop", new JObject() }
				};
				reply["pickem_items"] = new JObject { { "status", "ok" }, { "awards", awards } };
			}

			return ApiResponse.Json(reply);
		}

		/// <summary>
		/// A refused spin carries the bankroll, so the client can set its game back.
		/// </summary>
		private ApiResponse SpinRefused(PlayerState player, string reason)
		{
			return ApiResponse.Json(new JObject { { "status", "error" }, { "reason", reason }, { "credits", player.Credits } });
		}

		private JObject LevelData(int level)
		{
			return new JObject
			{
				{ "level", level },
				{ "max_xp", Levels.MaxXp(level) },
				{ "bonus_credits", Levels.BonusCredits(level) },
				{ "friend_bonus_credits", Levels.FriendBonusCredits(level) },
				{ "daily_bonus_credits", Levels.DailyBonusCredits(level) },
				{ "unlocks_slot", Catalogue.GameUnlockedAtLevel(level) },
				{ "max_denom_amt", Levels.MaxDenominationAmount(level) }
			};
		}

		private ApiResponse SpecialAward(PlayerState player, NameValueCollection query)
		{
			long credits;
			if(!TryGetLong(query, "credits", out credits) || credits <= 0)
				return ApiResponse.Json(new JObject { { "status", "error" }, { "reason", "bad award" }, { "credits", player.Credits } });

			if(!KeyMatches(query["key"], PacketSalt + player.PlayerId + credits))
				return ApiResponse.Json(new JObject { { "status", "error" }, { "reason", "bad key" }, { "credits", player.Credits } });

			player.Credits += credits;
			return ApiResponse.Json(new JObject { { "status", "ok" }, { "credits", player.Credits } });
		}

		/// <summary>
		/// Pays the level-up pick'em once per level-up: at least the smallest minimum on offer and
		/// at most twice the largest.
		/// </summary>
		private ApiResponse PickemResults(PlayerState player, NameValueCollection query)
		{
			long award;
			if(!TryGetLong(query, "credits", out award))
				return ApiResponse.Error("bad award");

			if(!KeyMatches(query["key"], PacketSalt + player.PlayerId + award + player.Level))
				return ApiResponse.Error("bad key");

			if(player.PendingPickem == null || player.PendingPickem.Count == 0)
				return ApiResponse.Error("no pick'em waiting");

			long smallest = long.MaxValue;
			long largest = 0;
			foreach(long minimum in player.PendingPickem)
			{
				smallest = Math.Min(smallest, minimum);
				largest = Math.Max(largest, minimum);
			}

			if(award < smallest || award > largest * 2)
				return ApiResponse.Error("award out of range");

			player.Credits += award;
			player.PendingPickem = null;
			return ApiResponse.Json(new JObject { { "status", "ok" }, { "credits", player.Credits } });
		}
		#endregion

		#region Settings, QA and analytics
		private ApiResponse SetSetting(PlayerState player, NameValueCollection query)
		{
			string setting = query["setting"];
			string value = query["value"];
			if(string.IsNullOrEmpty(setting) || value == null)
				return ApiResponse.Error("missing setting");

			if(setting == "sound_on")
			{
				if(value != "true" && value != "false")
					return ApiResponse.Error("sound_on takes true or false");

				player.SoundOn = value == "true";
			}

			player.Settings[setting] = value;
			return ApiResponse.Json(new JObject { { "status", "ok" }, { "setting", setting }, { "value", value } });
		}

		private static string TestName(GameEntry game)
		{
			return "Play " + game.Name;
		}

		private ApiResponse TestData(PlayerState player, NameValueCollection query, DateTime now)
		{
			string name = query["name"];
			GameEntry game = Catalogue.Games.Find(g => TestName(g) == name);
			if(game == null || !IsPlayable(player, game.Id, now))
				return ApiResponse.Error("unknown test");

			JArray instructions = new JArray();
			foreach(string instruction in new string[] { "download_asset_bundle", "load_slot", "spin_slot", "cash_out_slot" })
			{
				instructions.Add(new JObject { { "instruction", instruction }, { "game_id", game.Id } });
			}

			return ApiResponse.Json(new JObject
			{
				{ "status", "ok" },
				{ "name", name },
				{ "hash", Md5(name + instructions.ToString(Formatting.None)) },
				{ "instructions", instructions }
			});
		}

		private ApiResponse TestResults(PlayerState player, NameValueCollection query)
		{
			int actionId;
			int gameId;
			TryGetInt(query, "action_id", out actionId);
			TryGetInt(query, "game_id", out gameId);

			player.TestResults.Add(new TestResult
			{
				TestName = query["name"],
				Hash = query["hash"],
				ActionId = actionId,
				Action = query["action"],
				GameId = gameId,
				Result = query["result"],
				Description = query["description"]
			});

			return ApiResponse.Json(new JObject { { "status", "ok" }, { "stored", player.TestResults.Count } });
		}

		private ApiResponse PlayerData(PlayerState player, NameValueCollection query, DateTime now)
		{
			switch(query["action"])
			{
				case "reset_player":
					player.Reset(now);
					break;
				case "add_one_million_credits":
					player.Credits += 1000000;
					break;
				case "add_twenty_levels":
					player.Level += 20;
					player.Experience = Math.Max(player.Experience, Levels.MaxXp(player.Level - 1));
					break;
				case "zero_bankroll":
					player.Credits = 0;
					break;
				case "fill_ruby_meter":
					player.RubiesTotal = player.RubiesMax;
					break;
				case "reset_all_purchase_data":
				case "reset_current_platform_purchase_data":
				case "reset_current_platform_purchase_data_four_days":
					player.PurchaseCount = 0;
					player.TotalSpent = 0;
					break;
				case "reset_facebook_request_ids":
					player.GiftIdCount = 0;
					break;
				default:
					return ApiResponse.Error("unknown action");
			}

			return ApiResponse.Json(new JObject { { "status", "ok" }, { "action", query["action"] } });
		}

		private ApiResponse Analytics(PlayerState player, NameValueCollection query)
		{
			string eventName = query["event"];
			if(string.IsNullOrEmpty(eventName))
				return ApiResponse.Error("missing event");

			player.AnalyticsEvents.Add(new KeyValuePair<string, string>(eventName, query["data"]));
			if(player.AnalyticsEvents.Count > 500)
				player.AnalyticsEvents.RemoveAt(0);

			return ApiResponse.Json(new JObject { { "status", "ok" } });
		}
		#endregion

		#region Helpers
		private static bool TryGetInt(NameValueCollection query, string key, out int value)
		{
			return int.TryParse(query[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
		}

		private static bool TryGetLong(NameValueCollection query, string key, out long value)
		{
			return long.TryParse(query[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
		}

		private static bool KeyMatches(string key, string signed)
		{
			return !string.IsNullOrEmpty(key) && string.Equals(key, Md5(signed), StringComparison.OrdinalIgnoreCase);
		}

		public static string Md5(string text)
		{
			using(MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
				StringBuilder hex = new StringBuilder(hash.Length * 2);
				foreach(byte b in hash)
				{
					hex.Append(b.ToString("x2", CultureInfo.InvariantCulture));
				}
				return hex.ToString();
			}
		}
		#endregion
	}
}

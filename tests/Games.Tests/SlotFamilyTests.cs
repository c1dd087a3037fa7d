using System.Reflection;
using UnityEngine;
using Xunit;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars;

/// <summary>
/// The engine families whose titles have no math data in this project. The families with a title whose math
/// is in the tree are played through their scenes in SlotEngineTests (OBDEREL classic: Goldfish; OBDEREL money
/// burst: Jungle Wild II) and HydraEngineTests (Hydra G+ 5x3: Samurai Master). Each title here is opened in its
/// scene as the lobby opens it, must load without a fault, and must refuse a spin: no reel strips (five-reel) or
/// blank math (Hydra), so no spin starts and the bankroll is untouched.
/// </summary>
public class SlotFamilyTests
{
	[Theory]
	[InlineData(36)]	// Fortune Seeker: OBDEREL five-reel
	[InlineData(47)]	// Great Eagle II: OBDEREL 5x4
	[InlineData(63)]	// Crystal Ball Cash: OBDEREL 5x4 HHSR
	[InlineData(46)]	// Summer Solstice: G+ Deluxe (OBDEREL)
	[InlineData(51)]	// Lil Red: OBDEREL colossal reels
	[InlineData(215)]	// Wicked Beauty: Hydra G+ Deluxe
	[InlineData(62)]	// Wild Stampede: Hydra G+ 5x4
	[InlineData(60)]	// Gems Gems Gems: Hydra G+ super multi pay
	[InlineData(67)]	// Fire Queen: Hydra double money burst
	[InlineData(84)]	// Great Zeus: Hydra Blade
	[InlineData(223)]	// Game Of Dragons I: Hydra Royal Series
	[InlineData(61)]	// Knight's Keep: Hydra reel boost
	[InlineData(82)]	// Invaders Planet Moolah: Hydra cascading
	[InlineData(391)]	// Epic Monopoly: Hydra
	public void TitleWithoutItsMathData_LoadsInItsSceneAndTakesNoSpin(int gameID)
	{
		using(SlotSession session = SlotSession.Open(gameID, null))
		{
			long credits = session.server.Player.Credits;
			if(session.game is HydraReelSlotGame)
			{
				Assert.True(((HydraReelSlotGame)session.game).IsBlankPlaceholder());
			}
			else
			{
				Assert.False(((FiveReelSlotGame)session.game).HasReelStrips());
			}

			session.events.Clear();
			SlotSession.Until(delegate
			{
				SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL));
				return false;
			}, 30);

			Assert.Empty(session.Events<SlotEventSpinStarted>());
			Assert.True(SlotSession.Until(SlotSession.Idle, 600));
			Assert.Equal(credits, session.server.Player.Credits);
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// Pawn Stars (251) opened in its scene: its map loads each character's final-offer line as it loads the other
	/// per-character lines, so the game can play the line of any character.
	/// </summary>
	[Fact]
	public void PawnStars_PlaysEachCharactersFinalOfferLine()
	{
		using(SlotSession session = SlotSession.Open(251, null))
		{
			PawnStarsAssetMap map = (PawnStarsAssetMap)typeof(PawnStarsSlotGame).GetField("assetMap_PawnStars", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(session.game);
			for(int i = 0; i < 4; i++)
			{
				map.pSample_Final_Offer[i][0].Play();
			}
			Assert.Empty(EngineLoop.Exceptions);
		}
	}
}

/*
 * Shows one leaderboard entry with avatar, rank, score and rank frills, and flips the card over
 * when a different player takes that slot. Subclasses say where the entry's data comes from, and
 * the getters built on tournamentData fall back to 0 or null while it is null. Each
 * UpdateDisplayedValues call moves a small state machine: in Default it either steps the shown
 * rank and score towards the new values or, if the player ID differs, squashes the card's height
 * to 0 over 250 ms. When that finishes the new player's values and avatar are set all at once, the
 * card grows back to full height, and the state returns to Default. While the state is not
 * Default, Update rescales every sprite and text on the card from the flip sprite's Y scale.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using Theming;
using Theming.ThemableComponents;

namespace TournamentsComponents
{
	internal abstract class TournamentsPlayerCard : TournamentsCard
	{
		/// <summary>
		/// Length in ms of each half of the flip, so a full player change takes two of these.
		/// </summary>
		const float FLIP_ANIMATION_DURATION = 250f;

		CardState cardState = CardState.Default;
		enum CardState
		{
			Default,
			AnimatingOut,
			AnimatingIn
		}
		long lPlayerID;
		string sFacebookID;
		long lPlayerScore;
        int iPlayerRank;

		ThemableSpriteComponent backgroundComponent;
		ThemableSpriteComponent playerBorderComponent;
		ThemablePlaceholderComponent playerAvatarComponent;
		TournamentsAvatar playerAvatar;

		ThemableTextComponent scoreComponent;
		ThemableTextComponent rankComponent;
		ThemableTextComponent rankValueComponent;

		PhantomSprite flipAnimationSprite;

		public TournamentsPlayerCard(TournamentsPanel parent, ThemablePlaceholderComponent component, int index, TournamentsAvatarManager manager) :
			base(parent, component, index, manager)
		{

		}
		/// <summary>
		/// The flip sprite is made in InitializeComponents, so this must not be read before that
		/// runs.
		/// </summary>
		bool bDoneAnimating { get { return flipAnimationSprite.ActionsComplete(); } }
		/// <summary>
		/// True whenever the shown player differs from the data's, including when the data goes
		/// null and the new ID becomes 0.
		/// </summary>
		bool bCardNeedsToFlip
		{
			get
			{
				return lPlayerID != lNewPlayerID;
			}
		}
		protected abstract TournamentPlayerData tournamentData { get; }
		long lNewPlayerID { get { return tournamentData != null ? tournamentData.lPlayerID : 0; } }
		string sNewFacebookID { get { return tournamentData != null ? tournamentData.sFacebookID : null; } }
		long lNewPlayerScore { get { return tournamentData != null ? tournamentData.lPlayerScore : 0; } }
		int iNewPlayerRank { get { return tournamentData != null ? tournamentData.iPlayerRank : 0; } }

		public override void Update()
		{
			base.Update();

			if(cardState != CardState.Default)
            {
				UpdateAnimation();
            }
		}
        protected override void InitializeComponents()
        {
			// The collection is assigned before the base initialization is called.
			componentCollection = theme.GetComponentCollection("tournament_player_card", animationSprite, parentComponent);

			base.InitializeComponents();

			backgroundComponent = (ThemableSpriteComponent)componentCollection.GetComponent("playerbackground", ThemableComponentCollection.ComponentTypes.Sprite);

			playerBorderComponent = (ThemableSpriteComponent)componentCollection.GetComponent("playeroverlay", ThemableComponentCollection.ComponentTypes.Sprite);
			// The overlay is enabled only when this card shows the local player; SetValues sets it
			// again after each player change.
			playerBorderComponent.SetEnabled(lPlayerID == StaticClient.GetPlayerID());

			playerAvatarComponent = (ThemablePlaceholderComponent)componentCollection.GetComponent("avatar", ThemableComponentCollection.ComponentTypes.Placeholder);
			// The avatar draws and updates through the placeholder's callbacks and is not a themed
			// component of its own.
			playerAvatarComponent.updateCallback = AvatarUpdateCallback;
			playerAvatarComponent.drawCallback = AvatarDrawCallback;
			playerAvatarComponent.modifyPositionScaleCallback = AvatarModifyPositionScaleCallback;

			playerAvatar = new TournamentsAvatar(avatarManager, playerAvatarComponent);

			rankComponent = (ThemableTextComponent)componentCollection.GetComponent("rank", ThemableComponentCollection.ComponentTypes.Text);

			rankValueComponent = (ThemableTextComponent)componentCollection.GetComponent("rankvalue", ThemableComponentCollection.ComponentTypes.Text);
			rankValueComponent.SetFont(StandardUIAssetProvider.Instance.MakeTwentiethCenturyBold48FixedWidthFont(), true);

			scoreComponent = (ThemableTextComponent)componentCollection.GetComponent("score", ThemableComponentCollection.ComponentTypes.Text);

			flipAnimationSprite = new PhantomSprite();

        }
        protected override void UpdateDisplayedValues()
        {
			switch (cardState)
			{
				// Values are swapped only once the card is fully squashed, so the player change is
				// hidden while the card is at zero height.
				case CardState.AnimatingOut:
					if (bDoneAnimating)
					{
						SetValues();
						StartAnimatingIn();
					}
					break;
				case CardState.AnimatingIn:
					if (bDoneAnimating)
					{
						cardState = CardState.Default;
					}
					break;
				default:
					// While the player stays the same, changes in rank or score count step by step
					// and do not flip the card.
					if (bCardNeedsToFlip)
					{
						StartAnimatingOut();
					}
					else
					{
						IncrementValues();
					}
					break;
			}
        }
        /// <summary>
        /// Copies every new value at once and resets the avatar, so it skips the stepwise counting
        /// of IncrementValues.
        /// </summary>
        protected override void SetValues()
        {
			lPlayerID = lNewPlayerID;
			sFacebookID = sNewFacebookID;
			iPlayerRank = iNewPlayerRank;
			lPlayerScore = lNewPlayerScore;

			playerBorderComponent.SetEnabled(lPlayerID == StaticClient.GetPlayerID());
			// A non-null social ID gets a remote picture, and otherwise the guest texture for the
			// player ID is used.
			if (sFacebookID != null)
			{
				playerAvatar.SetNewFacebookAvatar(sFacebookID);
			}
			else
			{
				playerAvatar.SetNewGuestAvatar(lPlayerID);
			}

			// Any rank below 1 shows "--" for both rank and score, so an entry with no rank shows
			// no score either.
			rankValueComponent.SetText(iPlayerRank < 1 ? "--" : iPlayerRank.ToString());
			scoreValueComponent.SetText(iPlayerRank < 1 ? "--" : lPlayerScore.ToString("N0"));

			UpdateRankFrill();
        }
		protected override void IncrementValues()
		{
			IncrementRank();
			IncrementScore();

			UpdateRankFrill();
		}
        protected override void UpdateRankFrill()
        {
			frill1stComponent.SetEnabled(iPlayerRank == 1);
			frill2ndComponent.SetEnabled(iPlayerRank == 2);
			frill3rdComponent.SetEnabled(iPlayerRank == 3);
			// Ranks 1 to 3 show only their frill, and 0 or above 3 show the rank label and number;
			// negative ranks show neither.
			rankComponent.SetEnabled(iPlayerRank == 0 || iPlayerRank > 3);
			rankValueComponent.SetEnabled(iPlayerRank == 0 || iPlayerRank > 3);
		}
		/// <summary>
		/// Moves one tenth of the gap while the gap is more than 10, then by one; from rank 5 to 40
		/// the gap of 35 gives steps to 8, then 11, and so on until it lands exactly.
		/// </summary>
		void IncrementRank()
		{
			if (iPlayerRank != iNewPlayerRank)
			{
				long lDifference = iNewPlayerRank - iPlayerRank;
				if (Math.Abs(lDifference) > 10)
				{
					iPlayerRank += (int)(lDifference / 10);
				}
				else if (lDifference > 0)
				{
					iPlayerRank += 1;
				}
				else
				{
					iPlayerRank -= 1;
				}
			}
			rankValueComponent.SetText(iPlayerRank < 1 ? "--" : iPlayerRank.ToString());
		}
		void IncrementScore()
		{
			if (lPlayerScore != lNewPlayerScore)
			{
				long lDifference = lNewPlayerScore - lPlayerScore;
				// For score 0 to 1000 the steps are 100, 190, 271 and so on, each a tenth of what
				// remains, and the last 10 are counted one at a time.
				if (Math.Abs(lDifference) > 10)
				{
					lPlayerScore += lDifference / 10;
				}
				else if (lDifference > 0)
				{
					lPlayerScore += 1;
				}
				else
				{
					lPlayerScore -= 1;
				}
			}
			scoreValueComponent.SetText(iPlayerRank < 1 ? "--" : lPlayerScore.ToString("N0"));
		}
		void StartAnimatingOut()
		{
			// Flips from full height to flat; UpdateDisplayedValues polls ActionsComplete to know
			// when it has ended.
			flipAnimationSprite.QueueYScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, FLIP_ANIMATION_DURATION);
			cardState = CardState.AnimatingOut;
		}
		void StartAnimatingIn()
		{
			flipAnimationSprite.QueueYScale(PhantomUtil.PhantomGetTimeMS(), 0, 1f, FLIP_ANIMATION_DURATION);
			cardState = CardState.AnimatingIn;
		}
		/// <summary>
		/// The same squash is done by hand for each part: sprite height times the flip scale, and
		/// centre y moved by (1 - flip scale) of its distance to the card centre, so at flip scale
		/// 0 everything meets on the card's centre line.
		/// </summary>
		void UpdateAnimation()
		{
			flipAnimationSprite.Update();

			backgroundComponent.sprite.ModifyYScale(backgroundComponent.componentCoords.h / (float)backgroundComponent.sprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
			backgroundComponent.sprite.ModifyMidPosition(new PhantomPoint(backgroundComponent.sprite.GetMidPosition().x, backgroundComponent.sprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - backgroundComponent.sprite.GetMidPosition().y)));

			playerBorderComponent.sprite.ModifyYScale(playerBorderComponent.componentCoords.h / (float)playerBorderComponent.sprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
			playerBorderComponent.sprite.ModifyMidPosition(new PhantomPoint(playerBorderComponent.sprite.GetMidPosition().x, playerBorderComponent.sprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - playerBorderComponent.sprite.GetMidPosition().y)));

			playerAvatar.ModifyForAnimation(flipAnimationSprite);

			frill1stComponent.sprite.ModifyYScale(frill1stComponent.componentCoords.h / (float)frill1stComponent.sprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
			frill1stComponent.sprite.ModifyMidPosition(new PhantomPoint(frill1stComponent.sprite.GetMidPosition().x, frill1stComponent.sprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - frill1stComponent.sprite.GetMidPosition().y)));

			frill2ndComponent.sprite.ModifyYScale(frill2ndComponent.componentCoords.h / (float)frill2ndComponent.sprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
			frill2ndComponent.sprite.ModifyMidPosition(new PhantomPoint(frill2ndComponent.sprite.GetMidPosition().x, frill2ndComponent.sprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - frill2ndComponent.sprite.GetMidPosition().y)));

			frill3rdComponent.sprite.ModifyYScale(frill3rdComponent.componentCoords.h / (float)frill3rdComponent.sprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
			frill3rdComponent.sprite.ModifyMidPosition(new PhantomPoint(frill3rdComponent.sprite.GetMidPosition().x, frill3rdComponent.sprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - frill3rdComponent.sprite.GetMidPosition().y)));

			// Text sprites use their current Y scale, and image sprites use component height over
			// texture height.
			rankComponent.GetTextSprite().ModifyYScale(rankComponent.GetTextSprite().GetYScale() * flipAnimationSprite.GetYScale());
			rankComponent.GetTextSprite().ModifyMidPosition(new PhantomPoint(rankComponent.GetTextSprite().GetMidPosition().x, rankComponent.GetTextSprite().GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - rankComponent.GetTextSprite().GetMidPosition().y)));

			rankValueComponent.GetTextSprite().ModifyYScale(rankValueComponent.GetTextSprite().GetYScale() * flipAnimationSprite.GetYScale());
			rankValueComponent.GetTextSprite().ModifyMidPosition(new PhantomPoint(rankValueComponent.GetTextSprite().GetMidPosition().x, rankValueComponent.GetTextSprite().GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - rankValueComponent.GetTextSprite().GetMidPosition().y)));

			scoreComponent.GetTextSprite().ModifyYScale(scoreComponent.GetTextSprite().GetYScale() * flipAnimationSprite.GetYScale());
			scoreComponent.GetTextSprite().ModifyMidPosition(new PhantomPoint(scoreComponent.GetTextSprite().GetMidPosition().x, scoreComponent.GetTextSprite().GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - scoreComponent.GetTextSprite().GetMidPosition().y)));

			scoreValueComponent.GetTextSprite().ModifyYScale(scoreValueComponent.GetTextSprite().GetYScale() * flipAnimationSprite.GetYScale());
			scoreValueComponent.GetTextSprite().ModifyMidPosition(new PhantomPoint(scoreValueComponent.GetTextSprite().GetMidPosition().x, scoreValueComponent.GetTextSprite().GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - scoreValueComponent.GetTextSprite().GetMidPosition().y)));

		}

		/// <summary>
		/// These three handlers are assigned to the avatar placeholder in InitializeComponents.
		/// </summary>
		void AvatarUpdateCallback()
		{
			playerAvatar.Update();
		}
		void AvatarDrawCallback()
		{
			playerAvatar.Draw();
		}
		void AvatarModifyPositionScaleCallback()
		{
			playerAvatar.ModifyMidPositionAndScale(animationSprite);
		}
	}
	/// <summary>
	/// Card whose data comes from the current-player list at this card's index.
	/// </summary>
	internal class TournamentsCurrentPlayerCard : TournamentsPlayerCard
    {
		public TournamentsCurrentPlayerCard(TournamentsPanel parent, ThemablePlaceholderComponent component, int index, TournamentsAvatarManager manager) :
			base(parent, component, index, manager)
        {

        }
		/// <summary>
		/// The offset value this card type gives the base card.
		/// </summary>
		override protected int iCardTypeOffset
        {
			get { return 2; }
        }
		protected override TournamentPlayerData tournamentData
        {
			get { return Tournaments.GetCurrentPlayerDataByIndex(iCardIndex); }
        }
	}
	/// <summary>
	/// Card whose data comes from the top-player list at this card's index.
	/// </summary>
	internal class TournamentsTopPlayerCard : TournamentsPlayerCard
	{
		public TournamentsTopPlayerCard(TournamentsPanel parent, ThemablePlaceholderComponent component, int index, TournamentsAvatarManager manager) :
			base(parent, component, index, manager)
		{

		}
		override protected int iCardTypeOffset
        {
			get { return 1; }
        }
		protected override TournamentPlayerData tournamentData
        {
			get { return Tournaments.GetTopPlayerDataByIndex(iCardIndex); }
        }
    }
	
}

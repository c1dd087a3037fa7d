/*
 * Loads the avatar picture for one player card and keeps its sprite fitted to a placeholder
 * component. The manager reads every theme entry whose key contains "texture_guesticon" once at
 * construction, keeping the one whose key also contains "player" for the local player and
 * collecting the rest as a pool for everyone else. TournamentsAvatar either queues a remote
 * picture request by social ID, which later calls to Update poll until the texture arrives, or
 * takes a guest texture from the manager straight away. Both paths scale the sprite to the
 * placeholder's width and height and centre it there, and the card's flip animation squashes it
 * through ModifyForAnimation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;
using RENNOTIA.Foundation;

namespace TournamentsComponents
{
	internal class TournamentsAvatar
	{
		/// <summary>
		/// Stays null until a texture exists for the remote path, and Draw and Update skip it while
		/// null.
		/// </summary>
		public PhantomSprite avatarSprite;
		PhantomTexture avatarTexture;

		TournamentsAvatarManager avatarManager;
		ThemablePlaceholderComponent parentComponent;

		long lPlayerID;
		string sPlayerFacebookID;

		/// <summary>
		/// Request URL and the handle from QueueTextureRequest; Update polls the handle until the
		/// client returns a texture.
		/// </summary>
		string sImagePath;
		int iImageID;

		/// <summary>
		/// Chooses whether Update polls for a remote picture or reloads a guest texture.
		/// </summary>
		bool bFacebookAvatar;

		public TournamentsAvatar(TournamentsAvatarManager manager, ThemablePlaceholderComponent parent)
        {
			avatarManager = manager;
			parentComponent = parent;
		}

		/// <summary>
		/// Clearing the sprite and texture is what makes the second branch of Update start polling
		/// the new request handle.
		/// </summary>
		public void SetNewFacebookAvatar(string sNewID)
        {
			avatarSprite = null;
			avatarTexture = null;

			sPlayerFacebookID = sNewID;
			bFacebookAvatar = true;

			sImagePath = "https://graph.facebook.com/" + sPlayerFacebookID + "/picture/";
			// Asks for a 40 by 40 texture, but the sprite is scaled to the placeholder size once
			// it arrives.
			iImageID = StaticClient.QueueTextureRequest(sImagePath, 40, 40, true, true);
        }
		public void SetNewGuestAvatar(long lNewID)
        {
			avatarSprite = null;
			avatarTexture = null;

			lPlayerID = lNewID;
			bFacebookAvatar = false;

			// Returns null for player ID 0, and a sprite with no texture is then made in its
			// place.
			avatarTexture = avatarManager.GetNewGuestAvatar(lPlayerID);

			if (avatarTexture != null)
			{
				avatarSprite = new PhantomSprite(avatarTexture);

				// Scale is placeholder size over texture size, so a 40 pixel texture in an 80
				// pixel wide slot gets an X scale of 2.
				avatarSprite.SetXScale(parentComponent.componentCoords.w / (float)avatarTexture.GetWidth());
				avatarSprite.SetYScale(parentComponent.componentCoords.h / (float)avatarTexture.GetHeight());
			}
			else
			{
				avatarSprite = new PhantomSprite();
			}

			avatarSprite.SetMidPosition(parentComponent.componentCoords.Center());
			avatarSprite.SetFadeLevel(1f);
		}
		public void Update()
        {
			// A texture whose underlying texture has gone null is fetched again by re-running the
			// matching setter with the stored ID.
			if(avatarTexture != null && avatarTexture.texture == null)
            {
				if (bFacebookAvatar)
				{
					SetNewFacebookAvatar(sPlayerFacebookID);
				}
				else
				{
					SetNewGuestAvatar(lPlayerID);
				}
			}

			if (bFacebookAvatar && avatarSprite == null)
			{
				if (avatarTexture == null)
				{
					avatarTexture = StaticClient.ReturnIfValid(iImageID);
				}
				else
				{
					// When the polled texture arrives, the sprite is built at fade 0 and fades to
					// 1 over 200 ms, unlike guest avatars, which show at full fade at once.
					avatarSprite = new PhantomSprite(avatarTexture);
					avatarSprite.SetMidPosition(parentComponent.componentCoords.Center());

					avatarSprite.SetXScale(parentComponent.componentCoords.w / (float)avatarTexture.GetWidth());
					avatarSprite.SetYScale(parentComponent.componentCoords.h / (float)avatarTexture.GetHeight());

					avatarSprite.SetFadeLevel(0f);
					avatarSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 200);
				}
			}

			if (avatarSprite != null)
			{
				avatarSprite.Update();
			}
		}
		public void Draw()
        {
			if (avatarSprite != null)
			{
				avatarSprite.Draw();
			}
        }
		/// <summary>
		/// The parameter is not read here, and the placeholder's own modified centre and scale
		/// drive the result.
		/// </summary>
		public void ModifyMidPositionAndScale(PhantomSprite animationSprite)
        {
			if (avatarSprite != null)
			{
				avatarSprite.SetMidPosition(parentComponent.GetModifiedPositionRelativeToScale(parentComponent.componentCoords.Center()));

				if (avatarTexture != null)
				{
					avatarSprite.SetXScale(parentComponent.GetModifiedScale(parentComponent.componentCoords.w / (float)avatarTexture.GetWidth()));
					avatarSprite.SetYScale(parentComponent.GetModifiedScale(parentComponent.componentCoords.h / (float)avatarTexture.GetHeight()));
				}
			}
        }
		/// <summary>
		/// Scales the sprite's height by the flip sprite's Y scale and moves its centre towards the
		/// placeholder centre by (1 - flip scale) of the gap; with flip scale 0.5, mid y 100 and
		/// centre y 60 the new y is 100 + 0.5 * (60 - 100) = 80.
		/// </summary>
		public void ModifyForAnimation(PhantomSprite flipAnimationSprite)
        {
			if (avatarSprite != null && avatarTexture != null)
			{
				avatarSprite.ModifyYScale(parentComponent.componentCoords.h / (float)avatarSprite.GetPhantomTexture().GetHeight() * flipAnimationSprite.GetYScale());
				avatarSprite.ModifyMidPosition(new PhantomPoint(avatarSprite.GetMidPosition().x, avatarSprite.GetMidPosition().y + (1f - flipAnimationSprite.GetYScale()) * (parentComponent.componentCoords.Center().y - avatarSprite.GetMidPosition().y)));
			}
        }
    }

	internal class TournamentsAvatarManager
	{
		Theme theme;

		PhantomTexture currentPlayerGuestTexture;
		/// <summary>
		/// Pool for players other than the local one, picked from by player ID modulo the pool
		/// size.
		/// </summary>
		List<PhantomTexture> otherPlayerGuestTextures = new List<PhantomTexture>();

		public TournamentsAvatarManager(TournamentsPanel parent)
        {
			theme = parent.theme;

			InitializeComponents();
        }
		public PhantomTexture GetNewGuestAvatar(long lPlayerID)
        {
			if(lPlayerID == 0)
            {
				return null;
            }

			// The local player always gets the texture from the key that contained "player".
			if (lPlayerID == StaticClient.GetPlayerID())
			{
				return currentPlayerGuestTexture;
			}
			else
			{
				// Spreads other players over the pool by ID; with 4 textures, ID 10 gives index 10
				// % 4 = 2.
				int iIndex = (int)(lPlayerID % otherPlayerGuestTextures.Count);
				return otherPlayerGuestTextures[iIndex];
			}
        }
		void InitializeComponents()
        {
			// Keys are tested in dataMap order, so if several keys contain both parts, the last
			// one read wins the local player texture.
			foreach (var ItemPair in theme.jsonData.dataMap)
			{
				if (ItemPair.Key.Contains("texture_guesticon"))
				{
					if (ItemPair.Key.Contains("player"))
					{
						currentPlayerGuestTexture = new PhantomTexture(theme.jsonData, ItemPair.Key, theme.iScreenWidth, theme.iScreenHeight);
					}
					else
					{
						otherPlayerGuestTextures.Add(new PhantomTexture(theme.jsonData, ItemPair.Key, theme.iScreenWidth, theme.iScreenHeight));
					}
				}
			}
		}
	}
}

using UnityEngine;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

namespace TournamentsComponents
{
	/// <summary>
	/// One card in a results slot. The three card types of a slot sit side by side, payouts,
	/// leaders, players, each a slot's width apart, and slide left or right so the chosen type is
	/// in the slot. The card's animation sprite is the panel's offset plus this slide; a card is
	/// clipped to its slot and is not drawn while it rests outside it.
	/// </summary>
	internal abstract class TournamentsCard
	{
		const float SLIDE_ANIMATION_DURATION = 300f;
		
		protected TournamentsPanel parentPanel;
		protected Theme theme;
		protected PhantomSprite animationSprite;
		protected ThemablePlaceholderComponent parentComponent;
		protected TournamentsAvatarManager avatarManager;
		protected ThemableComponentCollection componentCollection;
		protected int iCardIndex;
		
		protected ThemableSpriteComponent frill1stComponent;
		protected ThemableSpriteComponent frill2ndComponent;
		protected ThemableSpriteComponent frill3rdComponent;
		protected ThemableTextComponent scoreValueComponent;
		
		/// <summary>
		/// 0 payouts, 1 leaders, 2 players: the card's place in the row, matching CardView.
		/// </summary>
		protected abstract int iCardTypeOffset { get; }
		
		private PhantomSprite slideSprite;
		
		public TournamentsCard(TournamentsPanel parent, ThemablePlaceholderComponent component, int index, TournamentsAvatarManager manager)
		{
			parentPanel = parent;
			theme = parent.theme;
			parentComponent = component;
			iCardIndex = index;
			avatarManager = manager;
			
			// The display starts on the payouts.
			slideSprite = new PhantomSprite();
			slideSprite.SetMidPosition(new PhantomPoint(GetSlideOffset(TournamentsResultsDisplay.CardView.PrizePayouts), 0f));
			
			animationSprite = new PhantomSprite();
			UpdateAnimationSprite();
			
			InitializeComponents();
		}
		
		/// <summary>
		/// Subclasses set componentCollection before calling this; it finds the place frills and
		/// the value text every card has.
		/// </summary>
		protected virtual void InitializeComponents()
		{
			frill1stComponent = (ThemableSpriteComponent)componentCollection.GetComponent("frill1st", ThemableComponentCollection.ComponentTypes.Sprite);
			frill2ndComponent = (ThemableSpriteComponent)componentCollection.GetComponent("frill2nd", ThemableComponentCollection.ComponentTypes.Sprite);
			frill3rdComponent = (ThemableSpriteComponent)componentCollection.GetComponent("frill3rd", ThemableComponentCollection.ComponentTypes.Sprite);
			scoreValueComponent = (ThemableTextComponent)componentCollection.GetComponent("scorevalue", ThemableComponentCollection.ComponentTypes.Text);
		}
		
		protected abstract void SetValues();
		protected abstract void IncrementValues();
		protected abstract void UpdateDisplayedValues();
		protected abstract void UpdateRankFrill();
		
		public virtual void Update()
		{
			slideSprite.Update();
			UpdateAnimationSprite();
			
			componentCollection.Update();
			
			UpdateDisplayedValues();
		}
		
		public void Draw()
		{
			if(!bInSlot)
			{
				return;
			}
			
			DrawUtils.SetClipRect(GetSlotRect());
			componentCollection.Draw();
			DrawUtils.UnSetClipRect();
		}
		
		/// <summary>
		/// Slides the card to its place for the view: into the slot when the view is its type,
		/// else a slot's width per step to the side.
		/// </summary>
		public void StartSlideAnimation(TournamentsResultsDisplay.CardView view)
		{
			slideSprite.ClearActionsQueue();
			slideSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(GetSlideOffset(view), 0f), SLIDE_ANIMATION_DURATION);
		}
		
		/// <summary>
		/// The card is at least partly in its slot: moving, or resting in it.
		/// </summary>
		private bool bInSlot
		{
			get { return !slideSprite.ActionsComplete() || Mathf.Abs(slideSprite.GetMidPosition().x) < parentComponent.componentCoords.w; }
		}
		
		private float GetSlideOffset(TournamentsResultsDisplay.CardView view)
		{
			return (iCardTypeOffset - (int)view) * parentComponent.componentCoords.w;
		}
		
		private void UpdateAnimationSprite()
		{
			PhantomPoint panelOffset = parentPanel.animationSprite != null ? parentPanel.animationSprite.GetMidPosition() : new PhantomPoint(0f, 0f);
			PhantomPoint slideOffset = slideSprite.GetMidPosition();
			
			animationSprite.SetMidPosition(new PhantomPoint(panelOffset.x + slideOffset.x, panelOffset.y + slideOffset.y));
		}
		
		/// <summary>
		/// The slot's rect where the panel is now.
		/// </summary>
		private PhantomRect GetSlotRect()
		{
			PhantomPoint panelOffset = parentPanel.animationSprite != null ? parentPanel.animationSprite.GetMidPosition() : new PhantomPoint(0f, 0f);
			
			return new PhantomRect(parentComponent.componentCoords.x + panelOffset.x, parentComponent.componentCoords.y + panelOffset.y, parentComponent.componentCoords.w, parentComponent.componentCoords.h);
		}
	}
}

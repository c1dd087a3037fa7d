/*
 * Base for one promotion's themed UI. On construction it checks out the theme named by sThemeKey
 * and loads the sCollectionKey collection, but only when the promotion is active and the theme is
 * available. Update, Draw and HandleInput pass through only if that collection exists.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;

using Theming;

namespace TimedPromotions
{
	public abstract class TimedPromotionComponent
	{
		public abstract string sPromotionKey	{ get; }
		
		protected abstract string sThemeKey		{ get; }

		protected abstract string sCollectionKey	{ get; }

		protected ThemableComponentCollection componentCollection { get; private set; }
		
		private Theme theme;

		/// <summary>
		/// This runs before any subclass constructor body, so the overridden keys and
		/// ProcessCustomComponents must not depend on subclass fields that are set there.
		/// </summary>
		public TimedPromotionComponent()
		{
			InitializeComponents();
		}
		
		public void Unload()
		{
			ThemeManager.Instance.ReturnTheme(theme);
		}

		public void Update()
		{
			if(componentCollection != null)
				componentCollection.Update();
		}

		public void Draw()
		{
			if(componentCollection != null)
				componentCollection.Draw();
		}

		public bool HandleInput()
		{
			if(componentCollection != null)
				return componentCollection.HandleInput();
			
			return false;
		}
		
		protected virtual void ProcessCustomComponents()
		{
		}
		
		private void InitializeComponents()
		{
			if(TimedPromotionsManager.PromotionIsActive(sPromotionKey)
			   && ThemeManager.Instance.ThemeAvailableByKey(sThemeKey))
			{
				theme = ThemeManager.Instance.CheckOutTheme(sThemeKey);

				componentCollection = theme.GetComponentCollection
					(sCollectionKey, null, null, true);

				ProcessCustomComponents();
			}
		}
	}
}

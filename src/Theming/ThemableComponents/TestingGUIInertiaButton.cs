using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// One labelled button of a QA GUI list, from the testing theme's "testing_button" collection
	/// (button "button", text "label"). Its control name is what the handler gets in
	/// ButtonEvent.controlName. The list moves it by its top left corner; it takes the button's
	/// height plus itemBuffer along the list.
	/// </summary>
	public class TestingGUIInertiaButton
	{
		private ThemableComponentCollection componentCollection;
		private ThemableButtonComponent buttonComponent;
		private PhantomSprite animationSprite;
		private PhantomRect layoutRect;
		private float fItemBuffer;
		
		public TestingGUIInertiaButton(Theme theme, string sLabel, PhantomButton.HandleButtonEvent handler, string sControlName, float fNewItemBuffer)
		{
			fItemBuffer = fNewItemBuffer;
			
			animationSprite = new PhantomSprite();
			animationSprite.SetMidPosition(new PhantomPoint(0f, 0f));
			
			componentCollection = theme.GetComponentCollection("testing_button", animationSprite, null, true);
			componentCollection.SetTextComponentText("label", sLabel);
			
			buttonComponent = (ThemableButtonComponent)componentCollection.GetComponent("button", ThemableComponentCollection.ComponentTypes.Button);
			buttonComponent.button.SetControlName(sControlName);
			buttonComponent.button.buttonEventHandler = handler;
			
			layoutRect = buttonComponent.componentCoords;
		}
		
		/// <summary>
		/// Room the item takes along a vertical list.
		/// </summary>
		public float fLength
		{
			get { return layoutRect.h + fItemBuffer; }
		}
		
		public void SetTopLeft(PhantomPoint topLeft)
		{
			animationSprite.SetMidPosition(new PhantomPoint(topLeft.x - layoutRect.x, topLeft.y - layoutRect.y));
		}
		
		public PhantomRect GetRect()
		{
			PhantomPoint offset = animationSprite.GetMidPosition();
			return new PhantomRect(layoutRect.x + offset.x, layoutRect.y + offset.y, layoutRect.w, layoutRect.h);
		}
		
		public void Update()
		{
			componentCollection.Update();
		}
		
		public void Draw()
		{
			componentCollection.Draw();
		}
		
		public bool HandleInput()
		{
			return componentCollection.HandleInput();
		}
		
		public void ResetInput()
		{
			buttonComponent.button.ResetButton();
		}
	}
}

using UnityEngine;
using System;

namespace RENNOTIA.Foundation
{
	/*
	 * A text sprite that updates the string to type over time
	 * 
	 */
	public class PhantomTypedText
	{
	    protected PhantomWordWrapText textSprite; // the textsprite
		protected string textToType; // the string to type
		
		protected bool typingText; // whether or not we are typing
		protected int textIndex; // the current index of the string to type we are at
		
		protected float updateThreshold; // how often to add a character
		protected float lastUpdateTime; // the last time we added a charatcer
		
		protected float TextDelay;
		protected bool handledDelay;
		
	    public PhantomTypedText(PhantomFont font, PhantomRect textRect) {
			textSprite = new PhantomWordWrapText(font,textRect);
			
			textToType = string.Empty;
			textIndex = 0;
			typingText = false;
			updateThreshold = 500.0f;
			TextDelay = 0;
			handledDelay = false;
	    }
		
		// make all characters of the text appear immeadiately
		public void ShowAllText() {
			textSprite.SetText(textToType);
			typingText = false;
		}
		
		// set the alpha level of the text
		public void SetFadeLevel(float fadeLevel) {
			textSprite.SetFadeLevel(fadeLevel);;
		}
		
		// draw the text sprite
		public void Draw() {
		    textSprite.Draw();
		}
			
		// update the text sprite, and update the string typed if we are typing
		public void Update() {
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			
			//update the text sprite
			textSprite.Update();
			
			// update the string to type, once we 
			// have passed the timer threshold
			if(typingText) {
				if(!handledDelay) {
					// The first update after StartTyping only pushes the timer forward by the
					// delay, so no character appears until delay plus one interval has passed.
					lastUpdateTime = currentTime + TextDelay;
					handledDelay = true;
				}
				else if(currentTime > (lastUpdateTime + updateThreshold)) {
					// Assumes the sprite still holds exactly the typed prefix; SetText or
					// ShowAllText during typing can push textIndex past the end of textToType.
					textSprite.SetText(textSprite.GetText() + textToType[textIndex]);
					lastUpdateTime = currentTime;
					textIndex++;
				}
				
				// Typing ends by comparing the shown string with the target, so an empty target
				// finishes on the first Update, before any index is read.
				if(textSprite.GetText().Equals(textToType)) {
					typingText = false;
				}
			}
		}
		
		// start typing
		public void StartTyping(float speed, float delay) { // speed in ms	
			// textToType must be set through SetTextToType before this is called; it is not
			// changed here.
			typingText = true;
			textSprite.SetText(string.Empty);
			// Queues an idle action spanning the delay, so ActionsComplete stays false while the
			// text waits to start.
			textSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), delay);
			handledDelay = false;
			TextDelay = delay;
			updateThreshold = speed;
			textIndex = 0;
		}
		
		public void StartTyping(float speed) { // speed in ms	
			StartTyping(speed,0.0f);
		}
		
		
		// if doing animations to set the text, return whether the animations are complete 
		public bool ActionsComplete() {
			// True only when both the sprite's queued actions and the typing have finished.
			return textSprite.ActionsComplete() && !typingText;
		}
		
		#region Setters
		
		public void SetScale(float scale) {
			textSprite.SetScale(scale);
		}
		
		public void SetLineHeight(int height) {
			textSprite.SetLineHeight(height);
		}
		
		public void SetTextOrientation(int val) {
			textSprite.SetTextOrientation(val);
		}
		
		public void SetText(string text) {
			textSprite.SetText(text);
		}
		
		public void SetTextToType(string text) {
			textToType = text;
		}
		
		public void SetColor(PhantomColor color) {
			textSprite.SetColor(color);
		}
		
		public void SetVisible(bool visible) {
			textSprite.SetVisible(visible);
		}
		
		public void ClearActionsQueue() {
			textSprite.ClearActionsQueue();
		}
		
		#endregion
		
		#region Getters
		public PhantomRect GetRect() {
			return textSprite.getRect();
		}
		#endregion
		
		#region Manipulation
		
		public void SetPosition(float x, float y) {
			textSprite.setRect(new PhantomRect(x,y,textSprite.getRect().w,textSprite.getRect().h));
		}
		#endregion
	}
}

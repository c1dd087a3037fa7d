using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Description: Handles message cycling to help deal with two message displays per region.
/// </summary>
public class RotatingMessageQueue
{
    /// <summary>
    /// Rotation runs as a cycle: Displaying waits for the display duration, FadingOut hides the
    /// current message, then the index advances and FadingIn shows the next one. The cycle only
    /// advances while two or more messages are held.
    /// </summary>
    enum State
    {
        Displaying,
        FadingIn,
        FadingOut
    }

    /// <summary>
    /// List of messages held by the queue.
    /// </summary>
    private List<PhantomSprite> messageSpriteList = new List<PhantomSprite>(); 

    /// <summary>
    /// Duration in milliseconds that each message will be displayed before starting any fading movements.
    /// </summary>
    private float fDisplayDuration;

    /// <summary>
    /// Duration in milliseconds that it will take to fade in/out the messages.
    /// </summary>
    private float fFadeDuration;

    /// <summary>
    /// keeps track of the current time that the current message will be displayed before starting a fade out.
    /// </summary>
    private float fCurrentDisplayStartTime;

    /// <summary>
    /// index of the currentlydisplayed message.
    /// </summary>
    private int iCurrentMessage;

    /// <summary>
    /// flag used when there is more than one messagesw in the list
    /// </summary>
    private bool bIsRotating;

    /// <summary>
    /// Current Message State
    /// </summary>
    private State currentState;

    /// <summary>
    /// Contructor. Sets the display and fade durations which are required to properly ratate messages.
    /// </summary>
    /// <param name="fNewDisplayDuration">Duration in milliseconds that each message will be displayed before starting any fading movements.</param>
    /// <param name="fNewFadeDuration">Duration in milliseconds that it will take to fade in/out the messages.</param>
    public RotatingMessageQueue(float fNewDisplayDuration = 3000.0f, float fNewFadeDuration = 250.0f)
    {
        // Both durations are in milliseconds because they are compared against
        // PhantomUtil.PhantomGetTimeMS().
        SetDisplayDuration(fNewDisplayDuration);
        SetFadeDuration(fNewFadeDuration);
    }

    /// <summary>
    /// updates the message queue
    /// </summary>
    public void Update()
    {
        // A single message never rotates, so it stays fully visible and no timer runs for it.
        if (GetIsRotating())
        {
            ManageMessageDisplay();
        }
        if (messageSpriteList.Count > 0)
        {
            // Only the current message is updated and drawn. The others keep whatever fade level
            // they were left at until their turn comes.
            GetCurrentMessage().Update();
        }
    }

	/// <summary>
	/// Draw the message queue
	/// </summary>
	public void Draw()
	{
        if (messageSpriteList.Count > 0)
        {
            GetCurrentMessage().Draw();
        }
    }

    /// <summary>
    /// Adds the passed in sprite to the message list
    /// </summary>
    /// <param name="spriteToAdd">Sprite to add</param>
    public void Add(PhantomSprite spriteToAdd)
    {
        messageSpriteList.Add(spriteToAdd);
        // Every message after the first starts at fade 0, so it stays hidden until rotation fades
        // it in.
        if (messageSpriteList.Count > 1)
        {
            // Only the second message starts rotation and the display timer. Later additions join
            // the running cycle without resetting the timer.
            if (messageSpriteList.Count == 2)
            {
                SetIsRotating(true);
                SetDisplayTimer();
            }
            spriteToAdd.SetFadeLevel(0);
        }
    }

    /// <summary>
    /// Removes the passed sprite from the list
    /// </summary>
    /// <param name="spriteToRemove">Sprite to remove</param>
    public void Remove(PhantomSprite spriteToRemove)
    {
        // The sprite must be in the list. For a missing sprite IndexOf gives -1, and RemoveAt(-1)
        // throws ArgumentOutOfRangeException, so check Contains first.
        messageSpriteList.RemoveAt(messageSpriteList.IndexOf(spriteToRemove));
        // Wraps the index when the removal leaves it past the end. For example, with 3 messages
        // and current index 2, removing any one leaves count 2, so the index becomes 0.
        if (GetCurrentMessageIndex() >= messageSpriteList.Count)
        {
            SetCurrentMessageIndex(0);
        }
        // Once only one message is left, rotation stops. The message is forced to full visibility
        // because it may have been mid-fade or still at 0.
        if (messageSpriteList.Count == 1)
        {
            SetIsRotating(false);
            SetCurrentMessageIndex(0);
            GetCurrentMessage().SetFadeLevel(1);
        }
    }

    /// <summary>
    /// Removes all sprites from the message list
    /// </summary>
    public void Clear()
    {
        messageSpriteList.Clear();
        SetIsRotating(false);
        SetCurrentMessageIndex(0);
    }

    /// <summary>
    /// Gets whether or not the passed message is in the message list
    /// </summary>
    /// <param name="sprite">message to check for</param>
    /// <returns>returns true if the passed message is in the message list</returns>
    public bool Contains(PhantomSprite sprite)
    {
        return messageSpriteList.Contains(sprite);
    }

    /// <summary>
    /// Returns the passed in message.
    /// </summary>
    /// <param name="iIndex">index of the message to return</param>
    /// <returns>reference to the message</returns>
    public PhantomSprite GetMessage(int iIndex)
    {
        return messageSpriteList[iIndex];
    }
    
    /// <summary>
    /// Gets the number of messages in the message list
    /// </summary>
    /// <returns>returns the number of messages in the message list</returns>
    public int GetMessageCount()
    {
        return messageSpriteList.Count;
    }
    
    /// <summary>
    /// Sets the mid position of all messages in the message list
    /// </summary>
    /// <param name="newPosition">Position to set</param>
    public void SetMidPosition(PhantomPoint newPosition)
    {
        for (int i = 0; i < messageSpriteList.Count; i++)
        {
            messageSpriteList[i].SetMidPosition(newPosition);
        }
    }

    /// <summary>
    /// Sets the scale of all messages in the message list
    /// </summary>
    /// <param name="fNewScale">fNewScale</param>
    public void SetScale(float fNewScale)
    {
        for (int i = 0; i < messageSpriteList.Count; i++)
        {
            messageSpriteList[i].SetScale(fNewScale);
        }
    }

    #region -accessors-
    private PhantomSprite GetCurrentMessage()
    {
        return messageSpriteList[GetCurrentMessageIndex()];
    }

    private int GetCurrentMessageIndex()
    {
        return iCurrentMessage;
    }

    private void SetCurrentMessageIndex(int iNewValue)
    {
        iCurrentMessage = iNewValue;
    }

    private bool GetIsRotating()
    {
        return bIsRotating;
    }

    private void SetIsRotating(bool bNewValue)
    {
        bIsRotating = bNewValue;
    }

    private float GetDisplayStartTime()
    {
        return fCurrentDisplayStartTime;
    }

    private void SetDisplayTimer()
    {
        fCurrentDisplayStartTime = PhantomUtil.PhantomGetTimeMS();
    }
    
    private float GetDisplayDuration()
    {
        return fDisplayDuration;
    }

    private void SetDisplayDuration(float fNewValue)
    {
        fDisplayDuration = fNewValue;
    }

    private float GetFadeDuration()
    {
        return fFadeDuration;
    }

    private void SetFadeDuration(float fNewValue)
    {
        fFadeDuration = fNewValue;
    }
    #endregion -accessors-

    private bool ReadyToFadeOut()
    {
        // The comparison is strict. With a start of 1000 ms and a duration of 3000 ms, fading out
        // begins on the first update after 4000 ms.
        return PhantomUtil.PhantomGetTimeMS() - GetDisplayStartTime() > GetDisplayDuration();
    }

    private void ManageMessageDisplay()
    {
        switch (currentState)
        {
            case State.Displaying:
                if (ReadyToFadeOut())
                {
                    FadeOutCurrentMessage();
                }
                break;
            case State.FadingOut:
                // Advancing only after the fade-out actions complete ensures the outgoing message
                // reaches 0 before the next one fades in.
                if (GetCurrentMessage().ActionsComplete())
                {
                    RotateToNextMessage();
                    FadeInCurrentMessage();
                }
                break;
            case State.FadingIn:
                if (GetCurrentMessage().ActionsComplete())
                {
                    // The display timer restarts only once the fade-in ends. With the defaults,
                    // each message therefore takes 3000 + 250 + 250 = 3500 ms per cycle.
                    SetDisplayTimer();
                    currentState = State.Displaying;
                }
                break;
        }
    }

    private void FadeOutCurrentMessage()
    {
        // Fades to 0 over the fade duration, starting now.
        GetCurrentMessage().QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, GetFadeDuration());

        currentState = State.FadingOut;
    }

    private void FadeInCurrentMessage()
    {
        GetCurrentMessage().QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, GetFadeDuration());
        currentState = State.FadingIn;
    }

    private void RotateToNextMessage()
    {        
        // Matches against the last element by reference, wrapping from the last entry back to
        // index 0.
        if (GetCurrentMessage() == messageSpriteList.Last())
        {
            SetCurrentMessageIndex(0);
        }
        else
        {
            SetCurrentMessageIndex(messageSpriteList.IndexOf(GetCurrentMessage()) + 1);
        }
    }
}

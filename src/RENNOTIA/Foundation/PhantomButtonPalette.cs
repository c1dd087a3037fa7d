/*
 * Groups buttons so they can be updated, drawn, reset and faded together, and runs a prompt that
 * makes the buttons flash after a spell with no hover. While the palette is active, Update runs
 * each child's Update in list order. Unless multiple hovers are allowed, only the first hovered
 * child in that order keeps its hover and its hover sound. Update then drives the flash prompt
 * from hover timing through StartFlashing and StopFlashing. While the palette is hidden, Draw
 * draws nothing and the hover and click queries return false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class PhantomButtonPalette
    {

        // Class variables

        protected bool m_bVisible;
        protected bool m_bActive;

        /// <summary>
        /// When set, Update starts the children flashing after 750 ms with no hovered child and
        /// stops them once a child is hovered.
        /// </summary>
        protected bool  m_bFlashesForPrompt;
        protected float m_fPromptFadeInOutTime;
        /// <summary>
        /// True while the children have been told to flash; only StartFlashing, StopFlashing and
        /// SetFlashesForPrompt change it.
        /// </summary>
        protected bool  m_bFlashingMouseOversForPrompt;
        /// <summary>
        /// Time of the last hovered frame or the last flash stop; the 750 ms delay is counted from
        /// it.
        /// </summary>
        protected float m_fLastChildMouseOverTime;

        protected PhantomArrayList<PhantomButton> m_children;

		protected bool m_bAllowMultipleMouseovers = true;


        public PhantomButtonPalette()
        {
            m_bVisible = false;
            m_bActive = false;

            m_bFlashesForPrompt = false;
            m_bFlashingMouseOversForPrompt = false;
            // Default fade time passed to each child's SetButtonFlashing, so each flash rises over
            // 500 ms and falls over 500 ms.
            m_fPromptFadeInOutTime = 500.0f;
            m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();

            m_children = new PhantomArrayList<PhantomButton>();
            m_children.Clear();
        }

        public void SetAllowMultipleMouseovers( bool bAllow )
        {
            m_bAllowMultipleMouseovers = bAllow;
        }

        public void AddButton( PhantomButton pChild )
        {
            AddButton( pChild, false );
        }

        /// <summary>
        /// Order matters: Update walks the list front to back, so with single hover a button added
        /// to the front wins over buttons it overlaps.
        /// </summary>
        public void AddButton( PhantomButton pChild, bool bAddToFront )
        {
            if( bAddToFront == true )
                m_children.PushFront( pChild );
            else
                m_children.PushBack( pChild );
        }

        public void RemoveButton( PhantomButton pChild )
        {
            m_children.Remove( pChild );
        }

        /// <summary>
        /// Takes an index into the child list, not a button.
        /// </summary>
        public void SetChildActive( int pChild, bool bActive )
        {
            m_children[pChild].SetEnabled( bActive );
        }

        public void RemoveAllChildren()
        {
            // Walks backwards so that each removal does not shift the indices still to be visited.
            for ( int i = ( m_children.Count - 1 ); i >= 0; --i )
                m_children.Remove( m_children[i] );
        }

        public void Draw( RenderTransform transform )
        {
            for ( int i = 0; i < m_children.Count; ++i )
            {
                if ( m_bVisible == true )
                {
                    // A given transform supplies only its alpha, through DrawFaded; without one,
                    // each child draws with its own fade level, flip and scale.
                    if ( transform != null )
                        m_children[i].DrawFaded( transform.color.a );
                    else
                        m_children[i].Draw();
                }
            }
        }

        public void Update()
        {
            if ( m_bActive == true )
            {
                int i;

				bool bMousedOverAlready = false;

                // Example with single hover: if children 0 and 2 both cover the mouse, child 0
                // updates with sounds allowed and sets bMousedOverAlready. Child 2 then updates
                // with its hover sound muted, and its hover is cleared afterwards.
                for ( i = 0; i < m_children.Count; ++i )
                {
					// Multiple mouse over effect.
					if(!m_bAllowMultipleMouseovers)
                        m_children[i].SetAllowMOSounds( !bMousedOverAlready );

					// Update buttons
                    m_children[i].Update();

					// Reset
					if(!m_bAllowMultipleMouseovers)
                        m_children[i].SetAllowMOSounds( true );

					// Logic below deals with multi-MO
					if (m_children[i].IsBeingMousedOver()) 
					{
						if (bMousedOverAlready) 
						{
							if( !m_bAllowMultipleMouseovers )
							{
								// Something is already mousedOver, shut this off.
								m_children[i].SetMousedOver( false );
							}
						} 
						else
						{
							bMousedOverAlready = true;
						}
					}

                }
            }

            // Runs after the children were updated, so it sees this frame's hover states.
            if ( m_bFlashesForPrompt == true && m_bActive == true )
            {
                if (m_bFlashingMouseOversForPrompt == true)
                {
                    if (IsAChildMousedOver() == true)
                    {
                        // Stopping also resets the last-hover time, so flashing can restart only
                        // 750 ms after the hover ends.
                        StopFlashing();
                    }
                }
                else if ( m_bVisible == true )
                {
                    if ( IsAChildMousedOver() == false )
                    {
                        // Start flashing if enough time has passed.
                        if ( ( PhantomUtil.PhantomGetTimeMS() - m_fLastChildMouseOverTime ) > 750.0f )
                        {
                            // Once flashing has started this branch is skipped while
                            // m_bFlashingMouseOversForPrompt is set, so StartFlashing is not
                            // repeated every frame.
                            StartFlashing();
                        }
                    }
                    else
                    {
                        m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
                    }
                }
            }
            else if ( m_bFlashesForPrompt == true     // should not be flashing
                      && m_bActive == false           // is not active
                      && m_bFlashingMouseOversForPrompt == true ) // is flashing
            {
                // Deactivating the palette ends any flash that is running.
                StopFlashing();
            }
        }

        public void SetFlashesForPrompt( bool bFlashes, float fFadeInOutTime )
        {
            m_bFlashesForPrompt = bFlashes;
            m_fPromptFadeInOutTime = fFadeInOutTime;

            // Turning the prompt on restarts the 750 ms countdown; turning it off stops every
            // child's flash at once.
            if ( bFlashes == true )
            {
                m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
            }
            else
            {
                m_bFlashingMouseOversForPrompt = false;

                for ( int i = 0; i < m_children.Count; ++i )
                {
                    m_children[i].SetButtonFlashing( m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime );
                }
            }
        }

        public void StartFlashing()
        {
            m_bFlashingMouseOversForPrompt = true;

            for ( int i = 0; i < m_children.Count; ++i )
            {
                // Disabled children are left out of a new flash, whereas StopFlashing stops every
                // child.
                if (m_children[i].GetEnabled() == true)
                    m_children[i].SetButtonFlashing( m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime );
            }
        }

        public void StopFlashing()
        {
            m_bFlashingMouseOversForPrompt = false;

            for ( int i = 0; i < m_children.Count; ++i )
            {
                m_children[i].SetButtonFlashing( m_bFlashingMouseOversForPrompt, m_fPromptFadeInOutTime );
            }

            m_fLastChildMouseOverTime = PhantomUtil.PhantomGetTimeMS();
        }

        public bool IsAChildMousedOver()
        {
            int i;

            bool bIsAChildMousedOver = false;

            // The loop ends at the first hovered child, and a hidden palette reports false.
            for ( i = 0; bIsAChildMousedOver == false && i < m_children.Count; ++i )
            {
                if ( m_bVisible == true && m_children[i].IsBeingMousedOver() == true )
                {
                    bIsAChildMousedOver = true;
                }
            }

            return bIsAChildMousedOver;
        }

        public bool IsAChildBeingClicked()
        {
            int i;
            bool bIsAChildBeingClicked = false;

            for ( i = 0; bIsAChildBeingClicked == false && i < m_children.Count; ++i )
            {
                if ( m_bVisible == true && m_children[i].IsBeingClicked() == true )
                    bIsAChildBeingClicked = true;
            }

            return bIsAChildBeingClicked;
        }

        // Reset
        public void ResetButtons()
        {
            for ( int i = 0; i < m_children.Count; ++i )
            {
                m_children[i].ResetButton();
            }
        }

        // Fading
        public void SetFadeLevel( float fVal )
        {
            // Sets each child's stored fade level, which only the child's Draw without a transform
            // uses.
            for ( int i = 0; i < m_children.Count; ++i )
            {
                m_children[i].SetFadeLevel( fVal );
            }
        }

        // Options
        public void SetActive( bool bVal )
        {
            m_bActive = bVal;
        }

        public bool GetActive()
        {
            return m_bActive;
        }

        public void SetVisible( bool bVal )
        {
            m_bVisible = bVal;
        }

        public bool GetVisible()
        {
            return m_bVisible;
        }
    }
}

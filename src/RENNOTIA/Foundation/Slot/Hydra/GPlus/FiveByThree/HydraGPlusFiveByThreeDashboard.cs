/*
 * Adds animated mouse-over highlights to the dashboard. One sprite serves the menu and denom
 * buttons, and another serves the bet up/down buttons. SetDashboardAnimatingMouseOvers creates the
 * sprites, hidden. Each Update moves a sprite onto whichever of its two buttons is hovered and
 * starts its animation, or stops and hides it when neither is hovered. Draw paints them over the
 * base dashboard only while it is enabled.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThreeDashboard : HydraDashboard
	{
		protected PhantomSprite pSprite_BetUpDownMO;
		protected PhantomSprite pSprite_MenuDenomMO;

		public HydraGPlusFiveByThreeDashboard() :  base()
		{
		}

		/// <summary>
		/// Until this is called both sprites are null and Update and Draw skip them.
		/// </summary>
		public void SetDashboardAnimatingMouseOvers( AnimatingTileMap pAnim_MenuDenomMO, AnimatingTileMap pAnim_UpDownMO)
		{
			pSprite_MenuDenomMO = new PhantomSprite(pAnim_MenuDenomMO);
			pSprite_MenuDenomMO.SetFadeLevel(0.0f);
			pSprite_BetUpDownMO = new PhantomSprite(pAnim_UpDownMO);
			pSprite_BetUpDownMO.SetFadeLevel(0.0f);
		}

		public override void Update()
		{
			base.Update();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Buttons [0][3] and [0][2] share this one sprite. The first hovered button in that
			// order wins the position.
			if( pSprite_MenuDenomMO != null )
			{
				pSprite_MenuDenomMO.Update();
				if( pButtons[ 0 ][ 3 ] != null && pButtons[ 0 ][ 3 ].IsBeingMousedOver() )
				{
					pSprite_MenuDenomMO.SetMidPosition( pButtons[ 0 ][ 3 ].GetDrawMidPosition() );

					// Start is queued only once the previous queued actions have finished. This
					// stops a new start from being added on every frame while the pointer stays on
					// the button.
					if( pSprite_MenuDenomMO.ActionsComplete() )
					{
						pSprite_MenuDenomMO.SetFadeLevel(1.0f);
						pSprite_MenuDenomMO.QueueStartAnimation( fTimeMS );
					}
				} else if ( pButtons[ 0 ][ 2 ].IsBeingMousedOver() )
				{
					pSprite_MenuDenomMO.SetMidPosition( pButtons[ 0 ][ 2 ].GetDrawMidPosition() );

					if( pSprite_MenuDenomMO.ActionsComplete() )
					{
						pSprite_MenuDenomMO.SetFadeLevel(1.0f);
						pSprite_MenuDenomMO.QueueStartAnimation( fTimeMS );
					}
				} else
				{
					// When nothing is hovered, pending actions are dropped before the stop is
					// queued, so a queued start cannot show the highlight again.
					pSprite_MenuDenomMO.ClearActionsQueue();
					pSprite_MenuDenomMO.QueueStopAnimation( fTimeMS );
					pSprite_MenuDenomMO.SetFadeLevel(0.0f);
				}
			}
			if( pSprite_BetUpDownMO != null )
			{
				pSprite_BetUpDownMO.Update();
				// Buttons [0][6] and [0][7] share the bet highlight in the same way as the
				// menu/denom pair.
				if( pButtons[ 0 ][ 6 ].IsBeingMousedOver() )
				{
					pSprite_BetUpDownMO.SetMidPosition( pButtons[ 0 ][ 6 ].GetDrawMidPosition() );

					if( pSprite_BetUpDownMO.ActionsComplete() )
					{
						pSprite_BetUpDownMO.SetFadeLevel(1.0f);
						pSprite_BetUpDownMO.QueueStartAnimation( fTimeMS );
					}
				} else if ( pButtons[ 0 ][ 7 ].IsBeingMousedOver() )
				{
					pSprite_BetUpDownMO.SetMidPosition( pButtons[ 0 ][ 7 ].GetDrawMidPosition() );

					if( pSprite_BetUpDownMO.ActionsComplete() )
					{
						pSprite_BetUpDownMO.SetFadeLevel(1.0f);
						pSprite_BetUpDownMO.QueueStartAnimation( fTimeMS );
					}
				} else
				{
					pSprite_BetUpDownMO.ClearActionsQueue();
					pSprite_BetUpDownMO.QueueStopAnimation( fTimeMS );
					pSprite_BetUpDownMO.SetFadeLevel(0.0f);
				}
			}
		}

		public override void Draw()
		{
			base.Draw();
			// The highlights are drawn after base.Draw, so they appear on top of the buttons.
			if( bDashboardEnabled )
			{
				if( pSprite_MenuDenomMO != null )
				{
					pSprite_MenuDenomMO.Draw();
				}
				if( pSprite_BetUpDownMO != null )
				{
					pSprite_BetUpDownMO.Draw();
				}
			}
		}
	}
}

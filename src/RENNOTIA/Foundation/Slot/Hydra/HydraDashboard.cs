namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The in-game dashboard of a Hydra game: meters (text) and buttons on the reel plate, in two
	/// layouts, 0 for the base game and 1 for free spins. The game activates the meters and buttons
	/// its art has, fills the meters every frame and handles the buttons through the handler it
	/// attaches (the button's event ID is its index).
	/// </summary>
	public class HydraDashboard
	{
		public const int DASHBOARD_BASE = 0;
		public const int DASHBOARD_FREE_SPINS = 1;
		public const int DASHBOARD_COUNT = 2;

		public const int METER_CREDITS = 0;
		public const int METER_BET_PER_LINE = 1;
		public const int METER_TOTAL_BET = 2;
		public const int METER_WIN = 3;
		public const int METER_FREE_SPINS_REMAINING = 4;
		public const int METER_COUNT = 5;

		public const int BUTTON_SPIN = 0;
		public const int BUTTON_MAX_BET = 1;
		public const int BUTTON_MENU = 2;
		public const int BUTTON_DENOM = 3;
		public const int BUTTON_LINES_UP = 4;
		public const int BUTTON_LINES_DOWN = 5;
		public const int BUTTON_BET_UP = 6;
		public const int BUTTON_BET_DOWN = 7;
		public const int BUTTON_COUNT = 8;

		public bool bDashboardEnabled;
		protected int iActiveDashboard;

		/// <summary>
		/// [layout][button]; every button exists from the start, but only the ones the game
		/// activates (bButtonActive) are updated and drawn; the others are never moused over.
		/// </summary>
		public HydraPhantomButton[][] pButtons;
		protected bool[][] bButtonActive;
		protected PhantomSprite[][] pSprites_Meters;
		protected bool[][] bMeterAbbreviates;

		protected HydraPhantomButton.HandleButtonEvent pButtonHandler;

		public HydraDashboard()
		{
			bDashboardEnabled = true;
			iActiveDashboard = DASHBOARD_BASE;

			pButtons = new HydraPhantomButton[DASHBOARD_COUNT][];
			bButtonActive = new bool[DASHBOARD_COUNT][];
			pSprites_Meters = new PhantomSprite[DASHBOARD_COUNT][];
			bMeterAbbreviates = new bool[DASHBOARD_COUNT][];

			for (int i = 0; i < DASHBOARD_COUNT; i++)
			{
				pButtons[i] = new HydraPhantomButton[BUTTON_COUNT];
				bButtonActive[i] = new bool[BUTTON_COUNT];
				for (int b = 0; b < BUTTON_COUNT; b++)
				{
					pButtons[i][b] = new HydraPhantomButton(new PhantomRect(), new PhantomPoint());
					pButtons[i][b].SetEventID(b);
				}
				pSprites_Meters[i] = new PhantomSprite[METER_COUNT];
				bMeterAbbreviates[i] = new bool[METER_COUNT];
			}
		}

		/// <summary>
		/// Shows meter iMeter of layout iDashboard in pFont, centred in pRect and kept within its
		/// width.
		/// </summary>
		public void ActivateMeter(int iDashboard, int iMeter, PhantomFont pFont, PhantomRect pRect)
		{
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromText(string.Empty, pFont);
			pSprite.SetMidPosition(pRect.Center());
			pSprite.SetDrawWithinWidth(pRect.w);
			pSprites_Meters[iDashboard][iMeter] = pSprite;
		}

		/// <summary>
		/// Abbreviated meters show large amounts short ("$1.2M").
		/// </summary>
		public void SetMeterAbbreviates(int iDashboard, int iMeter, bool bAbbreviates)
		{
			bMeterAbbreviates[iDashboard][iMeter] = bAbbreviates;
		}

		public bool GetMeterAbbreviates(int iDashboard, int iMeter)
		{
			return bMeterAbbreviates[iDashboard][iMeter];
		}

		public bool IsMeterActive(int iDashboard, int iMeter)
		{
			return pSprites_Meters[iDashboard][iMeter] != null;
		}

		public void SetMeterText(int iDashboard, int iMeter, string sText)
		{
			if (pSprites_Meters[iDashboard][iMeter] != null)
			{
				pSprites_Meters[iDashboard][iMeter].SetText(sText);
			}
		}

		/// <summary>
		/// Adds button iButton to layout iDashboard, drawn with pTexture at pMid and pressed in
		/// pRect.
		/// </summary>
		public void ActivateButton(int iDashboard, int iButton, PhantomTexture pTexture, PhantomRect pRect, PhantomPoint pMid)
		{
			ActivateButton(iDashboard, iButton, new PhantomTexture[] { pTexture, pTexture, pTexture, pTexture }, pRect, pMid);
		}

		/// <summary>
		/// Adds button iButton to layout iDashboard with its state textures: [0] normal, [1] mouse
		/// over, [2] pressed, [3] disabled (missing ones are left out).
		/// </summary>
		public void ActivateButton(int iDashboard, int iButton, PhantomTexture[] pTextures, PhantomRect pRect, PhantomPoint pMid)
		{
			PhantomTexture[] pStates = new PhantomTexture[4];
			for (int i = 0; pTextures != null && i < pStates.Length && i < pTextures.Length; i++)
			{
				pStates[i] = pTextures[i];
			}
			HydraPhantomButton pButton = new HydraPhantomButton(pRect, pMid, pStates[0], pStates[1], pStates[2], pStates[3]);
			pButton.SetEventID(iButton);
			pButton.buttonEventHandler = HandleButtonEvent;
			pButtons[iDashboard][iButton] = pButton;
			bButtonActive[iDashboard][iButton] = true;
		}

		public void SetAllButtonSounds(PhantomSample pPressed, PhantomSample pMouseOver, PhantomSample pReleased)
		{
			for (int d = 0; d < DASHBOARD_COUNT; d++)
			{
				for (int b = 0; b < BUTTON_COUNT; b++)
				{
					if (pButtons[d][b] != null)
					{
						pButtons[d][b].SetEventSounds(pPressed, pReleased, pMouseOver);
					}
				}
			}
		}

		public void SetButtonHandler(HydraPhantomButton.HandleButtonEvent handler)
		{
			pButtonHandler = handler;
		}

		protected void HandleButtonEvent(ButtonEvent e)
		{
			if (bDashboardEnabled && pButtonHandler != null)
			{
				pButtonHandler(e);
			}
		}

		public void SetButtonEnabled(int iDashboard, int iButton, bool bEnabled)
		{
			if (pButtons[iDashboard][iButton] != null)
			{
				pButtons[iDashboard][iButton].SetEnabled(bEnabled);
			}
		}

		public void SetActiveDashboard(int iDashboard)
		{
			iActiveDashboard = iDashboard;
		}

		public int GetActiveDashboard()
		{
			return iActiveDashboard;
		}

		public void SetDashboardEnabled(bool bEnabled)
		{
			bDashboardEnabled = bEnabled;
		}

		public virtual void Update()
		{
			if (!bDashboardEnabled)
			{
				return;
			}

			for (int b = 0; b < BUTTON_COUNT; b++)
			{
				if (bButtonActive[iActiveDashboard][b])
				{
					pButtons[iActiveDashboard][b].Update();
				}
			}

			for (int m = 0; m < METER_COUNT; m++)
			{
				if (pSprites_Meters[iActiveDashboard][m] != null)
				{
					pSprites_Meters[iActiveDashboard][m].Update();
				}
			}
		}

		public virtual void Draw()
		{
			if (!bDashboardEnabled)
			{
				return;
			}

			for (int b = 0; b < BUTTON_COUNT; b++)
			{
				if (bButtonActive[iActiveDashboard][b])
				{
					pButtons[iActiveDashboard][b].Draw();
				}
			}

			for (int m = 0; m < METER_COUNT; m++)
			{
				if (pSprites_Meters[iActiveDashboard][m] != null)
				{
					pSprites_Meters[iActiveDashboard][m].Draw();
				}
			}
		}
	}
}

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A rotating info text: a list of sprites shown one at a time. Every time the chosen slot
	/// event arrives (SetUpdateCheckSlotEvent) a counter advances; after iUpdatesTilChange events
	/// the current sprite transitions out and the next transitions in, each through the delegates
	/// it was added with. A transition delegate queues its animation on the sprite from fStartTime
	/// and returns how long it takes, so the next one starts after it.
	/// </summary>
	public class HydraInfotext
	{
		public delegate float InfotextTransition(PhantomSprite pSprite, float fStartTime, int iInfotextIndex);

		/// <summary>
		/// How the next info text is chosen.
		/// </summary>
		public const int UPDATE_STYLE_NONE = 0;
		public const int UPDATE_STYLE_SEQUENTIAL = 1;
		public const int UPDATE_STYLE_RANDOM = 2;

		protected int iUpdateStyle;
		protected int iUpdatesTilChange;
		protected int iUpdatesSinceChange;
		protected int iCurrentIndex;
		protected bool bEnabled;
		protected int iUpdateCheckSlotEvent;

		protected PhantomArrayList<PhantomSprite> pList_Sprites;
		protected PhantomArrayList<InfotextTransition> pList_TransIns;
		protected PhantomArrayList<InfotextTransition> pList_TransOuts;

		public HydraInfotext(int _iUpdateStyle, int _iUpdatesTilChange)
		{
			iUpdateStyle = _iUpdateStyle;
			iUpdatesTilChange = (_iUpdatesTilChange > 0) ? _iUpdatesTilChange : 1;
			iUpdatesSinceChange = 0;
			iCurrentIndex = -1;
			bEnabled = true;
			iUpdateCheckSlotEvent = -1;

			pList_Sprites = new PhantomArrayList<PhantomSprite>();
			pList_TransIns = new PhantomArrayList<InfotextTransition>();
			pList_TransOuts = new PhantomArrayList<InfotextTransition>();
		}

		/// <summary>
		/// A transition that does nothing and takes no time.
		/// </summary>
		public static float DoNothing(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			return 0.0f;
		}

		/// <summary>
		/// Adds an info text. The first one added is brought in at once.
		/// </summary>
		public void AddInfotextSpriteAndTransitionDelegates(PhantomSprite pSprite, InfotextTransition transIn, InfotextTransition transOut)
		{
			pList_Sprites.Add(pSprite);
			pList_TransIns.Add(transIn != null ? transIn : DoNothing);
			pList_TransOuts.Add(transOut != null ? transOut : DoNothing);

			if (iCurrentIndex == -1)
			{
				iCurrentIndex = 0;
				pList_TransIns.At(0)(pSprite, PhantomUtil.PhantomGetTimeMS(), 0);
			}
		}

		/// <summary>
		/// Listens for the slot event that counts towards the next change (one event type at a
		/// time).
		/// </summary>
		public void SetUpdateCheckSlotEvent(int iEventType)
		{
			if (iUpdateCheckSlotEvent != -1)
			{
				SlotEventDispatcher.RemoveSlotEventListener(iUpdateCheckSlotEvent, HandleUpdateInfoTextCheck);
			}

			iUpdateCheckSlotEvent = iEventType;
			SlotEventDispatcher.AddSlotEventListener(iUpdateCheckSlotEvent, HandleUpdateInfoTextCheck);
		}

		/// <summary>
		/// Stops listening; call when the game is destroyed.
		/// </summary>
		public void RemoveSlotEventListeners()
		{
			if (iUpdateCheckSlotEvent != -1)
			{
				SlotEventDispatcher.RemoveSlotEventListener(iUpdateCheckSlotEvent, HandleUpdateInfoTextCheck);
				iUpdateCheckSlotEvent = -1;
			}
		}

		protected virtual void HandleUpdateInfoTextCheck(SlotEvent e)
		{
			if (!bEnabled || iUpdateStyle == UPDATE_STYLE_NONE || pList_Sprites.Size() < 2)
			{
				return;
			}

			iUpdatesSinceChange++;

			if (iUpdatesSinceChange >= iUpdatesTilChange)
			{
				iUpdatesSinceChange = 0;
				ChangeToNextInfotext();
			}
		}

		/// <summary>
		/// Takes the current info text out and brings the next in once it is gone.
		/// </summary>
		protected void ChangeToNextInfotext()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iNextIndex = GetNextIndex();

			if (iCurrentIndex >= 0 && iCurrentIndex < pList_Sprites.Size())
			{
				fTime += pList_TransOuts.At(iCurrentIndex)(pList_Sprites.At(iCurrentIndex), fTime, iCurrentIndex);
			}

			iCurrentIndex = iNextIndex;
			pList_TransIns.At(iCurrentIndex)(pList_Sprites.At(iCurrentIndex), fTime, iCurrentIndex);
		}

		protected int GetNextIndex()
		{
			int iCount = pList_Sprites.Size();

			if (iUpdateStyle == UPDATE_STYLE_RANDOM && iCount > 1)
			{
				int iNext = UnityEngine.Random.Range(0, iCount - 1);
				return (iNext >= iCurrentIndex) ? iNext + 1 : iNext;
			}

			return (iCurrentIndex + 1) % iCount;
		}

		/// <summary>
		/// A disabled info text neither changes nor draws.
		/// </summary>
		public void SetEnabled(bool bEnable)
		{
			bEnabled = bEnable;
		}

		public bool GetEnabled()
		{
			return bEnabled;
		}

		public int GetCurrentIndex()
		{
			return iCurrentIndex;
		}

		public void Update()
		{
			for (int i = 0; i < pList_Sprites.Size(); i++)
			{
				pList_Sprites.At(i).Update();
			}
		}

		public void Draw()
		{
			if (!bEnabled)
			{
				return;
			}

			// A sprite registered more than once is drawn once.
			PhantomArrayList<PhantomSprite> pList_Drawn = new PhantomArrayList<PhantomSprite>();

			for (int i = 0; i < pList_Sprites.Size(); i++)
			{
				if (!pList_Drawn.Contains(pList_Sprites.At(i)))
				{
					pList_Drawn.Add(pList_Sprites.At(i));
					pList_Sprites.At(i).Draw();
				}
			}
		}
	}
}

/*
 * Wraps a game-specific collectables manager, the client, behind a slot-side manager that applies
 * an enable switch and the symbol filters before passing on symbol and reel events. The abstract
 * ScriptableObject base defines the client contract and a lazily created null slot info, and
 * CreateNull supplies a placeholder client. SGSlotCollectablesManager owns one CollectablesFilter
 * built with itself, so filter handlers despawn symbols back through its OnSymbolDeSpawn.
 * SetClientCollectablesManager must be called before Init and the event methods, which use the
 * client without a null check.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class SGCollectablesManager : ScriptableObject, ISGCollectablesManager
    {
		private ICollectablesSlotInfo m_collectableSlotInfo;

        /// <summary>
        /// Gives a named placeholder client. SetClientCollectablesManager destroys a
        /// NullCollectablesManager once a different client replaces it.
        /// </summary>
        public static SGCollectablesManager CreateNull() {
            NullCollectablesManager instance = CreateInstance<NullCollectablesManager>();
            instance.name = "NullCollectablesManager";
            return instance;
        }
        public abstract void Init();
        public abstract void OnSymbolSpawn(SymbolInfo info);
        public abstract void OnSymbolDeSpawn(SymbolInfo info);
        public abstract void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols);
        public abstract void OnSlotDestroy();

        /// <summary>
        /// Never returns null: a NullCollectablesSlotInfo is created on first read if none was set.
        /// </summary>
        public ICollectablesSlotInfo collectableSlotInfo {
			get {
				if (this.m_collectableSlotInfo == null) {
					this.m_collectableSlotInfo = new NullCollectablesSlotInfo();
				}
				return this.m_collectableSlotInfo;
			}
		}
		public void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo) {
			this.m_collectableSlotInfo = slotInfo;
		}
		
    }
	
    public sealed class SGSlotCollectablesManager : ICollectablesCanForceSpawning, ISGSlotCollectablesManager
    {
		private CollectablesFilter m_filter;
		
		private ISGCollectablesManager m_ClientCollectablesManager;

        // Invisible and disable collectables.
		private bool m_enabled = true;
        public bool bEnabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }


        //Use this if you want ALL symbols to spawn collectables no matter what.
        //(Some engines have ther own code using info.spawned at certain points, so this way this engine will still work.) 
        public bool forceCollectableSpawning
        {
            // Returns false when the client does not implement ICollectablesCanForceSpawning, and
            // in that case a set is ignored.
            get
            {
                ICollectablesCanForceSpawning thisHack = m_ClientCollectablesManager as ICollectablesCanForceSpawning;
                if (thisHack == null)
                {
                    return false;
                }
                else
                {
                    return thisHack.forceCollectableSpawning;
                }
            }
            set
            {
                ICollectablesCanForceSpawning thisHack = m_ClientCollectablesManager as ICollectablesCanForceSpawning;
                if (thisHack != null)
                {
                    thisHack.forceCollectableSpawning = value;
                }
            }
        }

        public SGSlotCollectablesManager()
        {
            this.m_filter = new CollectablesFilter(this);
        }

        /// <summary>
        /// Passing the current client again does nothing. When a previous client exists, its slot
        /// info is handed to the new client before a null placeholder is destroyed, so info set
        /// earlier survives the swap. On the first call nothing is carried over.
        /// </summary>
        public void SetClientCollectablesManager(ISGCollectablesManager clientManager)
        {
            if (!object.ReferenceEquals(clientManager, m_ClientCollectablesManager))
            {
                if (this.m_ClientCollectablesManager != null)
                {
                    clientManager.SetCollectablesSlotInfoObject(this.m_ClientCollectablesManager.collectableSlotInfo);
                    if (this.m_ClientCollectablesManager is NullCollectablesManager)
                    {
                        ScriptableObject.Destroy(this.m_ClientCollectablesManager as ScriptableObject);
                    }
                }
                this.m_ClientCollectablesManager = clientManager;
            }
        }

        /// <summary>
        /// All four filter properties return the same CollectablesFilter, each seen through a
        /// narrower interface.
        /// </summary>
        public ICollectablesFilterTableController filterTableController
        {
            get
            {
                return this.m_filter;
            }
        }

        public ICollectablesFilterTableChecker filterTableChecker
        {
            get
            {
                return this.m_filter;
            }
        }

        public ICollectablesFilterEventController filterEventController
        {
            get
            {
                return this.m_filter;
            }
        }

        public ICollectablesFilterEventDispatcher filterEventDispatcher
        {
            get
            {
                return this.m_filter;
            }
        }

        public void Init()
        {
            this.m_ClientCollectablesManager.Init();
        }

        public void OnSymbolSpawn(SymbolInfo info)
        {
            // A spawn reaches the client only while enabled and only when the symbol's reel,
            // symbol and stop keys are all unfiltered.
            if (this.m_enabled && this.m_filter.SymbolInfoEnabled(info))
            {
                this.m_ClientCollectablesManager.OnSymbolSpawn(info);
            }
        }

        public void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols)
        {
            if (this.m_enabled)
            {
                // Filter handlers run before the client hears of the stop. Symbols they despawn
                // are therefore already cleared when the client handles the visible set.
                if (iReelState == ReelStates.STOPPED)
                {
                    this.m_filter.DispatchFilterEvent(visableSymbols);
                }

                this.m_ClientCollectablesManager.OnReelStateChanged(iReelState, visableSymbols);
            }
        }

        public void OnSymbolDeSpawn(SymbolInfo info)
        {
            // Not gated by bEnabled. The renderable is replaced with a null one only after the
            // client has handled the despawn, so the client still sees the old renderable.
            this.m_ClientCollectablesManager.OnSymbolDeSpawn(info);
            info.ClearRenderable();
        }

        public void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo)
        {
            this.m_ClientCollectablesManager.SetCollectablesSlotInfoObject(slotInfo);
        }

        public void OnSlotDestroy()
        {
            // This is the only client call that is guarded against no client being set.
            if (this.m_ClientCollectablesManager != null)
            {
                this.m_ClientCollectablesManager.OnSlotDestroy();
            }
        }
    }

}

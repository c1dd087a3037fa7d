/*
 * A base math model that turns configuration data into a playable game. InitMathVars runs a fixed
 * build sequence of overridable hooks and then the inherited setup. The hooks fill dictionaries of
 * symbol sets, reel strips and reel-strip sets keyed by identifier, and
 * AddConfigurationToDictionary joins these with the combo lists and screen geometry into named
 * configurations. At play time, SpinReels, the payline and scatter queries and the screen refresh
 * calls all go through pMathConfig. Nothing in this class assigns pMathConfig, so it must be set
 * before any of them is used.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// A MathModel tells a cabinet what types of spins are performed and the probabilities of them, reels, display, etc.
    /// </summary>
    public class WiMathModel : PhantomMathModel
    {
        #region CONFIG DATA
        protected string str_GamePercent;
        protected string str_FGLabel;
        protected string str_MainGameLabel;
        protected string str_MainSymbols;
        protected string str_BaseGameConfigIdentifier;
        protected string str_FreeGameConfigIdentifier;

        /// <summary>
        /// Each map is looked up by identifier string, and Dictionary.Add throws on a repeated key,
        /// so identifiers must be unique within each map.
        /// </summary>
        protected Dictionary<String, PhantomMathConfiguration> dMathConfigs = new Dictionary<String, PhantomMathConfiguration>();
        protected Dictionary<String, PhantomSymbolSet> dSymbolSets = new Dictionary<String, PhantomSymbolSet>();
        protected Dictionary<String, PhantomReelStrip> dReelStripList = new Dictionary<String, PhantomReelStrip>();
        protected Dictionary<String, PhantomReelStripSet> dReelstripSets = new Dictionary<String, PhantomReelStripSet>();

        protected PhantomMathConfiguration pMathConfig;

        protected PhantomArrayList<PhantomPaylineComboSet> pListPaylineComboSets = new PhantomArrayList<PhantomPaylineComboSet>();
        protected PhantomArrayList<PhantomScatterComboSet> pListScatterComboSets = new PhantomArrayList<PhantomScatterComboSet>();
        protected PhantomArrayList<PhantomCountScatterComboSet> pListCountScatterComboSets = new PhantomArrayList<PhantomCountScatterComboSet>();

        protected PhantomArrayList<PhantomArrayList<int>> pScreenGeometry;

        protected SlotPaylineConfiguration slotPaylineConfig;
        #endregion //End CONFIG DATA

        private string str_GameDirectory = string.Empty;

        public WiMathModel()
        {
        }

        #region PHANTOM FUNCTIONS
        public override void InitMathVars()
        {
            // The model data is built before the inherited setup runs.
            Initialize();
            base.InitMathVars();
        }


        /// <summary>
        /// Initializes MathModel and loads needed configs
        /// </summary>
        private void Initialize()
        {
            // The order matters: MakeConfigurations comes last because
            // AddConfigurationToDictionary looks up symbol sets and reel-strip sets by identifier
            // and throws KeyNotFoundException if they have not been added yet.
            InitSymbolPays();
            MakeSymbolSetList();
            MakeComboSetList();
            MakeReelStripList();
            MakeReelStripSets();
            MakeConfigurations();
        }

        protected virtual void MakeConfigurations()
        {

        }

        protected virtual void MakeSymbolSetList()
        {

        }

        protected virtual void MakeComboSetList()
        {

        }

        protected virtual void MakeReelStripList()
        {
 
        }

        protected virtual void MakeReelStripSets()
        {
 
        }

        protected virtual String GetGameDirectory()
        {
            // Returns an empty string unless overridden, because str_GameDirectory is never
            // changed here; the result is passed to each configuration's Initialize.
            return str_GameDirectory;
        }

        protected virtual void InitSymbolPays()
        {
        }

        #endregion

        #region CACTUS FUNCTIONS
        /// <summary>
        /// Randomize all of the reel positions in a cabinet.
        /// </summary>
        /// <param name="slotReels">The reels being used in the cabinet</param>
        protected virtual void RandomizeAllReelPositions(WiSlotReelIp[] slotReels)
        {
            for (int i = 0; i < slotReels.Length; i++)
            {
                // Random.Range with int arguments excludes the upper bound, so each reel lands on
                // a stop from 0 to GetNumberOfStops() - 1.
                slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
            }
        }

        protected void AddReelsToReelStripList(PhantomReelStrip[] reels)
        {
            // Each strip is keyed by its own identifier, which is how SetReelProbs and
            // SetFreeSpinReelProbs later find strips by label plus reel number.
            for (int i = 0; i < reels.Length; ++i)
                dReelStripList.Add(reels[i].GetIdentifier(), reels[i]);
        }

        public void SetReelProbs(WiSlotReelIp[] slotReels)
        {
            Int32 iNumReels = m_iNumberOfReels;
            Int32[][] reelsToDisplay = new Int32[iNumReels][];
            Int32 reelSize = 0;
            PhantomReelStrip pReelStrip;
            for (int i = 0; i < iNumReels; i++)
            {
                // Strips are looked up under str_GamePercent followed by the 1-based reel number,
                // so label "A" gives keys "A1" to "A5" for five reels. Every such key must exist,
                // and slotReels needs at least m_iNumberOfReels entries.
                dReelStripList.TryGetValue(str_GamePercent + (i + 1).ToString(), out pReelStrip);
                reelSize = pReelStrip.Size();
                reelsToDisplay[i] = new Int32[reelSize];
                for (int j = 0; j < reelSize; j++)
                {
                    // Only each stop's image index is passed to the cabinet reel.
                    reelsToDisplay[i][j] = pReelStrip.GetSymbolImageIndex(j);
                }
                slotReels[i].InitReelStrip(reelsToDisplay[i], reelsToDisplay[i].Length);
            }
        }

        public void SetFreeSpinReelProbs(WiSlotReelIp[] slotReels)
        {
            Int32 iNumReels = m_iNumberOfReels;
            Int32[][] reelsToDisplay = new Int32[iNumReels][];
            Int32 reelSize = 0;
            PhantomReelStrip pReelStrip;
            for (int i = 0; i < iNumReels; i++)
            {
                // This works like SetReelProbs but reads the strips stored under str_FGLabel, so
                // free spins can display their own strips.
                dReelStripList.TryGetValue(str_FGLabel + (i + 1).ToString(), out pReelStrip);
                reelSize = pReelStrip.Size();
                reelsToDisplay[i] = new Int32[reelSize];
                for (int j = 0; j < reelSize; j++)
                {
                    reelsToDisplay[i][j] = pReelStrip.GetSymbolImageIndex(j);
                }
                slotReels[i].InitReelStrip(reelsToDisplay[i], reelsToDisplay[i].Length);
            }
        }

        /// <summary>
        /// Adds a reelstrip set to a dictionary
        /// </summary>
        /// <param name="reels">Reels to add to reelstrip set</param>
        /// <param name="str_Identifier">Identifier for reelstrip set</param>
        protected void AddReelsetToDictionary(PhantomReelStrip[] reels, string str_Identifier)
        {
            PhantomReelStripSet pReelStripSet = new PhantomReelStripSet();
            pReelStripSet.SetIdentifier(str_Identifier);
            for (int i = 0; i < reels.Length; ++i)
                pReelStripSet.addReel(reels[i]);

            // The set is stored under the identifier just assigned, so a later
            // AddConfigurationToDictionary call can refer to it.
            dReelstripSets.Add(pReelStripSet.GetIdentifier(), pReelStripSet);
        }

        protected void AddConfigurationToDictionary(string strConfigLabel, string str_SymbolSetIdentifier, String str_ReelstripSetIdentifier)
        {
            PhantomMathConfiguration pNewConfig = new PhantomMathConfiguration();
            // Every configuration receives the same payline combo, scatter combo and geometry
            // objects. Each also receives the same pListCountScatterComboSets
            // list.
            pNewConfig.Initialize( this.GetGameDirectory(), dSymbolSets[str_SymbolSetIdentifier], dReelstripSets[str_ReelstripSetIdentifier], pListPaylineComboSets, pListScatterComboSets, pListCountScatterComboSets, pScreenGeometry, slotPaylineConfig);
            // Both dictionary lookups above throw if their identifier is not registered, and a
            // repeated config label throws here.
            dMathConfigs.Add(strConfigLabel, pNewConfig);
        }

        protected virtual PhantomMathSymbol GetAnySymbol()
        {
            // GetWinningPayline calls GetIntValue on this result, so a model that evaluates
            // payline wins must override this method to return a real symbol.
            return null;
        }
        #endregion


        public int[] SpinReels(bool bIsCheatSpin, int[] iCheatStops)
        {
            int[] iReelstops = pMathConfig.SpinReels(bIsCheatSpin, iCheatStops);
            // The stops are chosen first, so PerformGameFeatures, which is empty by default, runs
            // once the new stops exist.
            this.PerformGameFeatures();
            return iReelstops;
        }

        protected virtual void PerformGameFeatures()
        {

        }

        public WinningLineInfo GetWinningPayline(int payline)
        {
            WinningLineInfo lineInfo = new WinningLineInfo();
            PhantomArrayList<PhantomPaylineCombo> pListCombos = pMathConfig.GetLineResult(payline); //only the first combo is used

            // With no winning combo, the default WinningLineInfo is returned.
            if (pListCombos.Size() > 0)
            {
                PhantomPaylineCombo pCombo = pListCombos[0];
                lineInfo.AddWinningSymbol(pCombo.GetSymbol(0).GetSymbolImageIndex());
                // Example: a combo paying 50 on a payline whose multiplier is 2 gives creditsWon
                // of 100; the default multiplier is 1.
                lineInfo.creditsWon = pCombo.GetPayoutValue() * this.GetMultiplierForPayline(payline); //Times multiplier
                int iSum = 0;
                // Counts the combo's symbols that are not the any symbol; for example, [A, A, A,
                // any, any] gives a winningSymbolCount of 3.
                for (int i = 0; i < pCombo.GetComboListSize(); i++)
                {
                    if (pCombo.GetSymbol(i).GetIntValue() != this.GetAnySymbol().GetIntValue())
                    {
                        iSum++;
                    }
                }

                lineInfo.winningSymbolCount = iSum;
            }
            return lineInfo;
        }

        protected virtual int GetMultiplierForPayline(int payline)
        {
            return 1;
        }


        public PhantomArrayList<WinningLineInfo> GetWinningScatterLines() 
        {
            PhantomArrayList<WinningLineInfo> pList = new PhantomArrayList<WinningLineInfo>();
            // The list created above is replaced, and whatever GetScatterResults produces is
            // returned.
            pList = pMathConfig.GetScatterResults();



            return pList;
        }

        public int GetSymbolPayout(int symbol, int symbolCount)
        {
            return GetSymbolPay(symbol, symbolCount);
        }

        #region ACTION FUNCTIONS

        public void SetOverriddenSymbol(PhantomMathSymbol symbol, int reel, int offset)
        {
            pMathConfig.SetOverriddenSymbol(symbol, reel, offset);
        }

        public void PerformPrePayMathActions()
        {
            // Both the pre-pay and post-pay actions only ask the configuration to refresh its
            // screen.
            pMathConfig.RefreshScreen();
        }

        public void PerformPostPayMathActions()
        {
            pMathConfig.RefreshScreen();
        }

        #endregion



        public virtual int GetOffset(int reel, int row) 
        {
            // Returns -1 unless a subclass overrides it.
            return -1;
        }


    }
    
}

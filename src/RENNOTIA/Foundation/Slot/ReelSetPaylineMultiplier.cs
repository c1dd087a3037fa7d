namespace RENNOTIA.Foundation.Slot
{
    /**
     * Provides a default payline multiplier and the ability
     * to set an external payline multiplier provider delegate. The external
     * provider takes precedence over the default multiplier; set it with
     * the ExternalMultiplierProvider property.
     */

    public class ReelSetPaylineMultiplier
    {
        HydraReelSet reelSet_OwnedSet = null;
        HydraReelSet.DelegateGetMultiplierForPayout getMultiplierForPayout_ExternalCall = null;

        /// <summary>
        /// Used only while no external provider is set.
        /// </summary>
        int iCurrentMultiplier = 1;

        public ReelSetPaylineMultiplier(HydraReelSet pSet)
        {
            reelSet_OwnedSet = pSet;
            reelSet_OwnedSet.AttachGetMultiplierForPayoutDelegate(GetMultiplier);
        }

        // For payline reelsets that also need paylines to payout with multipliers.
        public HydraReelSet.DelegatePaylineUsesMultiplierForPayout PaylineUsesMultiplier
        {
            set
            {
                // Handed straight to the reel set and not kept here.
                reelSet_OwnedSet.AttachPaylineUsesMultiplierForPayoutDelegate(value);
            }
        }

        /// <summary>
        /// While set, this provider wins and PaylineMultiplier is ignored; assign null to go back
        /// to the default value.
        /// </summary>
        public HydraReelSet.DelegateGetMultiplierForPayout ExternalMultiplierProvider
        {
            set
            {
                getMultiplierForPayout_ExternalCall = value;
            }
        }

        public int PaylineMultiplier
        {
            get { return iCurrentMultiplier; }
            set { iCurrentMultiplier = value; }
        }

        /// <summary>
        /// Called by the reel set through its delegate; the provider is queried on every call, with
        /// nothing cached.
        /// </summary>
        int GetMultiplier()
        {
            if (getMultiplierForPayout_ExternalCall != null)
            {
                return getMultiplierForPayout_ExternalCall();
            }
            return iCurrentMultiplier;
        }
    }
}

/*
 * Groups reel strips in the order they were added, under one identifier, and spins them together
 * to produce one stop per reel in that order.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PhantomReelStripSet
    {
        PhantomArrayList<PhantomReelStrip> pListReels = new PhantomArrayList<PhantomReelStrip>();
        private string str_Identifier;

        public PhantomReelStripSet()
        {
        }

        public void SetIdentifier(string identifier)
        {
            str_Identifier = identifier;
        }

        public string GetIdentifier()
        {
            return str_Identifier;
        }

        public void addReel(PhantomReelStrip pReelStrip)
        {
            pListReels.Add(pReelStrip);
        }

        public int[] SpinReels()
        {
            // The array is sized from the reel count, so index i of the result lines up with
            // GetReel(i).
            int[] reelStops = new int[GetNumberOfReels()];
            for (int i = 0; i < pListReels.Size(); i++)
            {
                reelStops[i] = pListReels[i].Spin();
            }
            return reelStops;
        }

        public int[] SpinReels(bool bIsCheatSpin, int[] iCheatStops)
        {
            int[] reelStops = new int[GetNumberOfReels()];
            // With the cheat flag set, each strip receives iCheatStops[i], so that array needs an
            // entry for every reel. Without the flag the loop body never runs, and a normal
            // SpinReels call supplies the result instead.
            for (int i = 0; bIsCheatSpin && i < pListReels.Size(); i++)
            {
                reelStops[i] = pListReels[i].Spin(bIsCheatSpin, iCheatStops[i]);
            }
            if (!bIsCheatSpin)
                reelStops = this.SpinReels();
            return reelStops;
        }


        public PhantomReelStrip GetReel(int reel)
        {
            return pListReels[reel];
        }

        public int GetNumberOfReels()
        {
            return pListReels.Size();
        }
    }
}

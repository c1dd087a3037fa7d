/*
 * Holds one symbol's position (set, reel and stop), its symbol ID and size, plus the renderable
 * attached to it. It also derives the packed keys that the collectables filter and slot info look
 * up.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class SymbolInfo
    {
		private int m_iSetID;
		private int m_iReelID;
		private int m_iStopID;
		private int m_iSymbolID;
		
		private uint m_SUID;
		private float m_width;
		private float m_height;
		
		private ISlotRenderable m_slotRenderable;
		
		public SymbolInfo (int SetID, int ReelID, int StopID, int SymbolID, float Width, float Height)
		{
			this.m_iSetID = SetID; 
			this.m_iReelID = ReelID; 
			this.m_iStopID = StopID; 
			this.m_iSymbolID = SymbolID;
			this.m_width = Width;
			this.m_height = Height;
			// Stop goes in the low 16 bits, reel from bit 16 and set from bit 24: set 1, reel 2,
			// stop 3 gives 0x01020003.
			this.m_SUID = (uint)((this.m_iStopID) + (this.m_iReelID << 16) + (this.m_iSetID << 24));
            this.m_slotRenderable = new NullSlotRenderables();
		}
        /// <summary>
        /// Never null: assigning null stores a fresh NullSlotRenderables instead.
        /// </summary>
        public ISlotRenderable slotRenderable 
        {
            get
            {
                return this.m_slotRenderable;
            }
            set 
            {
                this.m_slotRenderable = value;
                if (value == null)
                {
                    this.m_slotRenderable = new NullSlotRenderables();
                }
            }
        }
		
		public int iSetID
		{
			get { return this.m_iSetID; }
		}
		
		public int iReelID
		{
			get { return this.m_iReelID; }
		}
		
		public int iStopID
		{
			get { return this.m_iStopID; }
		}
		
		public int iSymbolID
		{
			get { return this.m_iSymbolID ; }
		}
		
		public uint SUID
		{
			get { return this.m_SUID; }
		}
		
		public uint SSUID
		{
			get { return (uint)((this.m_iSetID << 16) + this.m_iSymbolID); }
		}
		
		public float width
		{
			get { return this.m_width; }
		}
		
		public float height
		{
			get { return this.m_height; }
		}
		
		public uint RSUID
		{
			// Drops the stop bits, which leaves (set << 8) + reel, the same key that
			// CollectablesFilter and CollectablesSlotInfo build from a set and a reel.
			get { return (this.m_SUID >> 16); }
		}

		public static SymbolInfo CreateDummy() {
			// The packed sum wraps, so SUID is 0xFFFFFFFF and RSUID is 0xFFFF.
			return new SymbolInfo(255, 255, 65535, -1, 0, 0);
		}
		
		public void ClearRenderable()
		{
			this.m_slotRenderable = new NullSlotRenderables();
		}
		
    }
	
}

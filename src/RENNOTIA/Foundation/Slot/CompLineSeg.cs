namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One straight piece of a composite payline: its two end points, the quad built around it
	/// and the part of the payline texture it is drawn with. It is a value type, so a segment
	/// taken out of a list is a copy and has to be stored back after it is changed.
	/// </summary>
	public struct CompLineSeg
	{
		public PhantomPoint pStart;
		public PhantomPoint pEnd;
		public Quad pPaylineQuad;
		public PhantomRect uvRect;
	}
}

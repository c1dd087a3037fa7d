namespace RENNOTIA.Foundation.Slot {
public partial class OBDERELColossalPaylineRenderer
{
	/// <summary>
	/// Builds the strips of the payline in currentPayline, which DrawPayline sets just before it
	/// asks the renderer's cache for the mesh (key names the same payline). hashParams is the
	/// winning symbol count. The line runs 0.0625 past the first and last reel, as the composite
	/// lines do.
	/// </summary>
	public Quad[] CreatePaylineQuadArray(object hashParams, string key)
	{
		return BuildColossalPaylineQuads(currentPayline, System.Convert.ToInt32(hashParams), true);
	}

	/// <summary>
	/// The money burst form of the line: it runs only between the first and last reel centres,
	/// with no lead-in or lead-out.
	/// </summary>
	public Quad[] CreateMoneyBurstPaylineQuadArray(object hashParams, string key)
	{
		return BuildColossalPaylineQuads(currentPayline, System.Convert.ToInt32(hashParams), false);
	}

	/// <summary>
	/// One strip per segment between neighbouring points of the line. With winning symbols, the
	/// segments that end inside a winning box are left out and the segment leaving the last
	/// winning box is clipped to its edge, so the line never runs through the boxes.
	/// </summary>
	protected Quad[] BuildColossalPaylineQuads(int payline, int symbolCount, bool bLeadSegments)
	{
		if(payline < 0)
		{
			return null;
		}

		PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
		PhantomArrayList<PhantomPoint> points = new PhantomArrayList<PhantomPoint>();
		int iLead = bLeadSegments ? 1 : 0;

		for(int reel = 0; reel < 5; reel++)
		{
			points.Add(SlotUtilityFunctions.GetSymbolMidPosition(reel, paylineShape.GetRowForReel(reel), slotType));
		}
		if(bLeadSegments)
		{
			points.PushFront(new PhantomPoint(points.First().x - 0.0625f, points.First().y));
			points.Add(new PhantomPoint(points.Last().x + 0.0625f, points.Last().y));
		}

		PhantomArrayList<Quad> quads = new PhantomArrayList<Quad>();
		for(int i = 0; i < points.Size() - 1; i++)
		{
			int reelAtStart = i - iLead;
			int reelAtEnd = i + 1 - iLead;
			if(symbolCount > 0 && reelAtEnd <= symbolCount - 1)
			{
				continue;
			}

			Quad quad = GetQuad(points[i], points[i + 1], 9f/640f);
			if(symbolCount > 0 && reelAtStart == symbolCount - 1)
			{
				ClipQuadToPayBox(quad, payline, symbolCount);
			}
			quads.Add(quad);
		}
		return quads.ToArray();
	}
}
}

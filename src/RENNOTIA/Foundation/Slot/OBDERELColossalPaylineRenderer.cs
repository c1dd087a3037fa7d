/*
 * Draws slot payline highlights: single and money-burst paylines as quad arrays fetched from the
 * game renderer under a name built from mode, payline and symbol count. Payboxes are drawn as a
 * tinted inner texture plus an additive outer texture centred on a symbol. Sets of paylines are
 * collected as a list of shared straight segments. Geometry helpers turn a centre-line segment
 * into a thick quad (GetQuad), intersect lines or segments using (-1,-1) as the miss value
 * (GetLineIntersection), and trim a quad where it crosses the paybox of the last winning symbol
 * (ClipQuadToPayBox). DrawPaylineComposite rebuilds the segment list through
 * RefreshPaylineComposite only when its line set changes; positions, shapes and paybox sizes come
 * from SlotUtilityFunctions for slotType.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot {
public partial class OBDERELColossalPaylineRenderer: PaylineRenderer
{		
	//all of our drawables
	protected PhantomTexture		paylineDrawable;
	protected PhantomTexture		obderelInnerPaybox;
	protected PhantomTexture		obderelOuterPaybox;
	protected PhantomTileMap		paylineAnimationTileMap;

	/// <summary>
	/// Latest payline passed to DrawPayline or DrawMoneyBurstPayline.
	/// </summary>
	protected int		currentPayline;
	public SlotTypes	slotType;
	public int			numberOfLines;
	protected float		fLastPaylineChangedTime;

	/// <summary>
	/// Line set the segment list was last built from; compared on each DrawPaylineComposite call.
	/// </summary>
	protected PhantomArrayList<int> currentCompositeLines = new PhantomArrayList<int>();
	/// <summary>
	/// Deduplicated segments of every payline in currentCompositeLines, each with its quad and
	/// atlas region.
	/// </summary>
	protected PhantomArrayList<CompLineSeg> pCurrentTotalSegs = new PhantomArrayList<CompLineSeg>();

	

	public OBDERELColossalPaylineRenderer(PhantomTexture paylineDrawable,
                                      PhantomTexture obderelInnerPaybox,
	                                  PhantomTexture obderelOuterPaybox,
	                                  PhantomTileMap paylineAnimTileMap,
	                                  SlotTypes slotType,
	                                  int numberOfLines):base()
	{
		this.paylineDrawable		= paylineDrawable;
		this.obderelInnerPaybox			= obderelInnerPaybox;
		this.obderelOuterPaybox			= obderelOuterPaybox;
		this.paylineAnimationTileMap= paylineAnimTileMap;
		this.slotType				= slotType;
		this.numberOfLines			= numberOfLines;
	}

	/// <summary>
	/// Returns the rectangle of the given thickness around the segment, with corners ordered
	/// start-minus, end-minus, end-plus, start-plus, so edges 0→1 and 3→2 run parallel to the
	/// segment; ClipQuadToPayBox relies on that order.
	/// </summary>
	public Quad GetQuad(PhantomPoint	startPos, PhantomPoint	endPos, float thickness)
	{
		Quad ret;
		float pi = Mathf.PI;
		float pi2 = pi/2.0f;
		
		//first slope the line
		float dy = endPos.y - startPos.y;
		float dx = endPos.x - startPos.x;
		float theta = (float)0;
		float cos = (float)0;
		float sin = (float)0;

		float halfThick = thickness/2f;
		if(dy != 0.0f)
		{
			// Offsets follow the segment's normal, its angle plus 90 degrees. Example: start
			// (0,0), end (1,1), thickness 0.02 gives theta 135 degrees, cos about -0.7071 and sin
			// about 0.7071, so corner 0 is about (0.00707, -0.00707) and corner 3 about (-0.00707,
			// 0.00707).
			theta = Mathf.Atan2(dy, dx);
			theta += pi2;
			cos = Mathf.Cos(theta);
			sin = Mathf.Sin(theta);
			ret = new Quad(
				new PhantomPoint(startPos.x - (halfThick*cos), startPos.y - (halfThick*sin)),
				new PhantomPoint(endPos.x - (halfThick*cos), endPos.y - (halfThick*sin)),
				new PhantomPoint(endPos.x + (halfThick*cos), endPos.y + (halfThick*sin)),
				new PhantomPoint(startPos.x + (halfThick*cos), startPos.y + (halfThick*sin))
			);


			return ret;
		}
		else
		{
			// A horizontal segment needs no trigonometry: corners shift half the thickness up and
			// down in y. A zero-length segment also lands here and yields a degenerate quad.
			ret =new Quad(
				new PhantomPoint(startPos.x, startPos.y - halfThick),
				new PhantomPoint(endPos.x, endPos.y - halfThick),
				new PhantomPoint(endPos.x, endPos.y  + halfThick),
				new PhantomPoint(startPos.x, startPos.y + halfThick)
			);
		}
		return ret;	
	}

	//---------------------------------------------------------------------------------
	public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
	{
		// Intersects the two infinite lines without the segment check.
		return GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
	}

	//---------------------------------------------------------------------------------
	public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment)
	{
		// Zero denominator means parallel or coincident lines; (-1,-1) is the miss value that
		// callers test for.
		float denom = (y4-y3)*(x2-x1) - (x4-x3)*(y2-y1);
		if(denom == 0.0f) // check for parallel lines
			return new PhantomPoint(-1f, -1f);

		// ua is the hit position along the first line (0 at x1,y1, 1 at x2,y2) and ub along the
		// second; both must be in [0,1] for the segments themselves to cross. Example: (0,0)-(2,2)
		// against (0,2)-(2,0) gives denom -8 and ua 0.5, so the result is (1,1).
		float ua = ((x4-x3)*(y1-y3) - (y4-y3)*(x1-x3))/ denom;
		if(constrainToSegment)
		{
			if(ua < 0.0f || ua > 1.0f)
				return new PhantomPoint(-1f, -1f);
		
			float ub = ((x2-x1)*(y1-y3) - (y2-y1)*(x1-x3))/ denom;
			if(ub < 0f || ub > 1.0f)
				return new PhantomPoint(-1f, -1f);		
		}
		return new PhantomPoint(x1 + ua*(x2-x1), y1 + ua*(y2-y1));
	}
	//---------------------------------------------------------------------------------
	public void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
	{
		// Zero symbols leaves no paybox to clip against.
		if(symbolCount == 0)
			return;

		PaylineShape paylineShape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
		// The paybox belongs to the last winning symbol: reel symbolCount-1 at the payline's row
		// on that reel, sized by the slot type's paybox width and height.
		PhantomPoint payboxMidPoint = SlotUtilityFunctions.GetSymbolMidPosition(symbolCount-1, 
				paylineShape.GetRowForReel(symbolCount-1),
				slotType);

		PhantomRect payboxRect = new PhantomRect(payboxMidPoint.x - SlotUtilityFunctions.GetPayboxWidth(slotType)/2, 
			payboxMidPoint.y - SlotUtilityFunctions.GetPayboxHeight(slotType)/2, 
			SlotUtilityFunctions.GetPayboxWidth(slotType),
			SlotUtilityFunctions.GetPayboxHeight(slotType));

		int startIndex;
		int startIndexOpp;
		// Chooses which end of the quad moves: if corner 0 lies left of the paybox, the end
		// corners 1 and 2 are pulled onto the box edge; otherwise the start corners 0 and 3 are.
		if(quad.points[0].x < payboxRect.x)
		{
			startIndex = 1;
			startIndexOpp = 2;
		}
		else
		{
			startIndex = 0;
			startIndexOpp = 3;
		}

		PhantomPoint intersectionPoint;
		PhantomPoint intersectionPointOpp;
		
		//left
		intersectionPoint =
			GetLineIntersection(quad.points[0].x, 
								quad.points[0].y, 
								quad.points[1].x, 
								quad.points[1].y,
								payboxRect.x, 
								payboxRect.y, 
								payboxRect.x, 
								payboxRect.y + payboxRect.h,
								true);
		intersectionPointOpp =
			GetLineIntersection(quad.points[3].x, 
				quad.points[3].y, 
				quad.points[2].x, 
				quad.points[2].y,
				payboxRect.x, 
				payboxRect.y, 
				payboxRect.x, 
				payboxRect.y + payboxRect.h,
				true);

		// Each box edge is tested against the quad's long edges 0→1 and 3→2 as segments, and a hit
		// moves the chosen corner onto the crossing. Because later tests use the corners as
		// already moved, a later edge's hit overwrites an earlier one.
		if(intersectionPoint.x != -1 && intersectionPoint.y != -1)
		{
			quad.points[startIndex].x = intersectionPoint.x;
			quad.points[startIndex].y = intersectionPoint.y;
		}
		if(intersectionPointOpp.x != -1 && intersectionPointOpp.y != -1)
		{
			quad.points[startIndexOpp].x = intersectionPointOpp.x;
			quad.points[startIndexOpp].y = intersectionPointOpp.y;
		}
		
		//right
		intersectionPoint =
			GetLineIntersection(quad.points[0].x, 
				quad.points[0].y, 
				quad.points[1].x, 
				quad.points[1].y,
				payboxRect.x + payboxRect.w, 
				payboxRect.y, 
				payboxRect.x + payboxRect.w,
				payboxRect.y + payboxRect.h,
				true);
		intersectionPointOpp =
			GetLineIntersection(quad.points[3].x, 
				quad.points[3].y, 
				quad.points[2].x, 
				quad.points[2].y,
				payboxRect.x + payboxRect.w, 
				payboxRect.y, 
				payboxRect.x + payboxRect.w, 
				payboxRect.y + payboxRect.h,
				true);
		
		if(intersectionPoint.x != -1 && intersectionPoint.y != -1)
		{
			quad.points[startIndex].x = intersectionPoint.x;
			quad.points[startIndex].y = intersectionPoint.y;
		}
		if(intersectionPointOpp.x != -1 && intersectionPointOpp.y != -1)
		{
			quad.points[startIndexOpp].x = intersectionPointOpp.x;
			quad.points[startIndexOpp].y = intersectionPointOpp.y;
		}
		
		//top
		intersectionPoint =
			GetLineIntersection(quad.points[0].x, 
				quad.points[0].y, 
				quad.points[1].x, 
				quad.points[1].y,
				payboxRect.x, 
				payboxRect.y, 
				payboxRect.x + payboxRect.w, 
				payboxRect.y,
				true);
		intersectionPointOpp =
			GetLineIntersection(quad.points[3].x, 
				quad.points[3].y, 
				quad.points[2].x, 
				quad.points[2].y,
				payboxRect.x, 
				payboxRect.y, 
				payboxRect.x + payboxRect.w, 
				payboxRect.y,
				true);

		if(intersectionPoint.x != -1 && intersectionPoint.y != -1)
		{
			quad.points[startIndex].x = intersectionPoint.x;
			quad.points[startIndex].y = intersectionPoint.y;
		}
		if(intersectionPointOpp.x != -1 && intersectionPointOpp.y != -1)
		{
			quad.points[startIndexOpp].x = intersectionPointOpp.x;
			quad.points[startIndexOpp].y = intersectionPointOpp.y;
		}
		
		//bottom
		intersectionPoint =
			GetLineIntersection(quad.points[0].x, 
				quad.points[0].y, 
				quad.points[1].x, 
				quad.points[1].y,
				payboxRect.x, 
				payboxRect.y + payboxRect.h, 
				payboxRect.x + payboxRect.w, 
				payboxRect.y + payboxRect.h,
				true);
		intersectionPointOpp =
			GetLineIntersection(quad.points[3].x, 
				quad.points[3].y, 
				quad.points[2].x, 
				quad.points[2].y,
				payboxRect.x, 
				payboxRect.y + payboxRect.h,
				payboxRect.x + payboxRect.w, 
				payboxRect.y + payboxRect.h,
				true);

		// Bottom is tested last, so a crossing with the bottom edge, if the moved long edge still
		// has one, is the one kept.
		if(intersectionPoint.x != -1 && intersectionPoint.y != -1)
		{
			quad.points[startIndex].x = intersectionPoint.x;
			quad.points[startIndex].y = intersectionPoint.y;
		}
		if(intersectionPointOpp.x != -1 && intersectionPointOpp.y != -1)
		{
			quad.points[startIndexOpp].x = intersectionPointOpp.x;
			quad.points[startIndexOpp].y = intersectionPointOpp.y;
		}
	}

	/// <summary>
	/// Classification is by payline index only: with four rows every index below 20 counts,
	/// otherwise only 0–8 and 19–22. Example: payline 20 is left-side on a four-row slot but not on
	/// others.
	/// </summary>
	public bool IsLeftSidePayline(int payline)
	{
		if(SlotUtilityFunctions.GetSlotRowCount(slotType) == 4)
		{
			if(payline < 20)
				return true;
			else return false;
		}
		if(payline >= 0 && payline <= 8)
			return true;

		if(payline >= 19 && payline <= 22)
			return true;

		return false;
	}
	//---------------------------------------------------------------------------------
	public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
	{
		
		// The inner box takes the caller's tint; the outer box is drawn additively over it with no
		// colour set, both centred on the same symbol midpoint.
		RenderTransform innerRenderTransform	= new RenderTransform();	
		innerRenderTransform.color						= color;

		RenderTransform outerRenderTransform	= new RenderTransform();
		outerRenderTransform.bAdditive				= true;

		obderelInnerPaybox.DrawMid(	SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), innerRenderTransform);
		obderelOuterPaybox.DrawMid(	SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), outerRenderTransform);

	}

	public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
	{

		// currentPayline only records the latest payline; nothing in this method depends on
		// whether it changed.
		if(currentPayline != payline)
		{
			currentPayline				= payline;
		}

		
		// Cache key of the quad array, e.g. payline 3 with 4 symbols gives "payline_3-4", or
		// "freespin_payline3-4" in free-spin mode, so each mode, payline and symbol count gets its
		// own geometry.
		string  sGroupName  = (m_freeSpinMode?"freespin_payline":"payline_") +payline.ToString()+"-"+symbolCount.ToString();

		// The renderer returns the array stored under that name, with CreatePaylineQuadArray
		// passed as its builder; a null result simply draws nothing.
		PhantomQuadArrayMeshRenderable pQuadArray = 
			(PhantomQuadArrayMeshRenderable) DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				symbolCount,
				sGroupName,
				CreatePaylineQuadArray
			);
		if(null != pQuadArray)
		{
			pQuadArray.Draw(null);
		}

	}

	public override void SetLastPaylineChangedTime()
	{
		fLastPaylineChangedTime				= PhantomUtil.PhantomGetTimeMS();
	}

	public void DrawPaylineComposite(PhantomArrayList<int> lines, bool useOffset)
	{
		// With equal sizes the test only asks whether each cached line appears in the new list, so
		// order does not matter: cached {1,2} against new {2,1} keeps the old segments, while
		// {1,2} against {1,3} rebuilds them.
		bool refreshSegs = false;
		if(currentCompositeLines.Size() != lines.Size())
		{
			
			currentCompositeLines.Clear();
			for(int i = 0; i < lines.Size(); i++)
			{
				currentCompositeLines.PushBack(lines[i]);
			}
			refreshSegs = true;
		}
		else
		{
			bool foundOne = false;
			bool foundInside = false;

			for(int j = 0; j < currentCompositeLines.Size(); j++)
			{
				foundInside = false;
				for(int i = 0; i < lines.Size(); i++)
				{
					if(lines[i] == currentCompositeLines[j])
						foundInside = true;
				}
				if(foundInside == false)
				{
					foundOne = true;
					break;
				}
			}
			if(foundOne)
			{
				currentCompositeLines.Clear();
				for(int i = 0; i < lines.Size(); i++)
				{
					currentCompositeLines.PushBack(lines[i]);
				}
				refreshSegs = true;
			}
			
		}

		if(refreshSegs)
			RefreshPaylineComposite(currentCompositeLines, useOffset);

		DrawCurrentComposite();
	}

	/// <summary>
	/// Rebuilds pCurrentTotalSegs from scratch: each payline becomes six segments through seven
	/// points, and a segment already produced by an earlier payline with the same start and end is
	/// updated instead of added again.
	/// </summary>
	public void RefreshPaylineComposite(PhantomArrayList<int> paylines, bool useOffset)
	{
		PaylineShape	paylineShape;
		PhantomPoint[]  points = new PhantomPoint[7];
		CompLineSeg		compLine;
		compLine = new CompLineSeg();
		pCurrentTotalSegs.Clear();
		bool found;

		for(int p = 0; p < paylines.Size(); p++)
		{
			paylineShape = SlotUtilityFunctions.GetPaylineShape(paylines[p], slotType);

			points[0]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(0, paylineShape.GetRowForReel(0),slotType).x - 0.0625f, 
										       SlotUtilityFunctions.GetSymbolMidPosition(0,paylineShape.GetRowForReel(0),slotType).y);
			points[1]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(0, paylineShape.GetRowForReel(0), slotType).x, 
				SlotUtilityFunctions.GetSymbolMidPosition(0, paylineShape.GetRowForReel(0), slotType).y);
			points[2]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(1, paylineShape.GetRowForReel(1), slotType).x, 
				SlotUtilityFunctions.GetSymbolMidPosition(1, paylineShape.GetRowForReel(1), slotType).y);
			points[3]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(2, paylineShape.GetRowForReel(2), slotType).x, 
				SlotUtilityFunctions.GetSymbolMidPosition(2, paylineShape.GetRowForReel(2), slotType).y);
			points[4]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(3, paylineShape.GetRowForReel(3), slotType).x, 
				SlotUtilityFunctions.GetSymbolMidPosition(3, paylineShape.GetRowForReel(3), slotType).y);
			points[5]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(4, paylineShape.GetRowForReel(4), slotType).x, 
				SlotUtilityFunctions.GetSymbolMidPosition(4, paylineShape.GetRowForReel(4), slotType).y);

			points[6]		= new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(4, paylineShape.GetRowForReel(4), slotType).x + 0.0625f, 
				SlotUtilityFunctions.GetSymbolMidPosition(4, paylineShape.GetRowForReel(4), slotType).y);

			//make the lines;
			for(int i = 0 ; i < 6; ++i  )
			{
				compLine.pStart = points[i];
				compLine.pEnd = points[i+1];

				found = false;
				// A match needs both endpoints equal in the same direction; a segment with swapped
				// ends counts as new.
				for(int j = 0; !found && j < pCurrentTotalSegs.Size(); j++)
				{
					if(pCurrentTotalSegs[j].pStart.Equals(compLine.pStart))
					{
						if(pCurrentTotalSegs[j].pEnd.Equals(compLine.pEnd))
						{
							found = true;
							// A shared segment keeps its quad but takes the region of the current
							// payline, so the last payline in the list that uses it decides its
							// look. Example: for paylines {3, 20} sharing a segment, it ends with
							// the region starting at 872/1024, the one for indices 15 to 29.
							compLine = pCurrentTotalSegs[j];
							//update uv rect
							if(paylines[p] < 15)
							{
								compLine.uvRect = new PhantomRect(   848f/ 1024f,   544f /1024f,
									0f,
									128f/1024f);
							}
							else if(paylines[p] < 30)
							{
								compLine.uvRect = new PhantomRect(  872f/ 1024f,  544f /  1024f, 
									0f,
									128f/1024f);
							}
							else if(paylines[p] < 45)
							{
								compLine.uvRect = new PhantomRect(896f/1024f, 544f/1024f, 0f, 128f/1024f);
							}
							else
							{
								compLine.uvRect =  new PhantomRect(  920f / 1024f,  544f / 1024f, 8f/1024f, 128f/1024f);
							}
							pCurrentTotalSegs[j] = compLine;
						}
					}
				}
				if(!found)
				{
					// New segments get a quad 9/640 thick, and the region comes from the payline's
					// band: below 15, 15 to 29, 30 to 44, or 45 and above.
					compLine.pPaylineQuad = GetQuad(compLine.pStart, compLine.pEnd, 9f/640f);
					if(paylines[p] < 15)
					{
						compLine.uvRect = new PhantomRect(  848f/ 1024f,   544f /1024f, 0f,  128f/1024f);
					}
					else if(paylines[p] < 30)
					{
						compLine.uvRect = new PhantomRect(  872f/ 1024f,   544f /1024f,   0f,  128f/1024f);
					}
					else if(paylines[p] < 45)
					{
						compLine.uvRect = new PhantomRect(896f/1024f, 544f/1024f, 0f, 128f/1024f);
					}
					else
					{
						compLine.uvRect =  new PhantomRect(  920f / 1024f,   544f / 1024f, 8f/1024f, 128f/1024f);
					}

					pCurrentTotalSegs.Add(compLine);
				}
			}//end segment loop
		}//end payline loop
	}

	protected void DrawCurrentComposite()
	{
	}

	//////////////////////////////////////////////////////////////////////////
	// Money Burst Specific Rendering Code
	//////////////////////////////////////////////////////////////////////////	
	public virtual void DrawMoneyBurstPayline(int payline, int symbolCount, long winAmount, bool useOffset)
	{
		
		if(currentPayline != payline)
		{
			currentPayline				= payline;
		}
		
		// Uses different cache names from DrawPayline, e.g. "moneyburst_payline_3-4", so the two
		// renderings do not share a quad array.
		string  sGroupName  = (m_freeSpinMode?"freespin_moneyburst_payline_":"moneyburst_payline_") +payline.ToString()+"-"+symbolCount.ToString();

		PhantomQuadArrayMeshRenderable	pQuadArray = 
			(PhantomQuadArrayMeshRenderable) DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				symbolCount,
				sGroupName,
				CreateMoneyBurstPaylineQuadArray
				);
		
		if(null != pQuadArray)
		{
			pQuadArray.Draw(null);
		}
		
		// After the strip, a paybox is drawn on each winning reel from 0 to symbolCount-1 at the
		// payline's row, tinted with the payline's colour for this slot type and line count, so
		// payboxes sit over the strip.
		for(int i = 0 ; i < symbolCount ; ++i )
		{
			int reel	= i;
			int row		= SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(reel);
			DrawPaybox(reel,row,winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
		}
		
	}
}
}

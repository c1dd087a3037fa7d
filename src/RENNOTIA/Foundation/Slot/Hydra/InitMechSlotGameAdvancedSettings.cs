using System;
using System.Collections.Generic;
using System.Xml; // for the Schema xml file load...
using System.IO; // for the Schema xml file load...



namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Picks, once per instance, random wobble, vertical offset and seam looks for three reels. All
	/// rolls happen in the constructor, so each instance has fixed results.
	/// </summary>
	public class InitMechSlotGameAdvancedSettings
	{

		//Offset amount of up/down movement in pixels
		float fMaximiumOffsetAmount = 0.0f;

		//Variables for Setting mechanical wobble on reels, there are 3 variables relating to 3 outcomes 0,1 or 2
		public	int iPercentage_Wobble_TopEnd	=	40;
		/// <summary>
		/// Dice bands for a 1..100 roll: 40..100 is no wobble (61 in 100), 6..39 is one reel (34),
		/// and 1..5 is two reels (5). Rolls that match neither earlier test fall to the two-reel
		/// branch.
		/// </summary>
		public	int iPercentage_Wobble_Middle	=	39;
		public	int iPercentage_Wobble_Bottom	=	6;

		//Variables for Setting offset movement of up or down on the reels, in pixels, there are 3 positions 0,1 or 2
		public	int iPercentage_Offset_TopEnd	=	40;
		public	int iPercentage_Offset_Middle	=	39;
		public	int iPercentage_Offset_Bottom	=	6;

		//Variables for Setting seam results, tape or tears on the reels.
		public	int iPercentage_Seam_TopEnd		=	40;
		public	int iPercentage_Seam_Middle		=	39;
		public	int iPercentage_Seam_Bottom		=	6;



		//Some define enums which are used as list markers to change things per reel
		public const int SEAM_ENUM_ONE			= 0;
		public const int SEAM_ENUM_TWO			= 1;
		public const int SEAM_ENUM_THREE		= 2;
		public const int SEAM_ENUM_FOUR			= 3;
		public const int SEAM_ENUM_FIVE			= 4;
		public const int SEAM_ENUM_SIX			= 5;
		public const int SEAM_ENUM_SEVEN		= 6;
		public const int SEAM_ENUM_EIGHT		= 7;

		//List of the images we need to swap around for either Wobble or Off-Center,
		//Depending on emum 0,1 or 2, this list is used to determind what sprite to use from array
		//and then what order they should be displayed in eg.
		//array position will be, 0 = nowobble, 1 = medwobble, 2 = heavywobble
		PhantomArrayList<int> pList_WobbleGraphicToUse = new PhantomArrayList<int>();
		//Shuffled list of enums that start at 0 to 1 to 2 and then get shuffled and removed per wobble generation
		//this is because we need 3 mechanical overlays for every reel, same goes for seams, eg reel 1 gets
		//the enum stored in list alway at index 0 and then that piece is deleted. New index 0 is retrieved
		// and sent to reel 2, and so on of 3.
		PhantomArrayList<int> pList_ShuffleListOfWobbles = new PhantomArrayList<int>();






		PhantomArrayList<int> pList_ShuffleListOfSeams = new PhantomArrayList<int>();
		//List of random up/down amounts for per reel.
		PhantomArrayList<float> pList_ReelOffsetAmounts = new PhantomArrayList<float>();
		PhantomArrayList<PhantomTexture> pList_CleanSeams = new PhantomArrayList<PhantomTexture>();
		PhantomArrayList<PhantomTexture> pList_DirtySeams = new PhantomArrayList<PhantomTexture>();



		PhantomSprite [][][] _pSprite_FinalMechOverlays = new PhantomSprite[3][][];





		/// <summary>
		/// Order matters: the wobble list must exist before the overlays read it, and the maximum
		/// offset must be set before the offsets are drawn.
		/// </summary>
		public	InitMechSlotGameAdvancedSettings(float fSymbolHeight, AnimatingAEComposition[][][] ae_MechOverlays, 
			PhantomArrayList<PhantomTexture> pListSeamz,
			bool        bGameUsesSeamOptions,
			float fMaximumRandomYOffset = -1	)
		{


			//First determine which Graphics to use a one frame Ref AE comps
			//S0 = NO WOBBLE, S1 = MED WOBBLE AND S2 = HEAVY WOBBLE AND ADD TO LIST
			//SHUFFLE LIST SO THEN CAN BE ADDED TO PER REEL
			InitWobbleResults();
			//////Create variables for which seam the reels with use.
			SetupShuffledLists();
			////////Create Reelstrip overlays which when then assigned to which enum stored in list.
			SetUpFinalReelOverlays(ae_MechOverlays);





			////////Create reeloffsets adn asign random values to variable list for offset			
			if (fMaximumRandomYOffset == -1) {
				// -1 means use a default: with a symbol height of 200, offsets fall in -25..25
				// pixels.
				fMaximumRandomYOffset = fSymbolHeight / 8;
			}
			fMaximiumOffsetAmount = fMaximumRandomYOffset;
			// Offsets are drawn here only, so changing MaximumRandomYOffset later does not change
			// them.
			InitOffsetResults();


			////Create the two seams lists of clean and dirty and shuffle them.
			if(bGameUsesSeamOptions)
			{
			// Without seam options the seam lists stay empty; InitSeamOptionResults then adds no
			// seams.
			SetupSeams(pListSeamz);
			}




			////Determine results for Seam decision outcomes for tears and tape, assigning correct graphic.
			///only applied if bGameUsesSeamOptions
			InitSeamOptionResults(_pSprite_FinalMechOverlays, bGameUsesSeamOptions);






		}

		public	float MaximumRandomYOffset
		{
			get
			{
				return fMaximiumOffsetAmount;
			}
			set
			{
				fMaximiumOffsetAmount = value;
			}
		}

		void SetupShuffledLists()
		{
			pList_ShuffleListOfWobbles.Add(0);
			pList_ShuffleListOfWobbles.Add(1);
			pList_ShuffleListOfWobbles.Add(2);
			pList_ShuffleListOfWobbles.Shuffle();
			// The seam list holds its own copy of the same shuffled order, so taking from one
			// leaves the other intact.
			for (int i = 0; i < 3; i++)
			{
				pList_ShuffleListOfSeams.Add(pList_ShuffleListOfWobbles.At(i));
			}
		}

		public	int GetShuffledWobbleList()
		{
			// Each call removes the head, so three calls hand out 0, 1 and 2 once each in shuffled
			// order.
			int iEnum = pList_ShuffleListOfWobbles.At(0);
			pList_ShuffleListOfWobbles.RemoveAt(0);
			return iEnum;
		}

		int GetShuffledSeamList()
		{
			int iEnum = pList_ShuffleListOfSeams.At(0);
			pList_ShuffleListOfSeams.RemoveAt(0);
			return iEnum;
		}

		/// <summary>
		/// The first index is the wobble type 0..2, not a reel. Each entry needs one strip of at
		/// least 22 compositions.
		/// </summary>
		void SetUpFinalReelOverlays(AnimatingAEComposition[][/*Reel*/][/*CanvasKey*/] aeComp_MechOverlays)
		{

////// generates the final overlays and retains their alpha channels!
			for (int reel_index = 0; reel_index < _pSprite_FinalMechOverlays.Length; reel_index++)
			{
				// Three reels, one strip each, 22 symbols per strip; index 21 is the last symbol.
				_pSprite_FinalMechOverlays[reel_index] = new PhantomSprite[1][];
				for (int reelstrip_index = 0; reelstrip_index < _pSprite_FinalMechOverlays[reel_index].Length; reelstrip_index++)
				{
					_pSprite_FinalMechOverlays[reel_index][reelstrip_index] = new PhantomSprite[22];
					for (int symbol_index = 0; symbol_index < _pSprite_FinalMechOverlays[reel_index][reelstrip_index].Length; symbol_index++)
					{
                        _pSprite_FinalMechOverlays[reel_index][reelstrip_index][symbol_index] = new PhantomSprite();
						// The wobble type chosen for this reel picks which set of compositions is
						// used.
						_pSprite_FinalMechOverlays[reel_index][reelstrip_index][symbol_index].CreateFromAnimatingTileMap(aeComp_MechOverlays[pList_WobbleGraphicToUse.At(reel_index)][reelstrip_index][symbol_index].Clone());

						if (symbol_index == 21)//check only ONCE
						{
							UnityEngine.Debug.Log("WOBBLE RESULT ON REEL " + (reel_index + 1) + " == " + pList_WobbleGraphicToUse.At(reel_index));
						}
					}
				}
			}
		}







		void InitWobbleResults()
		{
			//Roll the dice to see what to do.
			int iDiceRoll = UnityEngine.Random.Range(1, 101); /// All numbers are int and exclusive

			//Based on the dice for in 1 of 3 functions, do it!
			///these values correspond to the combinations of reel-wobble that were rendered.
			///1. No Wobble Animation
			int NO_WOBBLE	=	0;
			///2. 1 Animating the others static
			int MED_WOBBLE	=	1;
			///3. 2 Animating one getting no motion
			int HVY_WOBBLE	=	2;
			if (iDiceRoll >= iPercentage_Wobble_TopEnd)///topEnd does not mean it's the lowest value!
			{
				UnityEngine.Debug.Log("WOBBLE AMOUNTS = NONE");
				pList_WobbleGraphicToUse.Add(NO_WOBBLE);
				pList_WobbleGraphicToUse.Add(NO_WOBBLE);
				pList_WobbleGraphicToUse.Add(NO_WOBBLE);
			}
			else if (iDiceRoll <= iPercentage_Wobble_Middle && iDiceRoll >= iPercentage_Wobble_Bottom)
			{
				UnityEngine.Debug.Log("WOBBLE AMOUNTS = 1 Wobble On 1 Reel");
				// Range(0, 2) gives 0 or 1: heavy wobble on 0, medium on 1. The other two reels
				// stay still.
				int iWhichReel = UnityEngine.Random.Range(0, 2);///the LAST number is EXCLUSIVE
				if (iWhichReel == 0)
				{
					pList_WobbleGraphicToUse.Add(NO_WOBBLE);
					pList_WobbleGraphicToUse.Add(NO_WOBBLE);
					pList_WobbleGraphicToUse.Add(HVY_WOBBLE);
					ShuffleWobbleList();
				}
				else
				{
					pList_WobbleGraphicToUse.Add(NO_WOBBLE);
					pList_WobbleGraphicToUse.Add(NO_WOBBLE);
					pList_WobbleGraphicToUse.Add(MED_WOBBLE);
					ShuffleWobbleList();
				}
			}
			else
			{
				UnityEngine.Debug.Log("WOBBLE AMOUNTS = 2 Wobbles On 2 Reels");
				pList_WobbleGraphicToUse.Add(NO_WOBBLE);
				pList_WobbleGraphicToUse.Add(MED_WOBBLE);
				pList_WobbleGraphicToUse.Add(HVY_WOBBLE);
				ShuffleWobbleList();
			}
		}

		void ShuffleWobbleList()
		{
			pList_WobbleGraphicToUse.Shuffle();
		}

		void InitOffsetResults()
		{
			//Roll the dice to see what to do to the reels.
			int iDiceRoll = UnityEngine.Random.Range(1, 101);
			float fNoOffset = 0.0f;
			// Both values are drawn on every roll, even when the band uses one or none of them.
			float fReel1Offset = UnityEngine.Random.Range(-MaximumRandomYOffset, MaximumRandomYOffset);
			float fReel2Offset = UnityEngine.Random.Range(-MaximumRandomYOffset, MaximumRandomYOffset);

			//Based on the dice for in 1 of 3 functions, do it!
			if (iDiceRoll >= iPercentage_Offset_TopEnd)
			{
				UnityEngine.Debug.Log("OFFSET =  NO OFFSETS AT ALL");
				pList_ReelOffsetAmounts.Add(fNoOffset);
				pList_ReelOffsetAmounts.Add(fNoOffset);
				pList_ReelOffsetAmounts.Add(fNoOffset);
			}
			else if (iDiceRoll <= iPercentage_Offset_Middle && iDiceRoll >= iPercentage_Offset_Bottom)
			{
				UnityEngine.Debug.Log("OFFSET =  1 OFFSET ON 1 REEL");

				//Add three entries to list, the latter relate to index 0, 1 and 2
				//Having the same value for 1 and 2 because we only apply that offset to reel one
				pList_ReelOffsetAmounts.Add(fReel1Offset);
				pList_ReelOffsetAmounts.Add(fNoOffset);
				pList_ReelOffsetAmounts.Add(fNoOffset);
				//Now shuffle the entries each time so it randomises which reel position has the
				//up or down offset
				pList_ReelOffsetAmounts.Shuffle();
			}
			else// that means two distort
			{
				UnityEngine.Debug.Log("OFFSET =  2 OFFSETS ON 2 REELS");

				//Add three entries to list with first and second having different offset values
				pList_ReelOffsetAmounts.Add(fReel1Offset);
				pList_ReelOffsetAmounts.Add(fReel2Offset);
				pList_ReelOffsetAmounts.Add(fNoOffset);
				//Now shuffle the entries each time so it randomises which reel position has the
				//up or down offset
				pList_ReelOffsetAmounts.Shuffle();

			}
		}

		public	float GetReelOffsetAmount(int iReel )
		{
			// iReel is 0..2; the list always holds exactly three entries.
			float fResult = pList_ReelOffsetAmounts.At(iReel);
			UnityEngine.Debug.Log("OFFSET RESULT = "+fResult);
			return fResult;
		}

		void SetupSeams(PhantomArrayList<PhantomTexture> pListSeamz)
		{
			pList_DirtySeams = new PhantomArrayList<PhantomTexture>();
			pList_CleanSeams = new PhantomArrayList<PhantomTexture>();
			// Textures 0..2 are clean and 3..7 are dirty, so at least 8 textures are needed.
			for (int i = 0; i < 3; i++)
			{
				pList_CleanSeams.Add(pListSeamz.At(i));
			}
			for (int i = 3; i < 8; i++)
			{
				pList_DirtySeams.Add(pListSeamz.At(i));
			}
			// Three clean textures cover the all-clean roll; five dirty ones cover the most a roll
			// can use, which is two.
			pList_DirtySeams.Shuffle();
			pList_CleanSeams.Shuffle();
		}

		PhantomSprite GetRandomCleanSeam()
		{
			//Get first seam of the shuffled list!
			PhantomTexture texture = pList_CleanSeams.At(0);
			PhantomSprite sprite = new PhantomSprite();
			sprite.CreateFromPhantomTexture(texture);
			// Removing the head means no texture repeats within one instance.
			pList_CleanSeams.RemoveAt(0);
			return sprite;

		}
		PhantomSprite GetRandomDirtySeam()
		{
			//Get first seam of the shuffled list!
			PhantomTexture texture = pList_DirtySeams.At(0);
			PhantomSprite sprite = new PhantomSprite();
			sprite.CreateFromPhantomTexture(texture);
			pList_DirtySeams.RemoveAt(0);
			return sprite;

		}



		void InitSeamOptionResults(PhantomSprite[][][] reelStripOverlaysIn, bool    bSeamsAreApplicable)
		{
				//Roll the dice to see what to do to the reels.
				int iDiceRoll = UnityEngine.Random.Range(1, 101);
			//Position 0 is the first element in the phantom sprite, i.e. the base mechanical layer.
			int BASE_POSITION = 0;

			_pSprite_FinalMechOverlays = reelStripOverlaysIn;



			// Every seam replaces layer 0 of symbol 21 on strip 0 of a reel. The reel index comes
			// from the shuffled list, so each reel gets exactly one seam.
			if (bSeamsAreApplicable)
				{
				////Based on the dice for in 1 of 3 functions, do it!
				if (iDiceRoll >= iPercentage_Seam_TopEnd)
				{
					UnityEngine.Debug.Log("SEAM RESULTS = NO TAPE OR TEARS SHOULD BE CLEAN");

					////Based on the result do a pList remove and assign the clean seam to that reel and position
					////reel
					////canvas position

					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());

				}
				else if (iDiceRoll <= iPercentage_Seam_Middle && iDiceRoll >= iPercentage_Seam_Bottom)
				{
					UnityEngine.Debug.Log("SEAM RESULTS = 1 REEL HAS TAPE / TEARS");
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomDirtySeam());
				}
				else// that means two distort
				{
					UnityEngine.Debug.Log("SEAM RESULTS = 2 REELS HAVE TAPE / TEARS");
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomCleanSeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomDirtySeam());
					_pSprite_FinalMechOverlays[GetShuffledSeamList()][0][21].GetAEComp().ReplaceLayerWithPhantomSprite(BASE_POSITION, GetRandomDirtySeam());
				}
			}
		}

		public	PhantomSprite[][][] ReturnAlteredMechanicalOverlays()
		{
			return _pSprite_FinalMechOverlays;
		}

	}

}

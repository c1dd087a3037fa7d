using System;
using System.IO;
using UnityEngine;


///////////////////////////////////////////////////////////////////////////////
// CheatWindow
//
// GUI control window for testing and debugging slot games
///////////////////////////////////////////////////////////////////////////////
namespace RENNOTIA.Foundation.Slot
{
	public static class CheatWindow 
	{	
		private const bool		EXTRA_DEBUG_OUTPUT			= true;


	    //--------------------- GUI Controls ------------------------------

		static int 			m_bonusSymbol, m_wildSymbol, m_scatterSymbol, m_freespinSymbol, m_lastSymbol, m_symbolCount;
		static bool 		m_bDoingFreeSpins = false;
		private static SlotTypes		m_slotType;
		private static int				m_numberOfPaylines;	// how many paylines in the game we are testing
		private static int				m_numberOfReels;	// how many reels in the game we are testing

		private static long				m_betPerLine;		// how much did we wager per payline in the last game

		
		// FOR TESTING / DEBUGGING		
		private static SlotReel[] 		m_slotReels;		// the reels that we are testing
		private static bool				m_writeToTestLog	= false;

		private static string			m_gameClassName;	// for verification input/output file paths	
		private static int[]			m_lastReelStops;  	// the set of reel stops used in the previous spin
		private static TestVerificationData m_verificationData		= null;	// currently loaded math verification info from CSV file


		// -------------------------------------------
		// Common Window Control Layout Dims
		private static readonly int SW				= Screen.width;
		/// <summary>
		/// Screen.width is read once when the class first loads, so later resolution changes do not
		/// resize the controls. For example, 1920 gives a control width of 1920/3 - 5 = 635.
		/// </summary>
		private static readonly int CWIDTH			= (SW / 3)-(5);
		private const int	CY						= 30;
		private const int	CHEIGHT					= 30;
		
		// Main Window
		private static bool		m_visible			= true;
		private static bool		m_minimized			= true;		


		private static Rect rectMainWindow 			= new Rect();
		private static Rect rectInitialWin			= new Rect(SW/6, 5, SW/9, CY);
		
		private static Rect rectHideButton			= new Rect(0, 0, SW/9, CY);
		
		/// <summary>
		/// Control rows start one and a half caption heights down (30 + 15 = 45) so they clear the
		/// HIDE/DEBUG button. Each later row adds CY, giving 45, 75, 105 and so on up to 255 for
		/// the eighth row.
		/// </summary>
		private static Rect rectPauseFsControl		= new Rect(0, CY+(CY/2), CWIDTH, CY);
		
		private static Rect rectAllowBigWinControl	= new Rect(0, CY+(CY/2)+CY, CWIDTH, CY);

		private static Rect rectRepeatLastSpinControl		= new Rect(0, CY+(CY/2)+(2*CY), CWIDTH, CY);

		private static Rect rectShowSymbolPayTestWinControl	= new Rect(0, CY+(CY/2)+(3*CY), CWIDTH, CY);

		private static Rect rectShowPaylineTestsControl		= new Rect(0, CY+(CY/2)+(4*CY), CWIDTH, CY);

		private static Rect rectShowDebugOutputControl		= new Rect(0, CY+(CY/2)+(5*CY), CWIDTH, CY);

		private static Rect rectLoadVerificationControl		= new Rect(0, CY+(CY/2)+(6*CY), CWIDTH, CY);

		private static Rect rectTestLogToFileControl	    = new Rect(0, CY+(CY/2)+(7*CY), CWIDTH, CY);

		/// <summary>
		/// Expanded height is CY*9 + CY/2 = 285, which is where the last row ends (255 + 30). Add a
		/// row here whenever a control row is added above.
		/// </summary>
		private static Rect rectSavedWin = new Rect(SW/6, 5, CWIDTH, (CY*9)+(CY/2));

		private static bool 	m_pauseBetweenFsToggle		= false; 	// controls whether we run back-to-back free spins	
		private static bool 	m_allowBigWinToggle			= true;		// controls whether big win pop-up (such as 'winner' graphics) are shown 


        ///////////////////////////////////////////////////////////////////////
        // Init()     
		//
		// Called by all games (from Foundataion) to register this debug listener to 
		// respond to slot events from the Foundataion stuff
        ///////////////////////////////////////////////////////////////////////
		public static void Init()
        {		
			m_visible		= true;
			m_minimized		= true;
			
			// The window starts collapsed to the caption button size. The expanded size comes from
			// rectSavedWin when DEBUG is pressed.
			rectMainWindow 	= rectInitialWin;
			
			m_pauseBetweenFsToggle	= false;
			m_allowBigWinToggle		= true;

			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.LINE_PAY, HandleLinePayEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandlePayoutEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLineEvent);

			
			// Tells the foundation slot machine to consider override settings
			PhantomDebug.SetTestOverrideOn(true);
			
			// Init each test window
			DebugSymbolPayTestsWindow.Init();
			DebugOutputWindow.Init();
			DebugPaylineTestsWindow.Init();
			

		}
		
		
		// Variant used by games (like Goldrun) which have not yet switched to using Foundataion Framework relevant events/listeners
		public static void Init(string gameClassName)
		{
			// The class name must be set before Init, because the verification input and test log
			// file paths are built from it.
			m_gameClassName = gameClassName;	
			
			Init();
		}

		
		
		
		///////////////////////////////////////////////////////////////////////
		// DeInit()     
		//
		// Called by all games (from Foundataion) to deregister this debug listener to 
		// respond to slot events from the Foundataion stuff
		///////////////////////////////////////////////////////////////////////
		public static void DeInit()
		{	
			// disables use of override due to 'DEBUG-ON'
			PhantomDebug.SetTestOverrideOn(false);
			
			// These calls remove the same handler delegates that Init added.
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.LINE_PAY, HandleLinePayEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, HandlePayoutEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLineEvent);
			
			
			DebugSymbolPayTestsWindow.DeInit();
			DebugOutputWindow.DeInit();
			DebugPaylineTestsWindow.DeInit();	

		}


        ///////////////////////////////////////////////////////////////////////
        // Update()     
		//
		// Called after every round finishes
        ///////////////////////////////////////////////////////////////////////
        public static void Update( 
			SlotReel[] slotReels, 
			int bonusSymbol, 
			int wildSymbol, 
			int scatterSymbol, 
			int freespinSymbol, 
			int lastSymbol, 
			int symbolCount, 
			bool doingFreeSpins, 
			SlotTypes slotType, 
			int numberOfPaylines, 
			int numberOfReels, 
			long betPerLine )
        {
        	// record info to display in the debug window
			m_slotReels 		= slotReels;
			m_bonusSymbol		= bonusSymbol;
			m_wildSymbol		= wildSymbol;
			m_scatterSymbol		= scatterSymbol;
			m_freespinSymbol	= freespinSymbol;
			m_symbolCount		= symbolCount;
			m_lastSymbol		= lastSymbol;
			m_bDoingFreeSpins 	= doingFreeSpins;
			m_slotType 			= slotType;
			m_numberOfPaylines	= numberOfPaylines;
			m_numberOfReels		= numberOfReels;
			m_betPerLine 		= betPerLine;
			
			
			// Update all sub windows
			DebugSymbolPayTestsWindow.Update();
			DebugPaylineTestsWindow.Update();
		}



        ///////////////////////////////////////////////////////////////////////
        // HandleMainGuiWindow()     		
        //
		// This window draws our GUI inside each Update frame
        ///////////////////////////////////////////////////////////////////////
		public static void HandleMainGuiWindow(int windowID)
		{
			// A new style is built on every GUI pass. It copies the skin toggle so the larger font
			// does not change the shared skin.
			GUIStyle style = new GUIStyle(GUI.skin.toggle);
			style.fontSize = 18;

			
			// HANDLE CAPTION BAR BUTTON
			if (m_minimized)
			{
				if (GUI.Button(rectHideButton, "DEBUG"))
				{
					m_minimized = false;
					// Only the size changes. The x/y position is kept so the window does not jump
					// when it expands after being dragged.
					rectMainWindow = new Rect(rectMainWindow.x, rectMainWindow.y, rectSavedWin.width, rectSavedWin.height);
				}				
			}
			else
			{
				if (GUI.Button(rectHideButton, "HIDE"))
				{
					m_minimized = true;
					// The expanded rect is saved before shrinking, so the next DEBUG press
					// restores the size the window had.
					rectSavedWin = rectMainWindow;					
					rectMainWindow = new Rect(rectMainWindow.x, rectMainWindow.y, rectHideButton.width, rectHideButton.height);
				}
			}

	

			m_pauseBetweenFsToggle = GUI.Toggle(rectPauseFsControl, m_pauseBetweenFsToggle, "Pause Between FreeSpins", style);
			m_allowBigWinToggle = GUI.Toggle(rectAllowBigWinControl, m_allowBigWinToggle, "Allow Big Win Pop-Ups", style);

			
			// repeat last spin button
			if (GUI.Button(rectRepeatLastSpinControl, "Repeat Last Spin"))
			{			
				if(m_lastReelStops != null)
				{
					// Nothing happens until SetLastReelStops has given a set of stops.
					SpinReels(m_lastReelStops);				
				}
			}

			// show/hide debug windows
			DebugSymbolPayTestsWindow.SetVisible( GUI.Toggle(rectShowSymbolPayTestWinControl, DebugSymbolPayTestsWindow.IsVisible(), "Show Symbol-Pay Tests Win", style) );
			DebugPaylineTestsWindow.SetVisible( GUI.Toggle(rectShowPaylineTestsControl, DebugPaylineTestsWindow.IsVisible(), "Show Payline Tests Win", style) );
			DebugOutputWindow.SetVisible( GUI.Toggle(rectShowDebugOutputControl, DebugOutputWindow.IsVisible(), "Show Debug Output Win", style) );

			
			// load math verification data
			if(GUI.Button(rectLoadVerificationControl, "Load Verification Data"))
			{	
				// NOTE: For games that are not yet sharing the slot foundation project...
				// we set the gameClassName variable manually after each CheatWindow.Init() call
				// and hardcode the file path	
				string verificationFilePath = "C:" +	@"\Temp" + @"\" + m_gameClassName +		"_test_input.csv" ;
				LoadVerificationData(verificationFilePath);
			}
			
			// write log info to a file for parsing or import into Excel
			bool bChangePendingTestLog = GUI.Toggle(rectTestLogToFileControl, m_writeToTestLog, "Write Log To File", style);
			// GUI.Toggle returns its state on every GUI pass. Acting only when the state changes
			// means the file name and the enable flag are set once per user click, not every
			// frame.
			if(bChangePendingTestLog!=m_writeToTestLog)
			{
				m_writeToTestLog = bChangePendingTestLog;
				if(bChangePendingTestLog==true)
				{
					// The month-day-year date gives one log file per day, and runs on the same day
					// share that file name.
					string todayDate = DateTime.Now.ToString("MM-dd-yyyy");
					string testOutputFilePath = "C:" +	@"\Temp" + @"\" + m_gameClassName +		"_test_output_" + todayDate + ".txt" ;

					PhantomDebug.SetTestLogOutputFileName(testOutputFilePath);
					PhantomDebug.SetAllowTestLogOutputToFile(true);
				}
				else
				{
					PhantomDebug.SetAllowTestLogOutputToFile(false);
				}	
			}
			
			// enables drag any place in this window
			GUI.DragWindow();
		}
		
		
		
		///////////////////////////////////////////////////////////////////////
		// Draw()     		
		//
		// Called to render windows
		///////////////////////////////////////////////////////////////////////
		public static void Draw()
		{			
			if(m_visible)
			{
				// GUI.Window returns the rect after any drag, so the result must be stored back
				// for the move to persist. The id 42 must not clash with other windows drawn in
				// the same OnGUI pass.
				rectMainWindow = GUI.Window(42, rectMainWindow, HandleMainGuiWindow, "DEBUG MODE");					 
			}
			
		

			// draw other debug windows if not minimized
			if(!m_minimized)
			{
				DebugSymbolPayTestsWindow.Draw();
				DebugOutputWindow.Draw();
				DebugPaylineTestsWindow.Draw();
			}						
		}
		
		
		
		///////////////////////////////////////////////////////////////////////
		// PUBLIC ACCESSOR FUNCTIONS
		///////////////////////////////////////////////////////////////////////
		
		// used by Foundation for FreeSpin Handling
		public static bool	IsPausedBetweenFreeSpins()		{ return m_pauseBetweenFsToggle; }		
		public static bool 	IsBigWinPopupAllowed()			{ return m_allowBigWinToggle; }
		
		// called by other test windows window to read relevant slot status
		public static int GetBonusSymbol() { return m_bonusSymbol; }
		public static int GetWildSymbol() { return m_wildSymbol; }
		public static int GetScatterSymbol() { return m_scatterSymbol; }
		public static int GetFreeSpinSymbol() { return m_freespinSymbol; }
		public static int GetLastSymbol() { return m_lastSymbol; }
		public static int GetSymbolCount() { return m_symbolCount; }
		public static bool	IsDoingFreeSpins() 				{ return m_bDoingFreeSpins; }

		public static SlotReel[] GetSlotReels()				{ return m_slotReels; }		
		public static SlotTypes GetSlotType()				{ return m_slotType; }
		public static int GetNumberOfPaylines()				{ return m_numberOfPaylines; }
		public static int GetNumberOfReels()				{ return m_numberOfReels; }
		public static TestVerificationData GetTestVerificationData() { return m_verificationData; }
		public static long GetBetPerLine()					{ return m_betPerLine; }
		public static string GetGameClassName()				{ return m_gameClassName; }
		
		public static void SetVisible(bool visible)	
		{ 
			m_visible = visible; 
		} 
		
		public static bool IsVisible()
		{
			return m_visible;
		}	
		
		public static Rect GetWindowRect()					{  return rectMainWindow; }
		
		public static void SetLastReelStops(int[] reelStops)
		{
			m_lastReelStops = reelStops;
		}


		
		//////////////////// TEST FILE I/O FUNCTIONS ///////////////////////////////
		private static void TestLog (string msg)
		{

			PhantomDebug.TestLog(msg, true);
			
		}
		
		
		///////////////////////////////////////////////////////////////////////
		// LoadVerificationData()     
		//
		// Reads a CSV file containing 'expected' game theme and paytable info.
		// Saves it to m_verificationData in TestVerificationData format
		///////////////////////////////////////////////////////////////////////
		public static bool LoadVerificationData(string filePath)
		{
			// File layout: row 0 is the header, with the name in column 1, the symbol count in
			// column 3 and the payline count in column 5. Next come one row per symbol, with the
			// name in column 1 and five pays in columns 2 to 6. Then come one row per payline,
			// with five positions in columns 1 to 5. Column 0 is never read.
			bool bSuccess			= true; 
			
			string gameName			= "unloaded";
			int slotSymbolCount		= 0;
			int paylineCount		= 0;
			
			int processedPaylines	= 0;
			
			const int PAY_COUNT				= 5;		// need info for all 5 reels			
			// These 1-element arrays are placeholders. They are replaced once the header gives the
			// real sizes.
			int[,] paytable					= new int[1,1];
			
			string[] symbolNamesArray		= new string[1];
			PaylineShape[] paylinesArray 		= new PaylineShape[1];		

			
			try
			{
			    // If the read throws, or any Convert or column index fails below, the catch
			    // reports the failure and m_verificationData keeps its earlier value.
			    string[] allLines = DeviceIO.File.ReadAllLines(filePath);
				
				// valid files must have one line for each payline, plus header line and one for each symbol type
				if(allLines.Length < 4)
				{
					bSuccess = false;
					PhantomDebug.TestLog ("!!! Verification File Not Long Enough", true);					
				}
				
			    // Setting bSuccess to false ends this loop. The continue statements below rely on
			    // that to stop reading.
			    for (int i = 0; (i < allLines.Length) && (bSuccess==true); i++) 
				{				
					TestLog("Input File - Reading Line # " + i + "--------------------------------");
					string[] splitLine = allLines[i].Split(',');
			
			        if(i == 0) 
					{ 
						// verify there are at least 6 data points for the Game Description line
						if(splitLine.Length < 6)
						{
							bSuccess = false;
							PhantomDebug.TestLog ("!!! Header Line not long enough", true);	
							
							continue;		// stop if the header line is bad
						}
						
						
						// save theme name
						gameName		= splitLine[1];
						slotSymbolCount	= Convert.ToInt32(splitLine[3]);
						paylineCount	= Convert.ToInt32(splitLine[5]);						
						TestLog("   Header Read -> " + gameName + ", Symbols: " + slotSymbolCount + ", paylines: " + paylineCount);
						
						paytable 		= new int[slotSymbolCount,PAY_COUNT];
						symbolNamesArray = new string[slotSymbolCount];
						paylinesArray	= new PaylineShape[paylineCount];
			        } 
					// save all rows by symbol index
					else if( (i) < (slotSymbolCount+1) )
					{					
						int symbolLineIndex	= (i-1);
						symbolNamesArray[symbolLineIndex]	= splitLine[1];
						
						for(int j=0; j<PAY_COUNT; j++)
						{	
							// Pays start at column 2 because column 1 holds the symbol name.
							paytable[symbolLineIndex, j] = Convert.ToInt32(splitLine[j+2]);
						}			
						
						TestLog("   Symbol Info Read: " + symbolNamesArray[symbolLineIndex]);
					}
					// save remaining rows as paylines
					else
					{
						int paylineArrayIndex = (i-slotSymbolCount-1);
						
						// Lines beyond the declared payline count make the whole load fail rather
						// than being ignored.
						if(paylineArrayIndex >= paylineCount)
						{
							bSuccess = false;
							PhantomDebug.TestLog ("!!! INPUT FILE HAS TOO MANY LINES", true);	
							
							continue;		// stop if there are too many lines
						}
						
						paylinesArray[paylineArrayIndex] = new PaylineShape(
							Convert.ToInt32(splitLine[1]), 
							Convert.ToInt32(splitLine[2]), 
							Convert.ToInt32(splitLine[3]),
							Convert.ToInt32(splitLine[4]),
							Convert.ToInt32(splitLine[5])	);					
						TestLog("   Payline Info Read for Payline Index # " + paylineArrayIndex);		
						
						
						processedPaylines++;					
					}

			    }				
				
				
				// Too few payline rows also fails, so a loaded set always has every declared
				// payline filled.
				if(processedPaylines < paylineCount)
				{
					bSuccess = false;
					PhantomDebug.TestLog ("!!! INPUT FILE DID NOT HAVE ENOUGH LINES", true);	
					
					
				}
			}
			catch
			{
				PhantomDebug.TestLog ("!!! Verification File Failed to Load. \nEnsure you don't have it open in Excel", true);
				bSuccess = false;
			}
			
			// display
			if(	bSuccess == true)
			{
				// Verification data is replaced only after a fully successful parse.
				m_verificationData = new TestVerificationData(gameName,
					paytable,
					symbolNamesArray,
					paylinesArray);

				DisplayVerificationData(m_verificationData);			
			}
			else
			{
				PhantomDebug.TestLog ("No Verification File Loaded...", true);
			}
			
			
			return 	bSuccess;  
		}// LoadVerificationData
		
		
		
		
		///////////////////////////////////////////////////////////////////////
		// DisplayVerificationData()     
		//
		// For test debugging, it dumps all TestVerificationData as read from 
		// the CSV input file for validation
		///////////////////////////////////////////////////////////////////////
		public static void DisplayVerificationData(TestVerificationData data)
		{
			if(data == null)
			{
				PhantomDebug.TestLog ("Verification Data is NULL");
				return;
			}
			
			int symbolCount 	= data.GetSymbolCount();
			int paylineCount	= data.GetPaylineCount();
			
			// display read-in data
			PhantomDebug.TestLog ("-------- Verification Data ----------");		
			PhantomDebug.TestLog ("Game Title: " + data.GetGameName());
			PhantomDebug.TestLog ("Symbol Count: "  + symbolCount);
			PhantomDebug.TestLog ("Payline Count: " + paylineCount);

			
			for(int i=0; i<symbolCount; i++)			
			{
				string symbolString = (i + " -> " + data.GetSymbolName(i) + ": ");
				int[] payInfo = data.GetSymbolPays(i);
				// Exactly five pays per symbol are printed, which matches PAY_COUNT in the loader.
				symbolString += payInfo[0] + ", " + payInfo[1] + ", " + payInfo[2] + ", " + payInfo[3] + ", " + payInfo[4] + ", ";
				PhantomDebug.TestLog (symbolString);

			}			
			
			PhantomDebug.TestLog ("Paylines ---------------------- ");
			for(int i=0;i<paylineCount; i++)			
			{
				PhantomDebug.TestLog ("Payline Index: " + i + ": " + data.GetPaylineShape(i).ToString() );
			}		
		}// DisplayVerificationData
		
		
		
		///////////////////////////////////////////////////////////////////////
		// SpinReels()     
		//
		// Cheats the next reel stop combo, and then spins the reels using
		// the specified reelStops[] values
		///////////////////////////////////////////////////////////////////////
		public static void SpinReels(int[] reelStops)
		{	
			// tell the reels to stop on the specified values after calling the REPEAT button	
			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(reelStops));
			
			// cause the reels to spin again with the last wager settings
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());	
		}
		
		
		////////////////////////////////////////////////////////////////
		// LISTENERS AND CALLBACKS
		////////////////////////////////////////////////////////////////
		private static void HandleReadyForNewSpinEvent(SlotEvent e) 
		{
			// nothing input needed by the debug script
		}
		
		
		private static void HandleLinePayEvent(SlotEvent e) 
		{
			// nothing input needed by the debug script
		}
		
		private static void HandlePayoutEvent(SlotEvent e) 
		{			
			// nothing input needed by the debug script		
		}
		
		
		private static void HandleShowWinningLineEvent(SlotEvent e) 
		{	
			// nothing input needed by the debug script		
			SlotEventShowWinningLine winInfoEvent = (SlotEventShowWinningLine) e;
			for(int j=0; j<winInfoEvent.winningLines.Size(); j++)
			{
				// nothing input needed by the debug script		
			}
		}

		
	} // CheatWindow
	
} // namespace

/*
 * Compares the game's payline shapes with the loaded test verification data and keeps the result
 * as a text report, which a draggable IMGUI window shows. Update pulls the slot type, payline
 * count and verification data from CheatWindow and rebuilds the report. Draw, called from a GUI
 * pass, shows the window only while it is visible. Init places the window at the top of the right
 * half of the screen, and the static fields hold the state between calls.
 */
using System.Text;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Debug window of the cheat tools: checks the game's payline shapes against the loaded
	/// verification data and lists the paylines that differ.
	/// </summary>
	public static class DebugPaylineTestsWindow
	{
		/// <summary>
		/// IMGUI window IDs must be unique, so this differs from the symbol-pay window's 43 and
		/// both can be open at once.
		/// </summary>
		private const int WINDOW_ID = 44;

		private static bool m_visible = false;
		private static Rect rectMainWindow;
		private static string m_report = string.Empty;

		public static void Init()
		{
			m_visible = false;
			rectMainWindow = new Rect(Screen.width / 2, 0, Screen.width / 3, Screen.height / 2 - 10);
			m_report = string.Empty;
		}

		public static void DeInit()
		{
			m_visible = false;
			m_report = string.Empty;
		}

		public static bool IsVisible()
		{
			return m_visible;
		}

		public static void SetVisible(bool visible)
		{
			m_visible = visible;
		}

		public static void Update()
		{
			TestVerificationData data = CheatWindow.GetTestVerificationData();
			if(data == null)
			{
				m_report = "No verification data loaded.";
				return;
			}

			SlotTypes slotType = CheatWindow.GetSlotType();
			int gamePaylines = CheatWindow.GetNumberOfPaylines();
			StringBuilder sb = new StringBuilder();
			int mismatches = 0;

			// A difference in payline count is reported as one mismatch of its own.
			if(gamePaylines != data.GetPaylineCount())
			{
				sb.Append("Payline count: game ").Append(gamePaylines).Append(", expected ").Append(data.GetPaylineCount()).Append('\n');
				mismatches++;
			}

			int count = Mathf.Min(gamePaylines, data.GetPaylineCount());
			for(int i = 0; i < count; i++)
			{
				PaylineShape expected = data.GetPaylineShape(i);
				PaylineShape actual = SlotUtilityFunctions.GetPaylineShape(i, slotType);
				// A shape matches when both exist, the game's shape covers at least the expected
				// reels, and every expected reel agrees; extra reels in the game's shape are
				// ignored.
				bool bSame = (actual != null && expected != null && actual.paylineIndexes.Length >= expected.paylineIndexes.Length);
				for(int reel = 0; bSame && reel < expected.paylineIndexes.Length; reel++)
				{
					if(actual.paylineIndexes[reel] != expected.paylineIndexes[reel])
					{
						bSame = false;
					}
				}

				if(!bSame)
				{
					sb.Append("Payline ").Append(i).Append(": game ").Append(actual == null ? "none" : actual.ToString()).Append(" expected ").Append(expected == null ? "none" : expected.ToString()).Append('\n');
					mismatches++;
				}
			}

			// The header goes in front only once the mismatch total is known.
			sb.Insert(0, (mismatches == 0 ? "All " + count + " paylines match.\n" : mismatches + " payline differences:\n"));
			m_report = sb.ToString();
		}

		public static void Draw()
		{
			if(m_visible)
			{
				rectMainWindow = GUI.Window(WINDOW_ID, rectMainWindow, HandleMainGuiWindow, "Payline Tests");
			}
		}

		private static void HandleMainGuiWindow(int windowID)
		{
			GUI.Label(new Rect(5, 20, rectMainWindow.width - 10, rectMainWindow.height - 25), m_report);
			GUI.DragWindow();
		}
	}
}

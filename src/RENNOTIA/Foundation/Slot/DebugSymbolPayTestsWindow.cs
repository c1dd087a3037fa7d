/*
 * Builds a text report of the last round from what CheatWindow recorded and shows it in a
 * draggable IMGUI window in the lower right of the screen. Update writes the bet per line with the
 * free-spin flag, then the wild, scatter and bonus symbols, then a grid of the symbols in view,
 * row by row. When verification data is loaded it adds each symbol's pay list. Draw shows the
 * window only while it is visible.
 */
using System.Text;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Debug window of the cheat tools: after each round it lists the symbols on the reels that
	/// just stopped, and, when verification data is loaded, the expected pays of each of them.
	/// </summary>
	public static class DebugSymbolPayTestsWindow
	{
		private const int WINDOW_ID = 43;

		private static bool m_visible = false;
		private static Rect rectMainWindow;
		private static string m_report = string.Empty;

		public static void Init()
		{
			m_visible = false;
			rectMainWindow = new Rect(Screen.width / 2, Screen.height / 2, Screen.width / 3, Screen.height / 2 - 10);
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

		/// <summary>
		/// Rebuilds the report from what CheatWindow recorded for the round.
		/// </summary>
		public static void Update()
		{
			SlotReel[] reels = CheatWindow.GetSlotReels();
			// With no reels recorded, the report says so and nothing else is built.
			if(reels == null)
			{
				m_report = "No round played yet.";
				return;
			}

			StringBuilder sb = new StringBuilder();
			int rowCount = SlotUtilityFunctions.GetSlotRowCount(CheatWindow.GetSlotType());
			TestVerificationData data = CheatWindow.GetTestVerificationData();

			sb.Append("Bet per line: ").Append(CheatWindow.GetBetPerLine()).Append(CheatWindow.IsDoingFreeSpins() ? "  (free spin)" : string.Empty).Append('\n');
			sb.Append("Wild: ").Append(CheatWindow.GetWildSymbol()).Append("  Scatter: ").Append(CheatWindow.GetScatterSymbol()).Append("  Bonus: ").Append(CheatWindow.GetBonusSymbol()).Append('\n');

			// Rows run from 1 to the row count, the rows in view; each row lists one symbol per
			// reel, padded to four characters, so a 5x3 game gives three lines of five columns.
			for(int row = 1; row <= rowCount; row++)
			{
				// Reels past the game's reel count or past the recorded array are left out, and a
				// null reel drops its column from the row.
				for(int reel = 0; reel < reels.Length && reel < CheatWindow.GetNumberOfReels(); reel++)
				{
					if(reels[reel] != null)
					{
						sb.Append(reels[reel].GetReelSymbol(row).ToString().PadLeft(4));
					}
				}
				sb.Append('\n');
			}

			if(data != null)
			{
				sb.Append("Expected pays (").Append(data.GetGameName()).Append("):\n");
				for(int i = 0; i < data.GetSymbolCount(); i++)
				{
					// Each pay is written in order after the symbol's index and name.
					int[] pays = data.GetSymbolPays(i);
					sb.Append(i).Append(' ').Append(data.GetSymbolName(i)).Append(':');
					for(int j = 0; j < pays.Length; j++)
					{
						sb.Append(' ').Append(pays[j]);
					}
					sb.Append('\n');
				}
			}
			else
			{
				sb.Append("No verification data loaded.\n");
			}

			m_report = sb.ToString();
		}

		public static void Draw()
		{
			if(m_visible)
			{
				rectMainWindow = GUI.Window(WINDOW_ID, rectMainWindow, HandleMainGuiWindow, "Symbol-Pay Tests");
			}
		}

		private static void HandleMainGuiWindow(int windowID)
		{
			GUI.Label(new Rect(5, 20, rectMainWindow.width - 10, rectMainWindow.height - 25), m_report);
			GUI.DragWindow();
		}
	}
}

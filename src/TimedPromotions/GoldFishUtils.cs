using System;

namespace TimedPromotions
{
	public static class GoldFishUtils
	{
		/// <summary>
		/// "hh:mm:ss", hours running past 24. With bShowDays, whole days are split off first:
		/// 1 day 2 h 3 min 4 s reads "1d 02:03:04".
		/// </summary>
		public static string FormatTime(FeatureTimer timer, bool bShowDays)
		{
			return FormatTime(timer != null ? timer.timeRemaining : TimeSpan.Zero, bShowDays);
		}
		
		public static string FormatTime(TimeSpan time, bool bShowDays)
		{
			if(bShowDays && time.Days > 0)
			{
				return time.Days.ToString() + "d " + time.Hours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
			}
			
			return ((int)time.TotalHours).ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
		}
	}
}

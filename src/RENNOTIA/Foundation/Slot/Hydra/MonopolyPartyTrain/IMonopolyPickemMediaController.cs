namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// The presentation of one Party Train pick'em bonus (Boardwalk / Park Place, the four corners,
	/// the character pick'em). The game hands it the prize list, runs its intro, passes the clicks
	/// on while waiting for a pick, updates and draws it every frame and ends it; times are in ms
	/// of the game clock and the returned times say when the step is over.
	/// </summary>
	public interface IMonopolyPickemMediaController
	{
		void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine);
		float PerformIntroAnimation(float fTime);
		bool IsClickInsideButton(PhantomPoint pPoint);
		float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime);
		void ResetForNewPick();
		void EnteringWaitForPick();
		void Update();
		void Draw();
		void EndBonus();
		float SkipPayout();
		float GetBonusEndTime();
	}
}

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// A prize wheel that turns its control sprite (the wheel art) and lands a chosen wedge under
	/// the pointer, which sits at angle 0. A spin waits fStartDelay ms, turns at an even speed for
	/// fSpinDuration ms, then slows to a stop over fSlowDownDuration ms; the speed is set so the
	/// wheel covers at least fDegreesPerSecond over that time and stops exactly on the wedge.
	/// The owner calls Update and Draw every frame; the wheel updates and draws its sprite.
	/// </summary>
	public class HydraWheel
	{
		protected const int WHEEL_STATE_IDLE = 0;
		protected const int WHEEL_STATE_WAITING = 1;
		protected const int WHEEL_STATE_SPINNING = 2;
		protected const int WHEEL_STATE_SLOWING = 3;
		protected const int WHEEL_STATE_LANDED = 4;

		protected PhantomSprite pSprite_Control;
		protected PhantomArrayList<HydraWheelWedge> pList_Wedges;
		protected bool bInstaSpinsEnabled;

		protected float fStartDelay;
		protected float fSpinDuration;
		protected float fSlowDownDuration;
		protected float fDegreesPerSecond;

		protected int eWheelState;
		protected float fCurrentRotation;
		protected float fSpinStartRotation;
		protected float fSpinDistance;
		protected float fSpinSpeed;
		protected float fSpinRequestTime;
		protected int iTargetWedgeID;

		public HydraWheel()
		{
			pList_Wedges = new PhantomArrayList<HydraWheelWedge>();
			bInstaSpinsEnabled = false;
			fStartDelay = 0.0f;
			fSpinDuration = 3000.0f;
			fSlowDownDuration = 1000.0f;
			fDegreesPerSecond = 360.0f;
			eWheelState = WHEEL_STATE_IDLE;
			fCurrentRotation = 0.0f;
			iTargetWedgeID = -1;
		}

		/// <summary>
		/// The sprite that shows the wheel; the wheel sets its rotation.
		/// </summary>
		public void AttachControlSprite(PhantomSprite pSprite)
		{
			pSprite_Control = pSprite;
			if (pSprite_Control != null)
			{
				pSprite_Control.SetRotation(fCurrentRotation);
			}
		}

		public void AddWedge(HydraWheelWedge pWedge)
		{
			pList_Wedges.Add(pWedge);
		}

		public void SetInstaSpinsEnabled(bool bEnabled)
		{
			bInstaSpinsEnabled = bEnabled;
		}

		/// <summary>
		/// Times of the next spin in ms, and the least speed in degrees per second.
		/// </summary>
		public void SetControlVariables(float fStartDelayIn, float fSpinDurationIn, float fSlowDownDurationIn, float fDegreesPerSecondIn)
		{
			fStartDelay = Mathf.Max(0.0f, fStartDelayIn);
			fSpinDuration = Mathf.Max(0.0f, fSpinDurationIn);
			fSlowDownDuration = Mathf.Max(0.0f, fSlowDownDurationIn);
			fDegreesPerSecond = Mathf.Max(0.0f, fDegreesPerSecondIn);
		}

		protected HydraWheelWedge GetWedge(int iWedgeID)
		{
			for (int i = 0; i < pList_Wedges.Size(); ++i)
			{
				if (pList_Wedges.At(i).iWedgeID == iWedgeID)
				{
					return pList_Wedges.At(i);
				}
			}
			return null;
		}

		/// <summary>
		/// Spins the wheel so it lands on the wedge with that id; with bRandomPositionInWedge the
		/// pointer lands anywhere inside the wedge rather than at its middle. Insta spins land it
		/// at once.
		/// </summary>
		public void SpinToWedgeID(int iWedgeID, bool bRandomPositionInWedge)
		{
			HydraWheelWedge pWedge = GetWedge(iWedgeID);
			if (pWedge == null)
			{
				Debug.LogWarning("HydraWheel: no wedge with id " + iWedgeID);
				return;
			}
			iTargetWedgeID = iWedgeID;

			float fTargetAngle = pWedge.GetCenterAngle();
			if (bRandomPositionInWedge)
			{
				// Keep clear of the wedge's edges so the pointer is plainly on it.
				fTargetAngle = pWedge.fStartAngle + pWedge.GetWidth() * Random.Range(0.15f, 0.85f);
			}

			// The pointer shows the art's angle -rotation, so the wheel must stop at -target.
			float fFinalRotation = HydraWheelWedge.NormalizeAngle(-fTargetAngle);

			if (bInstaSpinsEnabled)
			{
				SetRotation(fFinalRotation);
				eWheelState = WHEEL_STATE_LANDED;
				return;
			}

			float fMinimumDistance = fDegreesPerSecond * (fSpinDuration + fSlowDownDuration * 0.5f) / 1000.0f;
			float fCurrent = HydraWheelWedge.NormalizeAngle(fCurrentRotation);
			float fDistance = HydraWheelWedge.NormalizeAngle(fFinalRotation - fCurrent);
			while (fDistance < fMinimumDistance)
			{
				fDistance += 360.0f;
			}

			fSpinStartRotation = fCurrent;
			fSpinDistance = fDistance;
			// Even speed for the spin, then a straight slow-down to 0, covering the distance.
			float fEffectiveTime = fSpinDuration + fSlowDownDuration * 0.5f;
			fSpinSpeed = (fEffectiveTime > 0.0f) ? fDistance / fEffectiveTime : 0.0f;
			fSpinRequestTime = PhantomUtil.PhantomGetTimeMS();
			eWheelState = WHEEL_STATE_WAITING;

			if (fEffectiveTime <= 0.0f)
			{
				SetRotation(fFinalRotation);
				eWheelState = WHEEL_STATE_LANDED;
			}
		}

		public bool IsSpinning()
		{
			return eWheelState == WHEEL_STATE_WAITING || eWheelState == WHEEL_STATE_SPINNING || eWheelState == WHEEL_STATE_SLOWING;
		}

		public bool HasLanded()
		{
			return eWheelState == WHEEL_STATE_LANDED;
		}

		/// <summary>
		/// Id of the wedge under the pointer now, or -1.
		/// </summary>
		public int GetWedgeIDUnderPointer()
		{
			float fAngle = HydraWheelWedge.NormalizeAngle(-fCurrentRotation);
			for (int i = 0; i < pList_Wedges.Size(); ++i)
			{
				if (pList_Wedges.At(i).ContainsAngle(fAngle))
				{
					return pList_Wedges.At(i).iWedgeID;
				}
			}
			return -1;
		}

		public int GetTargetWedgeID()
		{
			return iTargetWedgeID;
		}

		protected void SetRotation(float fRotation)
		{
			fCurrentRotation = fRotation;
			if (pSprite_Control != null)
			{
				pSprite_Control.SetRotation(HydraWheelWedge.NormalizeAngle(fRotation));
			}
		}

		public void Update()
		{
			if (IsSpinning())
			{
				float fElapsed = PhantomUtil.PhantomGetTimeMS() - fSpinRequestTime - fStartDelay;
				if (fElapsed < 0.0f)
				{
					eWheelState = WHEEL_STATE_WAITING;
				}
				else if (fElapsed < fSpinDuration)
				{
					eWheelState = WHEEL_STATE_SPINNING;
					SetRotation(fSpinStartRotation + fSpinSpeed * fElapsed);
				}
				else if (fElapsed < fSpinDuration + fSlowDownDuration)
				{
					eWheelState = WHEEL_STATE_SLOWING;
					float fSlowTime = fElapsed - fSpinDuration;
					// Speed falls in a straight line from fSpinSpeed to 0 over the slow-down.
					float fSlowDistance = fSpinSpeed * fSlowTime - (fSpinSpeed * fSlowTime * fSlowTime) / (2.0f * fSlowDownDuration);
					SetRotation(fSpinStartRotation + fSpinSpeed * fSpinDuration + fSlowDistance);
				}
				else
				{
					SetRotation(fSpinStartRotation + fSpinDistance);
					eWheelState = WHEEL_STATE_LANDED;
				}
			}

			if (pSprite_Control != null)
			{
				pSprite_Control.Update();
			}
		}

		public void Draw()
		{
			if (pSprite_Control != null)
			{
				pSprite_Control.Draw();
			}
		}
	}
}

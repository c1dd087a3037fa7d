using System;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// This is a class that we can use whenever we wanna have an object that "progresses" on its own based on certain variables. While it is still combersome and more or less a mini game, having this class is a good start for any sort of mini game that "progresses" as the player interacts with it. Game Designers can input variables and have the class take care of the rest.
    /// </summary>
    public class ProgressiveClass
    {
        protected float m_dwUpdateTime;		//A record of the updatetime for whenever we had updated the class last
        protected float m_dwMinUpdateTime;	//The allowed minimum update
        protected float m_dwMaxUpdateTime;	//The allowed maximum update
        protected float m_dwCurrentUpdateTime;//the current amount of time we're using to tell the object when to update

        protected int m_i64ResetThreshold;		// when the current value exceeds this threshold,,after the number has gone through the random chance to reset,,,it will reset
        protected int m_i64MinIncrement;		//The minimum increase to the current variable
        protected int m_i64MaxIncrement;		// The maximum increase to the current variable
        protected int m_i64CurrentValue;		//Holder for the current variable our class is monitoring
        protected int m_i64ResetValue;			// what we reset to when we absolutely have to resset it,
        protected int m_i64Ceiling;             // a ceiling for this value
        protected double m_dResetChance;        //the rolled number will need to go through this chance to be allowed to actually reset
        protected bool m_bUseCeiling;           //if true, then this progressive monetry can reach a certain "ceiling" which means no more increasing beyond what value you set this one

        public ProgressiveClass(int i64CurrentValue, int i64MinIncrement, int i64MaxIncrement, int i64ResetThreshold, int i64ResetValue, int i64Ceiling, bool bUseCeiling, float dwMinUpdateTime, float dwMaxUpdateTime, double dResetChance)
        {
            m_i64CurrentValue = i64CurrentValue;
            m_i64MinIncrement = i64MinIncrement;
            m_i64MaxIncrement = i64MaxIncrement;
            m_i64ResetThreshold = i64ResetThreshold;
            m_i64ResetValue = i64ResetValue;
            m_dwMinUpdateTime = dwMinUpdateTime;
            m_dwMaxUpdateTime = dwMaxUpdateTime;
            m_dResetChance = dResetChance;
            m_bUseCeiling = bUseCeiling;
            m_i64Ceiling = i64Ceiling;

            CalculateCurrentUpdateTime();

            //Initialize the time so we can compare it in the Update()
            m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();
        }

        ~ProgressiveClass()
        {
        }

        public int GetCurrentValue()
        {
            return m_i64CurrentValue;
        }

        public void SetCurrentValue(int i64NewValue)
        {
            m_i64CurrentValue = i64NewValue;
        }

        public void DecreaseCurrentValue(int i64DecreaseBy)
        {
            m_i64CurrentValue -= i64DecreaseBy;
        }

        public void ResetCurrentValue()
        {
            m_i64CurrentValue = m_i64ResetValue;
        }

        public bool Update()
        {
            // Times are in PhantomGetTimeMS units. An update happens only after the randomly
            // chosen interval has elapsed since the last one.
            if (PhantomUtil.PhantomGetTimeMS() - m_dwUpdateTime >= m_dwCurrentUpdateTime)
            {
                if (m_i64MaxIncrement > m_i64MinIncrement)
                {
                    // Random.Range for int excludes the upper bound, so +1 makes the max increment
                    // possible. For example, min 5 and max 10 gives a step from 5 to 10.
                    m_i64CurrentValue += UnityEngine.Random.Range(m_i64MinIncrement, m_i64MaxIncrement + 1);
                }
                else
                {
                    m_i64CurrentValue += m_i64MinIncrement;
                }

                // The ceiling is applied before the reset check, so a ceiling below the threshold
                // means the value never resets on its own.
                if (m_bUseCeiling && m_i64CurrentValue > m_i64Ceiling)
                {
                    m_i64CurrentValue = m_i64Ceiling;
                }

                if (m_i64CurrentValue >= m_i64ResetThreshold &&
                    UnityEngine.Random.Range(0f, 1f) < m_dResetChance)
                {
                    m_i64CurrentValue = m_i64ResetValue;
                }

                CalculateCurrentUpdateTime();

                //Record your time
                m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();
                return true;
            }
            return false;
        } // updatebonusgameprogressive

        //Function to pick the number being used to figure out when next to update the progressive
        public void CalculateCurrentUpdateTime()
        {
            if (m_dwMaxUpdateTime > m_dwMinUpdateTime)
            {
                // When max is not greater than min, the interval is fixed at the min.
                m_dwCurrentUpdateTime = UnityEngine.Random.Range(m_dwMinUpdateTime, m_dwMaxUpdateTime);
            }
            else
            {
                m_dwCurrentUpdateTime = m_dwMinUpdateTime;
            }
        }
    }
}

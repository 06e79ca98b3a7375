/*
 * Serializable record for one tracked timer: its ID, wall-clock start and accumulated seconds.
 */
using System;
using UnityEngine;




namespace Assets.com.cyborgAssets.time.timeyTrackerSystem
{
    [Serializable]
    public class TrackedTimeObject
    {

        #region INTRO 

        public String uniqueID;
        public DateTime startTime;

        public float accumulatedTimeSeconds;

        #endregion


    }

}

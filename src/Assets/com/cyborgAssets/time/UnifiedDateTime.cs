/*
 * Gives the timing code one source for the current time, returning local DateTime.Now.
 */
using System;




namespace Assets.com.cyborgAssets.time
{
    public class UnifiedDateTime
    {

        #region INTRO 


        #endregion




        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion




        //---------------------

        #region UPDATE METHODS


        #endregion




        //---------------------
        #region GET METHODS

        public static DateTime Now()
        {
            // Local time, so the values follow the device clock and its time zone.
            return DateTime.Now;
        }

        #endregion




        //---------------------
        #region TRIGGERS

        #endregion


    }

}

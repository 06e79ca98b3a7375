/*
 * Static formatting helpers for UI text: large numbers shortened with K, M, B or T suffixes,
 * seconds as MM:SS, and fractions as percentages. The suffix formatter uses the invariant culture,
 * while the time and percentage helpers format with the current culture. The MonoBehaviour part
 * exists only for the testDouble editor button.
 */
using System;
using System.Globalization;
using UnityEngine;




namespace Assets.com.cyborgAssets.utils.strings
{
    public class StringFormatterCyborg : MonoBehaviour
    {

        #region INTRO 
        public double testDouble;
        #endregion
        


        //---------------------

        #region GET METHODS

        public static string GetKMBTString(double number)
        {
            string prefixedNumber = string.Empty;




            // Every negative number also takes this branch. The required digit shows zero as "0".
            if (number < 10000.0)
            {
                // Less than 10K, use Comma format
                prefixedNumber = number.ToString("#,0", CultureInfo.InvariantCulture);
                // e.g. 1234.4 gives "1,234"; the format has no decimals, so values are rounded to
                // whole numbers.
                return prefixedNumber;

            }
            else if (number < 1000000.0)
            {
                // 10K to less than 1,000K, make it K
                prefixedNumber = number.ToString("#,##0,.####K", CultureInfo.InvariantCulture);
                // One comma right before the point divides by 1,000: 12345 gives "12.345K" and
                // 250000 gives "250K".
                return prefixedNumber;
            }
            else if (number < 1000000000.0)
            {
                // 1M to less than 1,000M, eg. 5.12M
                prefixedNumber = number.ToString("#,##0,,.####M", CultureInfo.InvariantCulture);
                // Two scaling commas divide by a million: 5120000 gives "5.12M".
                return prefixedNumber;
            }
            else if (number < 1000000000000.0)
            {
                // 1B to less than 1,000B
                prefixedNumber = number.ToString("#,##0,,,.####B", CultureInfo.InvariantCulture);
                // Three scaling commas divide by a billion, e.g. 2500000000 gives "2.5B"; four, in
                // the last branch, divide by a trillion.
                return prefixedNumber;
            }
            else
            {
                // 1T and above
                prefixedNumber = number.ToString("#,##0,,,,.####T", CultureInfo.InvariantCulture);

                return prefixedNumber;
            }
        }


        public static string Get_MM_SS_Time(float timeInSeconds)
        {
            // Minutes and Seconds are components, not totals, so hours drop out: 3725 s gives
            // "02:05", and 75.9 s gives "01:15".
            TimeSpan t = TimeSpan.FromSeconds(timeInSeconds);
            string answer = string.Format("{0:D2}:{1:D2}",
                            t.Minutes,
                            t.Seconds);
            return answer;
        }


        public static string GetPercentage_DD_FF(float percentage)
        {
            // P2 multiplies by 100, so 0.1234 shows as 12.34 with the current culture's percent
            // sign and spacing.
            string answer = string.Format("{0:P2}", percentage);


            return answer;
        }
        #endregion




        //---------------------
        #region TRIGGERS




        #region test editor


        [EditorButton]
        void TestString()
        {
            Debug.Log(GetKMBTString(testDouble));
        }
        #endregion

        #endregion


    }

}

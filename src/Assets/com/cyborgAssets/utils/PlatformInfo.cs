/*
 * Static check for whether the running player is Android or iOS, based on Application.platform. In
 * the editor, Application.platform reports an editor platform, so this returns false in Play mode
 * whatever the build target.
 */
using UnityEngine;




namespace Assets.com.cyborgAssets.utils
{
    public class PlatformInfo : MonoBehaviour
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


        public static bool IsAndroid_OR_IOS()
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return true;
            }
            return false;
        }

        #endregion


        //---------------------
        #region TRIGGERS

        #endregion


    }

}

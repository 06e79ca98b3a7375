/*
 * Applies awakeTargetFrameRate to Application.targetFrameRate in Awake; Unity ignores the value
 * where vSync controls the frame rate.
 */
using UnityEngine;




namespace Assets.com.cyborgAssets.utils
{
    public class SetApplicationTargetFrameRate: MonoBehaviour
    {

        #region INTRO


        public int awakeTargetFrameRate = 60;

        #endregion


        //---------------------

        #region UPDATE METHODS

        void Awake()
        {
            Application.targetFrameRate = awakeTargetFrameRate;
        }
        #endregion

    }

}

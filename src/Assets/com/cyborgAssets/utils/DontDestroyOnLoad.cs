/*
 * Keeps the GameObject it sits on alive across scene loads by passing it to DontDestroyOnLoad in
 * Awake; Unity applies this only to root GameObjects.
 */
using UnityEngine;




namespace Assets.com.cyborgAssets.utils
{
    public class DontDestroyOnLoad : MonoBehaviour
    {

        #region INTRO 

        #endregion


        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion


        //---------------------

        #region UPDATE METHODS

        void Awake()
        {
            DontDestroyOnLoad(this.gameObject);
        }
        #endregion


        //---------------------
        #region GET METHODS

        #endregion


        //---------------------
        #region TRIGGERS

        #endregion


    }

}

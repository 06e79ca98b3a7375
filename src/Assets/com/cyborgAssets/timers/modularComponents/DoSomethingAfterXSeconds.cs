/*
 * Fires the component's UnityEvent after a delay. DoSomethingAfter registers a Timer for
 * waitSeconds, and its callback invokes eventMine, so actions wired in the inspector can be
 * delayed. Each call registers a separate Timer.
 */
using UnityEngine;
using UnityEngine.Events;



namespace Assets.com.cyborgAssets.timers.modularComponents
{
    public class DoSomethingAfterXSeconds : MonoBehaviour
    {

        #region INTRO 

        public UnityEvent eventMine;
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

        public void DoSomethingAfter(float waitSeconds)
        { 
            Timer.Register(waitSeconds, () =>
            {
                eventMine.Invoke();
            }, null, false, true, this);
        }

        #endregion




        //---------------------
        #region TRIGGERS

        #endregion


    }

}

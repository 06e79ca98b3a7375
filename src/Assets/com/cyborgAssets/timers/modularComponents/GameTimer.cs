/*
 * Runs one countdown at a time and shows the remaining time on an optional label as MM:SS.
 * StartCountdown cancels the held Timer and registers a new one. The update callback reads the
 * remaining time, writes it to the label, and forwards elapsed and remaining seconds to the
 * caller's OnUpdate. Completion goes straight to the caller's OnComplete. Pause and resume act on
 * the held timer, and Awake exposes the component through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.com.cyborgAssets.utils.strings;



namespace Assets.com.cyborgAssets.timers.modularComponents
{

    public class GameTimer : MonoBehaviour
    {
        #region INTRO 
        public bool isSimpleSingleton = true;
        public static GameTimer instance;


        public Text timerLabel;


        float _duration;
        /// <summary>
        /// Last remaining time read in the update callback, kept for the label and OnUpdate.
        /// </summary>
        float _remainingTime;

        #endregion


        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion




        //---------------------

        #region UPDATE METHODS

        void Awake()
        {
            instance = this;
        }

        #endregion



        //---------------------
        #region GET METHODS

        #endregion




        //---------------------
        #region TRIGGERS

        Timer timer;

        #region editor tests

        [EditorButton]
        void TestStartTimer()
        {
           StartCountdown(120, () =>
            {
                Debug.Log("Timer doen");

            }, (float secondsElapsed, float remainingTime) =>
            {
                Debug.Log(secondsElapsed + "seconds elapsed,   remaining time =    " + remainingTime);
            });
        }

        #endregion



        public void StartCountdown(float duration,System.Action OnComplete,System.Action<float,float> OnUpdate)
        {

            _duration = duration;    
            // Cancelling before replacing stops an earlier countdown from still updating the label
            // or firing its OnComplete.
            Timer.Cancel(timer);

            // optional on update 
            timer = Timer.Register(duration, OnComplete, (secondsElapsed) =>
              {
                  // The lambda reads the timer field when it runs, after Register has returned and
                  // the field holds the new timer.
                  _remainingTime = timer.GetTimeRemaining();
                  
                  if (timerLabel != null)
                  {
                      // e.g. 75.4 remaining seconds shows as 01:15.
                      timerLabel.text = StringFormatterCyborg.Get_MM_SS_Time(_remainingTime);
                  }

                  // OnUpdate is optional, so callers that only need completion can pass null.
                  if (OnUpdate != null)
                  { OnUpdate(secondsElapsed, _remainingTime); }
              },false,false,this);








        }

        [EditorButton]
        public void PauseCountdown()
        {
            // Null before the first StartCountdown, so pausing early does nothing.
            if (timer != null)
            {
                timer.Pause();
            }
        }


        [EditorButton]
        public void ResumeCountdown()
        {
            if (timer != null)
            {
                timer.Resume();
            }
        }


        #endregion


    }

}

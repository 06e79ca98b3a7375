/*
 * Alternates an Image between two sprites each time a Timer registered with durationSeconds fires.
 * It can also steer a ScaleUpDown so it grows while sprite2 shows and shrinks while sprite1 shows.
 * Start launches it when autoStart is set. StartAnimation cancels any held timer before
 * registering a new one, so a restart leaves only one flip timer. StopAnimation cancels it and
 * leaves whichever sprite was showing.
 */
using Assets.com.cyborgAssets.timers.modularComponents;
using UnityEngine;
using UnityEngine.UI;




namespace Assets.com.cyborgAssets.tweens
{

    public class Flip2ImagesAnimation : MonoBehaviour
    {
        #region INTRO 

        public bool useScaleUpDown;
        public ScaleUpDown scaleUpDown;


        public bool autoStart;
        public Image image;
        public Sprite sprite1;
        public Sprite sprite2;

        [Tooltip("duration of each image")]
        public float durationSeconds = 0.1f;
        private Timer timer;

        #endregion



        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion



        //---------------------

        #region UPDATE METHODS

        void Start()
        {
            if (autoStart)
            {
                StartAnimation();
            }
        }
        #endregion



        //---------------------
        #region GET METHODS

        [EditorButton]
        public void StartAnimation()
        {
            if (timer != null)
            {
                // Without this cancel, repeated starts would run several flip timers at once and
                // the flips would interleave.
                timer.Cancel();
            }

            timer = Timer.Register(durationSeconds, () =>
              {
                  FlipImage();
              }, null, true,true,this);
        }


        [EditorButton]
        public void StopAnimation()
        {
            if (timer != null)
            {
                timer.Cancel();

            }
        }


        [EditorButton]
        public void FlipImage()
        {
            // Anything other than sprite1, including null or sprite2, switches to sprite1, so an
            // empty image starts on sprite1.
            if (image.sprite == sprite1)
            {
                image.sprite = sprite2;

                if (useScaleUpDown)
                {
                    // Turning the ScaleUpDown to grow on sprite2 and shrink on sprite1 keeps the
                    // pulse in step with the flips.
                    scaleUpDown.SetScaleAnimationDirection(true);
                }

            }
            else
            {
                image.sprite = sprite1;
                if (useScaleUpDown)
                {
                    scaleUpDown.SetScaleAnimationDirection(false);
                } 
            }
        }

        #endregion



        //---------------------
        #region TRIGGERS

        #endregion


    }

}

/*
 * Pulses a transform between minScale and maxScale every frame. It lerps toward the current goal
 * and turns around once the scale's squared magnitude comes within threshold of the goal's. It can
 * also switch an Image to tapSprite while the scale is below tapSpriteScaleActivationThreshold,
 * and to normalSprite otherwise. With counting on, it disables itself after deactivationCount
 * arrivals at the minimum and restores the scale captured in Awake. Other code steers the
 * direction through SetScaleAnimationDirection and restarts it with ResetScaleAndStartAnimation.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.com.cyborgAssets.tweens
{
    public class ScaleUpDown : MonoBehaviour
    {

        #region INTRO 
        public bool startDisabled;
        public Vector3 minScale;
        public Vector3 maxScale;

        public bool tapFingerAnimation;
        public Image image;
        public Sprite normalSprite;
        public Sprite tapSprite;

        public string help = "if min scale is 1, make this 1.1";
            


        public Vector3 tapSpriteScaleActivationThreshold = Vector3.one;
        /// <summary>
        /// Lerp factor per second; at 60 fps it is about 0.083, so each frame covers roughly 8% of
        /// the remaining gap and never fully reaches the goal, which is why threshold exists.
        /// </summary>
        public float smoothing = 5f;
        /// <summary>
        /// Compared against squared magnitudes, not distances: with maxScale (1.1,1.1,1.1), whose
        /// square is 3.63, the pulse turns once the current squared magnitude reaches 3.23.
        /// </summary>
        public float threshold = 0.4f;
        [Header("Public for debug")]
        [SerializeField]
        Vector3 defaultScale;

        public bool isCountEnabled;
        public int deactivationCount = 3;
        /// <summary>
        /// Arrivals at the minimum since the last reset; set back to 0 when it reaches
        /// deactivationCount.
        /// </summary>
        int _count;

        bool isIncreasing = true;
        #endregion



        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion



        //---------------------

        #region UPDATE METHODS

        void Awake()
        {

            defaultScale = this.transform.localScale;

        }
        void Start()
        {
            if (startDisabled)
            {
                // A disabled component gets no Update calls, so the pulse stays still until
                // something enables it.
                this.enabled = false;
            }
            else
            {
                this.enabled = true;

            }
        }
        

        void Update()
        {

             Vector3 newScale = this.transform.localScale;
            if (isIncreasing)
            {
                // Vector3.Lerp clamps its factor to 1, so a very long frame snaps straight to
                // maxScale.
                newScale = Vector3.Lerp(newScale, maxScale, smoothing * Time.deltaTime);

                // Check to see if we're close enough to the required scale.
                if (newScale.sqrMagnitude + threshold >= maxScale.sqrMagnitude) isIncreasing = false;
            }
            else
            {
                newScale = Vector3.Lerp(newScale, minScale, smoothing * Time.deltaTime);

                // Check to see if we're close enough to the required scale.
                if (newScale.sqrMagnitude - threshold <= minScale.sqrMagnitude)
                {
                    isIncreasing = true;

                    if (isCountEnabled)
                    {
                        // One count per arrival at minScale; with deactivationCount 3, the third
                        // arrival stops the pulse.
                        _count++;
                        if (_count >= deactivationCount)
                        {
                            _count = 0;
                            // deactivate it
                            this.enabled = false; 
                            ResetScale();
                            // Returning here skips the scale write at the end, so the transform
                            // keeps defaultScale instead of the lerped value.
                            return;
                        }
                    }

                    
                }
            }



            // animate hand 
            if (tapFingerAnimation)
            {
                // Squared magnitudes again; Vector3.one gives 3, so tapSprite shows while the
                // scale's squared length is under 3.
                if (newScale.sqrMagnitude < tapSpriteScaleActivationThreshold.sqrMagnitude)
                {


                    // Assigning only on change avoids resetting the sprite every frame.
                    if (image.sprite != tapSprite)
                    {
                        image.sprite = tapSprite;
                    }
                }
                else
                {
                    if (image.sprite != normalSprite)
                    {
                        image.sprite = normalSprite;

                    }
                }
            }

            // Update the scale.

            this.transform.localScale = newScale;
        }

        #endregion



        //---------------------
        #region GET METHODS
        public void ResetScaleAndStartAnimation(int _deactivationCount)
        {
            deactivationCount = _deactivationCount;

            // The pulse restarts from the default scale; the direction keeps its last value.
            ResetScale();
            this.enabled = true;
        }


		public void SetScaleAnimationDirection(bool _isIncreasing)
		{
            // Takes effect on the next Update, turning the pulse mid-way without waiting for a
            // threshold.
            isIncreasing = _isIncreasing;
        }


        public void ResetScale()
        {
            this.transform.localScale = defaultScale;
        }
        #endregion




        //---------------------
        #region TRIGGERS

        #endregion


    }

}

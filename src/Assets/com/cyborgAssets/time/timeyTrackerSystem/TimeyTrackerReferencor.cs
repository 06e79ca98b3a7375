/*
 * Holds a serialized TimeyTracker reference on a scene object, so loading the scene also loads
 * that asset.
 */
using Assets.com.cyborgAssets.time;
using UnityEngine;



namespace Assets.com.cyborgAssets.time.timeyTrackerSystem
{

    public class TimeyTrackerReferencor : MonoBehaviour
    {



        [Header("ensures timey object included in build")]
        public TimeyTracker timeTracker;

 

    }


}

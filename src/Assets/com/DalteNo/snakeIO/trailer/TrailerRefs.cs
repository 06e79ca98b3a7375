/*
 * Holds references to the trailer and test components in one scene object, published through the
 * static instance. Awake sets instance, so a read before this object's Awake sees null, and a
 * second TrailerRefs replaces the first.
 */
using Assets.com.cyborg.voodooSauce;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// Scene-wide references to the trailer tools. instance is set in Awake.
    /// </summary>
    public class TrailerRefs : MonoBehaviour
    {
        #region INTRO
        public static TrailerRefs instance;

        public TrailerManager trailerManager;
        public TimelineManagerTrailerSnakeIO timelineManagerTrailerSnakeIO;
        public VoodooCreativeDashboard voodooCreativeDashboard;
        public TimelinePlayer timelinePlayer;
        public VoodooCameraDashboard voodooCameraDashboard;
        public MovementProfiler_SnakerIO movementProfiler_SnakerIO;
        public ABTest_SyncTransforms aBTest_SyncTransforms;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Awake()
        {
            instance = this;
        }

        #endregion
    }
}

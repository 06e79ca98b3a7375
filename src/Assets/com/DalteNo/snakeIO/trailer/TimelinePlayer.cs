/*
 * Holds inspector references to two timelines and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.Playables;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// The recorded trailer timelines.
    /// </summary>
    public class TimelinePlayer : MonoBehaviour
    {
        #region INTRO
        public PlayableDirector t_1_firstTimeline;
        public PlayableDirector t_5_kill5SnakesTimeline;
        #endregion
    }
}

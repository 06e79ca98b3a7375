/*
 * After a delay, optionally re-skins every non-local snake from recordedEnemySkins and then plays
 * the given timeline. Both steps run inside one Timer callback, so the skins go on the snakes that
 * are listed when the delay ends.
 */
using System.Collections.Generic;
using Assets.com.cyborgAssets.utils.math;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;
using UnityEngine.Playables;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// Plays a recorded timeline after a delay, first putting the recorded skins on the opponents.
    /// </summary>
    public class TimelineManagerTrailerSnakeIO : MonoBehaviour
    {
        #region INTRO
        public bool autoApplyTrailerSkins = true;
        public List<int> recordedEnemySkins = new List<int>();
        #endregion


        //---------------------
        #region GET METHODS

        public void StartTimelineWithDelay(float delay, PlayableDirector _timeline)
        {
            // The arguments mean no update callback, no loop and scaled time, with this component
            // as owner, so destroying this component before the delay ends cancels the callback
            // and the timeline never plays.
            Timer.Register(delay, () =>
            {
                // The count check keeps the Mod and the list index below away from an empty list.
                if (autoApplyTrailerSkins && recordedEnemySkins.Count > 0)
                {
                    int _enemyIndex = 0;

                    foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
                    {
                        if (_snake.IsLocalPlayer()) continue;

                        // Only non-local snakes advance the counter, so with recorded skins 4 and
                        // 7 and three opponents, the opponents get 4, 7 and 4.
                        _snake.snakeSkinModule.ApplySkin(recordedEnemySkins[MathCyborg.Mod(_enemyIndex++, recordedEnemySkins.Count)]);
                    }
                }

                _timeline.Play();
            }, null, false, false, this);
        }

        #endregion
    }
}

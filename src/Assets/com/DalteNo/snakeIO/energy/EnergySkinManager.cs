/*
 * Chooses the energy skin index. While the system is enabled, Update copies the local player's
 * snake skin index each frame, mapped onto the energy skin count through Mod. The two trailer
 * methods step the index by one.
 */
using System.Collections.Generic;
using Assets.com.cyborgAssets.utils.math;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.energy
{
    /// <summary>
    /// Picks the energy skin. While isSystemEnabled it follows the local player's skin index.
    /// </summary>
    public class EnergySkinManager : MonoBehaviour
    {
        #region INTRO
        public bool isSystemEnabled = true;
        public List<Sprite> energySkins = new List<Sprite>();
        public int currentSkinIndex;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Update()
        {
            SnakePlayer _localPlayer = ManagersRefs.instance.localPlayer;

            if (isSystemEnabled && _localPlayer != null)
            {
                // Rewritten every frame, so a trailer step lasts only until the next Update,
                // unless isSystemEnabled is false or there is no local player.
                currentSkinIndex = MathCyborg.Mod(_localPlayer.snakeSkinModule.currentSkinIndex, energySkins.Count);
            }
        }

        #endregion


        //---------------------
        #region GET METHODS

        [EditorButton]
        public void Trailer_NextSkin()
        {
            currentSkinIndex = MathCyborg.Mod(currentSkinIndex + 1, energySkins.Count);
        }

        [EditorButton]
        public void Trailer_PreviousSkin()
        {
            currentSkinIndex = MathCyborg.Mod(currentSkinIndex - 1, energySkins.Count);
        }

        #endregion
    }
}

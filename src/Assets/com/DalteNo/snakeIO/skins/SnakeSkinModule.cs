/*
 * Tracks which of a snake's skins it wears, by index only. ApplySkin stores the index mapped onto
 * the skin count, and the two trailer methods step it by one through ApplySkin.
 */
using System.Collections.Generic;
using Assets.com.cyborgAssets.utils.math;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.skins
{
    /// <summary>
    /// A snake's skins, the index of the one it wears and the white outline flag.
    /// </summary>
    public class SnakeSkinModule : MonoBehaviour
    {
        #region INTRO
        public List<Sprite> skins = new List<Sprite>();
        public int currentSkinIndex;
        public bool isWhiteOutlineEnabled;
        #endregion


        //---------------------
        #region GET METHODS

        public void ApplySkin(int _index)
        {
            // Only the index changes here. EnergySkinManager reads it each frame for the local
            // player.
            currentSkinIndex = MathCyborg.Mod(_index, skins.Count);
        }

        [EditorButton]
        public void Trailer_NextSkin()
        {
            ApplySkin(currentSkinIndex + 1);
        }

        [EditorButton]
        public void Trailer_PreviousSkin()
        {
            ApplySkin(currentSkinIndex - 1);
        }

        #endregion
    }
}

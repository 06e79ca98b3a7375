using Assets.com.DalteNo.snakeIO;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.cyborgAssets.gui.oneMethod.snakeIO
{
    /// <summary>
    /// Sits at the local player's position plus offset each frame. instance is set in Awake.
    /// </summary>
    public class CharacterThumbTracker_Cyborg : MonoBehaviour
    {
        #region INTRO
        public static CharacterThumbTracker_Cyborg instance;
        public Vector3 offset;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Awake()
        {
            instance = this;
        }

        void LateUpdate()
        {
            SnakePlayer _localPlayer = ManagersRefs.instance.localPlayer;

            if (_localPlayer != null)
            {
                transform.position = _localPlayer.transform.position + offset;
            }
        }

        #endregion
    }
}

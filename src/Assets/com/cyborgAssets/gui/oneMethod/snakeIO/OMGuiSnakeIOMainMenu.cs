/*
 * Gives other code one shared handle to the main menu object, through which it can hide the menu
 * by deactivating that object.
 */
using UnityEngine;

namespace Assets.com.cyborgAssets.gui.oneMethod.snakeIO
{
    /// <summary>
    /// The main menu GUI object. instance is set in Awake.
    /// </summary>
    public class OMGuiSnakeIOMainMenu : MonoBehaviour
    {
        #region INTRO
        public static OMGuiSnakeIOMainMenu instance;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Awake()
        {
            // A later Awake on another copy replaces this reference.
            instance = this;
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void HideGUI()
        {
            // Deactivating the whole GameObject also stops updates on its children, since they are
            // no longer active in the hierarchy.
            gameObject.SetActive(false);
        }

        #endregion
    }
}

using UnityEngine;

namespace Assets.com.DalteNo.SimpleMVCPro.Other
{
    /// <summary>
    /// The run's state (started, paused, loss disabled) and the in-game GUI. instance is set in Awake.
    /// </summary>
    public class MainMenuGUISnakeIO : MonoBehaviour
    {
        #region INTRO
        public static MainMenuGUISnakeIO instance;

        public GameObject inGameGUI;
        public bool isGameStarted;
        public bool isGamePaused;
        public bool isLossDisabled;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Awake()
        {
            instance = this;
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void StartButtonActions()
        {
            isGameStarted = true;
            isGamePaused = false;
            Time.timeScale = 1;
            inGameGUI.SetActive(true);
        }

        #endregion
    }
}

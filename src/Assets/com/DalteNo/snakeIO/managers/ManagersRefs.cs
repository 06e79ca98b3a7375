using System.Collections.Generic;
using Assets.com.cyborg.voodooSauce;
using Assets.com.DalteNo.snakeIO.energy;
using Assets.com.DalteNo.snakeIO.groundSkins;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.managers
{
    /// <summary>
    /// Scene-wide references to the game's managers and snakes. instance is set in Awake.
    /// </summary>
    public class ManagersRefs : MonoBehaviour
    {
        #region INTRO
        public static ManagersRefs instance;

        public ABTest_OnlyHeadMoves abTest_OnlyHeadMoves;
        public SnakePlayer localPlayer;
        public EnergySkinManager energySkinManager;
        public GroundSkinsModule groundSkinsModule;
        // Every snake, the local player too.
        public List<SnakePlayer> snakesList = new List<SnakePlayer>();
        public EnergySpawnManager EnergySpawnManager;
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

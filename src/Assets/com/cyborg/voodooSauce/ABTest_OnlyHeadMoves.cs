/*
 * Reads the player's cohort once in Start and, for the cohort named OnlyHeadMoves, sets
 * isOnlyHeadMoves on every snake listed at that moment. The public methods set or clear the same
 * flag by hand for the snakes listed when they are called.
 */
using Assets.com.cyborg3dParty.voodooSauce;
using Assets.com.DalteNo.snakeIO;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.cyborg.voodooSauce
{
    /// <summary>
    /// AB test: in the "OnlyHeadMoves" cohort every snake moves only its head.
    /// </summary>
    public class ABTest_OnlyHeadMoves : MonoBehaviour
    {
        //---------------------
        #region UPDATE METHODS

        void Start()
        {
            // The match is exact and case-sensitive, and any other cohort leaves every snake as it
            // is.
            if (VoodooSauce.GetPlayerCohort() == "OnlyHeadMoves")
            {
                ChangeSnakesToOnlyHeadMoves();
            }
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void ChangeSnakesToOnlyHeadMoves()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.isOnlyHeadMoves = true;
            }
        }

        public void ChangeSnakesToOnlyHeadMovesDisabled()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.isOnlyHeadMoves = false;
            }
        }

        #endregion
    }
}

/*
 * Switches the ground skins. ActivateSkin leaves only the object at the given index active and
 * stores that index. DeactivateAllGroundSkins hides them all and leaves the stored index
 * unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.groundSkins
{
    /// <summary>
    /// The ground skin objects; one is active at a time.
    /// </summary>
    public class GroundSkinsModule : MonoBehaviour
    {
        #region INTRO
        public List<GameObject> groundSkins = new List<GameObject>();
        public int lastSelectedSkin;
        #endregion


        //---------------------
        #region GET METHODS

        public void ActivateSkin(int _index)
        {
            for (int _i = 0; _i < groundSkins.Count; _i++)
            {
                // An index outside the list, such as -1, hides every skin but is still stored in
                // lastSelectedSkin.
                groundSkins[_i].SetActive(_i == _index);
            }

            lastSelectedSkin = _index;
        }

        public void DeactivateAllGroundSkins()
        {
            foreach (GameObject _groundSkin in groundSkins)
            {
                _groundSkin.SetActive(false);
            }
        }

        #endregion
    }
}

using UnityEngine;

namespace Assets.com.cyborg.voodooSauce
{
    /// <summary>
    /// AB test: transforms synced to physics manually instead of automatically.
    /// </summary>
    public class ABTest_SyncTransforms : MonoBehaviour
    {
        //---------------------
        #region GET METHODS

        public void EnableManualSyncTransforms()
        {
            Physics.autoSyncTransforms = false;
        }

        public void DisableManualSync()
        {
            Physics.autoSyncTransforms = true;
        }

        #endregion
    }
}

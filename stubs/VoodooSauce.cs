// Plain stand-in for the VoodooSauce ads, analytics and AB-testing SDK: it only keeps the
// player's AB-test cohort. No network, no ads.
using UnityEngine;

namespace Assets.com.cyborg3dParty.voodooSauce
{
    public static class VoodooSauce
    {
        static string playerCohort;

        public static void SetPlayerCohort(string cohortName) => playerCohort = cohortName;

        public static string GetPlayerCohort() => playerCohort;

        public static void ShowCohortDebugMenu() => Debug.Log("VoodooSauce cohort menu, current cohort: " + (playerCohort ?? "none"));
    }
}

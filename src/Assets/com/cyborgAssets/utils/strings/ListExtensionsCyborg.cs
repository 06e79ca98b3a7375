/*
 * Extension that picks a list item by level number and wraps past the end; orders below
 * firstLevelOrder are logged and clamped to it.
 */
using System.Collections.Generic;
using UnityEngine;





namespace Assets.com.cyborgAssets.utils.strings
{
    public static class ListExtensionsCyborg
    { 

        public static T GetItemWrapIndex<T>(this List<T> list, int levelOrder, int firstLevelOrder)
        {

            if (levelOrder < firstLevelOrder)
            {
                Debug.LogError("level order is smaller than start order, will  make it = startLevelOrder");
                levelOrder = firstLevelOrder;
            }
            // e.g. three items, firstLevelOrder 1, levelOrder 5: (5-1)%3 gives index 1.
            int targetIndex =  (levelOrder - firstLevelOrder) % list.Count;
            return list[targetIndex];
        }
    }

}

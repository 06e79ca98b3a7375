using UnityEngine;

namespace Assets.com.cyborgAssets.utils.math
{
	public class MathCyborg
	{
		// wraps values incase index is greater than array length 
		public static int Mod(int index, int arrayLength)
		{
			int _mod = index % arrayLength;
			// C# % keeps the sign of the left side, so this folds negatives back into range: −1
			// mod 4 gives −1 + 4 = 3.
			return _mod < 0 ? _mod + arrayLength : _mod;
		}




	}
}

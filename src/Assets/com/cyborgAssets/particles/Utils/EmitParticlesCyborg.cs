using System.Collections.Generic;
using Assets.com.cyborgAssets.utils.math;
using UnityEngine;

namespace Assets.com.cyborgAssets.particles.Utils
{
    /// <summary>
    /// Emits from a pool of particle systems, taking the next one on each call so bursts can overlap.
    /// </summary>
    public class EmitParticlesCyborg : MonoBehaviour
    {
        #region INTRO
        public List<ParticleSystem> particlesPool;
        public int emitCount = 10;
        int _poolIndex;
        #endregion


        //---------------------
        #region GET METHODS

        public void EmitFromPool(Vector3 _position)
        {
            ParticleSystem _particleSystem = particlesPool[_poolIndex];
            _poolIndex = MathCyborg.Mod(_poolIndex + 1, particlesPool.Count);

            _particleSystem.transform.position = _position;
            _particleSystem.Emit(emitCount);
        }

        #endregion
    }
}

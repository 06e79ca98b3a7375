/*
 * Keeps energy objects in the scene. Update tops energyList up to minimumEnergyCount at random
 * spots, SpawnEnergy places one energy and reuses a pooled object when it can, and RecycleAll
 * moves every energy into the pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.energy
{
    /// <summary>
    /// Keeps at least minimumEnergyCount energy objects out, reusing recycled ones from a pool.
    /// </summary>
    public class EnergySpawnManager : MonoBehaviour
    {
        #region INTRO
        public int minimumEnergyCount = 50;
        public float spawnRadius = 50;
        public List<GameObject> energyList = new List<GameObject>();

        List<GameObject> energyPool = new List<GameObject>();
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Update()
        {
            // Fills the whole gap in one frame, e.g. 50 spawns on the first Update. A minimum of
            // zero or less spawns nothing, and extra energy from dying snakes is never trimmed.
            while (energyList.Count < minimumEnergyCount)
            {
                // Spots are random on the ground plane, with x and z each between -spawnRadius and
                // spawnRadius.
                SpawnEnergy(new Vector3(Random.Range(-spawnRadius, spawnRadius), 0, Random.Range(-spawnRadius, spawnRadius)));
            }
        }

        #endregion


        //---------------------
        #region GET METHODS

        public GameObject SpawnEnergy(Vector3 _position)
        {
            GameObject _energy;

            if (energyPool.Count > 0)
            {
                // Takes the last pooled object, so the most recently recycled one is reused first.
                _energy = energyPool[energyPool.Count - 1];
                energyPool.RemoveAt(energyPool.Count - 1);
                _energy.SetActive(true);
            }
            else
            {
                _energy = new GameObject("Energy");
                _energy.transform.SetParent(transform);
            }

            _energy.transform.position = _position;
            energyList.Add(_energy);

            return _energy;
        }

        [EditorButton]
        public void RecycleAll()
        {
            foreach (GameObject _energy in energyList)
            {
                _energy.SetActive(false);
                energyPool.Add(_energy);
            }

            // Clearing the list lets the next Update respawn the minimum, drawn from the pool
            // instead of from new objects.
            energyList.Clear();
        }

        #endregion
    }
}

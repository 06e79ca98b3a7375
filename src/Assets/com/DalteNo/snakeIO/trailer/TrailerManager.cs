/*
 * Public actions that edit the running match. They set a pause flag with an optional time freeze,
 * give opponents random skins, add or destroy one opponent, add or remove three body parts on the
 * local player or on every opponent, and recycle all energy. Opponents are the snakes in
 * ManagersRefs.instance.snakesList whose IsLocalPlayer() is false, read at the time of the call.
 */
using System.Collections.Generic;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// Trailer staging: pausing, opponents added or removed, skins and lengths changed, energy recycled.
    /// </summary>
    public class TrailerManager : MonoBehaviour
    {
        #region INTRO
        public List<Sprite> snakeSkins = new List<Sprite>();
        public float spawnRadius = 30;

        /// <summary>
        /// Only grows, giving the names Enemy_Added_1, Enemy_Added_2 and so on; removing an enemy
        /// does not lower it.
        /// </summary>
        int _enemiesSpawned;
        #endregion


        //---------------------
        #region MAIN METHODS

        void AddLength(SnakePlayer _snake, int _bodyParts)
        {
            // The new length is relative to the current body part count, so 10 parts with -3 asks
            // SetLength for 7.
            _snake.snakeSizeModule.SetLength(_snake.snakeSizeModule.bodyParts.Count + _bodyParts);
        }

        void AddLengthToEnemies(int _bodyParts)
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                if (_snake.IsLocalPlayer()) continue;

                AddLength(_snake, _bodyParts);
            }
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void PauseGameToggle(bool isPaused, bool enableTimeScale)
        {
            MainMenuGUISnakeIO.instance.isGamePaused = isPaused;

            if (enableTimeScale)
            {
                // With enableTimeScale false only the menu flag changes, and Time.timeScale keeps
                // whatever value it had.
                Time.timeScale = isPaused ? 0 : 1;
            }
        }

        public void SkinsEnemiesRandomize()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                if (_snake.IsLocalPlayer()) continue;

                _snake.snakeSkinModule.ApplySkin(Random.Range(0, _snake.snakeSkinModule.skins.Count));
            }
        }

        [EditorButton]
        public void EnemyAdd1()
        {
            // The point is uniform in a square, not a circle: spawnRadius 30 gives x and z each in
            // -30..30, at height 0.
            Vector3 _position = new Vector3(Random.Range(-spawnRadius, spawnRadius), 0, Random.Range(-spawnRadius, spawnRadius));
            SnakePlayer.SpawnSnake("Enemy_Added_" + (++_enemiesSpawned), false, _position, snakeSkins);
        }

        [EditorButton]
        public void EnemyAddM1()
        {
            List<SnakePlayer> _snakes = ManagersRefs.instance.snakesList;

            // Scans from the end and returns after the first opponent it meets, so only the
            // last-listed opponent goes. Unity destroys its object at the end of the frame, while
            // the list entry is removed at once.
            for (int _i = _snakes.Count - 1; _i >= 0; _i--)
            {
                if (_snakes[_i].IsLocalPlayer()) continue;

                Object.Destroy(_snakes[_i].gameObject);
                _snakes.RemoveAt(_i);
                return;
            }
        }

        public void LengthPlayerAdd3()
        {
            AddLength(ManagersRefs.instance.localPlayer, 3);
        }

        public void LengthPlayerAddM3()
        {
            AddLength(ManagersRefs.instance.localPlayer, -3);
        }

        public void LengthEnemiesAdd3()
        {
            AddLengthToEnemies(3);
        }

        public void LengthEnemiesAddM3()
        {
            AddLengthToEnemies(-3);
        }

        public void EnergyRecycleAll()
        {
            ManagersRefs.instance.EnergySpawnManager.RecycleAll();
        }

        #endregion
    }
}

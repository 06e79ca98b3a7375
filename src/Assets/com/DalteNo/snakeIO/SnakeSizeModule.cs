/*
 * Keeps a snake's body as a list of child transforms. SetLength grows or trims the list, and
 * SetScale gives every part one scale. The reset and trailer methods combine these with the speed
 * in SnakeModule, reached through the SnakePlayer cached in Awake. DestroyPlayerAndCreateEnergy
 * turns the snake into energy and removes it from the game.
 */
using System.Collections.Generic;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO
{
    /// <summary>
    /// A snake's body: its body parts (child transforms), their length and scale.
    /// </summary>
    public class SnakeSizeModule : MonoBehaviour
    {
        #region INTRO
        public List<Transform> bodyParts = new List<Transform>();
        public int startLength = 5;
        public int maxLength = 50;
        public float startScale = 1;
        public float maxScale = 3;
        public float scaleStep = 0.1f;
        public float speedStep = 1;
        public float bodyPartSpacing = 1;

        SnakePlayer snake;
        #endregion


        //---------------------
        #region UPDATE METHODS

        void Awake()
        {
            snake = GetComponent<SnakePlayer>();
        }

        #endregion


        //---------------------
        #region GET METHODS

        public float GetSnakeScaleFirstBodyPart()
        {
            // Reads x only, since SetScale keeps the parts uniform. Needs at least one part, which
            // any SetLength call guarantees.
            return bodyParts[0].localScale.x;
        }

        public void SetLength(int _length)
        {
            // Clamped to the range 1 to maxLength: 0 becomes 1 and 80 becomes 50.
            _length = System.Math.Max(1, System.Math.Min(_length, maxLength));

            while (bodyParts.Count < _length)
            {
                int _index = bodyParts.Count;
                Transform _part = new GameObject(name + "_part" + _index).transform;
                // Part i sits i spacings behind the snake along z: a snake at (10, 0, 10) with
                // spacing 1 gets parts at z 10, 9, 8, 7 and 6.
                _part.position = snake.transform.position + new Vector3(0, 0, -_index * bodyPartSpacing);
                _part.SetParent(transform);
                // The first part takes startScale and later parts copy the first, so a grown body
                // keeps its current size.
                _part.localScale = _index > 0 ? bodyParts[0].localScale : Vector3.one * startScale;
                bodyParts.Add(_part);
            }

            while (bodyParts.Count > _length)
            {
                // Trims from the tail, newest parts first.
                Object.Destroy(bodyParts[bodyParts.Count - 1].gameObject);
                bodyParts.RemoveAt(bodyParts.Count - 1);
            }
        }

        public void SetScale(float _scale)
        {
            // Only an upper bound: values above maxScale become maxScale, while zero or negative
            // values pass through.
            float _clampedScale = System.Math.Min(_scale, maxScale);

            foreach (Transform _part in bodyParts)
            {
                _part.localScale = Vector3.one * _clampedScale;
            }
        }

        public void TrailerONLY_IncreaseScaleAndSpeedParameters()
        {
            // Adds scaleStep to the current scale and speedStep to the speed, with the speed
            // capped at maximumSpeed.
            SetScale(GetSnakeScaleFirstBodyPart() + scaleStep);

            SnakeModule _snakeModule = snake.snakeModule;
            _snakeModule.Speed = System.Math.Min(_snakeModule.Speed + speedStep, _snakeModule.maximumSpeed);
        }

        public void ResetSnakeSizeAndAllParamsAndPoints()
        {
            SetLength(startLength);
            SetScale(startScale);
            snake.snakeModule.Speed = snake.snakeModule.startSpeed;
            snake.ioPlayerData.points = 0;
        }

        public void DestroyPlayerAndCreateEnergy(bool isGameOver, bool checkLength)
        {
            // With checkLength, each body part leaves one energy at its position. Otherwise the
            // snake leaves a single energy at its own position.
            if (checkLength)
            {
                foreach (Transform _part in bodyParts)
                {
                    ManagersRefs.instance.EnergySpawnManager.SpawnEnergy(_part.position);
                }
            }
            else
            {
                ManagersRefs.instance.EnergySpawnManager.SpawnEnergy(transform.position);
            }

            ManagersRefs.instance.snakesList.Remove(snake);
            Object.Destroy(gameObject);

            // Sets the pause flag only on game over, and not when loss is disabled.
            if (isGameOver && !MainMenuGUISnakeIO.instance.isLossDisabled)
            {
                MainMenuGUISnakeIO.instance.isGamePaused = true;
            }
        }

        #endregion
    }
}

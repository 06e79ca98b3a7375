using Assets.com.DalteNo.snakeIO.managers;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    /// <summary>
    /// Movement profiling: switches every snake's movement settings and grows them all to maxLength.
    /// </summary>
    public class MovementProfiler_SnakerIO : MonoBehaviour
    {
        #region INTRO
        public int maxLength = 100;
        public int targetEnergyCount = 200;
        #endregion


        //---------------------
        #region GET METHODS

        public void EnableRootBodyParts()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                foreach (Transform _part in _snake.snakeSizeModule.bodyParts)
                {
                    _part.gameObject.SetActive(true);
                }
            }
        }

        public void DisableRootBodyParts()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                foreach (Transform _part in _snake.snakeSizeModule.bodyParts)
                {
                    _part.gameObject.SetActive(false);
                }
            }
        }

        public void MoveByTransform()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.movementMethod = MovementMethod.Transform;
            }
        }

        public void MoveByRigidbodyPosition()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.movementMethod = MovementMethod.RigidbodyPosition;
            }
        }

        public void MoveByRigidbodyMovePosition()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.movementMethod = MovementMethod.RigidbodyMovePosition;
            }
        }

        public void UseUpdate()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.updateLoop = UpdateLoop.Update;
            }
        }

        public void UseFixedUpdate()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeModule.updateLoop = UpdateLoop.FixedUpdate;
            }
        }

        public void ProfileSnakesMovement()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeSizeModule.maxLength = maxLength;
                _snake.snakeSizeModule.SetLength(maxLength);
            }

            ManagersRefs.instance.EnergySpawnManager.minimumEnergyCount = targetEnergyCount;
        }

        #endregion
    }
}

/*
 * Applies profiling settings to every snake in ManagersRefs.instance.snakesList at the moment of
 * the call. It can show or hide their body parts, set which movement method and update loop their
 * snakeModule uses, and grow each snake to maxLength while raising the energy spawn minimum. Each
 * public method writes its values once, so snakes added to the list later keep their own settings.
 * The calls can come in any order, and the last write to a field wins.
 */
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
        #region MAIN METHODS

        void SetRootBodyPartsActive(bool _active)
        {
            // Works in two nested passes, first over every snake and then over every entry of its
            // bodyParts, switching each GameObject to the given state.
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeSizeModule.bodyParts.ForEach(_part => _part.gameObject.SetActive(_active)));
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void EnableRootBodyParts()
        {
            SetRootBodyPartsActive(true);
        }

        public void DisableRootBodyParts()
        {
            SetRootBodyPartsActive(false);
        }

        public void MoveByTransform()
        {
            // The three Move methods and the two Use methods each overwrite one snakeModule field
            // on every listed snake.
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeModule.movementMethod = MovementMethod.Transform);
        }

        public void MoveByRigidbodyPosition()
        {
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeModule.movementMethod = MovementMethod.RigidbodyPosition);
        }

        public void MoveByRigidbodyMovePosition()
        {
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeModule.movementMethod = MovementMethod.RigidbodyMovePosition);
        }

        public void UseUpdate()
        {
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeModule.updateLoop = UpdateLoop.Update);
        }

        public void UseFixedUpdate()
        {
            ManagersRefs.instance.snakesList.ForEach(_snake => _snake.snakeModule.updateLoop = UpdateLoop.FixedUpdate);
        }

        public void ProfileSnakesMovement()
        {
            foreach (SnakePlayer _snake in ManagersRefs.instance.snakesList)
            {
                _snake.snakeSizeModule.maxLength = maxLength;
                // Both the cap and the current length get maxLength, so with the default of 100
                // each snake is asked for exactly 100 parts.
                _snake.snakeSizeModule.SetLength(maxLength);
            }

            ManagersRefs.instance.EnergySpawnManager.minimumEnergyCount = targetEnergyCount;
        }

        #endregion
    }
}

using UnityEngine;

namespace Assets.com.DalteNo.snakeIO
{
    public enum MovementMethod { Transform, RigidbodyPosition, RigidbodyMovePosition }

    public enum UpdateLoop { Update, FixedUpdate }

    /// <summary>
    /// A snake's movement settings: speed, the only-head-moves flag, and how and when it moves.
    /// </summary>
    public class SnakeModule : MonoBehaviour
    {
        #region INTRO
        public float startSpeed = 12;
        public float Speed = 12;
        public float maximumSpeed = 20;
        public bool isOnlyHeadMoves;
        public MovementMethod movementMethod;
        public UpdateLoop updateLoop;
        #endregion
    }
}

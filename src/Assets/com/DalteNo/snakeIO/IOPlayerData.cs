/*
 * Turns points into growth. AddPoints adds the points, then lengthens the snake, scales it up and
 * speeds it up through the modules it reaches via the SnakePlayer cached in Awake.
 */
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO
{
    /// <summary>
    /// A snake's points. AddPoints is the growth path: length, scale and speed rise with the points.
    /// </summary>
    public class IOPlayerData : MonoBehaviour
    {
        #region INTRO
        public int points;
        public int pointsPerBodyPart = 100;
        public float scalePerPoint = 0.0005f;
        public float speedPerPoint = 0.005f;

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

        public void AddPoints(int _points)
        {
            points += _points;

            SnakeSizeModule _sizeModule = snake.snakeSizeModule;
            // Adds whole parts per call: AddPoints(250) adds 2 parts and AddPoints(50) adds none,
            // since the remainder is not carried over. A pointsPerBodyPart of zero throws.
            _sizeModule.SetLength(_sizeModule.bodyParts.Count + _points / pointsPerBodyPart);
            _sizeModule.SetScale(_sizeModule.GetSnakeScaleFirstBodyPart() + _points * scalePerPoint);

            SnakeModule _snakeModule = snake.snakeModule;
            // Speed rises by 250 * 0.005 = 1.25 for 250 points, capped at maximumSpeed.
            _snakeModule.Speed = System.Math.Min(_snakeModule.Speed + _points * speedPerPoint, _snakeModule.maximumSpeed);
        }

        #endregion
    }
}

/*
 * Builds a snake on one new GameObject. SpawnSnake adds SnakePlayer, then its four modules, wires
 * them together, resets the body and registers the snake with ManagersRefs. The modules reach each
 * other through the SnakePlayer fields set here.
 */
using System.Collections.Generic;
using Assets.com.DalteNo.snakeIO.managers;
using Assets.com.DalteNo.snakeIO.skins;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO
{
    /// <summary>
    /// A snake: holds its modules. SpawnSnake is the one routine that builds a snake.
    /// </summary>
    public class SnakePlayer : MonoBehaviour
    {
        #region INTRO
        public SnakeModule snakeModule;
        public SnakeSizeModule snakeSizeModule;
        public SnakeSkinModule snakeSkinModule;
        public IOPlayerData ioPlayerData;
        public bool isLocalPlayer;
        #endregion


        //---------------------
        #region GET METHODS

        public bool IsLocalPlayer()
        {
            return isLocalPlayer;
        }

        public static SnakePlayer SpawnSnake(string _name, bool _isLocalPlayer, Vector3 _position, List<Sprite> _skins)
        {
            GameObject _gameObject = new GameObject(_name);
            _gameObject.transform.position = _position;

            // SnakePlayer goes first: the modules look it up in their Awake.
            SnakePlayer _snake = _gameObject.AddComponent<SnakePlayer>();
            _snake.snakeModule = _gameObject.AddComponent<SnakeModule>();
            _snake.snakeSizeModule = _gameObject.AddComponent<SnakeSizeModule>();
            _snake.snakeSkinModule = _gameObject.AddComponent<SnakeSkinModule>();
            _snake.ioPlayerData = _gameObject.AddComponent<IOPlayerData>();
            _snake.isLocalPlayer = _isLocalPlayer;
            _snake.snakeSkinModule.skins = _skins;

            // Must follow the field assignments above. The reset reaches snakeModule and
            // ioPlayerData through these fields and lays body parts out behind the position set at
            // the top.
            _snake.snakeSizeModule.ResetSnakeSizeAndAllParamsAndPoints();

            // Needs ManagersRefs.instance to exist already. A later local player replaces the
            // earlier one in localPlayer, while both stay in snakesList.
            ManagersRefs.instance.snakesList.Add(_snake);
            if (_isLocalPlayer)
            {
                ManagersRefs.instance.localPlayer = _snake;
            }

            return _snake;
        }

        #endregion
    }
}

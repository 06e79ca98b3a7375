/*
 * Runs a manual camera from one CameraData value. Each LateUpdate, while the camera is enabled and
 * a local player exists, it places the camera over that player: x and z are the player's plus
 * cameraFollowCyborgOffset, and y is cameraData.position.y. The X, Y and Z setters only edit
 * cameraData and take effect on the next LateUpdate, while the field of view and rotation setters
 * also write to the camera at once. Whole values go through SetCameraData, which both loading from
 * SaveGame and reset to the copy taken in Start use.
 */
using Assets.com.DalteNo.snakeIO.managers;
using BayatGames.SaveGameFree;
using UnityEngine;

namespace Assets.com.DalteNo.snakeIO.trailer
{
    [System.Serializable]
    public struct CameraData
    {
        /// <summary>
        /// Only x and z are read here, as offsets from the player's position.
        /// </summary>
        public Vector3 cameraFollowCyborgOffset;
        /// <summary>
        /// Only y is read here, as the camera's fixed world height.
        /// </summary>
        public Vector3 position;
        public float fieldOfView;
        public Quaternion localRotation;
    }

    /// <summary>
    /// Manual trailer camera: follows the local player with an offset; its data can be edited,
    /// saved, loaded and reset.
    /// </summary>
    public class VoodooCameraDashboard : MonoBehaviour
    {
        #region INTRO
        public Camera manualCamera;
        public bool isManualCameraEnabled;
        public float zoomStep = 5;
        public CameraData cameraData;
        public CameraData overHeadViewData, belowGroundViewData, topViewData;

        /// <summary>
        /// A struct copy taken in Start and restored by ResetCameraToDefaultData, so later edits to
        /// cameraData leave it as it was.
        /// </summary>
        CameraData _defaultData;
        #endregion


        //---------------------
        #region MAIN METHODS

        void ApplyRotation(Quaternion _rotation)
        {
            cameraData.localRotation = _rotation;
            manualCamera.transform.localRotation = _rotation;
        }

        #endregion


        //---------------------
        #region UPDATE METHODS

        void Start()
        {
            // Taken in Start, not Awake: the scene sets cameraData after Awake.
            _defaultData = cameraData;
        }

        void LateUpdate()
        {
            SnakePlayer _localPlayer = ManagersRefs.instance.localPlayer;

            if (isManualCameraEnabled && _localPlayer != null)
            {
                Vector3 _playerPosition = _localPlayer.transform.position;
                // For example, a player at (10, 0, 4) with offset (0, 0, -8) and position.y 20
                // puts the camera at (10, 20, -4); rotation and field of view are not touched
                // here.
                manualCamera.transform.position = new Vector3(
                    _playerPosition.x + cameraData.cameraFollowCyborgOffset.x,
                    cameraData.position.y,
                    _playerPosition.z + cameraData.cameraFollowCyborgOffset.z);
            }
        }

        #endregion


        //---------------------
        #region GET METHODS

        public void ManualCameraEnabled(bool _enabled)
        {
            isManualCameraEnabled = _enabled;
        }

        public CameraData GetCameraData()
        {
            return cameraData;
        }

        public void UpdateManualCameraPositionX(float _x)
        {
            cameraData.cameraFollowCyborgOffset.x = _x;
        }

        public void UpdateManualCameraPositionY(float _y)
        {
            cameraData.position.y = _y;
        }

        public void UpdateManualCameraPositionZ(float _z)
        {
            cameraData.cameraFollowCyborgOffset.z = _z;
        }

        public void UpdateManualCameraFieldOfView(float _fieldOfView)
        {
            cameraData.fieldOfView = _fieldOfView;
            manualCamera.fieldOfView = _fieldOfView;
        }

        public void UpdateCameraXRotation(float _degrees)
        {
            // The other axis is read back from eulerAngles in the range 0..360, so a stored -10
            // reads as 350, and z is always reset to 0.
            ApplyRotation(Quaternion.Euler(_degrees, cameraData.localRotation.eulerAngles.y, 0));
        }

        public void UpdateCameraYRotation(float _degrees)
        {
            ApplyRotation(Quaternion.Euler(cameraData.localRotation.eulerAngles.x, _degrees, 0));
        }

        public void ManualCameraZoom(bool _zoomIn)
        {
            // There is no clamp: a field of view of 60 with zoomStep 5 goes to 55 when zooming in
            // and keeps falling on each repeat.
            UpdateManualCameraFieldOfView(_zoomIn ? cameraData.fieldOfView - zoomStep : cameraData.fieldOfView + zoomStep);
        }

        public void SaveData(string _key)
        {
            SaveGame.Save(_key, cameraData);
        }

        public void LoadDataAndApplyIt(string _key)
        {
            if (SaveGame.Exists(_key))
            {
                // The current cameraData is the fallback, and the loaded value goes through
                // SetCameraData so that field of view and rotation reach the camera.
                SetCameraData(SaveGame.Load(_key, cameraData));
            }
        }

        public void ResetCameraToDefaultData()
        {
            SetCameraData(_defaultData);
        }

        public void SetCameraData(CameraData _data)
        {
            cameraData = _data;
            // Position is left to LateUpdate, which moves the camera only while the manual camera
            // is enabled.
            UpdateManualCameraFieldOfView(_data.fieldOfView);
            ApplyRotation(_data.localRotation);
        }

        #endregion
    }
}

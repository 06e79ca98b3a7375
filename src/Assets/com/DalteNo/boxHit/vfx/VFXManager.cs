/*
 * Holds DOTween presets that shake, punch, scale or rotate transforms, the main camera and a
 * sprite's alpha. Awake stores the component in the static instance, and other code calls the
 * presets through it. Most presets first call DORewind(true) on their target. That puts any
 * earlier tween on the same target back to its start, so a new effect begins from the resting pose
 * instead of stacking on a half-finished one. Presets that loop forever return their Tweener so
 * the caller can stop them. The inspector fields at the top drive only the editor test buttons at
 * the bottom.
 */
using DG.Tweening;
using UnityEngine;

namespace Assets.com.DalteNo.boxHit.vfx 
{
	public class VFXManager : MonoBehaviour
	{


        #region test params

        /// <summary>
        /// duration, strength, vibrato, randomness and fadeOut are passed together as the
        /// DOShakeRotation arguments in TestShakePaddleRotation.
        /// </summary>
        public float duration;

        public Vector3 strength;

        public int vibrato;
        public float randomness;
     




        public bool snapping; 

        public bool fadeOut = true;
        public Transform testObject;
		#endregion

		#region scale up down params
		public Vector3 scaleTargetVector;
		public int scaleVibrato;
		public float scaleElasticity;
		#endregion



		#region Scale Params
		[Header("Scale Params")]
        public float targetScale = 1.5f;
        public float durationScale = 1;
        #endregion

        #region Rotate Params
        [Header("Rotate Params")]
        public Vector3 rotationVector;
        public Vector3 rotationQuaternion;
        public Ease rotationEase;
		#endregion

		#region Pub for debug
		[Header("Pub for debug")]
        public Vector3 localRotation;
        public Vector3 newLocalRotation;
		#endregion

		#region INTRO 
		/// <summary>
		/// Assigned in Awake, so if several VFXManager objects exist, the last one to wake is the
		/// one callers reach.
		/// </summary>
		public static VFXManager instance;

		#endregion
		
		
		
		//---------------------
		#region MAIN METHODS

		//---------------------
		#endregion
		
		
		
		//---------------------

		#region UPDATE METHODS
		
		void Awake()
		{
			instance = this;
		}


		#endregion
		
		
		//---------------------
		#region GET METHODS

		public Tweener RotateLocalInfinite_SnakeIO(Transform snakeHead)
		{
			// Rewinding first means the nod starts from the head's rest rotation rather than from
			// wherever a previous tween left it.
			snakeHead.DORewind(true);
			// Loops of -1 with Yoyo swing X from the current angle to -30 and back every 0.2 s
			// without end, so the returned tweener is the only handle for stopping it.
			var tweener = snakeHead.DOLocalRotate(new Vector3(-30, 0, 0), 0.2f, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo);


			tweener.SetEase(Ease.Linear);

			return tweener;
		}



		public Tweener Rotate_SnakeIO(Transform snakeHead,float xAxisDegrees)
		{
			snakeHead.DORewind(true);
			// A single 0.15 s turn with no loops; Y and Z are driven to 0 along with the requested
			// X angle.
			var tweener = snakeHead.DOLocalRotate(new Vector3(xAxisDegrees, 0, 0), 0.15f, RotateMode.Fast);


			tweener.SetEase(Ease.Linear);

			return tweener;
		}


		public void ShakeRotation_Blocks48(Transform target)
		{

			target.DORewind(true);
			// This local shadows the randomness field, so the inspector value has no effect here.
			float randomness = 60;
            
            // The shake is on Z only, up to 70 degrees, with vibrato 90, over 0.5 s.
            target.DOShakeRotation(0.5f, new Vector3(0, 0, 70), 90, randomness);
        }


		public void RotateCar_CrashyCar(Transform _playerArt)
		{
			RotateInfinitely(_playerArt, 0.25f);
		}



		public Tweener RotateInfinitely(Transform _playerArt, float duration)
		{
			// With Incremental loops each cycle continues from where the last one ended, so the Z
			// angle keeps advancing by -180 per 0.25 s when called from RotateCar_CrashyCar.
			return _playerArt.DORotate(new Vector3(0, 0, -180), duration, RotateMode.Fast).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
		}


		public void PunchScaleKeepVolume_Lock_SnakerIO(Transform _playerArt)
		{
			_playerArt.DORewind(true);
			float pulseAmount = 0.15f;
			float pulseDuration = 0.1f;
			// Read after the rewind, so the pulse is based on the rest scale; e.g. (1,1,1)
			// squashes to (1.15,0.85,1).
			Vector3 targetScale = _playerArt.localScale;
            targetScale.x += pulseAmount;
            targetScale.y -= pulseAmount;
            // Two Yoyo loops go out and back, so the whole pulse lasts 0.2 s and ends on the
            // starting scale.
            _playerArt.DOScale(targetScale, pulseDuration).SetLoops(2, LoopType.Yoyo);
		}


		public void PunchScaleKeepVolumeBallKeepItUp(Transform _playerArt, float reflectionRatio)
		{
			PunchScaleKeepVolume(_playerArt,0.25f,0.15f);
		}
		public void PunchScaleKeepVolumePlayerKeepItUp(Transform _playerArt, float reflectionRatio)
		{
			// The widening scales with reflectionRatio: ratio 0 gives 0.1, ratio 1 gives 0.4, both
			// over 0.1 s.
			PunchScaleKeepVolume(_playerArt,0.3f*reflectionRatio + 0.1f,0.1f);
		}
		[EditorButton]
		public void PunchScaleKeepVolume(Transform _playerArt,float horizontalIncrease,float _duration)
		{

			Vector3 targetScale = _playerArt.transform.localScale;
			targetScale.x += horizontalIncrease;
			targetScale.y -= horizontalIncrease;
			_playerArt.DORewind(true);
			// X grows and Y shrinks by the same amount, then Yoyo brings both back, e.g. 0.25 over
			// 0.15 s out and 0.15 s back.
			_playerArt.DOScale(targetScale, _duration).SetLoops(2, LoopType.Yoyo);
		}



		[EditorButton]
		 public void ShakeCameraMoveItRightLoss()
		{
			// Rewinding the camera's tweens stops consecutive shakes from piling their offsets
			// onto each other.
			Camera.main.DORewind(true);
			// Stronger vertically (0.8) than horizontally (0.6), with no Z movement, so the 2D
			// view only shifts in-plane.
			Camera.main.DOShakePosition(0.3f, new Vector3(0.6f, 0.8f, 0), 40, 5);

		}


		[EditorButton]
		public void ShakeCameraMoveItRightPerfectShot()
		{
			Camera.main.DORewind(true);
			Camera.main.DOShakePosition(0.25f, new Vector3(0.25f, 0.5f, 0), 33, 3);

		}




		public void FlashScreenMoveItRight(SpriteRenderer _flashSpriteRenderer)
		{

			_flashSpriteRenderer.DORewind(true);
			// Snaps to white at 0.4 alpha and then fades to fully transparent over 0.6 s, giving a
			// brief flash.
			_flashSpriteRenderer.color = new Color(1, 1, 1, 0.4f);
			_flashSpriteRenderer.DOFade(0, 0.6f);
		}

		public void PunchScoreMoveItRight(Transform _target)
		{
			_target.DORewind(true);
			// With vibrato 1 and elasticity 0, the target grows by 0.4 in X and Y once and returns
			// without overshooting.
			_target.DOPunchScale(new Vector3(0.4f, 0.4f, 1), 0.25f, 1, 0);
		}


		public void ShakePaddleRotation(Transform _paddleArt,float additionalRotationRation = 1)
		{
			_paddleArt.DORewind(true);
			// Randomness grows with the square of the ratio: 0 gives 10, 0.5 gives 27.5, 1 gives
			// 80.
			float randomness = 10 + 70* additionalRotationRation * additionalRotationRation;

			_paddleArt.DOShakeRotation(0.5f, new Vector3(0, 0, 90),111, randomness);
		}


		public void ShakeScalePlayer(Transform _playerArt)
		{
			_playerArt.DORewind(true);
			_playerArt.DOShakeScale(0.2f, new Vector3(0.5f, 0.5f),0,0.5f);
		}


		public void ShakePositionPlayer(Transform _playerArt)
		{
			_playerArt.DORewind(true);
			_playerArt.DOShakePosition(0.1f, new Vector3(0.2f, 0.2f),0,0.1f);
		}



		public void ShakeBox(Transform _box)
		{
			_box.DORewind(true);
			// A wide horizontal strength (2) against a small vertical one (0.5) makes the box
			// wobble mostly sideways.
			_box.DOShakeScale(0.2f, new Vector3(2, 0.5f),2,0.3f);
		}


		public void ShakeChildHouse(Transform _box)
		{
			_box.DORewind(true);
			_box.DOShakeScale(0.5f, new Vector3(1.2f, 0.2f),6,0.5f);
		}

		[EditorButton]
		public void ShakeCameraPositionPlayerHit()
        {
			Camera.main.DORewind(true);
			Camera.main.DOShakePosition(0.2f, new Vector3(1, 1, 0),0,0.2f);
		}


		[EditorButton]
		public void ShakeCameraRotationPlayerHit()
		{
			Camera.main.DORewind(true);
			Camera.main.DOShakeRotation(0.2f, new Vector3(3, 3, 0), 0, 0.2f);
		}



		#endregion


		//---------------------
		#region TRIGGERS


		[EditorButton]
        void TestShakeScaleAndPosPlayer()
        {
			ShakeScalePlayer(testObject);
			ShakePositionPlayer(testObject);
        }



		[EditorButton]
		void  TestShakeBox()
        {
			ShakeBox(testObject);
		}


		[EditorButton]
		void TestShakeChildHouse()
		{
			ShakeChildHouse(testObject);
		}

		[EditorButton]
		void TestShakePaddleRotation()
        {
			testObject.DORewind(true);
			// Uses the inspector test fields so shake settings can be tuned live before being
			// copied into a preset.
			testObject.DOShakeRotation(duration, strength, vibrato, randomness, fadeOut);

        }


		[EditorButton]
        void TestScaleUpDown()
        {
			PunchScoreMoveItRight(testObject);
        }




        #region TESTLab
        [EditorButton]
		void    TestGeneric()
        {
			
		}
		#endregion

		#endregion


	}

}

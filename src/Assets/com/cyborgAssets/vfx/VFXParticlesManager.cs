/*
 * Central place for particle bursts. It holds references to scene ParticleSystems and
 * EmitParticlesCyborg emitters, and each burst moves a shared system to a position before emitting
 * a fixed count. Awake stores the static instance and caches Camera.main for the generic Emit.
 * Emit can reparent the system under that camera or back under this object before emitting.
 * Because systems are moved rather than copied, each call relocates the shared emitter.
 */
using Assets.com.cyborgAssets.particles.Utils;
using UnityEngine;

namespace Assets.com.cyborgAssets.vfx
{
	public class VFXParticlesManager : MonoBehaviour
	{	


		#region global particles 

		public static VFXParticlesManager instance;
		public ParticleSystem poofClouds;
        public ParticleSystem groundDustPoofClouds;
		public ParticleSystem fireWorks_lightBurst;
		public EmitParticlesCyborg starCollectionParticles;

		#endregion


		#region snakeIO particles


		[Header("SnakeIO")]
		public EmitParticlesCyborg dustParticles_SnakeIO;
		public EmitParticlesCyborg SnakeIO_CollectEnergy;
		public EmitParticlesCyborg SnakeIO_ExplodeBodyPart;

		#endregion



		#region test params

		public Transform testTranfsormPosition;
		public bool autoRefs;

        public Camera mainCamera;
        #region game specific particles

        [Header("Game specific particles")]
        public ParticleSystem visitFlag1;
        public ParticleSystem visitFlag2;
        #endregion
        #endregion



        #region test params
        [Header("test params")]
        public int testParticlesCount = 35;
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
            // Cached once; Emit with attachment parents to this camera even if the main camera
            // changes later.
            mainCamera = Camera.main;

        }



		#endregion




		//---------------------
		#region GET METHODS



		[EditorButton]
		public void EmitStarCollectionParticlesFromPool(Vector3 position)
		{
			// Pooled emission goes through EmitParticlesCyborg rather than a ParticleSystem held
			// here.
			starCollectionParticles.EmitFromPool(position);
		}



		public void EmitLossPoofClouds(Vector3 _position)
		{
			
			poofClouds.transform.position = _position;
            // A loss gives 20 particles; the ground poof below uses 8.
            poofClouds.Emit(20);
		}

        public void EmitGroundPoofClouds(Vector3 _position)
        {
            groundDustPoofClouds.transform.position = _position;
            groundDustPoofClouds.Emit(8);
        }
        #endregion




        //---------------------
        #region TRIGGERS


        #region test methods

        public void Emit(ParticleSystem _particleSystem,Vector3 _position, int _count)
        {
            Emit(_particleSystem, _position, _count, false);
        }

        public void Emit(ParticleSystem _particleSystem, Vector3 _position,int _count,bool _attachToCamera)
        {
            _particleSystem.transform.position = _position;

            if (_attachToCamera)
            {
               // worldPositionStays true keeps the position just set, so the burst starts where
               // asked while the system then follows the camera.
               _particleSystem.transform.SetParent(mainCamera.transform,true);

            }
            else
            {
                // This overload also keeps world position, so moving the system back under the
                // manager does not shift it.
                _particleSystem.transform.SetParent(this.transform);
            }

            _particleSystem.Emit(_count);
        }




        [EditorButton]
		void TestMethod()
		{
			// Needs testTranfsormPosition assigned in the inspector.
			EmitLossPoofClouds(testTranfsormPosition.position);
		}
		#endregion

		#endregion


	}
}

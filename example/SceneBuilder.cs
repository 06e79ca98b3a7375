/*
 * Creates the example scene in code. LoadScene registers Build under the scene name and then loads
 * that scene. Build makes one GameObject per component and fills the fields the scripts read. Add,
 * Sprites, Pool and CameraView are the small helpers Build uses for objects, blank named sprites,
 * pooled particle emitters and camera settings. Order inside Build matters where a component reads
 * another's static instance, as the snakes do with ManagersRefs. The command reader's scene
 * command loads the same scene name again.
 */
using System.Collections.Generic;
using Assets.com.cyborg.voodooSauce;
using Assets.com.cyborgAssets.gui.oneMethod.snakeIO;
using Assets.com.cyborgAssets.particles.Utils;
using Assets.com.cyborgAssets.time.timeyTrackerSystem;
using Assets.com.cyborgAssets.timers.modularComponents;
using Assets.com.cyborgAssets.tweens;
using Assets.com.cyborgAssets.utils;
using Assets.com.cyborgAssets.utils.strings;
using Assets.com.cyborgAssets.vfx;
using Assets.com.DalteNo.boxHit.vfx;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO;
using Assets.com.DalteNo.snakeIO.energy;
using Assets.com.DalteNo.snakeIO.groundSkins;
using Assets.com.DalteNo.snakeIO.managers;
using Assets.com.DalteNo.snakeIO.trailer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Builds the example scene as the scene file and the inspector would: every component of
    /// the scripts, wired, with blank placeholder sprites for the art.
    /// </summary>
    public static class SceneBuilder
    {
        public const string sceneName = "SnakeIO";

        // Registers the builder for the scene's name with the engine, then loads the scene.
        public static void LoadScene()
        {
            // The dictionary is keyed by scene name, so registering again replaces the earlier
            // builder rather than adding a second.
            Engine.sceneBuilders[sceneName] = Build;
            SceneManager.LoadScene(sceneName);
        }

        /// <summary>
        /// Each call makes a new GameObject with exactly one added component. With a parent, the
        /// object becomes its child, e.g. the particle systems under VFXParticles.
        /// </summary>
        static T Add<T>(string _name, Transform _parent = null) where T : Component, new()
        {
            GameObject _gameObject = new GameObject(_name);
            if (_parent != null) _gameObject.transform.SetParent(_parent);
            return _gameObject.AddComponent<T>();
        }

        static List<Sprite> Sprites(string _name, int _count)
        {
            List<Sprite> _sprites = new List<Sprite>();
            // Names count from zero: Sprites("hand", 2) gives hand0 and hand1. A count of zero
            // gives an empty list.
            for (int i = 0; i < _count; i++) _sprites.Add(new Sprite { name = _name + i });
            return _sprites;
        }

        public static void Build()
        {
            Camera _camera = Add<Camera>("MainCamera");
            _camera.gameObject.tag = "MainCamera";
            // Tagged MainCamera and placed 30 up and 20 back from the origin, where the player
            // snake spawns.
            _camera.transform.position = new Vector3(0, 30, -20);

            // Utility components.
            Add<TweenFloatCyborg>("TweenFloat").optionalLabel = Add<Text>("TweenFloatLabel");
            Add<GameTimer>("GameTimer").timerLabel = Add<Text>("GameTimerLabel");
            Add<StringFormatterCyborg>("StringFormatter");
            Add<PlatformInfo>("PlatformInfo");
            Add<SetApplicationTargetFrameRate>("FrameRate");
            Add<DontDestroyOnLoad>("KeptObject");
            DoSomethingAfterXSeconds _doSomething = Add<DoSomethingAfterXSeconds>("DoSomethingAfter");
            // A fresh event replaces whatever the field held, so the log call is the only listener
            // it carries.
            _doSomething.eventMine = new UnityEvent();
            _doSomething.eventMine.AddListener(() => Debug.Log("eventMine invoked"));

            // The same two hand sprites go to both ScaleUpDown and Flip2ImagesAnimation below.
            List<Sprite> _handSprites = Sprites("hand", 2);
            ScaleUpDown _scaleUpDown = Add<ScaleUpDown>("ScaleUpDown");
            _scaleUpDown.minScale = Vector3.one;
            _scaleUpDown.maxScale = Vector3.one * 1.1f;
            _scaleUpDown.tapFingerAnimation = true;
            _scaleUpDown.image = _scaleUpDown.gameObject.AddComponent<Image>();
            _scaleUpDown.normalSprite = _handSprites[0];
            _scaleUpDown.tapSprite = _handSprites[1];
            // 1.05 lies halfway between minScale 1 and maxScale 1.1.
            _scaleUpDown.tapSpriteScaleActivationThreshold = Vector3.one * 1.05f;
            Flip2ImagesAnimation _flip = Add<Flip2ImagesAnimation>("Flip2Images");
            _flip.image = _flip.gameObject.AddComponent<Image>();
            _flip.sprite1 = _handSprites[0];
            _flip.sprite2 = _handSprites[1];
            _flip.useScaleUpDown = true;
            // The flip component takes the ScaleUpDown built above, so that one must be created
            // first.
            _flip.scaleUpDown = _scaleUpDown;
            _flip.durationSeconds = 0.5f;

            // A new tracker is created only when none exists. The next line reads
            // TimeyTracker.instance, not the object CreateInstance returns.
            if (TimeyTracker.instance == null) ScriptableObject.CreateInstance<TimeyTracker>();
            Add<TimeyTrackerReferencor>("TimeyTrackerReferencor").timeTracker = TimeyTracker.instance;

            // Effects.
            VFXParticlesManager _particles = Add<VFXParticlesManager>("VFXParticles");
            Transform _particlesRoot = _particles.transform;
            _particles.poofClouds = Add<ParticleSystem>("PoofClouds", _particlesRoot);
            _particles.groundDustPoofClouds = Add<ParticleSystem>("GroundDustPoofClouds", _particlesRoot);
            _particles.fireWorks_lightBurst = Add<ParticleSystem>("FireWorksLightBurst", _particlesRoot);
            _particles.visitFlag1 = Add<ParticleSystem>("VisitFlag1", _particlesRoot);
            _particles.visitFlag2 = Add<ParticleSystem>("VisitFlag2", _particlesRoot);
            // Each pool puts its emitter under VFXParticles and its systems under the emitter,
            // e.g. StarCollection_0 to StarCollection_2 under StarCollection.
            _particles.starCollectionParticles = Pool("StarCollection", _particlesRoot, 3);
            _particles.dustParticles_SnakeIO = Pool("Dust", _particlesRoot, 2);
            _particles.SnakeIO_CollectEnergy = Pool("CollectEnergy", _particlesRoot, 2);
            _particles.SnakeIO_ExplodeBodyPart = Pool("ExplodeBodyPart", _particlesRoot, 2);
            _particles.testTranfsormPosition = new GameObject("ParticlesTestPosition").transform;
            // The test position is a bare GameObject at (5, 0, 5).
            _particles.testTranfsormPosition.position = new Vector3(5, 0, 5);

            VFXManager _vfx = Add<VFXManager>("VFXManager");
            _vfx.testObject = new GameObject("VFXTestBox").transform;
            _vfx.duration = 0.5f;
            _vfx.strength = new Vector3(0, 0, 90);
            _vfx.vibrato = 10;
            _vfx.randomness = 90;
            // Alpha is zero, so the flash sprite starts fully transparent.
            Add<SpriteRenderer>("FlashSprite").color = new Color(1, 1, 1, 0);

            // The snake game: managers first, the snakes register with them.
            ManagersRefs _managers = Add<ManagersRefs>("ManagersRefs");
            // ManagersRefs must be added before any snake, because SpawnSnake reads
            // ManagersRefs.instance, which ManagersRefs sets in its Awake.
            _managers.EnergySpawnManager = Add<EnergySpawnManager>("EnergySpawnManager");
            _managers.energySkinManager = Add<EnergySkinManager>("EnergySkinManager");
            // Four placeholder energy skins, energySkin0 to energySkin3.
            _managers.energySkinManager.energySkins = Sprites("energySkin", 4);
            _managers.abTest_OnlyHeadMoves = Add<ABTest_OnlyHeadMoves>("ABTest_OnlyHeadMoves");
            _managers.groundSkinsModule = Add<GroundSkinsModule>("GroundSkins");
            List<SpriteRenderer> _grounds = new List<SpriteRenderer>();
            // List order fixes the indices used further down: Grass is 0, White 2, PolyWhite 3 and
            // WhiteStripes 4, in both _grounds and groundSkins.
            foreach (string _ground in new[] { "Ground_Grass", "Ground_Sand", "Ground_White", "Ground_PolyWhite", "Ground_WhiteStripes" })
            {
                _grounds.Add(Add<SpriteRenderer>(_ground, _managers.groundSkinsModule.transform));
                // Adds the object of the renderer just created, so _grounds and groundSkins stay
                // index-aligned.
                _managers.groundSkinsModule.groundSkins.Add(_grounds[_grounds.Count - 1].gameObject);
            }
            // Index 0 leaves only Ground_Grass active.
            _managers.groundSkinsModule.ActivateSkin(0);

            GameObject _menu = new GameObject("MainMenu");
            _menu.AddComponent<OMGuiSnakeIOMainMenu>();
            MainMenuGUISnakeIO _menuGUI = _menu.AddComponent<MainMenuGUISnakeIO>();
            _menuGUI.inGameGUI = new GameObject("InGameGUI");
            // The in-game GUI starts hidden; MainMenuGUISnakeIO.StartButtonActions turns it on.
            _menuGUI.inGameGUI.SetActive(false);

            List<Sprite> _snakeSkins = Sprites("snakeSkin", 4);
            // All snakes share one skin list. The player spawns at the origin and the enemies at
            // (10, 0, 10), (20, 0, 10) and (30, 0, 10).
            SnakePlayer.SpawnSnake("Player", true, Vector3.zero, _snakeSkins);
            for (int i = 1; i <= 3; i++) SnakePlayer.SpawnSnake("Enemy_" + i, false, new Vector3(i * 10, 0, 10), _snakeSkins);

            // The trailer and its dashboards.
            TrailerRefs _trailer = Add<TrailerRefs>("TrailerRefs");
            _trailer.trailerManager = Add<TrailerManager>("TrailerManager");
            // The trailer manager gets the same skin list instance as the snakes.
            _trailer.trailerManager.snakeSkins = _snakeSkins;
            _trailer.timelineManagerTrailerSnakeIO = Add<TimelineManagerTrailerSnakeIO>("TimelineManager");
            _trailer.timelineManagerTrailerSnakeIO.recordedEnemySkins = new List<int> { 2, 0, 1 };
            _trailer.timelinePlayer = Add<TimelinePlayer>("TimelinePlayer");
            // Both playable directors sit on child objects of TimelinePlayer.
            _trailer.timelinePlayer.t_1_firstTimeline = Add<PlayableDirector>("Timeline_1_First", _trailer.timelinePlayer.transform);
            _trailer.timelinePlayer.t_5_kill5SnakesTimeline = Add<PlayableDirector>("Timeline_5_Kill5Snakes", _trailer.timelinePlayer.transform);
            _trailer.movementProfiler_SnakerIO = Add<MovementProfiler_SnakerIO>("MovementProfiler");
            _trailer.aBTest_SyncTransforms = Add<ABTest_SyncTransforms>("ABTest_SyncTransforms");
            // Built like the rest, then deactivated, so the object starts off.
            _trailer.aBTest_SyncTransforms.gameObject.SetActive(false);

            // Each dashboard is stored on TrailerRefs and also kept in a local for the field setup
            // that follows.
            VoodooCreativeDashboard _creative = _trailer.voodooCreativeDashboard = Add<VoodooCreativeDashboard>("CreativeDashboard");
            // Indices 2, 3 and 4 pick the White, PolyWhite and WhiteStripes renderers from the
            // ground loop.
            _creative.groundWhite = _grounds[2];
            _creative.groundPolyWhite = _grounds[3];
            _creative.groundWhiteStripes = _grounds[4];
            _creative.thumbTracker = new GameObject("ThumbTracker");
            _creative.characterThumbTracker = Add<CharacterThumbTracker_Cyborg>("CharacterThumbTracker").gameObject;
            CharacterThumbTracker_Cyborg.instance.offset = new Vector3(0, 2, 0);
            _creative.energyScoreUp = new GameObject("EnergyScoreUp");
            _creative.killScoreUp = new GameObject("KillScoreUp");

            VoodooCameraDashboard _cameraDashboard = _trailer.voodooCameraDashboard = Add<VoodooCameraDashboard>("CameraDashboard");
            _cameraDashboard.manualCamera = _camera;
            // Each view is an offset, a height, a field of view and a tilt. The below-ground view
            // is the only one with a negative height and tilt (-5 and -20).
            _cameraDashboard.cameraData = CameraView(new Vector3(0, 0, -20), 30, 60, 50);
            _cameraDashboard.overHeadViewData = CameraView(new Vector3(0, 0, -8), 12, 50, 35);
            _cameraDashboard.belowGroundViewData = CameraView(new Vector3(0, 0, -15), -5, 70, -20);
            _cameraDashboard.topViewData = CameraView(Vector3.zero, 60, 60, 90);
        }

        /// <summary>
        /// Makes an emitter named _name under _parent with _count child systems named _name_0
        /// onward. A new list replaces any pool the emitter held.
        /// </summary>
        static EmitParticlesCyborg Pool(string _name, Transform _parent, int _count)
        {
            EmitParticlesCyborg _emitter = Add<EmitParticlesCyborg>(_name, _parent);
            _emitter.particlesPool = new List<ParticleSystem>();
            for (int i = 0; i < _count; i++) _emitter.particlesPool.Add(Add<ParticleSystem>(_name + "_" + i, _emitter.transform));
            return _emitter;
        }

        /// <summary>
        /// Only the y of position is set: CameraView(Vector3.zero, 60, 60, 90) gives position (0,
        /// 60, 0) and rotation Euler(90, 0, 0), a camera looking straight down.
        /// </summary>
        static CameraData CameraView(Vector3 _offset, float _height, float _fieldOfView, float _tilt) => new CameraData
        {
            cameraFollowCyborgOffset = _offset,
            position = new Vector3(0, _height, 0),
            fieldOfView = _fieldOfView,
            localRotation = Quaternion.Euler(_tilt, 0, 0),
        };
    }
}

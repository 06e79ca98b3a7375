/*
 * Builds the example scene and then works through the SROptions debug options one area at a time:
 * particles, pause, movement modes, skins, grounds, energy, the recorded timeline, the manual
 * camera and its presets, GUI toggles, opponents, profiling, size and speed, and property-change
 * events. Some options act at once, while others only show their effect after a frame, which
 * RunFrame supplies. The helpers reach the manager singletons through static properties read
 * afresh each time, so they follow a scene reload. They also turn numbers and vectors into rounded
 * strings so that float results compare exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.com.cyborg3dParty.voodooSauce;
using Assets.com.cyborgAssets.gui.oneMethod.snakeIO;
using Assets.com.cyborgAssets.vfx;
using Assets.com.DalteNo.SimpleMVCPro.Other;
using Assets.com.DalteNo.snakeIO;
using Assets.com.DalteNo.snakeIO.managers;
using Assets.com.DalteNo.snakeIO.trailer;
using Example;
using UnityEngine;
using UnityEngine.Playables;
using Xunit;

namespace Tests
{
    public class SROptionsTests : EngineTest
    {
        static SROptions Options => SROptions.Current;
        static ManagersRefs Managers => ManagersRefs.instance;
        static TrailerRefs Trailer => TrailerRefs.instance;
        static SnakePlayer Player => Managers.localPlayer;
        static MainMenuGUISnakeIO Menu => MainMenuGUISnakeIO.instance;
        /// <summary>
        /// Recomputed on every read, so it reflects snakes added or destroyed since the last read.
        /// </summary>
        static List<SnakePlayer> Enemies => Managers.snakesList.Where(x => !x.IsLocalPlayer()).ToList();
        static void RunFrame() => Engine.Run(Engine.frameSeconds);
        /// <summary>
        /// Checks every snake unless a list is given.
        /// </summary>
        static void AssertEach(Func<SnakePlayer, bool> _check, List<SnakePlayer> _snakes = null) => Assert.All(_snakes ?? Managers.snakesList, x => Assert.True(_check(x)));
        /// <summary>
        /// The sine of half an angle is a quaternion's component along its one rotation axis, and
        /// the tilt options read that back. For example, 30° gives sin 15° ≈ 0.259.
        /// </summary>
        static float HalfAngleSine(float _degrees) => (float)Math.Sin(_degrees * Math.PI / 360);
        /// <summary>
        /// Adding 0 turns a rounded −0 into 0, so "-0" never appears in the strings.
        /// </summary>
        static string Rounded(params float[] _values) => string.Join(" ", _values.Select(x => Math.Round(x, 3) + 0));
        static string Rounded(Vector3 _vector) => Rounded(_vector.x, _vector.y, _vector.z);
        static void AssertAt(string _expected, Component _component) => Assert.Equal(_expected, Rounded(_component.transform.position));
        /// <summary>
        /// Points, body-part count, first body part's scale and speed, in that order.
        /// </summary>
        static string State(SnakePlayer _snake) => Rounded(_snake.ioPlayerData.points, _snake.snakeSizeModule.bodyParts.Count, _snake.snakeSizeModule.GetSnakeScaleFirstBodyPart(), _snake.snakeModule.Speed);

        [Fact]
        public void Particles()
        {
            SceneBuilder.LoadScene();
            var _vfx = VFXParticlesManager.instance;
            var _pool = _vfx.starCollectionParticles.particlesPool;
            // The star pool's three systems are used in turn: emits 1 to 4 land on systems 0, 1,
            // 2, then 0 again. With 10 particles per emit the counts end at 20, 10, 10.
            for (int i = 1; i < 5; i++)
            {
                _vfx.EmitStarCollectionParticlesFromPool(new Vector3(i, 0, 0));
                AssertAt(i + " 0 0", _pool[(i - 1) % 3]);
            }
            Assert.Equal(new[] { 20, 10, 10 }, _pool.Select(x => x.particleCount));
            _vfx.EmitLossPoofClouds(new Vector3(1, 2, 3));
            _vfx.EmitGroundPoofClouds(new Vector3(4, 5, 6));
            AssertAt("1 2 3", _vfx.poofClouds);
            AssertAt("4 5 6", _vfx.groundDustPoofClouds);
            Assert.Equal((20, 8), (_vfx.poofClouds.particleCount, _vfx.groundDustPoofClouds.particleCount));
            var _flag = _vfx.visitFlag1;
            var _camera = Camera.main.transform;
            // With true the flag moves with the camera after it is placed, so shifting the camera
            // by one unit takes it from 1,1,1 to 2,2,2. Without it the flag stays where it is put
            // and is kept under the VFX manager.
            _vfx.Emit(_flag, Vector3.one, 5, true);
            _camera.position += Vector3.one;
            AssertAt("2 2 2", _flag);
            _vfx.Emit(_flag, Vector3.zero, 5);
            _camera.position += Vector3.one;
            AssertAt("0 0 0", _flag);
            Assert.Same(_vfx.transform, _flag.transform.parent);
        }

        [Fact]
        public void StartGame_PauseGame()
        {
            SceneBuilder.LoadScene();
            Options.StartGame_PauseGame();
            Assert.Equal(0, Time.timeScale);
            Engine.Run(0.5f);
            // After half a second of frames time is still stopped, and the menu reports a started,
            // paused game with the in-game GUI showing.
            Assert.True(Time.timeScale == 0 && Menu.isGameStarted && Menu.isGamePaused && Menu.inGameGUI.activeSelf);
            Assert.False(OMGuiSnakeIOMainMenu.instance.gameObject.activeSelf);
        }

        [Fact]
        public void OnlyHeadMoves()
        {
            SceneBuilder.LoadScene();
            RunFrame();
            Options.EnableOnlyHeadMovesMode();
            AssertEach(x => x.snakeModule.isOnlyHeadMoves);
            Options.DisableOnlyHeadMovesMode();
            AssertEach(x => !x.snakeModule.isOnlyHeadMoves);
            // The AB-test option stores the cohort name. After the scene is rebuilt and a frame
            // runs, all four snakes start in only-head mode.
            Options.ABTest_OnlyHeadMovesCohort();
            Assert.Equal("OnlyHeadMoves", VoodooSauce.GetPlayerCohort());
            SceneBuilder.LoadScene();
            RunFrame();
            Assert.Equal(4, Managers.snakesList.Count);
            AssertEach(x => x.snakeModule.isOnlyHeadMoves);
        }

        [Fact]
        public void PlayerSkins()
        {
            SceneBuilder.LoadScene();
            Options.SkinPlayerPrevious();
            // Stepping back from skin 0 wraps to 3, and stepping forward from 3 wraps to 0, so
            // there are four player skins.
            Assert.Equal(3, Player.snakeSkinModule.currentSkinIndex);
            Options.SkinPlayerNext();
            Assert.Equal(0, Player.snakeSkinModule.currentSkinIndex);
            Options.Skin_AI_Randomize();
            Assert.False(Trailer.timelineManagerTrailerSnakeIO.autoApplyTrailerSkins);
            Options.Skin_AI_EnableRecordedSkins();
            Assert.True(Trailer.timelineManagerTrailerSnakeIO.autoApplyTrailerSkins);
        }

        [Fact]
        public void Ground()
        {
            SceneBuilder.LoadScene();
            var _grounds = Managers.groundSkinsModule.groundSkins;
            // Runs an option and checks that, of the five grounds, only the one at the given index
            // is active.
            Action<Action, int> _only = (_option, _index) => { _option(); Assert.Equal(Enumerable.Range(0, 5).Select(x => x == _index), _grounds.Select(x => x.activeSelf)); };
            // From the first ground, Previous wraps to 4 and Next goes back to 0.
            _only(Options.GroundPrevious, 4);
            _only(Options.GroundNext, 0);
            _only(Options.Ground_White_Activate, 2);
            _only(Options.Ground_StripesWhite_Activate, 4);
            _only(Options.Ground_PolyWhite_Activate, 3);
            Assert.Equal("#FFFFFF", Options.Set_WhiteGround_HexColor);
            Options.Set_WhiteGround_HexColor = "#FF8000";
            // A string that does not parse as a hex colour is ignored, and the last good value
            // stays.
            Options.Set_WhiteGround_HexColor = "green screen";
            Assert.Equal("#FF8000", Options.Set_WhiteGround_HexColor);
            // The colour goes to the grounds from index 2 on, which are the three white ones, and
            // reads back as FF8000.
            Assert.All(_grounds.Skip(2), x => Assert.Equal("FF8000", ColorUtility.ToHtmlStringRGB(x.GetComponent<SpriteRenderer>().color)));
            Options.GroundHide();
            Assert.DoesNotContain(_grounds, x => x.activeSelf);
            // Show brings back the ground that was active before Hide, index 3.
            _only(Options.GroundShow, 3);
        }

        [Fact]
        public void EnergySkins()
        {
            SceneBuilder.LoadScene();
            var _energy = Managers.energySkinManager;
            Options.SkinPlayerNext();
            Options.SkinPlayerNext();
            RunFrame();
            // The energy skin follows the player skin after a frame: two player steps give index 2
            // for both.
            Assert.Equal(2, _energy.currentSkinIndex);
            Options.EnergyNext();
            Options.EnergyNext();
            // Two energy steps from 2 leave the energy system off. After a frame the index reads
            // 0, and one step back wraps it to 3.
            Assert.False(_energy.isSystemEnabled);
            RunFrame();
            Assert.Equal(0, _energy.currentSkinIndex);
            Options.EnergyPrevious();
            RunFrame();
            Assert.Equal(3, _energy.currentSkinIndex);
        }

        [Fact]
        public void RecordedMovement()
        {
            SceneBuilder.LoadScene();
            Options.MovementDelay = 2;
            Assert.Equal(2, Options.MovementDelay);
            Options.Play_FirstMovement_In5Seconds();
            var _timeline = Trailer.timelinePlayer.t_1_firstTimeline;
            // The start waits for MovementDelay, 2 s here, not the 5 s in the option's name: the
            // timeline is still paused at 1.9 s and playing at 2.1 s.
            Engine.Run(1.9f);
            Assert.Equal(PlayState.Paused, _timeline.state);
            AssertEach(x => x.snakeSkinModule.currentSkinIndex == 0);
            Engine.Run(0.2f);
            // Changing the delay after the start leaves the timeline playing.
            Options.MovementDelay = 7;
            Assert.Equal(PlayState.Playing, _timeline.state);
            // Before the start every snake wears skin 0. Once the timeline plays, the enemies wear
            // the recorded skins 2, 0, 1.
            Assert.Equal(new[] { 2, 0, 1 }, Enemies.Select(x => x.snakeSkinModule.currentSkinIndex));
        }

        [Fact]
        public void ManualCamera()
        {
            SceneBuilder.LoadScene();
            RunFrame();
            var _camera = Trailer.voodooCameraDashboard.manualCamera;
            Options.CameraX = 4;
            Options.CameraY = 25;
            Options.CameraZ = -12;
            Options.FieldOfView = 45;
            // The setters read back as set, and the field of view also goes to the manual camera.
            Assert.Equal("4 25 -12 45 45", Rounded(Options.CameraX, Options.CameraY, Options.CameraZ, Options.FieldOfView, _camera.fieldOfView));
            Options.VerticalTilt = 30;
            Assert.Equal(Rounded(HalfAngleSine(30), 0), Rounded(Options.VerticalTilt, Options.HorizontalTilt));
            Options.VerticalTilt = 0;
            Options.HorizontalTilt = 40;
            Assert.Equal(Rounded(0, HalfAngleSine(40)), Rounded(Options.VerticalTilt, Options.HorizontalTilt));
            // Zoom steps are 5°: In takes 45 to 40, Out goes back to 45, and InX3 takes three
            // steps down to 30.
            Options.ZoomIn();
            Assert.Equal(40, Options.FieldOfView);
            Options.ZoomOut();
            Options.ZoomInX3();
            Assert.Equal(30, _camera.fieldOfView);
            Player.transform.position = new Vector3(3, 0, 7);
            RunFrame();
            // With manual mode off the camera sits at 0, 30, −20. It ignores both the player at 3,
            // 0, 7 and the offsets set above.
            AssertAt("0 30 -20", _camera);
            Options.ManualCameraEnable();
            RunFrame();
            // Once enabled, the camera is at the player's position plus the offsets: (3 + 4, 0 +
            // 25, 7 − 12) = (7, 25, −5).
            AssertAt("7 25 -5", _camera);
        }

        [Fact]
        public void CameraPresets()
        {
            SceneBuilder.LoadScene();
            RunFrame();
            var _camera = Trailer.voodooCameraDashboard.manualCamera;
            Action<Action, string> _is = (_option, _expected) =>
            {
                _option();
                Assert.Equal(_expected, Rounded(Options.CameraX, Options.CameraY, Options.CameraZ, Options.FieldOfView, _camera.fieldOfView, Options.VerticalTilt));
            };
            Options.CameraX = 5;
            Options.FieldOfView = 40;
            Options.VerticalTilt = 20;
            // Slot 2 stores X 5 with Y 30 and Z −20 as they stand, field of view 40 and tilt 20.
            Options.Save_2();
            Options.CameraX = 8;
            Options.FieldOfView = 70;
            Options.VerticalTilt = 10;
            _is(Options.Load_2, Rounded(5, 30, -20, 40, 40, HalfAngleSine(20)));
            // Slot 5 was never saved, and loading it leaves the values from slot 2 in place.
            _is(Options.Load_5, Rounded(5, 30, -20, 40, 40, HalfAngleSine(20)));
            // Each preset sets position, field of view and tilt together, and in each case the
            // manual camera's own field of view matches the option.
            _is(Options.ResetCamera, Rounded(0, 30, -20, 60, 60, HalfAngleSine(50)));
            _is(Options.HeadView, Rounded(0, 12, -8, 50, 50, HalfAngleSine(35)));
            _is(Options.BelowGroundView, Rounded(0, -5, -15, 70, 70, HalfAngleSine(-20)));
            _is(Options.TopView, Rounded(0, 60, 0, 60, 60, HalfAngleSine(90)));
        }

        [Fact]
        public void GuiToggles()
        {
            SceneBuilder.LoadScene();
            Menu.inGameGUI.SetActive(true);
            // One option both hides the in-game GUI and turns loss off.
            Options.DisableMainGUI_DisableLoss();
            Assert.False(Menu.inGameGUI.activeSelf);
            Assert.True(Menu.isLossDisabled);
            Options.EnableOutline();
            AssertEach(x => x.snakeSkinModule.isWhiteOutlineEnabled);
            Options.DisableOutline();
            AssertEach(x => !x.snakeSkinModule.isWhiteOutlineEnabled);
            var _dashboard = Trailer.voodooCreativeDashboard;
            Action<bool> _are = _active => Assert.All(new[] { _dashboard.thumbTracker, _dashboard.characterThumbTracker, _dashboard.energyScoreUp, _dashboard.killScoreUp }, x => Assert.Equal(_active, x.activeSelf));
            Options.ThumbTrackerDisable();
            Options.CharacterThumbTrackerDisable();
            Options.EnergyPoitnsGUIDisable();
            Options.KillPoitnsGUIDisable();
            _are(false);
            Options.ThumbTrackerEnable();
            Options.CharacterThumbTrackerEnable();
            Options.EnergyPoitnsGUIEnable();
            Options.KillPoitnsGUIEnable();
            _are(true);
            Options.XOffset = 3;
            Options.YOffset = 4;
            Player.transform.position = new Vector3(5, 0, 6);
            RunFrame();
            // The character thumb tracker sits at the player's position shifted by the offsets: (5
            // + 3, 0 + 4, 6) = (8, 4, 6).
            AssertAt("8 4 6", CharacterThumbTracker_Cyborg.instance);
        }

        [Fact]
        public void Opponents()
        {
            SceneBuilder.LoadScene();
            Options.EnemyAdd1();
            Assert.Equal(5, Managers.snakesList.Count);
            var _added = Managers.snakesList[4];
            Options.EnemyRemove1();
            Assert.Equal(4, Managers.snakesList.Count);
            // EnemyRemove1 takes off the snake that EnemyAdd1 put last in the list and destroys
            // it, so that snake compares equal to null.
            Assert.True(_added == null);
        }

        [Fact]
        public void Profiler()
        {
            SceneBuilder.LoadScene();
            Options.maxLengthProfile = 60;
            Options.energyCountProfile = 30;
            Options.ProfileSnakesMovement();
            // Profiling gives every snake 60 body parts with a maximum of 60, and sets the minimum
            // energy count to 30.
            AssertEach(x => x.snakeSizeModule.bodyParts.Count == 60 && x.snakeSizeModule.maxLength == 60);
            Assert.Equal(30, Managers.EnergySpawnManager.minimumEnergyCount);
            // The query is lazy, so each assert below reads activeSelf afresh rather than a
            // snapshot.
            var _parts = Managers.snakesList.SelectMany(x => x.snakeSizeModule.bodyParts).Select(x => x.gameObject.activeSelf);
            Options.DisableRootBodyParts();
            Assert.DoesNotContain(true, _parts);
            Options.EnableRootBodyParts();
            Assert.DoesNotContain(false, _parts);
            Action<string> _moves = _expected => Assert.All(Managers.snakesList, x => Assert.Equal(_expected, $"{x.snakeModule.movementMethod} {x.snakeModule.updateLoop}"));
            Options.MoveByRigidbodyPosition();
            Options.UseFixedUpdate();
            _moves("RigidbodyPosition FixedUpdate");
            // The movement method and the update loop are set separately: switching the method
            // keeps FixedUpdate.
            Options.MoveByRigidbodyMovePosition();
            _moves("RigidbodyMovePosition FixedUpdate");
            Options.MoveByTransform();
            Options.UseUpdate();
            _moves("Transform Update");
            // Manual sync turns off Physics.autoSyncTransforms and shows the SyncTransforms
            // AB-test object. Disabling it turns autosync back on.
            Options.ManualSyncTransforms();
            Assert.False(Physics.autoSyncTransforms);
            Assert.True(Trailer.aBTest_SyncTransforms.gameObject.activeSelf);
            Options.DisableManualSync();
            Assert.True(Physics.autoSyncTransforms);
        }

        [Fact]
        public void PointsLengthScaleSpeed()
        {
            SceneBuilder.LoadScene();
            var _enemy = Enemies[0];
            Options.PlayerIncreaseSizeSpeedLength();
            // Only the player grows: 1500 points, 20 parts, first-part scale 1.75 and speed 19.5.
            // An untouched snake stays at 0 points, 5 parts, scale 1 and speed 12.
            Assert.Equal(Rounded(1500, 20, 1.75f, 19.5f), State(Player));
            Assert.Equal("0 5 1 12", State(_enemy));
            Options.EnemiesIncreaseSizeSpeedLength();
            // The enemies grow to 900, 14, 1.45 and 16.5, and the player's points are left alone.
            Assert.All(Enemies, x => Assert.Equal(Rounded(900, 14, 1.45f, 16.5f), State(x)));
            Assert.Equal(1500, Player.ioPlayerData.points);
            Options.PlayerMaxLength = 22;
            // With the player's maximum at 22, adding 3 to 20 parts stops at 22, and removing 3
            // leaves 19. The enemies go 14 → 17 → 14.
            Options.LengthPlayerAdd3();
            Options.LengthPlayerRemove3();
            Options.LengthEnemiesAdd3();
            AssertEach(x => x.snakeSizeModule.bodyParts.Count == 17, Enemies);
            Options.LengthEnemiesRemove3();
            Assert.Equal(new[] { 19, 14, 14, 14 }, Managers.snakesList.Select(x => x.snakeSizeModule.bodyParts.Count));
            Options.PlayerScaleAdd();
            Options.EnemiesScaleAdd();
            Assert.Equal(Rounded(1.75f + Player.snakeSizeModule.scaleStep), Rounded(Options.PlayerCurrentScale));
            // One scale step on an enemy moves its scale from 1.45 to 1.55 and its speed from 16.5
            // to 17.5.
            Assert.Equal(Rounded(900, 14, 1.55f, 17.5f), State(_enemy));
            // The limits have floors: a maximum scale of 0.5 becomes 1, and a scale step then
            // stops at 1. A maximum speed of 8 becomes 12.
            Options.SetMaxScale = 0.5f;
            AssertEach(x => x.snakeSizeModule.maxScale == 1);
            Options.PlayerScaleAdd();
            Assert.Equal(1, Options.PlayerCurrentScale);
            Options.MaxSpeed = 8;
            AssertEach(x => x.snakeModule.maximumSpeed == 12);
            // A player speed below 12 is raised to 12, but 25 is kept even though the maximum
            // speed is 12.
            Options.PlayerSpeed = 5;
            Assert.Equal(12, Options.PlayerSpeed);
            Options.PlayerSpeed = 25;
            Assert.Equal(25, Player.snakeModule.Speed);
        }

        [Fact]
        public void ResetAndDestroy()
        {
            SceneBuilder.LoadScene();
            Managers.snakesList.ForEach(x => x.ioPlayerData.AddPoints(600));
            // Resetting the enemies sets their points, length, scale and speed to 0, 5, 1 and 12,
            // but the player keeps its 600 points.
            Options.ResetScaleAndSpeedEnemies();
            Assert.All(Enemies, x => Assert.Equal("0 5 1 12", State(x)));
            Assert.Equal(600, Player.ioPlayerData.points);
            Options.ResetScaleAndSpeedPlayer();
            Assert.Equal("0 5 1 12", State(Player));
            var _energy = Managers.EnergySpawnManager.energyList;
            var _enemies = Enemies;
            Options.DestroyEnemies();
            Assert.Equal(new[] { Player }, Managers.snakesList);
            // Destroyed snakes compare equal to null through the engine's null check.
            AssertEach(x => x == null, _enemies);
            Assert.Equal(15, _energy.Count);
            var _parts = Player.snakeSizeModule.bodyParts.Select(x => Rounded(x.position)).ToList();
            Options.DestroyPlayer();
            Assert.Empty(Managers.snakesList);
            Assert.True(Player == null);
            // Destroying the player adds one energy at each body part's position, after the 15
            // already there.
            Assert.Equal(_parts, _energy.Skip(15).Select(x => Rounded(x.transform.position)));
            Options.ClearAllEnergy_AndSetEnergyCount0();
            Assert.Empty(_energy);
        }

        [Fact]
        public void EnergyCount()
        {
            SceneBuilder.LoadScene();
            var _energy = Managers.EnergySpawnManager.energyList;
            RunFrame();
            // One frame fills the field to 50 energy.
            Assert.Equal(50, _energy.Count);
            // A negative count reads back as 0, and lowering the count removes the spawned energy
            // at once.
            Options.EnergyCount = -5;
            Assert.Equal(0, Options.EnergyCount);
            Assert.Empty(_energy);
            Options.EnergyCount = 10;
            RunFrame();
            Options.EnergyCount = 20;
            // Raising the count only spawns on frames, so right after setting 20 the list still
            // holds the 10 from the last frame.
            Assert.Equal(10, _energy.Count);
            RunFrame();
            Options.EnergyCount = 5;
            Assert.Equal(5, Options.EnergyCount);
            // Lowering from 20 to 5 empties the list rather than trimming it to 5.
            Assert.Empty(_energy);
        }

        [Fact]
        public void PropertyChanged()
        {
            SceneBuilder.LoadScene();
            var _names = new List<string>();
            SROptionsPropertyChanged _handler = (_sender, _name) => _names.Add(_name);
            Options.PropertyChanged += _handler;
            // A chained assignment sets from right to left, so the names arrive in the reverse of
            // the written order, YOffset first.
            Options.CameraX = Options.CameraY = Options.CameraZ = Options.VerticalTilt = Options.HorizontalTilt = Options.XOffset = Options.YOffset = 1;
            Options.FieldOfView = Options.SetMaxScale = Options.MaxSpeed = Options.PlayerSpeed = 50;
            Options.maxLengthProfile = Options.energyCountProfile = Options.PlayerMaxLength = Options.EnergyCount = Options.MovementDelay = 7;
            // Even reading PlayerCurrentScale raises the event, as the last expected name shows.
            _ = Options.PlayerCurrentScale;
            Options.PropertyChanged -= _handler;
            // After unsubscribing, this change is not recorded.
            Options.CameraX = 2;
            Assert.Equal(("YOffset XOffset HorizontalTilt VerticalTilt CameraZ CameraY CameraX PlayerSpeed MaxSpeed SetMaxScale FieldOfView "
                + "MovementDelay EnergyCount PlayerMaxLength energyCountProfile maxLengthProfile PlayerCurrentScale").Split(' '), _names);
        }

        [Fact]
        public void NoTrailerRefs()
        {
            SceneBuilder.LoadScene();
            UnityEngine.Object.Destroy(Trailer.gameObject);
            // With the trailer object destroyed these options change nothing: ground 0 stays
            // active, the skin stays 0 and no enemy is added.
            Options.GroundNext();
            Options.SkinPlayerNext();
            Options.EnemyAdd1();
            Assert.True(Managers.groundSkinsModule.groundSkins[0].activeSelf);
            Assert.Equal(0, Player.snakeSkinModule.currentSkinIndex);
            Assert.Equal(4, Managers.snakesList.Count);
            // The getters fall back to −1000 for CameraX and to an empty string for the hex
            // colour.
            Assert.Equal(-1000, Options.CameraX);
            Assert.Equal("", Options.Set_WhiteGround_HexColor);
        }
    }
}

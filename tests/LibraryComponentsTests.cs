using System.Reflection;
using Assets.com.cyborgAssets.time.timeyTrackerSystem;
using Assets.com.cyborgAssets.timers.modularComponents;
using Assets.com.cyborgAssets.tweens;
using Assets.com.DalteNo.boxHit.vfx;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LibraryComponentsTests : EngineTest
    {
        static T Make<T>() where T : Component, new() => new GameObject("x").AddComponent<T>();

        [Fact]
        public void TweenFloatReachesTheEndAndASecondCompletesTheFirst()
        {
            TweenFloatCyborg _tween = Make<TweenFloatCyborg>();
            Text _label = Make<Text>();
            // The label passed here is still written by the second tween, which gets none: it
            // reads "20" at the end, so the first call's label stays in use.
            _tween.TweenFloat(10, 1, _label);
            Engine.Run(0.5f);
            Assert.InRange(_tween.current, 1f, 9.9f);
            _tween.TweenFloat(20, 1);
            // Restarting before the first tween ends snaps current to that tween's end value, 10,
            // and the new tween starts from there.
            Assert.Equal(10f, _tween.current);
            Engine.Run(0.5f);
            // Halfway through the 10 → 20 tween current is 17.5, not the linear 15, so the curve
            // moves faster early on.
            Assert.Equal(17.5, _tween.current, 2);
            Engine.Run(0.6f);
            Assert.Equal(20f, _tween.current);
            Assert.Equal("20", _label.text);
        }

        [Fact]
        public void GameTimerCountsDownPausesAndRestarts()
        {
            GameTimer _timer = Make<GameTimer>();
            Text _label = _timer.timerLabel = Make<Text>();
            int _first = 0, _done = 0;
            float _elapsed = 0, _remaining = 0;
            _timer.StartCountdown(1, () => _first++, null);
            Engine.Run(0.5f);
            // Restarting with 120 s drops the 1 s countdown begun half a second earlier, and its
            // callback never runs, as the final check on _first shows.
            _timer.StartCountdown(120, () => _done++, (x, y) => { _elapsed = x; _remaining = y; });
            Engine.Run(1.5f);
            // Being 1.5 s into 120 leaves 118.5 s. The label cuts off the fraction, so it reads
            // 01:58 in minutes:seconds.
            Assert.Equal("01:58", _label.text);
            _timer.PauseCountdown();
            Engine.Run(2);
            _timer.ResumeCountdown();
            Engine.Run(1);
            // The 2 s spent paused do not count: 1.5 + 1 = 2.5 s elapsed leaves 117.5 s, shown as
            // 01:57.
            Assert.Equal("01:57", _label.text);
            Assert.Equal(2.5, _elapsed, 2);
            Assert.Equal(120, _elapsed + _remaining, 2);
            // Elapsed time reaches 119.9 s, still short of 120, so the finish callback has not run
            // yet.
            Engine.Run(117.4f);
            Assert.Equal(0, _done);
            // Two more seconds pass the end. The callback runs exactly once, and the label stops
            // at 00:00.
            Engine.Run(2);
            Assert.Equal(1, _done);
            Assert.Equal(0, _first);
            Assert.Equal("00:00", _label.text);
        }

        [Fact]
        public void DoSomethingAfterFiresOncePerCall()
        {
            DoSomethingAfterXSeconds _doer = Make<DoSomethingAfterXSeconds>();
            int _count = 0;
            _doer.eventMine = new UnityEvent();
            _doer.eventMine.AddListener(() => _count++);
            // With timeScale at 0 scaled time stands still, yet the event fires after one second,
            // so the wait counts unscaled time.
            Time.timeScale = 0;
            _doer.DoSomethingAfter(1);
            Engine.Run(0.9f);
            Assert.Equal(0, _count);
            Engine.Run(0.2f);
            Assert.Equal(1, _count);
            // Two calls in a row schedule two separate waits, and both fire: 1 + 2 = 3.
            _doer.DoSomethingAfter(1);
            _doer.DoSomethingAfter(1);
            Engine.Run(2);
            Assert.Equal(3, _count);
        }

        [Fact]
        public void Flip2ImagesFlipsSteersTheScaleAndStops()
        {
            Flip2ImagesAnimation _flip = Make<Flip2ImagesAnimation>();
            Image _image = _flip.image = Make<Image>();
            _flip.sprite1 = new Sprite();
            _flip.sprite2 = new Sprite();
            ScaleUpDown _scale = _flip.scaleUpDown = Make<ScaleUpDown>();
            // Disabled, the ScaleUpDown gets no Update of its own from the engine.
            _scale.enabled = false;
            _flip.useScaleUpDown = _flip.autoStart = true;
            _flip.durationSeconds = 0.5f;
            // isIncreasing is private, so it is read by reflection.
            FieldInfo _up = typeof(ScaleUpDown).GetField("isIncreasing", BindingFlags.Instance | BindingFlags.NonPublic);
            Engine.Run(0.25f);
            // With durationSeconds at 0.5, no sprite has been set a quarter second in.
            Assert.Null(_image.sprite);
            Engine.Run(0.5f);
            // At 0.75 s the first sprite shows and the scale is told to shrink. Half a second
            // later the second sprite shows and the scale grows.
            Assert.Same(_flip.sprite1, _image.sprite);
            Assert.False((bool)_up.GetValue(_scale));
            Engine.Run(0.5f);
            Assert.Same(_flip.sprite2, _image.sprite);
            Assert.True((bool)_up.GetValue(_scale));
            _flip.StopAnimation();
            Engine.Run(0.5f);
            // After StopAnimation, a further half second, one full flip step, leaves the second
            // sprite in place.
            Assert.Same(_flip.sprite2, _image.sprite);
        }

        [Fact]
        public void TimeyTrackerTimeRules()
        {
            TimeyTracker _tracker = ScriptableObject.CreateInstance<TimeyTracker>();
            // An ID that was never started has not passed any time.
            Assert.False(_tracker.HasTimePassed("a", 30));
            _tracker.SetStartTimeNoSave("a", System.DateTime.Now.AddSeconds(-60));
            Assert.True(_tracker.HasTimePassed("a", 30));
            Assert.False(_tracker.HasTimePassed("a", 90));
            _tracker.SetAccumilatedTimeNoSave("a", 10);
            // Accumulated time must exceed the limit: 10 s against 10 gives false, against 9.9 it
            // gives true.
            Assert.False(_tracker.HasAccumilatedTimePassed("a", 10));
            Assert.True(_tracker.HasAccumilatedTimePassed("a", 9.9f));
        }

        [Fact]
        public void TimeyTrackerAccumulatesAfterSceneLoadsAndSaves()
        {
            TimeyTracker _tracker = ScriptableObject.CreateInstance<TimeyTracker>();
            _tracker.updateIntervalSeconds = 0.5f;
            TrackedTimeObject _object = _tracker.GetTrackedTimeObject("a");
            Time.timeScale = 0;
            Engine.sceneBuilders["t"] = () => { };
            // timeScale 0 shows that the count uses unscaled time. Still, 1.5 s before any scene
            // load add nothing.
            Engine.Run(1.5f);
            Assert.Equal(0, _object.accumulatedTimeSeconds);
            SceneManager.LoadScene("t");
            Engine.Run(1.25f);
            // With 0.5 s intervals, 1.25 s holds two whole intervals and adds 1 s.
            Assert.Equal(1, _object.accumulatedTimeSeconds);
            SceneManager.LoadScene("t");
            Engine.Run(1.25f);
            // A second scene load brings the total to 2, not 3, so loading again does not start a
            // second counter.
            Assert.Equal(2, _object.accumulatedTimeSeconds);
            _tracker.SaveAllData();
            // A new instance created after the save reads the saved entry back as part of its
            // creation.
            TimeyTracker _loaded = ScriptableObject.CreateInstance<TimeyTracker>();
            TrackedTimeObject _read = Assert.Single(_loaded.trackedTimeObjectsList);
            Assert.Equal("a", _read.uniqueID);
            Assert.Equal(_object.startTime, _read.startTime);
            Assert.Equal(2, _read.accumulatedTimeSeconds);
        }

        [Fact]
        public void RotateInfinitelyAddsAHalfTurnEveryLoop()
        {
            Transform _art = new GameObject("x").transform;
            Make<VFXManager>().RotateInfinitely(_art, 0.25f);
            Engine.Run(1);
            // A half turn for each 0.25 s loop over 1 s gives four half turns, −180 × 4 = −720
            // about z. The field is stored as given in this engine, so it is not wrapped into
            // 0–360.
            Assert.Equal(-720, _art.localEulerAngles.z, 0);
        }

        [Fact]
        public void ShakeBoxMovesTheScaleAndEndsOnIt()
        {
            Transform _box = new GameObject("x").transform;
            Vector3 _start = _box.localScale = new Vector3(2, 3, 1);
            VFXManager _vfx = Make<VFXManager>();
            _vfx.ShakeBox(_box);
            Engine.Run(0.1f);
            Assert.NotEqual(_start, _box.localScale);
            // A second shake started during the first still ends on the starting 2, 3, 1 scale, so
            // the shaken scale is not taken as the new rest value.
            _vfx.ShakeBox(_box);
            Engine.Run(0.25f);
            Assert.Equal(_start, _box.localScale);
        }

        [Fact]
        public void PunchScaleKeepVolumeWidensThenReturns()
        {
            Transform _art = new GameObject("x").transform;
            _art.localScale = new Vector3(2, 2, 2);
            Make<VFXManager>().PunchScaleKeepVolume(_art, 0.2f, 0.1f);
            Engine.Run(0.1f);
            // At the peak, 0.1 s in, x is 0.2 above the starting 2 and y is 0.2 below it. Another
            // 0.15 s brings both back to 2.
            Assert.Equal(2.2, _art.localScale.x, 2);
            Assert.Equal(1.8, _art.localScale.y, 2);
            Engine.Run(0.15f);
            Assert.Equal(new Vector3(2, 2, 2), _art.localScale);
        }

        [Fact]
        public void ShakeCameraMovesAndPutsItBack()
        {
            Camera _camera = Make<Camera>();
            // The tag makes this the camera that Camera.main returns, and that camera is the one
            // the shake moves.
            _camera.gameObject.tag = "MainCamera";
            Vector3 _start = _camera.transform.position = new Vector3(1, 2, -10);
            Make<VFXManager>().ShakeCameraMoveItRightLoss();
            Engine.Run(0.1f);
            Assert.NotEqual(_start, _camera.transform.position);
            Engine.Run(0.3f);
            Assert.Equal(_start, _camera.transform.position);
        }

        [Fact]
        public void FlashScreenShowsAlphaAtOnceThenFadesOut()
        {
            SpriteRenderer _flash = Make<SpriteRenderer>();
            Make<VFXManager>().FlashScreenMoveItRight(_flash);
            // Alpha is 0.4 straight after the call, before any frame runs. It has faded part way
            // at 0.3 s and reaches 0 by 0.7 s.
            Assert.Equal(0.4f, _flash.color.a);
            Engine.Run(0.3f);
            Assert.InRange(_flash.color.a, 0.01f, 0.39f);
            Engine.Run(0.4f);
            Assert.Equal(0f, _flash.color.a);
        }
    }
}

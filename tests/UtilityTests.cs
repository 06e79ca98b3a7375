/*
 * Tests check utility components and helpers inside the simulated engine that the EngineTest base
 * provides. They cover a scale pulse tween driven frame by frame through Engine.Run, text
 * formatting of large numbers, times and percentages, wrapping indices, platform checks, setting
 * the frame rate in Awake, and objects that survive a scene load. Two tests change global state,
 * the current culture and Application.platform, and put the old value back so later tests see it
 * unchanged.
 */
using System.Collections.Generic;
using System.Globalization;
using Assets.com.cyborgAssets.tweens;
using Assets.com.cyborgAssets.utils;
using Assets.com.cyborgAssets.utils.math;
using Assets.com.cyborgAssets.utils.strings;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class UtilityTests : EngineTest
    {
        [Fact]
        public void ScaleUpDownPulsesShowsTheTapSpriteWhenSmallAndStopsAfterTheCount()
        {
            GameObject _gameObject = new GameObject("pulse");
            // The start scale of 1.2 lies between minScale and maxScale, and the pulse is expected
            // to return the object to it once the count runs out.
            _gameObject.transform.localScale = Vector3.one * 1.2f;
            ScaleUpDown _pulse = _gameObject.AddComponent<ScaleUpDown>();
            _pulse.minScale = Vector3.one;
            _pulse.maxScale = Vector3.one * 1.5f;
            _pulse.isCountEnabled = true;
            _pulse.deactivationCount = 2;
            _pulse.tapFingerAnimation = true;
            _pulse.image = _gameObject.AddComponent<Image>();
            _pulse.normalSprite = new Sprite();
            _pulse.tapSprite = new Sprite();
            // This threshold matches the 1.1f check in the loop, so the tap sprite is expected
            // exactly while the scale is below it.
            _pulse.tapSpriteScaleActivationThreshold = Vector3.one * 1.1f;
            ScaleUpDown _disabled = new GameObject("disabled").AddComponent<ScaleUpDown>();
            // This object is expected to stay disabled at scale 1 and never move toward its
            // maxScale of 2.
            _disabled.startDisabled = true;
            _disabled.maxScale = Vector3.one * 2;

            // _smallest starts at 2, above maxScale, and _largest at 0, so the first measured
            // frame sets both.
            float _largest = 0, _smallest = 2;
            // The 300-frame cap ends the loop even if the pulse never stops, so the assertions
            // below fail instead of the test hanging.
            for (int i = 0; i < 300 && _pulse.enabled; i++)
            {
                Engine.Run(Engine.frameSeconds);
                // The frame that finishes the count disables the component and restores the scale,
                // so that frame is skipped to keep it out of the min, max and sprite checks.
                if (!_pulse.enabled) break;
                float _scale = _gameObject.transform.localScale.x;
                _largest = System.Math.Max(_largest, _scale);
                _smallest = System.Math.Min(_smallest, _scale);
                Assert.Same(_scale < 1.1f ? _pulse.tapSprite : _pulse.normalSprite, _pulse.image.sprite);
            }

            // The ranges allow for frame steps that never land exactly on the scale limits.
            Assert.InRange(_largest, 1.45f, 1.5f);
            Assert.InRange(_smallest, 1f, 1.07f);
            Assert.False(_pulse.enabled);
            Assert.Equal(1.2f, _gameObject.transform.localScale.x, 4);
            Assert.False(_disabled.enabled);
            Assert.Equal(1f, _disabled.transform.localScale.x);
        }

        [Fact]
        public void StringFormatterShowsKmbtMinutesAndPercentages()
        {
            Assert.Equal("1,234", StringFormatterCyborg.GetKMBTString(1234));
            Assert.Equal("0", StringFormatterCyborg.GetKMBTString(0));
            Assert.Equal("12.345K", StringFormatterCyborg.GetKMBTString(12345));
            Assert.Equal("5.12M", StringFormatterCyborg.GetKMBTString(5120000));
            Assert.Equal("2.5B", StringFormatterCyborg.GetKMBTString(2.5e9));
            Assert.Equal("3T", StringFormatterCyborg.GetKMBTString(3e12));
            // 3700 seconds is 1 hour, 1 minute and 40 seconds, and only the minutes within the
            // hour and the seconds are expected: 01:40.
            Assert.Equal("01:40", StringFormatterCyborg.Get_MM_SS_Time(3700));
            CultureInfo _culture = CultureInfo.CurrentCulture;
            // The invariant culture makes the decimal separator a dot.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("12.34 %", StringFormatterCyborg.GetPercentage_DD_FF(0.1234f));
            CultureInfo.CurrentCulture = _culture;
        }

        [Fact]
        public void IndicesWrapBothWaysAndALevelBelowTheFirstTakesTheFirst()
        {
            // Unlike C# %, which gives -1 here, the result stays in 0 to 3.
            Assert.Equal(3, MathCyborg.Mod(-1, 4));
            Assert.Equal(1, MathCyborg.Mod(5, 4));
            List<string> _levels = new List<string> { "a", "b", "c" };
            // With levels counted from 1, level 5 is expected to wrap to "b" in this three-item
            // list, and 0, below the first level, to give "a".
            Assert.Equal("b", _levels.GetItemWrapIndex(5, 1));
            Assert.Equal("a", _levels.GetItemWrapIndex(0, 1));
        }

        [Fact]
        public void PlatformInfoIsTrueOnlyOnAndroidAndIPhone()
        {
            RuntimePlatform _platform = Application.platform;
            Assert.False(PlatformInfo.IsAndroid_OR_IOS());
            Application.platform = RuntimePlatform.Android;
            Assert.True(PlatformInfo.IsAndroid_OR_IOS());
            Application.platform = RuntimePlatform.IPhonePlayer;
            Assert.True(PlatformInfo.IsAndroid_OR_IOS());
            Application.platform = _platform;
        }

        [Fact]
        public void TargetFrameRateIsSetFromTheFieldInAwake()
        {
            GameObject _gameObject = new GameObject("frameRate");
            // The object starts inactive so the field is set before Awake runs when the object is
            // activated.
            _gameObject.SetActive(false);
            _gameObject.AddComponent<SetApplicationTargetFrameRate>().awakeTargetFrameRate = 30;
            _gameObject.SetActive(true);
            Assert.Equal(30, Application.targetFrameRate);
        }

        [Fact]
        public void DontDestroyOnLoadKeepsItsObjectThroughASceneLoad()
        {
            GameObject _kept = new GameObject("kept");
            _kept.AddComponent<DontDestroyOnLoad>();
            GameObject _other = new GameObject("other");
            // The builder creates the content of scene "next", so the load is expected to add the
            // "built" object.
            Engine.sceneBuilders["next"] = () => new GameObject("built");
            SceneManager.LoadScene("next");
            Assert.Contains(_kept, Engine.gameObjects);
            Assert.DoesNotContain(_other, Engine.gameObjects);
            Assert.Contains(Engine.gameObjects, x => x.name == "built");
        }
    }
}

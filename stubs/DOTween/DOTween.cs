// Small working replacement for the DOTween tweening library (namespace DG.Tweening), written
// from its callers: tweens advance every frame through a hidden manager object that is kept
// across scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only two eases exist in this stub, and any value other than Linear runs as OutQuad, whereas
    /// DOTween offers many more.
    /// </summary>
    public enum Ease { Linear, OutQuad }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum RotateMode { Fast }

    public class Tween
    {
        internal Component target;
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        // Sets the tweened value for a progress: 0 is the start, 1 the end, 2 the end of a second
        // incremental loop.
        internal Action<float> apply;

        internal void Advance(float _deltaTime)
        {
            elapsed += _deltaTime;
            int _loop = duration > 0 ? (int)(elapsed / duration) : int.MaxValue;
            if (loops >= 0 && _loop >= loops) { Finish(); return; }
            Apply(_loop, elapsed / duration - _loop);
        }

        void Apply(int _loop, float _time)
        {
            float _eased = ease == Ease.Linear ? _time : _time * (2 - _time);
            if (loopType == LoopType.Incremental) apply(_loop + _eased);
            else apply(loopType == LoopType.Yoyo && _loop % 2 == 1 ? 1 - _eased : _eased);
        }

        internal void Finish()
        {
            Apply(Math.Max(loops, 1) - 1, 1);
            DOTween.tweens.Remove(this);
        }

        internal void Rewind()
        {
            apply(0);
            DOTween.tweens.Remove(this);
        }
    }

    public class Tweener : Tween
    {
    }

    public delegate void DOSetter<T>(T value);

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static TweenManager manager;

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) =>
            Start(null, duration, _progress => setter(startValue + (endValue - startValue) * _progress));

        internal static Tweener Start(Component _target, float _duration, Action<float> _apply)
        {
            if (manager == null)
            {
                manager = new GameObject("[DOTween]").AddComponent<TweenManager>();
                UnityEngine.Object.DontDestroyOnLoad(manager);
            }
            Tweener _tweener = new Tweener { target = _target, duration = _duration, apply = _apply };
            tweens.Add(_tweener);
            return _tweener;
        }

        class TweenManager : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween _tween in tweens.ToArray()) _tween.Advance(Time.deltaTime);
            }

            void OnDestroy() => tweens.Clear();
        }
    }

    public static class TweenExtensions
    {
        // Jumps to the end value and finishes; a null tween is ignored.
        public static void Complete(this Tween t)
        {
            if (t != null && DOTween.tweens.Contains(t)) t.Finish();
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        // Each tween of this target goes back to its start value and stops.
        public static void DORewind(this Component target, bool includeDelay = true)
        {
            foreach (Tween _tween in DOTween.tweens.ToArray())
                if (_tween.target == target) _tween.Rewind();
        }

        static Tweener ToVector(Component _target, Vector3 _from, Vector3 _to, float _duration, Action<Vector3> _set) =>
            DOTween.Start(_target, _duration, _progress => _set(_from + (_to - _from) * _progress));

        /// <summary>
        /// The mode argument is ignored and Euler angles are interpolated straight, so going from
        /// 350 to 10 degrees sweeps 340 degrees back through 180. DOTween's RotateMode.Fast takes
        /// the 20-degree short way.
        /// </summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            ToVector(target, target.localEulerAngles, endValue, duration, x => target.localEulerAngles = x);

        // Only translation passes from parent to child here, so world and local rotation agree.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            DOLocalRotate(target, endValue, duration, mode);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            ToVector(target, target.localScale, endValue, duration, x => target.localScale = x);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            Color _color = target.color;
            float _from = _color.a;
            return DOTween.Start(target, duration, _progress =>
            {
                _color = target.color;
                _color.a = _from + (endValue - _from) * _progress;
                target.color = _color;
            });
        }

        // A shake moves by random amounts within strength, vibrato times a second, shrinking
        // when it fades out, and ends back at the start.
        static Tweener Shake(Component _target, Vector3 _start, float _duration, Vector3 _strength, int _vibrato, bool _fadeOut, Action<Vector3> _set)
        {
            int _step = -1;
            Tweener _tweener = DOTween.Start(_target, _duration, _progress =>
            {
                if (_progress <= 0 || _progress >= 1) { _set(_start); return; }
                int _newStep = (int)(_progress * _duration * _vibrato);
                if (_newStep == _step) return;
                _step = _newStep;
                float _fade = _fadeOut ? 1 - _progress : 1;
                _set(_start + new Vector3(Jitter(_strength.x), Jitter(_strength.y), Jitter(_strength.z)) * _fade);
            });
            return _tweener.SetEase(Ease.Linear);
        }

        static float Jitter(float _strength) => UnityEngine.Random.Range(-_strength, _strength);

        /// <summary>
        /// The randomness argument is ignored, and each step draws an independent offset per axis
        /// within strength, unlike DOTween, which uses randomness to limit how far the shake
        /// direction turns.
        /// </summary>
        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, target.localEulerAngles, duration, strength, vibrato, fadeOut, x => target.localEulerAngles = x);

        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, target.localScale, duration, strength, vibrato, fadeOut, x => target.localScale = x);

        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, target.position, duration, strength, vibrato, fadeOut, x => target.position = x);

        public static Tweener DOShakePosition(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, target.transform.position, duration, strength, vibrato, fadeOut, x => target.transform.position = x);

        public static Tweener DOShakeRotation(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true) =>
            Shake(target, target.transform.localEulerAngles, duration, strength, vibrato, fadeOut, x => target.transform.localEulerAngles = x);

        // A punch swings about the start, dying away, and ends on it.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Vector3 _start = target.localScale;
            // Elasticity is ignored in this stub, while DOTween uses it to set how far the punch
            // goes beyond the start on the way back.
            return DOTween.Start(target, duration, _progress =>
                target.localScale = _start + punch * (float)(Math.Sin(Math.PI * _progress * (vibrato + 1)) * (1 - _progress))).SetEase(Ease.Linear);
        }
    }
}

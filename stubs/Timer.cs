// Small working replacement for the Unity Timer library (global Timer class), written from its
// callers: timers tick each frame on a manager object of the current scene, so loading a scene
// destroys the manager and ends its timers.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Timer
{
    public bool isPaused { get; private set; }
    readonly float duration;
    readonly bool isLooped, usesRealTime;
    bool isCompleted, isCancelled;
    readonly Action onComplete;
    readonly Action<float> onUpdate;
    readonly MonoBehaviour autoDestroyOwner;
    readonly bool hasAutoDestroyOwner;
    float elapsed;

    Timer(float duration, Action onComplete, Action<float> onUpdate, bool isLooped, bool usesRealTime, MonoBehaviour autoDestroyOwner)
    {
        this.duration = duration;
        this.onComplete = onComplete;
        this.onUpdate = onUpdate;
        this.isLooped = isLooped;
        this.usesRealTime = usesRealTime;
        this.autoDestroyOwner = autoDestroyOwner;
        hasAutoDestroyOwner = !(autoDestroyOwner is null);
    }

    public static Timer Register(float duration, Action onComplete, Action<float> onUpdate = null,
        bool isLooped = false, bool useRealTime = false, MonoBehaviour autoDestroyOwner = null)
    {
        Timer _timer = new Timer(duration, onComplete, onUpdate, isLooped, useRealTime, autoDestroyOwner);
        TimerManager.Current.timers.Add(_timer);
        return _timer;
    }

    public static void Cancel(Timer timer) => timer?.Cancel();

    public void Cancel() => isCancelled = true;

    public void Pause() => isPaused = true;

    public void Resume() => isPaused = false;

    public float GetTimeRemaining() => Math.Max(0, duration - elapsed);

    bool isDone => isCompleted || isCancelled;

    // One frame: onUpdate gets the seconds elapsed; at the end onComplete runs and a looped
    // timer starts over.
    void Tick()
    {
        if (isDone) return;
        if (hasAutoDestroyOwner && autoDestroyOwner == null) { Cancel(); return; }
        if (isPaused) return;
        elapsed = Math.Min(elapsed + (usesRealTime ? Time.unscaledDeltaTime : Time.deltaTime), duration);
        onUpdate?.Invoke(elapsed);
        if (elapsed < duration) return;
        onComplete?.Invoke();
        if (isLooped) elapsed = 0;
        else isCompleted = true;
    }

    class TimerManager : MonoBehaviour
    {
        static TimerManager current;
        public readonly List<Timer> timers = new List<Timer>();

        public static TimerManager Current => current != null ? current
            : current = new GameObject("TimerManager").AddComponent<TimerManager>();

        void Update()
        {
            foreach (Timer _timer in timers.ToArray()) _timer.Tick();
            timers.RemoveAll(x => x.isDone);
        }
    }
}

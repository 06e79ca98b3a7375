// Plain stand-in for the Unity engine (not Unity's code): the built-in components, UI, events,
// timelines and inspector attributes that the scripts use. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        // The first active camera whose GameObject is tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject _gameObject in Engine.gameObjects)
                    if (_gameObject.tag == "MainCamera" && _gameObject.activeInHierarchy && _gameObject.GetComponent<Camera>() is Camera _camera && _camera.enabled)
                        return _camera;
                return null;
            }
        }
    }

    public class ParticleSystem : Component
    {
        public int particleCount;

        /// <summary>
        /// Each Emit only adds to a stored count that never falls. In Unity, particleCount is a
        /// read-only count of live particles, which drops as they die.
        /// </summary>
        public void Emit(int count) => particleCount += count;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public class TooltipAttribute : PropertyAttribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction _call in listeners.ToArray()) _call();
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    public class PlayableDirector : Behaviour
    {
        public PlayState state = PlayState.Paused;

        /// <summary>
        /// Play only sets the state and evaluates no timeline, unlike Unity's director.
        /// </summary>
        public void Play() => state = PlayState.Playing;
    }
}

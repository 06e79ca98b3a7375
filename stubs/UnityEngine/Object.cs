// Plain stand-in for the Unity engine (not Unity's code): objects, components and their
// lifecycle messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy), sent by name as
// Unity does. The frame loop that drives them is Engine, in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction happens at once here, with OnDestroy sent during the call. Unity's Destroy
        /// waits until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject _gameObject)
            {
                foreach (GameObject _child in Engine.gameObjects.ToArray())
                    if (_child.transform.parent == _gameObject.transform) Destroy(_child);
                foreach (Component _component in _gameObject.components.ToArray()) Destroy(_component);
                Engine.gameObjects.Remove(_gameObject);
            }
            else if (obj is Component _component)
            {
                _component.gameObject.components.Remove(_component);
                if (_component is Behaviour _behaviour && !_behaviour.awoken) { obj.destroyed = true; return; }
                obj.Send("OnDestroy");
            }
            else
            {
                Engine.assets.Remove(obj);
                obj.Send("OnDestroy");
            }
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject _gameObject = obj is Component _component ? _component.gameObject : obj as GameObject;
            if (_gameObject != null) _gameObject.keptOnLoad = true;
        }

        // Unity's null check: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool _aAlive = !(a is null) && !a.destroyed;
            bool _bAlive = !(b is null) && !b.destroyed;
            return _aAlive || _bAlive ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override string ToString() => name + " (" + GetType().Name + ")";

        internal void Send(string _message)
        {
            MethodInfo _method = GetType().GetMethod(_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { _method?.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { name = name, gameObject = this };
            components.Add(transform);
            Engine.gameObjects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T _component = new T { name = name, gameObject = this };
            components.Add(_component);
            if (_component is Behaviour _behaviour && activeInHierarchy) _behaviour.Wake();
            return _component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

        public Component[] GetComponents() => components.ToArray();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            foreach (GameObject _gameObject in Engine.gameObjects.ToArray())
                if (_gameObject.IsInside(this))
                    foreach (Component _component in _gameObject.components.ToArray())
                        if (_component is Behaviour _behaviour && _behaviour.enabled)
                        {
                            if (value && _gameObject.activeInHierarchy) _behaviour.Wake();
                            else if (!value && _behaviour.awoken) _behaviour.Send("OnDisable");
                        }
        }

        bool IsInside(GameObject _root) => this == _root || transform.parent != null && transform.parent.gameObject.IsInside(_root);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy) Send(value ? "OnEnable" : "OnDisable");
            }
        }

        internal void Wake()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabled && !destroyed) Send("OnEnable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T _asset = new T { name = typeof(T).Name };
            Engine.assets.Add(_asset);
            // Only OnEnable is sent here. Unity's CreateInstance sends Awake first, then OnEnable.
            _asset.Send("OnEnable");
            return _asset;
        }
    }

    public class Transform : Component
    {
        Vector3 _localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
        public Transform parent { get; private set; }

        public Vector3 position
        {
            // World position is only the parent's position plus the local offset, and the parent's
            // rotation and scale are ignored. Unity applies the parent's whole transform.
            get => parent == null ? _localPosition : parent.position + _localPosition;
            set => _localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion localRotation
        {
            get => Quaternion.Euler(localEulerAngles);
            set => localEulerAngles = value.eulerAngles;
        }

        // Only translation passes from parent to child, so rotation is the local rotation.
        public Quaternion rotation
        {
            get => localRotation;
            set => localRotation = value;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 _position = position;
            this.parent = parent;
            if (worldPositionStays) position = _position;
        }
    }
}

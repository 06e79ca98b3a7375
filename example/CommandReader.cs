/*
 * Turns one text line into an action. Execute splits the line into words and handles wait and
 * scene itself. Any other line of two or more words goes to Use, which picks the target objects,
 * finds the first member of that name that fits the argument count, converts each argument with
 * Read and prints the result with Show. Read and FindObject both look names up in
 * Engine.gameObjects, so an argument can name a scene object too. Errors are caught in Execute and
 * printed to the console.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Assets.com.cyborgAssets.time.timeyTrackerSystem;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    /// <summary>
    /// Plays the host's inspector and options panel: one command a line, on a named object, on
    /// SROptions.Current or on the TimeyTracker asset. Output goes to the console.
    /// </summary>
    public static class CommandReader
    {
        public const string help =
            "<object> <member> [args]   call a method, or print a field or property (set it when a value follows)\n" +
            "                           objects: a GameObject's name, SROptions, TimeyTracker; x,y,z for a Vector3\n" +
            "wait <seconds>             run the frame loop\n" +
            "scene                      load the scene again";

        /// <summary>
        /// Covers public and non-public, instance and static members, so GetMember also returns
        /// private ones. CanCall filters methods and Use filters fields by IsPublic, while
        /// properties of any visibility stay reachable.
        /// </summary>
        const BindingFlags members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Runs once, before the first Execute. Reading help does not trigger it, because a const
        /// is compiled into the code that reads it.
        /// </summary>
        static CommandReader()
        {
            SROptions.Current.PropertyChanged += (_sender, _property) => Console.WriteLine("PropertyChanged " + _property);
        }

        public static void Execute(string _line)
        {
            // Runs of spaces collapse, so "  wait   2 " gives the two words wait and 2.
            string[] _words = _line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (_words.Length == 0) return;
            // Reflection wraps an exception thrown inside an invoked method or accessor in
            // TargetInvocationException, so that case prints the inner message. Any other
            // exception, such as Read's ArgumentException, prints its own message.
            try
            {
                // Only the exact two-word form counts as wait. A bare "wait" falls to Unknown
                // command, and "wait 1 2" becomes a member call on an object named wait.
                if (_words[0] == "wait" && _words.Length == 2) Engine.Run((float)Read(_words[1], typeof(float)));
                else if (_words[0] == "scene") SceneManager.LoadScene(SceneBuilder.sceneName);
                else if (_words.Length < 2) Console.WriteLine("Unknown command: " + _line);
                else Use(_words[0], _words[1], _words.Skip(2).ToArray());
            }
            catch (TargetInvocationException e) { Console.WriteLine("Error: " + e.InnerException.Message); }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }

        static void Use(string _objectName, string _memberName, string[] _args)
        {
            object[] _targets;
            // When TimeyTracker.instance is null, the name falls through to a search for a scene
            // object called TimeyTracker.
            if (_objectName == "SROptions") _targets = new object[] { SROptions.Current };
            else if (_objectName == "TimeyTracker" && TimeyTracker.instance != null) _targets = new object[] { TimeyTracker.instance };
            else
            {
                GameObject _gameObject = FindObject(_objectName);
                // The GameObject comes after its components, so a member found on a component wins
                // over a same-named member of the GameObject.
                _targets = _gameObject.GetComponents().Append<object>(_gameObject).ToArray();
            }

            foreach (object _target in _targets)
            {
                // Every overload of the name is returned. The first member that fits returns at
                // once, so later members and targets are not tried.
                foreach (MemberInfo _member in _target.GetType().GetMember(_memberName, members))
                {
                    if (_member is MethodInfo _method && CanCall(_method, _args.Length))
                    {
                        ParameterInfo[] _parameters = _method.GetParameters();
                        // Missing trailing arguments take the parameter's declared default: for
                        // M(int a, int b = 3), the line "obj M 5" calls M(5, 3).
                        object[] _values = _parameters.Select((x, i) => i < _args.Length ? Read(_args[i], x.ParameterType) : x.DefaultValue).ToArray();
                        object _result = _method.Invoke(_target, _values);
                        if (_method.ReturnType != typeof(void)) Console.WriteLine(Show(_result));
                        return;
                    }
                    if (_member is FieldInfo _field && _field.IsPublic && _args.Length <= 1)
                    {
                        if (_args.Length == 1) _field.SetValue(_target, Read(_args[0], _field.FieldType));
                        Console.WriteLine(_memberName + " = " + Show(_field.GetValue(_target)));
                        return;
                    }
                    if (_member is PropertyInfo _property && _args.Length <= 1)
                    {
                        if (_args.Length == 1) _property.SetValue(_target, Read(_args[0], _property.PropertyType));
                        Console.WriteLine(_memberName + " = " + Show(_property.GetValue(_target)));
                        return;
                    }
                }
            }
            // Reached when nothing fitted, including when a method exists but takes a different
            // number of arguments.
            Console.WriteLine(_objectName + " has no member " + _memberName + " taking " + _args.Length + " argument(s)");
        }

        // The inspector shows public methods and the test buttons.
        static bool CanCall(MethodInfo _method, int _argCount)
        {
            ParameterInfo[] _parameters = _method.GetParameters();
            bool _shown = _method.IsPublic || _method.IsDefined(typeof(EditorButtonAttribute)) || _method.IsDefined(typeof(EditorButtonAttributeScriptableObject));
            // IsSpecialName drops property accessors and operators. The count must cover every
            // non-optional parameter and not exceed the total, e.g. one or two arguments fit (int,
            // int = 0), but one argument does not fit (int, int).
            return _shown && !_method.IsSpecialName && _argCount <= _parameters.Length && _argCount >= _parameters.Count(x => !x.IsOptional);
        }

        /// <summary>
        /// Takes the first object whose name matches exactly, case included, and throws
        /// ArgumentException when none does.
        /// </summary>
        static GameObject FindObject(string _name) =>
            Engine.gameObjects.Find(x => x.name == _name) ?? throw new ArgumentException("No object named " + _name);

        static object Read(string _text, Type _type)
        {
            try
            {
                if (_type == typeof(string)) return _text;
                // Enum names match without regard to case. An unknown name throws Enum.Parse's own
                // ArgumentException, which passes through unchanged.
                if (_type.IsEnum) return Enum.Parse(_type, _text, true);
                if (_type == typeof(Vector3))
                {
                    float[] _axes = _text.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                    // "1,2" gives (1, 2, 0) and "1,2,3" gives (1, 2, 3). A single number fails on
                    // the missing second axis and becomes the Cannot read error.
                    return new Vector3(_axes[0], _axes[1], _axes.Length > 2 ? _axes[2] : 0);
                }
                if (_type == typeof(GameObject)) return FindObject(_text);
                if (typeof(Component).IsAssignableFrom(_type)) return FindObject(_text).GetComponent(_type) ?? throw new ArgumentException(_text + " has no " + _type.Name);
                // Uses the invariant culture, so "1.5" reads as a float whatever the machine's
                // locale. "300" read as a byte overflows and becomes the Cannot read error.
                return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (!(e is ArgumentException))
            {
                // ArgumentExceptions from FindObject, the missing-component check or Enum.Parse
                // keep their message. Any other failure, such as a FormatException, is replaced by
                // this one.
                throw new ArgumentException("Cannot read '" + _text + "' as " + _type.Name);
            }
        }

        // Values print as text; a list prints its items, and a plain data object its public fields.
        static string Show(object _value)
        {
            if (_value == null) return "null";
            if (_value is string _text) return _text;
            // Strings are checked first because a string is also IEnumerable. A list of 2, 0, 1
            // prints as [2, 0, 1], with each item passed through Show again.
            if (_value is IEnumerable _items) return "[" + string.Join(", ", _items.Cast<object>().Select(Show)) + "]";
            Type _type = _value.GetType();
            if (_value is IConvertible || _type.GetMethod("ToString", Type.EmptyTypes).DeclaringType != (_type.IsValueType ? typeof(ValueType) : typeof(object)))
                return Convert.ToString(_value, CultureInfo.InvariantCulture);
            // Lists public fields only, not properties, each through Show again, e.g. {a=1, b=[x,
            // y]}.
            return "{" + string.Join(", ", _type.GetFields().Select(x => x.Name + "=" + Show(x.GetValue(_value)))) + "}";
        }
    }
}

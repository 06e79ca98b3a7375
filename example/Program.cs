using System;
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays the host: loads the example scene, prints its objects, then reads commands from
    /// standard input until it ends.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            SceneBuilder.LoadScene();
            Console.WriteLine("Objects:");
            foreach (GameObject _gameObject in Engine.gameObjects.Where(x => x.transform.parent == null))
                Console.WriteLine("  " + _gameObject.name + ": " + string.Join(", ", _gameObject.GetComponents().Skip(1).Select(x => x.GetType().Name)));
            Console.WriteLine("Commands:\n" + CommandReader.help);
            for (string _line = Console.ReadLine(); _line != null; _line = Console.ReadLine())
                CommandReader.Execute(_line);
        }
    }
}

// Small working replacement for SaveGameFree (BayatGames.SaveGameFree.SaveGame), written from
// its callers: one JSON file per identifier under Application.persistentDataPath.
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace BayatGames.SaveGameFree
{
    public static class SaveGame
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        static string PathOf(string identifier) => Path.Combine(Application.persistentDataPath, identifier + ".json");

        public static void Save<T>(string identifier, T obj)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(PathOf(identifier), JsonSerializer.Serialize(obj, options));
        }

        public static T Load<T>(string identifier, T defaultValue) =>
            Exists(identifier) ? JsonSerializer.Deserialize<T>(File.ReadAllText(PathOf(identifier)), options) : defaultValue;

        public static bool Exists(string identifier) => File.Exists(PathOf(identifier));
    }
}

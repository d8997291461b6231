/*
 * Loads level sets stored as XML text assets from Unity Resources, deserializes them into
 * LevelsCollection objects and caches them in a static dictionary keyed by resource path.
 * GetLevelCollectionByPath creates the cache on first use, loads a path that is not cached through
 * InitLevel(string) and ReadData, and logs and returns null when the resource is absent. Save
 * writes a collection to a file in the same XML layout.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

public class LevelsCollection {
    static Dictionary<string, LevelsCollection> levelCollectionsDict;

    [XmlArray("levels")]
    [XmlArrayItem("Level")]
    public List<Level> levels = new List<Level>();


    public class Level {
        [XmlAttribute("width")]
        public int width;
        [XmlAttribute("height")]
        public int height;
        [XmlAttribute("usedNumbers")]
        public string usedNumebers;
        [XmlArray("boxes")]
        [XmlArrayItem("box")]
        public List<Box> boxes = new List<Box>();
    }

    public class Box {
        [XmlAttribute("number")]
        public int number;
    }

    public void Save(string path) {
        var serializer = new XmlSerializer(typeof(LevelsCollection));
        // FileMode.Create overwrites any existing file at the path.
        using (var stream = new FileStream(path, FileMode.Create)) {
            serializer.Serialize(stream, this);
        }
    }


    public static LevelsCollection GetLevelCollectionByPath(string path) {
        if (levelCollectionsDict == null) {
            levelCollectionsDict = new Dictionary<string, LevelsCollection>();
        }
        if (!levelCollectionsDict.ContainsKey(path)) {
            InitLevel(path);
        }

        if (levelCollectionsDict.ContainsKey(path)) {
            return levelCollectionsDict[path];
        }

        Debug.Log("Cant find Level: " + path);
        return null;
    }

    /// <summary>
    /// Replaces the whole cache with three fixed sets; a set whose resource is missing is stored as
    /// null, so GetLevelCollectionByPath returns null for it without logging.
    /// </summary>
    public static void InitLevel() {

        levelCollectionsDict = new Dictionary<string, LevelsCollection>();

        string path = "RushLevels";
        levelCollectionsDict.Add(path, ReadData(path));

        path = "SumLevels";
        levelCollectionsDict.Add(path, ReadData(path));

        path = "MultiplesLevels";
        levelCollectionsDict.Add(path, ReadData(path));
    }

    /// <summary>
    /// Expects the cache to exist already and the path not to be cached, since Dictionary.Add
    /// throws on a duplicate key.
    /// </summary>
    public static void InitLevel(string path) {

        var data = ReadData(path);
        // Failed loads are not cached, so a later lookup of the same path retries Resources.Load.
        if (data != null) {
            levelCollectionsDict.Add(path, data);
        }
    }

    public static LevelsCollection ReadData(string path) {
        var textAsset = Resources.Load<TextAsset>(path);
        if (textAsset == null) {
            return null;
        }

        var serializer = new XmlSerializer(typeof(LevelsCollection));
        using (var stream = new StringReader(textAsset.text)) {
            return serializer.Deserialize(stream) as LevelsCollection;
        }
    }
}

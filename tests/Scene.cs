using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a scene as the host composes it and runs its frames; the score files are a fresh copy
/// under a temporary Application.dataPath.
/// </summary>
public static class Scene
{
    public const int LITE = 0, EASY = 1, NORMAL = 2, HARD = 3, HELL = 4;

    public static void Open(string scene, int level = NORMAL, int score = 0)
    {
        string data = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(data + "/StreamingAssets");
        foreach (string file in Directory.GetFiles(AppContext.BaseDirectory + "StreamingAssets"))
        {
            File.Copy(file, data + "/StreamingAssets/" + Path.GetFileName(file));
        }
        Application.dataPath = data;
        Level._chooseLevel = level;
        GameScore._score = score;
        AudioSource.played.Clear();
        Scenes.Register();
        Engine.Load(scene);
    }

    /// <summary>
    /// Runs up to count frames with the keys held, stopping at a scene load; returns the scene
    /// loaded, or null.
    /// </summary>
    public static string Frames(int count, params KeyCode[] keys)
    {
        string loaded = null;
        for (int i = 0; i < count && loaded == null; i++)
        {
            loaded = Engine.Frame(keys);
        }
        return loaded;
    }

    public static GameObject Object(string name) => Engine.objects.First(o => o.name == name);

    public static Text Label(string name) => Object(name).GetComponent<Text>();

    public static string Scores(string file) => string.Join(" ", File.ReadAllLines(Application.dataPath + "/StreamingAssets/" + file + "_Score.txt"));

    public static void WriteScores(string file, string scores) => File.WriteAllLines(Application.dataPath + "/StreamingAssets/" + file + "_Score.txt", scores.Split(' '));
}

// The host's part: composes the five scenes as the editor would, with their objects, components,
// labels, audio clips (blank placeholders) and the values set in the inspector.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scenes registers one builder per scene name in SceneManager.scenes. Each builder only has to
/// create objects, because every GameObject adds itself to Engine.objects when constructed.
/// Engine.Load clears that list before it calls a builder, so the builder's objects become the
/// whole running scene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The indexer overwrites existing entries instead of throwing on duplicates, so Register can
    /// run again before every test opens a scene.
    /// </summary>
    public static void Register()
    {
        SceneManager.scenes["StartScene"] = StartScene;
        SceneManager.scenes["SettingScene"] = SettingScene;
        SceneManager.scenes["GameScene"] = GameScene;
        SceneManager.scenes["GameOverScene"] = GameOverScene;
        SceneManager.scenes["RankingScene"] = RankingScene;
    }

    private static void StartScene()
    {
        StartScene menu = Object<StartScene>("StartScene");
        Set(menu, "sound_select", new AudioClip("select"));
        Set(menu, "sound_enter", new AudioClip("enter"));
        // Label returns the Text, and .gameObject hands the script the label's object, which is
        // what these public fields hold.
        menu.start_object = Label("Start", "Start", 0, 0, 60).gameObject;
        menu.select_object = Label("Level select", "Level select", 0, -100, 60).gameObject;
        menu.ranking_object = Label("Ranking", "Ranking", 0, -200, 60).gameObject;
    }

    private static void SettingScene()
    {
        ChooseLevel choose = Object<ChooseLevel>("ChooseLevel");
        Set(choose, "sound_select", new AudioClip("select"));
        // Hell's base size is 180 against 120 for the others; MenuTests expects each highlighted
        // label to be 60 larger than its own base.
        choose._lite = Label("Lite", "Lite", -300, 200, 120).gameObject;
        choose._easy = Label("Easy", "Easy", 300, 200, 120).gameObject;
        choose._normal = Label("Normal", "Normal", -300, 0, 120).gameObject;
        choose._hard = Label("Hard", "Hard", 300, 0, 120).gameObject;
        choose._hell = Label("Hell", "HELL", 0, -200, 180).gameObject;
    }

    private static void GameScene()
    {
        RotateCamera camera = Object<RotateCamera>("Main Camera");
        camera.transform.position = new Vector3(0, 3, -10);
        // Set passes the boxed value straight to FieldInfo.SetValue, so the literal must already
        // be the field's type: 30.0f fits a float field, while 30.0 is a double and would throw
        // ArgumentException.
        Set(camera, "_rotateSpeed", 30.0f);

        // With a wall scale of 2 and a player scale of 1, Touch needs |dx|·2 ≤ 3, that is |dx| ≤
        // 1.5. A player and a wall in the same lane meet, while lanes 1.5 and 4.5 lie 3 apart and
        // never do.
        Player("Right Player", 0, Game._rightMargin);
        Player("Left Player", 1, -Game._rightMargin);

        // The prefab stays out of the scene; Game spawns its clones.
        Wall wall = Object<Wall>("Wall");
        // Instantiate copies the collider, the scale and the speed fields below into every clone.
        wall.gameObject.AddComponent<BoxCollider>();
        wall.transform.localScale = new Vector3(2, 2, 2);
        Set(wall, "first_speed", 40.0f);
        Set(wall, "Acceleration", 1.0f);
        // Taking the prefab out of the list keeps it from getting Start, Update or contacts, while
        // it still holds the components that are copied.
        Engine.objects.Remove(wall.gameObject);

        Game game = Object<Game>("Game");
        Set(game, "_wall", wall.gameObject);
        // At 1/60 s per frame, a 1.0 s interval lets PlayTests find the first pair after 61
        // frames.
        Set(game, "_interval", 1.0f);

        Score score = Object<Score>("Score");
        Set(score, "sound_bgm", new AudioClip("bgm"));
        // Both labels start empty, and PlayTests expects Score to fill them as "Score:n" and
        // "Rank:n".
        score.score_object = Label("ScoreText", "", -400, 300, 60).gameObject;
        score.level_object = Label("RankText", "", 400, 300, 60).gameObject;
    }

    private static void Player(string name, int dir, float x)
    {
        Player player = Object<Player>(name);
        player.gameObject.AddComponent<BoxCollider>();
        player.transform.position = new Vector3(x, 0, 0);
        Set(player, "speed", 0.5f);
        Set(player, "dir", dir);
        Set(player, "sound_game_over", new AudioClip("gameover"));
    }

    private static void GameOverScene()
    {
        Restart restart = Object<Restart>("Restart");
        // This is the AudioSource that Object added; its "roll" clip is played before the separate
        // _sound_result clip.
        restart.GetComponent<AudioSource>().clip = new AudioClip("roll");
        Set(restart, "_sound_result", new AudioClip("result"));
        restart.gameOverShowResult = Label("Result", "", 0, 0, 120).gameObject;

        SetScore setScore = Object<SetScore>("SetScore");
        // Unlike the other wired fields, _highScore receives the Text itself, so that field's type
        // must be Text.
        Set(setScore, "_highScore", Label("HighScore", "", 0, 200, 80));
    }

    private static void RankingScene()
    {
        Ranking ranking = Object<Ranking>("Ranking");
        Set(ranking, "_LEVEl", Label("Level", "", 0, 300, 100).gameObject);
        // Ranking writes "No3:" through score_No_1 and "No1:" through score_No_3, so the top label
        // is wired to score_No_3.
        Set(ranking, "score_No_3", Label("No1", "", 0, 100, 80).gameObject);
        Set(ranking, "score_No_2", Label("No2", "", 0, 0, 80).gameObject);
        Set(ranking, "score_No_1", Label("No3", "", 0, -100, 80).gameObject);
    }

    /// <summary>
    /// An object with the behaviour and an AudioSource, as the scripts' GetComponent expects.
    /// </summary>
    private static T Object<T>(string name) where T : MonoBehaviour, new()
    {
        // The AudioSource goes in first, so GetComponent<AudioSource> finds it. The behaviour
        // comes after it in the component list, which is the order Engine.Frame calls behaviours.
        GameObject obj = new GameObject(name);
        obj.AddComponent<AudioSource>();
        return obj.AddComponent<T>();
    }

    private static Text Label(string name, string text, float x, float y, int fontSize)
    {
        // Every label starts opaque white; the scripts set any other colour or size themselves.
        Text label = new GameObject(name).AddComponent<Text>();
        label.transform.position = new Vector3(x, y, 0);
        label.text = text;
        label.fontSize = fontSize;
        label.color = new Color(1, 1, 1, 1);
        return label;
    }

    /// <summary>
    /// Sets a field as the inspector does, private ones too.
    /// </summary>
    private static void Set(object target, string field, object value)
    {
        // GetField on the runtime type does not return private fields declared in a base class, so
        // each named field must be declared on the target's own type. An unknown name yields null,
        // and the call then throws.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}

// The host's part: starts the game at StartScene and runs frames on lines read from standard input.
//   N KEY...  holds those keys (KeyCode names) for N frames of 1/60 s; "60" runs 60 frames with none
//   ?         prints every object of the scene
// After each line it prints the scenes loaded, the sounds played and each label that changed.
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Engine.Load("StartScene");
Console.WriteLine("scene: StartScene");

Dictionary<Text, string> shown = new Dictionary<Text, string>();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    if (words[0] == "?")
    {
        foreach (GameObject obj in Engine.objects)
        {
            Text text = obj.GetComponent<Text>();
            Console.WriteLine($"{obj.name} at {obj.transform.position} rotation {obj.transform.eulerAngles}" + (text == null ? "" : " " + Show(text)));
        }
        continue;
    }

    KeyCode[] keys = words.Skip(1).Select(word => Enum.Parse<KeyCode>(word, true)).ToArray();
    for (int frame = int.Parse(words[0]); frame > 0; frame--)
    {
        string loaded = Engine.Frame(keys);
        foreach (string clip in AudioSource.played)
        {
            Console.WriteLine($"{Engine.time:0.000}s sound: {clip}");
        }
        AudioSource.played.Clear();
        if (loaded != null)
        {
            Console.WriteLine($"{Engine.time:0.000}s scene: {loaded}");
            shown.Clear();
        }
    }
    foreach (Text text in Engine.objects.Select(obj => obj.GetComponent<Text>()).Where(text => text != null))
    {
        string now = Show(text);
        if (!shown.TryGetValue(text, out string was) || was != now)
        {
            shown[text] = now;
            Console.WriteLine($"  {text.gameObject.name}: {now}");
        }
    }
}

static string Show(Text text) => $"\"{text.text}\" {text.color} size {text.fontSize}";

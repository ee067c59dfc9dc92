// The example host: plays the Unity player's part, building the scenes, running frames and sending clicks.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Console;

public static class Program
{
    public static void Main()
    {
        SceneManager.build = Build;
        SceneManager.LoadScene("MainScene");
        // The loop starts with an empty line, so one frame runs and the first scene is printed
        // before any input is read; it ends when ReadLine returns null at end of input.
        for (string line = ""; line != null; line = ReadLine())
        {
            string[] words = line.Split(' ');
            // An unknown command, such as an empty line, matches no case and falls through to the
            // shared frame below.
            switch (words[0])
            {
                case "click":
                    // Matching is by name only, and clones keep their template's name, so clicking
                    // AppleRed reaches the earliest AppleRed in scene order.
                    GameObject target = Player.scene.FirstOrDefault(obj => obj.name == words[1]);
                    if (target == null)
                    {
                        WriteLine("no " + words[1] + " here");
                    }
                    else
                    {
                        Player.Send(target, "OnMouseDown");
                    }
                    break;
                case "wait":
                    // For example, wait 1 at time 0.1 sets end to 1.1 and runs 0.1 frames until
                    // Player.time reaches it, about ten frames, and the shared frame below adds
                    // one more.
                    for (float end = Player.time + float.Parse(words[1]); Player.time < end;)
                    {
                        Player.Frame(0.1f);
                    }
                    break;
                case "gizmos":
                    Player.scene.ForEach(obj => Player.Send(obj, "OnDrawGizmos"));
                    break;
            }
            // Every command ends with one more 0.1 frame, so new objects get Start before the
            // scene is printed.
            Player.Frame(0.1f);
            WriteLine("== " + SceneManager.open);
            foreach (GameObject obj in Player.scene)
            {
                // The last column is the text of the first TypeOfClicable component, and it is
                // blank for objects without one; in Build only Score gets one.
                WriteLine($"{obj.name} ({obj.transform.position.x}, {obj.transform.position.y}) {obj.components.OfType<TypeOfClicable>().FirstOrDefault()?.myText.text}");
            }
        }
    }

    /// <summary>
    /// LoadScene calls this after clearing the scene list, so any other scene name leaves the scene
    /// empty.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "AppleScene")
        {
            new GameObject("Button").AddComponent<SceneSwitchOnClick>();
        }
        else if (scene == "MainScene")
        {
            // Score, the three baskets and the Spawner are added in this order as five objects,
            // and the tests rely on this when they skip five to reach spawned apples.
            new GameObject("Score").AddComponent<TypeOfClicable>().myText = new TextMeshProUGUI();
            Clicable(Type.BasketRed, true);
            Clicable(Type.BasketGreen, true);
            Clicable(Type.BasketDead, true);
            GameObject spawner = new GameObject("Spawner");
            spawner.transform.position = new Vector3(0, 1, 0);
            SpawnClicabelObject spawn = spawner.AddComponent<SpawnClicabelObject>();
            spawn.centerPoint = spawner.transform;
            // The apple templates are made with inScene false, so they get no Start, Update or
            // clicks, and their indexes are 0 red, 1 green and 2 dead.
            spawn.clicabelObjects = new[] { Clicable(Type.AppleRed, false), Clicable(Type.AppleGreen, false), Clicable(Type.AppleDead, false) };
        }
    }

    static GameObject Clicable(Type type, bool inScene)
    {
        // The name is the enum name, so Type.BasketRed gives "BasketRed", which is the name that
        // click and the tests search for.
        GameObject obj = new GameObject(type.ToString(), inScene);
        obj.AddComponent<ClicableObject>().TypeOfClicableObject = type;
        return obj;
    }
}

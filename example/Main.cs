/*
 * Drives the game from standard input: Main registers two scene builders, loads the menu scene,
 * then treats each input line as one command. In a line, a word of the form name=value sets an
 * axis, and PlayGame, QuitRound or QuitGame calls that MainMenu method through reflection on the
 * object named Menu. A word xN sets how many 1/60 s frames to run, and any other word is a held
 * button. Input is cleared for every line, so a button or axis lasts only for that line's frames.
 * After those frames, the line printed holds the build index and, for each root object, its Text
 * or its position.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the engine's part: builds the scenes, feeds typed input, runs frames.
public static class Program
{
    public static void Main()
    {
        // Level calls buildScenes[0] itself, so both scenes hold a Menu object. Without it, the
        // Find in the command loop would return null and the reflective call would throw.
        SceneManager.buildScenes = new Action[] { () => new GameObject("Menu").AddComponent<MainMenu>(), Level };
        SceneManager.LoadScene(0);
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            Input.buttons.Clear();
            Input.axes.Clear();
            int frames = 1;
            foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var axis = word.Split('=');
                if (axis.Length == 2) Input.axes[axis[0]] = float.Parse(axis[1]);
                else if (word is "PlayGame" or "QuitRound" or "QuitGame")
                    typeof(MainMenu).GetMethod(word).Invoke(GameObject.Find("Menu").GetComponent<MainMenu>(), null);
                else if (word[0] == 'x' && int.TryParse(word[1..], out var count)) frames = count;
                else Input.buttons.Add(word);
            }
            // For example, "Fire1 x60" holds Fire1 for 60 frames, which is one simulated second at
            // timeScale 1.
            for (int i = 0; i < frames; i++) Engine.RunFrame(1f / 60);
            var scene = SceneManager.GetActiveScene();
            // An object with a Text whose text is null still prints its position, because of the
            // ?? fallback.
            Console.WriteLine(scene.buildIndex + string.Concat(scene.GetRootGameObjects().Select(o =>
                " | " + o.name + " " + (o.GetComponent<Text>()?.text ?? o.transform.position.ToString()))));
        }
    }

    static void Level()
    {
        SceneManager.buildScenes[0]();
        new GameObject("Pause").AddComponent<PauseScript>();
        new GameObject("PlayButton");
        // This is a ridge along z = 300. Its height is 40 at the crest and falls half a unit per
        // unit of z, so the ground is flat at 0 for z ≤ 220 or z ≥ 380.
        Terrain.activeTerrain = new Terrain { height = (x, z) => MathF.Max(0, 40 - MathF.Abs(z - 300) / 2) };
        var ship = Place("Ship", 0, 10, 0);
        ship.AddComponent<fly>();
        ship.AddComponent<Collisions>();
        ship.AddComponent<Collider>();
        var route = new[] { "firstTrigger", "secondTrigger", "mountainTrigger", "waterTrigger", "lastTrigger" };
        for (int i = 0; i < 5; i++)
        {
            // The triggers sit at z = 100 to 500. The first two are at y 10 and the rest at y 40,
            // so mountainTrigger (i = 2, z 300) is level with the ridge's crest.
            var trigger = Place(route[i], 0, i < 2 ? 10 : 40, 100 * i + 100).AddComponent<Collider>();
            trigger.isTrigger = true;
            trigger.radius = 5;
        }
        new GameObject("Score").AddComponent<Text>().gameObject.AddComponent<ScoreScript>();
        new GameObject("Timer").AddComponent<Text>().gameObject.AddComponent<timer>();
        var magnet = Place("Magnet", 50, 10, 0);
        magnet.AddComponent<Rigidbody>();
        magnet.AddComponent<magneticField>().spaceship = ship;
        Place("Rock", 20, 0, 300).AddComponent<stationaryObject>();
        Place("Craft", -20, 10, 0).AddComponent<flying>();
    }

    static GameObject Place(string name, float x, float y, float z)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }
}

// The start: a short example program that does the engine's part for the scripts in src/, on the
// engine stand-in in stubs/. It builds each scene from the real scripts, calls their Start before
// their first Update, runs frames of 1/60 second and takes the player's commands from standard
// input, one a line, printing the game's state after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Game
{
    const float frameTime = 1f / 60;
    const string commands = "commands: wait S, click, move D, score N, pause";

    public string scene;
    public Text scoreText, bestText, timeText;
    GameObject player;
    GameObject[] objects;
    bool started;

    public Game(string scene)
    {
        Load(scene);
    }

    // A level holds a player 10 units from the goal, and the score, best and time texts.
    void Load(string name)
    {
        scene = name;
        started = false;
        player = null;
        scoreText = bestText = timeText = null;
        if (name == "outOfTime")
            objects = new[] { Holding<myOutOfTimeGameManger>() };
        else if (name == "stat")
            objects = new[] { Holding<mystatSceneManager>() };
        else if (Enumerable.Range(1, 7).Any(level => name == "level" + level + "new"))
        {
            player = new GameObject();
            player.transform.position = new Vector3(10, 0, 0);
            GameObject goal = Holding<myChangeLevel>();
            goal.GetComponent<myChangeLevel>().playerPosition = player.transform;
            objects = new[] { player, goal, TextHolding<myTextManager>(out scoreText),
                TextHolding<myHighScoreDisplay>(out bestText), TextHolding<myTimeTextManager>(out timeText) };
        }
        else
            throw new ArgumentException("no scene named " + name);
    }

    static GameObject Holding<T>() where T : MonoBehaviour, new()
    {
        GameObject holder = new GameObject();
        holder.AddComponent<T>();
        return holder;
    }

    static GameObject TextHolding<T>(out Text text) where T : MonoBehaviour, new()
    {
        GameObject holder = Holding<T>();
        text = holder.AddComponent<Text>();
        return holder;
    }

    // One frame: Start before a scene's first Update, then the player's input, then Update. A scene
    // asked for in this frame takes the place of the running one.
    public void Frame(Action input = null)
    {
        Time.deltaTime = frameTime;
        Input.mouseButtonDown = false;
        if (!started)
        {
            Send("Start");
            started = true;
        }
        input?.Invoke();
        Send("Update");
        string next = Application.levelToLoad;
        Application.levelToLoad = null;
        if (next != null)
            Load(next);
    }

    void Send(string message)
    {
        foreach (GameObject gameObject in objects)
            gameObject.SendMessage(message);
    }

    public string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float.TryParse(words.ElementAtOrDefault(1), NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        switch (words.FirstOrDefault())
        {
            case "wait":
                for (int frames = (int)Math.Round(number / frameTime); frames > 0; frames--)
                    Frame();
                break;
            case "click":
                Frame(() => Input.mouseButtonDown = true);
                break;
            case "move":
                Frame(() => { if (player != null) player.transform.position = new Vector3(number, 0, 0); });
                break;
            case "score":
                Frame(() => myTextManager.score = (int)number);
                break;
            case "pause":
                Frame(() => myTimeTextManager.pauseTimerBool = true);
                break;
            default:
                return commands;
        }
        return State();
    }

    // The scene, the texts of a level once it has run a frame, and the ads shown so far.
    public string State()
    {
        string state = scene;
        if (timeText != null && timeText.text != null)
        {
            Color colour = timeText.color;
            state += " score " + scoreText.text + " best " + bestText.text + " time " + timeText.text + " "
                + (colour == Color.red ? "red" : colour == Color.white ? "white" : colour.ToString());
        }
        return state + " ads " + Advertisement.shown;
    }

    public static void Main(string[] args)
    {
        Game game = new Game(args.Length > 0 ? args[0] : "level1new");
        Console.WriteLine(commands);
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(game.Command(line));
    }
}

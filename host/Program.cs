// The start: plays the Unity player's part. It builds each scene's objects when the scene loads, then
// reads a line at a time (a button's handler, Escape, or "message SENDER"), runs a frame and prints
// what the screen shows.
using System;
using System.Reflection;
using Firebase.Messaging;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static MonoBehaviour script;
    public static bool quit;
    static Text highScore, playerName;
    static AudioSource music;
    static GameObject musicOn;

    static Program()
    {
        Application.quitting += () => quit = true;
        SceneManager.sceneLoaded += Build;
    }

    static void Main()
    {
        Console.WriteLine(Load("MainMenu"));
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Type(line));
        }
    }

    public static string Load(string scene)
    {
        quit = false;
        SceneManager.LoadScene(scene);
        PlayerLoop.RunFrame();
        return Screen();
    }

    public static string Type(string line)
    {
        if (line == "Escape")
        {
            Input.Press(KeyCode.Escape);
        }
        else if (line.StartsWith("message "))
        {
            FirebaseMessaging.Deliver(line.Substring(8));
        }
        else if (script.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is MethodInfo handler && handler.GetParameters().Length == 0)
        {
            handler.Invoke(script, null);
        }
        else
        {
            Console.WriteLine("No button calls " + line);
        }
        PlayerLoop.RunFrame();
        return Screen();
    }

    // The main menu's objects, with MenuControler's [SerializeField] fields filled as Unity's serializer
    // does; every other scene holds a PuseControler.
    static void Build(Scene scene)
    {
        var gameObject = new GameObject();
        if (scene.name != "MainMenu")
        {
            script = gameObject.AddComponent<PuseControler>();
            return;
        }
        gameObject.AddComponent<GameControler>();
        gameObject.AddComponent<GoogleMobileAdsDemoScript>();
        script = gameObject.AddComponent<MenuControler>();
        Fill("highScore", highScore = new Text());
        Fill("PlayerName", playerName = new Text());
        Fill("audioSource", music = new AudioSource());
        Fill("MusicOnButton", musicOn = new GameObject());
        Fill("MusicOffButton", new GameObject());
    }

    static void Fill(string field, object value)
    {
        typeof(MenuControler).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);
    }

    static string Screen()
    {
        var scene = SceneManager.GetActiveScene().name;
        if (!(script is MenuControler))
        {
            return scene + ": timeScale " + Time.timeScale;
        }
        var button = musicOn.activeSelf ? "ON" : "OFF";
        return scene + ": high score " + highScore.text + ", player " + playerName.text + ", music " + button + " button, muted " + music.mute;
    }
}

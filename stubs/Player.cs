// Stand-in for the Unity player and the scene.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
    static Beer beer;

    public static Beer Load()
    {
        var game = new Game { startSound = new AudioSource(), burpSound = new AudioSource(), loopSound = new AudioSource(), drinkSound = new AudioSource(), restartButton = new GameObject() };
        game.ToggleRestart(false);
        beer = new Beer { label = new UILabel(), startTween = new TweenPosition() };
        // Unity calls Awake and Start itself when the scene loads; here they are sent by hand,
        // with Awake going to both objects first.
        game.SendMessage("Awake");
        beer.SendMessage("Awake");
        beer.SendMessage("Start");
        beer.StartGame();
        return beer;
    }

    public static void Play(string frame)
    {
        if (frame == "restart")
        {
            Game.Instance.ToggleRestart(false);
            beer.Reset();
            beer.StartGame();
            return;
        }
        if (frame == "wall" || frame == "leave")
            beer.SendMessage(frame == "wall" ? "OnTriggerStay" : "OnTriggerExit", new Collider { tag = "Wall" });
        else
            Input.acceleration.x = float.Parse(frame, CultureInfo.InvariantCulture);
        beer.SendMessage("FixedUpdate");
    }

    static void Main(string[] args)
    {
        Load();
        foreach (string frame in args)
        {
            Play(frame);
            Game game = Game.Instance;
            Vector3 at = beer.transform.localPosition;
            Console.WriteLine($"angle {beer.label.text} at {at.x:0.#},{at.y:0.#} drink {game.drinkSound.isPlaying} vibrations {Handheld.vibrations} burp {game.burpSound.isPlaying} restart {game.restartButton.activeSelf}");
        }
    }
}

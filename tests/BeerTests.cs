/*
 * Drives Beer through Player.Load and Player.Play in xUnit facts, feeding tilt values, wall
 * contacts and restarts one frame at a time. The facts check the angle label, transform, sounds,
 * vibration count and restart button. xUnit builds a new class instance for each fact, so the
 * field initializers load a fresh beer and game every time.
 */
using UnityEngine;
using Xunit;

public class BeerTests
{
    Beer beer = Player.Load();
    /// <summary>
    /// This must come after the beer field, because Load sets Instance by sending Awake and field
    /// initializers run in textual order.
    /// </summary>
    Game game = Game.Instance;

    /// <summary>
    /// Each repetition is one Player.Play call, which sends a single FixedUpdate.
    /// </summary>
    void Play(string frame, int times = 1)
    {
        for (int i = 0; i < times; i++)
            Player.Play(frame);
    }

    [Fact]
    public void Start()
    {
        Assert.True(game.startSound.isPlaying && beer.isStart);
    }

    [Fact]
    public void Tilt()
    {
        Play("0.5");
        Play("0.52");
        Assert.Equal("22", beer.label.text);
        Play("0.53");
        Assert.Equal("23", beer.label.text);
        Assert.Equal(6, beer.transform.localEulerAngles.z);
    }

    [Fact]
    public void Pouring()
    {
        Play("2", 30);
        Assert.True(game.drinkSound.isPlaying && beer.transform.localPosition.y < -50);
        Play("0.5");
        Assert.False(game.drinkSound.isPlaying);
    }

    [Fact]
    public void Walls()
    {
        Play("0.5");
        beer.SendMessage("OnTriggerStay", new Collider { tag = "Floor" });
        Play("0.5");
        Assert.False(game.drinkSound.isPlaying);
        Play("wall");
        Assert.True(game.drinkSound.isPlaying && beer.transform.localPosition.x > 0);
        Play("leave");
        Assert.False(game.drinkSound.isPlaying);
    }

    [Fact]
    public void Vibration()
    {
        // vibrations is a static counter shared by all facts, so only the increase during this
        // fact is checked.
        int before = Handheld.vibrations;
        Play("2", 60);
        Assert.Equal(before + 10, Handheld.vibrations);
    }

    [Fact]
    public void FinishAndRestart()
    {
        Play("2", 150);
        Assert.True(game.burpSound.isPlaying && game.restartButton.activeSelf && !game.drinkSound.isPlaying);
        Play("restart");
        Assert.False(game.restartButton.activeSelf);
        Assert.Equal(Vector3.zero, beer.transform.localPosition);
        Assert.Equal(Vector3.zero, beer.transform.localEulerAngles);
        Assert.True(beer.isStart && beer.startTween.tweenFactor == 0);
    }
}

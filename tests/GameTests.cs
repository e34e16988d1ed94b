/*
 * Drives the game through Program.Step, where each typed line is one frame, and checks the text it
 * returns. Every test starts from a freshly loaded scene 1 with a shorter deltaTime and the hero
 * placed at (200, 0).
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        Load(1);
        Time.deltaTime = 0.01f;
        Hero.rb.position = new(200, 0);
    }

    /// <summary>
    /// Finds the first Bot-tagged object. It throws if no bot has spawned yet, because the template
    /// drone was removed at load.
    /// </summary>
    static Transform Bot => GameObject.scene.Find(o => o.tag == "Bot").transform;

    /// <summary>
    /// Feeds the same line count times and returns only the last reply. The default line means no
    /// movement, the cursor at the origin and no key.
    /// </summary>
    static string Frames(int count, string line = "0 0 0 0") => Enumerable.Repeat(line, count).Select(Step).ToList()[^1];

    [Fact]
    public void TheHeroMovesAndTurnsToTheCursor()
    {
        Assert.Equal("200.1 -0.1 -44.71 1 2", Frames(2, "1 -1 10 10"));
        Assert.Equal(-3, Hero.cam.transform.position.z);
    }

    [Fact]
    public void BotsSpawnAndCloseIn()
    {
        Frames(1);
        var (x, y, _) = Bot.position;
        Assert.True(x % 1 == 0 && y % 1 == 0 && x >= -100 && x < 100 && y >= -60 && y < 60);
        Bot.position = new(200, 50);
        Assert.EndsWith(" 30", Frames(34));
        Assert.Equal("49.7 -90", $"{Bot.position.y:0.0} {Bot.rotation.z:0}");
    }

    [Fact]
    public void AShotDestroysTheBotItMeets()
    {
        Frames(30);
        Bot.position = new(201, 1);
        Assert.EndsWith(" 29", Step("0 0 10 10 space"));
        Assert.Equal(1, Hero.point);
        Assert.DoesNotContain(GameObject.scene, o => o.tag == "Bullet");
        Assert.EndsWith(" 30", Frames(1));
    }

    [Fact]
    public void BotContactsEndTheGame()
    {
        Frames(3);
        // Stacks every object on the hero so that contacts fire in the next frames.
        GameObject.scene.ForEach(o => o.transform.position = new(200, 0));
        Assert.EndsWith("0.25 2", Frames(2));
        Bot.position = new(200, 0);
        Assert.Equal("menu", Frames(2));
        Assert.NotEqual("menu", Step("click 1"));
    }
}

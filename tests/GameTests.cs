using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        GameObject.scene.Clear();
        Load(1);
        Hero.rb.position = new(200, 0); // far from the spawn area
    }

    static Transform Bot => GameObject.scene.Find(o => o.tag == "Bot").transform;

    static string Frames(int count, string line = "0 0 0 0") => Enumerable.Repeat(line, count).Aggregate("", (_, next) => Step(next));

    [Fact]
    public void BotsCloseInAndTheHeroShootsOne()
    {
        Assert.EndsWith(" 1", Frames(1));
        Bot.position = new(200, 50, 0);
        Assert.EndsWith(" 30", Frames(30));
        Assert.Equal("200 49.44", $"{Bot.position.x:0.##} {Bot.position.y:0.##}");
        Bot.position = new(201, 1, 0);
        Assert.Equal("200.1 -0.1 -45 1 29", Frames(1, "1 -1 10 10 space"));
        Assert.Equal(1, Hero.point);
        Assert.EndsWith(" 30", Frames(1));
    }

    [Fact]
    public void BotContactsEndTheGame()
    {
        Frames(3);
        GameObject.scene.ForEach(o => o.transform.position = new(200, 0, 0));
        Assert.Equal("200 0 -90 0.25 2", Frames(2));
        Bot.position = new(200, 0, 0);
        Assert.Equal("menu", Frames(2));
        Assert.NotEqual("menu", Frames(1, "click 1"));
    }
}

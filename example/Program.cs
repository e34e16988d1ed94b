// The start: plays the Unity engine's part.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static Meny Menu;
    public static Player Hero;

    /// <summary>
    /// Hands Load to the stub's LoadScene delegate, so any game code that loads a scene rebuilds
    /// the scene list here.
    /// </summary>
    static Program() => SceneManager.LoadScene = Load;

    public static void Load(int scene)
    {
        // Drops every object of the old scene. Hero stays null outside scene 1, which Step then
        // reports as menu.
        GameObject.scene.Clear();
        (Menu, Hero) = (new GameObject().AddComponent<Meny>(), null);
        if (scene == 1)
        {
            var hero = new GameObject();
            Hero = hero.AddComponent<Player>();
            hero.AddComponent<AudioSource>();
            (Hero.rb, Hero.firePoint, Hero.bullet) = (hero.AddComponent<Rigidbody2D>(), hero, new GameObject { tag = "Bullet" });
            (Hero.cam, Hero.hpBar) = (new GameObject().AddComponent<Camera>(), new GameObject().AddComponent<Scrollbar>());
            // AddForce divides by mass, so an impulse of 1000 gives this bullet a velocity of 1.
            Hero.bullet.AddComponent<Rigidbody2D>().mass = 1000;
            var spawner = new GameObject().AddComponent<SpawnBotScript>();
            var drone = new GameObject { tag = "Bot" };
            var bot = drone.AddComponent<Bot1Script>();
            (bot.rb, bot.player, bot.spawner, spawner.Drone) = (drone.AddComponent<Rigidbody2D>(), hero, spawner.gameObject, drone.transform);
            // Only the bullet and the drone carry tags here, so only those two leave the scene
            // list. Hero.bullet and spawner.Drone still point at them.
            GameObject.scene.RemoveAll(o => o.tag != null); // prefabs are only copied
        }
    }

    public static string Step(string line)
    {
        // Input reads these words while the frame runs, so they are stored before dispatch. A
        // click line loads a scene instead of running a frame.
        if ((Input.typed = line.Split())[0] == "click")
        {
            Menu.ChangeScenes(int.Parse(Input.typed[1]));
        }
        else
        {
            GameObject.Frame();
        }
        // The reply gives x, y, rotation, hp bar size and bot count, such as 200.1 -0.1 -44.71 1
        // 2.
        return Hero == null ? "menu" : $"{Hero.rb.position.x:0.##} {Hero.rb.position.y:0.##} {Hero.rb.rotation:0.##} {Hero.hpBar.size} {GameObject.scene.FindAll(o => o.tag == "Bot").Count}";
    }

    public static void Main()
    {
        Load(0);
        // The loop stops when ReadLine returns null at the end of input.
        while (System.Console.ReadLine() is { } line)
        {
            System.Console.WriteLine(Step(line));
        }
    }
}

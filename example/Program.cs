// The start: plays the game once through as a player would, on the Unity stand-in, printing what
// the screen shows at each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
    public static int Main () {
        // Scenes must be registered before the first load, because LoadScene(0) picks the first
        // one registered, the Menu.
        Scenes.Register();
        SceneManager.LoadScene(0);
        Host.Run(0.1f);
        GameObject.Find("Cog").GetComponent<Cog>().ClickCog();
        Host.Run(0.1f);
        Console.WriteLine("Level select: level 1 " + State("1") + ", level 2 " + State("2"));
        GameObject.Find("1").GetComponent<LevelItem>().SelectLevel();
        Host.Run(0.1f);
        Console.WriteLine("Level text: " + Show("LevelText") + ", loot: " + Show("LootCounter"));

        Vector2 rest = GameObject.Find("Rock").transform.position;
        // The camera stub maps a screen point to the same world point, so a touch at the rest
        // position lands on the rock's collider and grabs it.
        Host.Touch(rest, TouchPhase.Began);
        Host.Frame();
        // A pull of 3 is past the rock's maxDragDistance of 2, so the rock is held 2 to the left
        // of its rest point.
        foreach (float pull in new[] { 1f, 3f }) {
            Host.Touch(rest - new Vector2(pull, 0f), TouchPhase.Moved);
            Host.Frame();
            Host.Frame();
            Console.WriteLine("Pulling " + pull + ": power " + Show("PowerText"));
        }
        // The Ended touch only releases the rock. From the held pull of 2, the launch velocity is
        // (2, 0) × 15 = (30, 0), to the right.
        Host.Touch(rest - new Vector2(3f, 0f), TouchPhase.Ended);
        Host.Frame();
        Console.WriteLine("Released");

        // Find sees only active objects, so this waits up to 500 frames for the won level to show
        // its next-level button.
        for (int frame = 0; frame < 500 && GameObject.Find("NextLevel") == null; frame++) {
            Host.Frame();
        }
        if (GameObject.Find("NextLevel") == null) {
            Console.WriteLine("The level was not won");
            return 1;
        }
        Console.WriteLine("Won: loot " + Show("LootCounter") + ", next-level button shown, level 1 " + State("1") + ", level 2 " + State("2"));
        GameObject.Find("NextLevel").GetComponent<NextLevel>().LoadScene();
        Host.Run(0.1f);
        Console.WriteLine("Next level: " + Show("LevelText") + ", level number " + GameManager.instance.LevelNumber);
        return 0;
    }

    public static string Show (string name) {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// -1 is read as locked; any other value is the level's star count.
    /// </summary>
    static string State (string level) {
        int stored = PlayerPrefs.GetInt(level);
        return stored == -1 ? "locked" : "open with " + stored + " stars";
    }
}

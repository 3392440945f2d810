using GameEventBus;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from a clean stand-in and bus, and plays the example's scenes or
/// a small stage of its own.
/// </summary>
public abstract class Play {
    protected Play () {
        Host.Reset();
        GameController.Bus = new EventBus();
    }

    protected static void Stage (System.Action build) {
        Host.AddScene("Stage", build);
        Load(0);
    }

    protected static void Load (int scene) {
        SceneManager.LoadScene(scene);
        Host.Run(0.1f);
    }

    protected static void ToLevel (int level) {
        Scenes.Register();
        Load(0);
        Find("Cog").GetComponent<Cog>().ClickCog();
        Host.Run(0.1f);
        Find(level.ToString()).GetComponent<LevelItem>().SelectLevel();
        Host.Run(0.1f);
    }

    protected static GameObject Find (string name) {
        return GameObject.Find(name);
    }

    // A ball made where it already overlaps its target, so the next frame is the impact.
    protected static GameObject Hit (float x, float y, float speed) {
        GameObject ball = Scenes.Body("Ball", x, y);
        ball.AddComponent<CircleCollider2D>();
        ball.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0f);
        Host.Frame();
        return ball;
    }
}

using UnityEngine;
using Xunit;

public class BreakableTests : Play {
    [Fact]
    public void BrickLosesSpeedOverFiveAndShattersAtZero () {
        Brick brick = null;
        Stage(() => brick = Scenes.BrickAt(0f, 0f));
        Hit(-0.9f, 0f, 15f);
        Assert.Equal(1f, brick.health, 3);
        Hit(-0.9f, 0f, 5f);
        Assert.Equal(1f, brick.health, 3);
        Assert.True(brick.GetComponent<SpriteRenderer>().enabled);
        Hit(-0.9f, 0f, 10f);
        Assert.True(brick.hasDied);
        Assert.True(brick.GetComponent<AudioSource>().isPlaying);
        Assert.False(brick.GetComponent<SpriteRenderer>().enabled);
        Assert.False(brick.GetComponent<BoxCollider2D>().enabled);
    }
}

/*
 * Checks how a brick, a chicken and barrels react on a small stage; each Hit makes a ball already
 * overlapping its target, and the asserts fix the damage, shattering, sound and delayed removal
 * that should follow.
 */
using UnityEngine;
using Xunit;

public class BreakableTests : Play {
    [Fact]
    public void BrickLosesSpeedOverFiveAndShattersAtZero () {
        Brick brick = null;
        Stage(() => brick = Scenes.BrickAt(0f, 0f));
        Hit(-0.9f, 0f, 15f);
        Assert.Equal(1f, brick.health, 3);
        // Speed 15 took health from 4 to 1, while speed 5 is expected to do no damage; the
        // following hit at 10 must shatter it.
        Hit(-0.9f, 0f, 5f);
        Assert.Equal(1f, brick.health, 3);
        Assert.True(brick.GetComponent<SpriteRenderer>().enabled);
        Hit(-0.9f, 0f, 10f);
        Assert.True(brick.hasDied);
        Assert.True(brick.GetComponent<AudioSource>().isPlaying);
        Assert.False(brick.GetComponent<SpriteRenderer>().enabled);
        Assert.False(brick.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void ChickenDiesWithParticlesUnderItAndGoesThreeSecondsLater () {
        chicken bird = null;
        Stage(() => bird = Scenes.ChickenAt(0f, 0f));
        Hit(-0.9f, 0f, 20f);
        Assert.True(bird.hasDied);
        Assert.Equal("DeathParticles(Clone)", bird.transform.GetChild(0).gameObject.name);
        Assert.False(bird.GetComponent<SpriteRenderer>().enabled);
        // Removal is expected between 2.9 s and 3.1 s after the hit.
        Host.Run(2.9f);
        Assert.True(bird != null);
        Host.Run(0.2f);
        Assert.True(bird == null);
    }

    [Fact]
    public void BarrelBlastPushesDamagesBricksByDistanceAndSetsOffBarrelsLater () {
        BarrelController barrel = null, other = null;
        Brick brick = null, far = null;
        Stage(() => {
            barrel = Scenes.BarrelAt(0f, 0f);
            brick = Scenes.BrickAt(2f, 0f);
            other = Scenes.BarrelAt(0f, 3f);
            far = Scenes.BrickAt(0f, -4f);
        });
        // The blast must leave the brick 2 units away at 2 health, moving right at 10, leave the
        // brick 4 units away at 4, and set the second barrel to 0 health but only show its
        // explosion within about 2.1 s.
        Hit(-0.9f, 0f, 30f);
        Assert.Equal(2f, brick.health, 3);
        Assert.Equal(4f, far.health);
        Assert.True(brick.GetComponent<Rigidbody2D>().velocity == new Vector2(10f, 0f));
        Assert.True(barrel.BombAnimationObject.activeSelf);
        Assert.True(barrel.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0f, other.health);
        Assert.False(other.BombAnimationObject.activeSelf);
        Host.Run(0.8f);
        Assert.True(barrel == null);
        Host.Run(1.3f);
        Assert.True(other.BombAnimationObject.activeSelf);
    }
}

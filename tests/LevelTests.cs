/*
 * Plays level 1 through the rock launcher, the capture zone and the lose, win and star rules.
 * Objects enter the zone by being moved to x = 9 with a frame run after, and pulls are touches to
 * the left of the rock's rest point. Handlers put on GameController.Bus record which events fire
 * and in what order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play {
    /// <summary>
    /// Looked up on each read, so it gives the gems present at that moment.
    /// </summary>
    static GameObject[] Gems => GameObject.FindGameObjectsWithTag("Gem");

    static void IntoZone (params GameObject[] objects) {
        foreach (GameObject o in objects) {
            o.transform.position = new Vector3(9f, 0f, 0f);
        }
        Host.Frame();
    }

    static void Pull (Vector2 rest, float by, TouchPhase phase = TouchPhase.Moved) {
        Host.Touch(rest - new Vector2(by, 0f), phase);
        Host.Frame();
        Host.Frame();
    }

    [Fact]
    public void RockDragIsHeldToMaxDistanceAndShowsThePull () {
        ToLevel(1);
        Rock rock = Find("Rock").GetComponent<Rock>();
        Vector2 rest = rock.transform.position;
        Pull(rest, 0f, TouchPhase.Began);
        Assert.True(rock.isPressed);
        // A 1-unit pull reads 50%, and a 5-unit pull is held at 2 units and reads 100%, so power
        // is the pull over a 2-unit maximum.
        Pull(rest, 1f);
        Assert.Equal("50%", Program.Show("PowerText"));
        Pull(rest, 5f);
        Assert.Equal("100%", Program.Show("PowerText"));
        Assert.True(rock.transform.position == (Vector3)(rest - new Vector2(2f, 0f)));
        LineRenderer line = rock.GetComponent<LineRenderer>();
        Assert.True(line.enabled && line.GetPosition(0) == (Vector3)rest && line.GetPosition(1) == rock.transform.position);
    }

    [Fact]
    public void ReleaseLaunchesThroughTheRestPointThenTheNextRockComesThenTheLose () {
        ToLevel(1);
        var heard = new List<string>();
        GameController.Bus.Subscribe<RockReleaseEvent>(e => heard.Add("release"));
        GameController.Bus.Subscribe<RockCreateEvent>(e => heard.Add("create"));
        GameController.Bus.Subscribe<LoseEvent>(e => heard.Add("lose"));
        Rock rock = Find("Rock").GetComponent<Rock>();
        Vector2 rest = rock.transform.position;
        Pull(rest, 0f, TouchPhase.Began);
        Pull(rest, 2f);
        // Released from a 2-unit pull; 0.2 s later the rock must be right of its rest point.
        Pull(rest, 2f, TouchPhase.Ended);
        Assert.False(rock.isPressed);
        Host.Run(0.2f);
        Assert.True(rock.transform.position.x > rest.x);
        Host.Run(3f);
        Assert.True(rock.nextRock.activeInHierarchy);
        // The second rock goes with no pull, and the lose is expected after it, completing
        // release, create, release, lose.
        Pull(rest, 0f, TouchPhase.Began);
        Pull(rest, 0f, TouchPhase.Ended);
        Host.Run(3f);
        Assert.Equal(new[] { "release", "create", "release", "lose" }, heard);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LoseReloadsAnUnwonLevelWithTheBusCleared (bool won) {
        ToLevel(1);
        GameObject rock = Find("Rock");
        if (won) {
            IntoZone(Find("King"), Find("Queen"));
        }
        bool heard = false;
        GameController.Bus.Subscribe<WinEvent>(e => heard = true);
        // Unwon, the lose must reload the level, destroying the old rock and clearing the bus so
        // the win sent 0.1 s later is unheard; once won, neither happens.
        GameController.Bus.Publish(new LoseEvent());
        Host.Run(0.1f);
        GameController.Bus.Publish(new WinEvent());
        Assert.Equal(won, rock != null);
        Assert.Equal(won, heard);
    }

    [Fact]
    public void GemInTheZoneIsCountedOncePaidAndFliesToTheLootCounter () {
        ToLevel(1);
        int heard = 0;
        GameController.Bus.Subscribe<GemCaptureEvent>(e => heard++);
        GameObject gem = Gems[0];
        Assert.Equal("0 of 3", Program.Show("LootCounter"));
        GameObject loot = Find("LootCounter");
        // Toggling the counter before the capture must not add to it: it still reads 1 of 3 and
        // the capture event fires once.
        loot.SetActive(false);
        loot.SetActive(true);
        PlayerPrefs.SetInt("MoneyAmount", 5);
        IntoZone(gem);
        Assert.Equal("1 of 3", Program.Show("LootCounter"));
        // A gem pays 10: 5 becomes 15.
        Assert.Equal(15, PlayerPrefs.GetInt("MoneyAmount"));
        Assert.Equal(1, GameManager.instance.GemCapturedCount);
        Assert.True(gem.GetComponent<AudioSource>().isPlaying);
        Host.Run(1f);
        Assert.True(gem.transform.position == Find("LootCounter").transform.position);
        Assert.False(gem.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(1, heard);
    }

    [Fact]
    public void LastCardWinsUnlocksTheNextLevelAndItsButtonLoadsIt () {
        ToLevel(1);
        bool won = false;
        GameController.Bus.Subscribe<WinEvent>(e => won = true);
        IntoZone(Gems);
        // With every gem in, the King alone shows the card but doesn't win; the Queen then wins
        // and stores 3 stars under the key "1".
        IntoZone(Find("King"));
        Assert.True(Find("K&QCard").GetComponent<Image>().enabled);
        Assert.False(won);
        GameObject queen = Find("Queen");
        IntoZone(queen);
        Assert.True(won);
        Assert.Equal(3, PlayerPrefs.GetInt("1"));
        GameObject next = Find("NextLevel");
        Assert.True(next.GetComponent<AudioSource>().isPlaying);
        Host.Run(1f);
        Assert.True(queen.transform.position == Find("KingCaptureIcon").transform.position);
        Assert.False(queen.GetComponent<SpriteRenderer>().enabled);
        next.GetComponent<NextLevel>().LoadScene();
        Host.Run(0.1f);
        Assert.Equal("Level 2", SceneManager.GetActiveScene().name);
        // Level 2 is build index 3, one past level 1's index 2, and LevelNumber is expected to
        // match that index.
        Assert.Equal(3, GameManager.instance.LevelNumber);
        Load(1);
        Assert.True(Find("2").GetComponent<Button>().interactable);
        Assert.True(Find("1").transform.GetChild(2).gameObject.activeSelf);
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 2)]
    public void StarsNeedHalfTheGems (int gems, int stars) {
        ToLevel(1);
        IntoZone(Gems.Take(gems).ToArray());
        IntoZone(Find("King"), Find("Queen"));
        // Of the level's 3 gems, none gives 0 stars and one gives 2.
        Assert.Equal(stars, PlayerPrefs.GetInt("1"));
    }

    [Fact]
    public void ZoneTakesAnObjectWithBothAsACard () {
        ToLevel(1);
        GameObject king = Find("King");
        Gem gem = king.AddComponent<Gem>();
        IntoZone(king);
        // An object carrying both a Card and a Gem is captured only as a card.
        Assert.True(king.GetComponent<Card>().Captured);
        Assert.False(gem.Captured);
    }
}

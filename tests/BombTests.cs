/*
 * Drives level 1's bomb item: the count comes from the "Bombs" pref, placing hands off from the
 * inventory panel to a screen tap, and the bomb is expected to go off about two seconds later and
 * hurt only nearby bricks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BombTests : Play {
    [Fact]
    public void InventoryPlacesABombThatBlowsUpTwoSecondsLater () {
        ToLevel(1);
        PlayerPrefs.SetInt("Bombs", 1);
        Find("InventoryButton").GetComponent<open_inventory>().OpenInventory();
        item_placer panel = Find("ItemPanel").GetComponent<item_placer>();
        Assert.False(panel.BombOOSLabel.activeSelf);
        Assert.Equal("1", panel.AmountOfBombs.text);
        // Four units below the tap point, so it marks a distance the blast must not reach; its
        // health stays at the starting 4.
        Brick far = Scenes.BrickAt(4f, -6f);
        panel.placeBomb();
        Host.Frame();
        Assert.False(panel.gameObject.activeSelf);
        Assert.True(Find("TapToPlace") != null);
        Host.Touch(new Vector2(4f, -2f), TouchPhase.Began);
        Host.Frame();
        GameObject bomb = Find("Bomb(Clone)");
        Assert.True(bomb.transform.position == new Vector3(4f, -2f, 0f));
        Assert.Equal(0, PlayerPrefs.GetInt("Bombs"));
        // 2.1 s covers the two-second fuse with frames to spare; the level's brick is then
        // expected at 2, to three decimals.
        Host.Run(2.1f);
        Assert.Equal("0", Find("InventoryButton").transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(2f, Find("Brick").GetComponent<Brick>().health, 3);
        Assert.Equal(4f, far.health);
        Assert.True(bomb.transform.GetChild(0).gameObject.activeSelf);
        Host.Run(1f);
        Assert.True(bomb == null);
    }

    [Fact]
    public void WithNoBombsTheLabelShowsAndNothingIsPlaced () {
        ToLevel(1);
        Find("InventoryButton").GetComponent<open_inventory>().OpenInventory();
        item_placer panel = Find("ItemPanel").GetComponent<item_placer>();
        Assert.True(panel.BombOOSLabel.activeSelf);
        panel.placeBomb();
        Assert.True(panel.gameObject.activeSelf);
        // Calling the dragger directly checks that placing itself refuses with no bombs, not only
        // the panel button.
        Find("Canvas (In level ui)").GetComponent<BombDragger>().StartPlaceingBombs();
        Host.Touch(new Vector2(4f, -2f), TouchPhase.Began);
        Host.Frame();
        Assert.Null(Find("Bomb(Clone)"));
        Assert.Null(Find("TapToPlace"));
    }
}

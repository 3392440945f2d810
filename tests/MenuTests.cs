/*
 * Covers the menu side: the level select at build index 1 and its paging, the in-level canvas that
 * outlives loads, the cog's shop, mute and zoom buttons, and objects kept across loads. Level N is
 * expected at build index N + 1, with GameManager.LevelNumber set to that index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play {
    static void ToLevelSelect () {
        Scenes.Register();
        Load(0);
        Load(1);
    }

    [Fact]
    public void LevelSelectShowsNumbersAndLocksAndChoosingOneLoadsIt () {
        ToLevelSelect();
        Assert.Equal(10, Find("Levels").transform.childCount);
        GameObject one = Find("1"), two = Find("2");
        Assert.True(one.GetComponent<Button>().interactable);
        Assert.Equal("1", one.transform.GetChild(4).GetComponent<Text>().text);
        // Child 3 of a level button is hidden for open level 1 and shown for locked level 2; child
        // 4 holds the number.
        Assert.False(one.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(two.GetComponent<Button>().interactable);
        Assert.True(two.transform.GetChild(3).gameObject.activeSelf);
        GameObject ui = Find("Canvas (In level ui)");
        // Turned off first so the test can see that choosing a level turns it back on.
        ui.SetActive(false);
        one.GetComponent<LevelItem>().SelectLevel();
        Host.Run(0.1f);
        Assert.True(ui.activeSelf);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(2, GameManager.instance.LevelNumber);
    }

    [Fact]
    public void PagesStopAtOneAndTen () {
        ToLevelSelect();
        LevelManager manager = Find("LevelManager").GetComponent<LevelManager>();
        Transform levels = Find("Levels").transform;
        manager.PreviousBtn();
        Host.Frame();
        Assert.Equal("1", levels.GetChild(0).gameObject.name);
        // Ten presses from page one would pass page ten, so reaching 91 shows paging stops there;
        // one press back gives 81, still with ten buttons.
        for (int i = 0; i < 10; i++) {
            manager.NextBtn();
            Host.Frame();
        }
        Assert.Equal("91", levels.GetChild(0).gameObject.name);
        manager.PreviousBtn();
        Host.Frame();
        Assert.Equal(10, levels.childCount);
        Assert.Equal("81", levels.GetChild(0).gameObject.name);
    }

    [Fact]
    public void LevelUiIsKeptShowsTheSceneNameAndHidesOnTheMenu () {
        ToLevel(1);
        GameObject ui = Find("Canvas (In level ui)");
        Assert.Equal("Level 1", Program.Show("LevelText"));
        Load(0);
        Assert.True(ui != null);
        Assert.False(ui.activeSelf);
    }

    [Fact]
    public void CogShopMuteAndZoomButtons () {
        ToLevel(1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        int loads = 0;
        SceneManager.sceneLoaded += (scene, mode) => loads++;
        OpenShop shop = Find("ShopButton").GetComponent<OpenShop>();
        shop.OpenShopScene();
        Host.Frame();
        // The second press must not load again, and the active scene stays at index 2, so the shop
        // is added beside the level rather than replacing it.
        shop.OpenShopScene();
        Host.Frame();
        Assert.Equal(1, loads);
        Assert.True(Find("ShopCanvas") != null);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Find("MuteButton").GetComponent<MuteButton>().muteButton();
        Assert.True(Find("MusicPlayer").GetComponent<AudioSource>().mute);
        Assert.True(Find("MuteButton").GetComponent<Animator>().GetBool("IsMuted"));
        // Held before the zoom, which must disable this camera and enable the one tagged
        // ZoomCamera.
        Camera main = Camera.main;
        Find("ZoomButton").GetComponent<CameraZoon>().ZoomCamera();
        Assert.False(main.enabled);
        Assert.True(GameObject.FindWithTag("ZoomCamera").GetComponent<Camera>().enabled);
    }

    [Fact]
    public void KeptObjectsSurviveLoadsAndTheFirstGameManagerStays () {
        Scenes.Register();
        Load(0);
        GameManager first = GameManager.instance;
        GameObject music = Find("MusicPlayer");
        Load(1);
        Assert.True(music != null && first != null);
        // Coming back to the menu must leave the first GameManager as the instance.
        Load(0);
        Assert.Same(first, GameManager.instance);
    }
}

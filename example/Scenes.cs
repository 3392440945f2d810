// The host's part of the game, done in code: the scenes that the engine's editor would hold, in
// build order, each object with the components and tags its scripts fetch. Art and sound are left
// out (there is no renderer or audio device).
using SpriteShatter;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects by hand, giving every object the components, tags and field links
/// that its scripts look up.
/// </summary>
public static class Scenes {
    public static void Register () {
        // The order here is the build index: Menu 0, Level Select 1, Level 1 2, Level 2 3, Shop 4.
        // Both levels share one builder, so they come out the same.
        Host.AddScene("Menu", Menu);
        Host.AddScene("Level Select", LevelSelect);
        Host.AddScene("Level 1", Level);
        Host.AddScene("Level 2", Level);
        Host.AddScene("Shop", () => new GameObject("ShopCanvas"));
    }

    /// <summary>
    /// Makes a named object at (x, y, 0). If a parent is given, the object is put under it; with no
    /// parent it stays at the root.
    /// </summary>
    public static GameObject Make (string name, float x = 0f, float y = 0f, GameObject parent = null) {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0f);
        made.transform.SetParent(parent?.transform);
        return made;
    }

    static void Menu () {
        Make("GameManager").AddComponent<GameManager>();
        GameObject music = Make("MusicPlayer");
        // Scripts find the music object by this tag, not by its name.
        music.tag = "MusicPlayer";
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<DontDestroy>();
        Make("Cog").AddComponent<Cog>();
    }

    static void LevelSelect () {
        LevelManager manager = Make("LevelManager").AddComponent<LevelManager>();
        manager.parentTransform = Make("Levels").transform;
        // The item is built as a prefab. Its objects stay out of the scene's object list, and
        // their scripts don't wake until LevelManager makes a copy with Instantiate.
        manager.levelItem = Host.Prefab(() => {
            GameObject button = Make("LevelItem");
            // Each item starts looking locked: the button can't be pressed, the three stars and
            // the number are hidden, and the lock is shown.
            button.AddComponent<Button>().interactable = false;
            button.AddComponent<LevelItem>();
            for (int i = 0; i < 3; i++) {
                Make("Star", 0f, 0f, button).SetActive(false);
            }
            Make("Lock", 0f, 0f, button);
            GameObject number = Make("Number", 0f, 0f, button);
            number.AddComponent<Text>();
            number.SetActive(false);
            return button;
        });
        // The level builder makes no canvas of its own, so this canvas, made in the level select
        // scene, is the only in-level UI Scenes creates.
        LevelUi();
    }

    static void LevelUi () {
        GameObject canvas = Make("Canvas (In level ui)");
        canvas.AddComponent<LevelCanvas>();
        GameObject levelText = Make("LevelText", 0f, 5f, canvas);
        levelText.AddComponent<Text>();
        levelText.AddComponent<LevelText>();
        GameObject loot = Make("LootCounter", 7f, 4f, canvas);
        loot.AddComponent<Text>();
        loot.AddComponent<LootCounter>();
        GameObject next = Make("NextLevel", 0f, 0f, canvas);
        next.AddComponent<AudioSource>();
        next.AddComponent<NextLevel>();
        for (int i = 0; i < 2; i++) {
            GameObject card = Make("K&QCard", 5f + i, 5f, canvas);
            // Both cards share the tag that scripts use to fetch them as a group.
            card.tag = "K&QCards";
            card.AddComponent<Image>();
        }
        Make("KingCaptureIcon", 6f, 4f, canvas);
        GameObject power = Make("PowerText", -6f, 4f, canvas);
        power.tag = "PowerText";
        power.AddComponent<Text>();
        GameObject mute = Make("MuteButton", 0f, 0f, canvas);
        mute.AddComponent<Animator>();
        mute.AddComponent<MuteButton>();

        GameObject overlay = Make("TapToPlace", 0f, 0f, canvas);
        overlay.SetActive(false);
        GameObject inventory = Make("InventoryButton", 0f, 0f, canvas);
        BombDragger dragger = canvas.AddComponent<BombDragger>();
        dragger.TapToPlace = overlay;
        // There are two objects named BombCount, one under the inventory button and one under the
        // panel. Find by that name returns whichever active one comes first.
        dragger.AmountOfBombs = Make("BombCount", 0f, 0f, inventory).AddComponent<Text>();
        dragger.BombPrefab = Bomb();
        GameObject panel = Make("ItemPanel", 0f, 0f, canvas);
        panel.AddComponent<Animator>();
        item_placer placer = panel.AddComponent<item_placer>();
        placer.TapToPlaceOverlay = overlay;
        // The dragger and the placer share one bomb prefab, so a bomb placed through either is the
        // same object.
        placer.BombPrefab = dragger.BombPrefab;
        placer.BombOOSLabel = Make("OutOfStock", 0f, 0f, panel);
        placer.AmountOfBombs = Make("BombCount", 0f, 0f, panel).AddComponent<Text>();
        placer.startPlaceingBombsEvent = new UnityEvent();
        // This does the wiring the editor would do: when the placer raises its event, the
        // dragger's StartPlaceingBombs is called.
        placer.startPlaceingBombsEvent.AddListener(dragger.StartPlaceingBombs);
        inventory.AddComponent<open_inventory>().inventory_ui = panel;
        Make("ShopButton", 0f, 0f, canvas).AddComponent<OpenShop>();
    }

    static GameObject Bomb () {
        return Host.Prefab(() => {
            GameObject bomb = Make("Bomb");
            bomb.AddComponent<AudioSource>();
            BombController controller = bomb.AddComponent<BombController>();
            controller.BombAnimationObject = Make("Blast", 0f, 0f, bomb);
            // The blast child starts hidden, so the bomb shows no blast until its controller turns
            // it on.
            controller.BombAnimationObject.SetActive(false);
            return bomb;
        });
    }

    // The rock rests at (-6, 0); a full pull to the left sends it through the barrel, whose blast
    // carries the gems and cards right, into the capture zone. The bricks and chicken stand on the
    // rock's path, out of the blast.
    static void Level () {
        // Rock reads Camera.main, which the stub finds by this tag among active, enabled cameras.
        Make("Main Camera").AddComponent<Camera>().tag = "MainCamera";
        Make("Zoom Camera").AddComponent<Camera>().tag = "ZoomCamera";
        Make("ZoomButton").AddComponent<CameraZoon>();
        // The spare rock is made first and switched off. Find("Rock") then skips it and returns
        // the rock that starts active. That rock activates the spare 3 seconds after release, and
        // since the spare has no nextRock, the level is lost after it.
        Rock second = RockAt(-6f, 0f);
        second.gameObject.SetActive(false);
        RockAt(-6f, 0f).nextRock = second.gameObject;
        BrickAt(4f, 0f);
        BrickAt(4f, 1f);
        ChickenAt(5f, 0f);
        BarrelAt(-2f, 0f);
        for (int i = 0; i < 3; i++) {
            // With i - 1 running from -1 to 1, the gems sit at y = -0.4, 0 and 0.4, just right of
            // the barrel at x = -2.
            GameObject gem = Body("Gem", -0.5f, 0.4f * (i - 1));
            gem.tag = "Gem";
            gem.AddComponent<CircleCollider2D>().radius = 0.2f;
            gem.AddComponent<Gem>().value = 10;
        }
        for (int i = 0; i < 2; i++) {
            // The King sits at (-1.2, -0.3) and the Queen at (-1.2, 0.3).
            GameObject card = Body(i == 0 ? "King" : "Queen", -1.2f, 0.6f * i - 0.3f);
            card.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.4f);
            card.AddComponent<Card>();
        }
        GameObject zone = Make("CaptureZone", 9f, 0f);
        BoxCollider2D area = zone.AddComponent<BoxCollider2D>();
        // Centred on x = 9, this box covers x from 7 to 11 and y from -6 to 6. It is a trigger, so
        // bodies pass into it rather than bounce off.
        area.size = new Vector2(4f, 12f);
        area.isTrigger = true;
        zone.AddComponent<CaptureZone>();
    }

    /// <summary>
    /// The rock gets no audio or sprite, unlike Body objects. Its circle collider keeps the default
    /// radius of 0.5 that the first touch must hit.
    /// </summary>
    public static Rock RockAt (float x, float y) {
        GameObject rock = Make("Rock", x, y);
        rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<CircleCollider2D>();
        rock.AddComponent<DrawVectorLine>();
        return rock.AddComponent<Rock>();
    }

    public static Brick BrickAt (float x, float y) {
        GameObject brick = Body("Brick", x, y);
        brick.AddComponent<BoxCollider2D>();
        brick.AddComponent<Shatter>();
        return brick.AddComponent<Brick>();
    }

    public static chicken ChickenAt (float x, float y) {
        GameObject bird = Body("Chicken", x, y);
        bird.AddComponent<CircleCollider2D>();
        bird.AddComponent<Shatter>();
        chicken script = bird.AddComponent<chicken>();
        script.DeathParticles = Host.Prefab(() => Make("DeathParticles"));
        return script;
    }

    public static BarrelController BarrelAt (float x, float y) {
        GameObject barrel = Body("Barrel", x, y);
        barrel.tag = "barrel";
        barrel.AddComponent<CircleCollider2D>();
        BarrelController controller = barrel.AddComponent<BarrelController>();
        // The blast is made at the barrel's own position as a hidden child, so it appears where
        // the barrel stood.
        controller.BombAnimationObject = Make("Blast", x, y, barrel);
        controller.BombAnimationObject.SetActive(false);
        return controller;
    }

    /// <summary>
    /// Body gives every physical level object other than the rock its shared parts: sound, a rigid
    /// body and a sprite.
    /// </summary>
    public static GameObject Body (string name, float x, float y) {
        GameObject body = Make(name, x, y);
        body.AddComponent<AudioSource>();
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<SpriteRenderer>();
        return body;
    }
}

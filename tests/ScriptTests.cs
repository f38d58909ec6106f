/*
 * Drives the game's scripts without a scene: each test builds GameObjects by hand, attaches
 * scripts and calls their messages or methods. The constructor's handlers record requested scenes,
 * opened links and quitting into fields. The constructor also sets the Horizontal axis to 1 and
 * holds Space, so every controller Update sees full right movement and a jump press. Input,
 * PlayerPrefs and the collider list are static, so values set in one test remain for the others.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// -1 means no scene was requested.
    /// </summary>
    int loaded = -1;
    string url;
    bool quit;

    public ScriptTests()
    {
        SceneManager.loadingScene += i => loaded = i;
        Application.openingURL += u => url = u;
        Application.quitting += () => quit = true;
        Input.axes["Horizontal"] = 1;
        Input.keysDown.Add(KeyCode.Space);
    }

    /// <summary>
    /// Resets the record, presses the button and asserts that the last requested scene is index; an
    /// index of -1 asserts that no load happened.
    /// </summary>
    void Loads(int index, Action button)
    {
        loaded = -1;
        button();
        Assert.Equal(index, loaded);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesQuitAndOpenLinks()
    {
        var menu = new GameObject().AddComponent<MenuUI>();
        Loads(0, menu.LoadMainMenu);
        Loads(1, menu.LoadLevel1);
        Loads(3, menu.LoadLevel2);
        Loads(5, menu.LoadLevel3);
        Loads(6, menu.LoadLevel4);
        Loads(7, menu.LoadPixelLevel);
        Loads(8, menu.LoadLevel5);
        Loads(9, menu.LoadLevel6);
        Loads(10, menu.LoadLevel7);
        Loads(11, menu.debug);
        Loads(12, menu.lvleasy1);
        Loads(13, menu.lvleasy2);
        Loads(14, menu.eventlvl);
        Loads(16, menu.LoadLevel16);
        menu.telegram();
        Assert.Equal("https://t.me/ExampleStudio", url);
        menu.tiktok();
        Assert.Equal("http://tiktok.com/@examplestudio", url);
        menu.Exit();
        Assert.True(quit);
    }

    /// <summary>
    /// Mirrors scene 0's layout in the host: the input field and its text live on the object that
    /// gets Start, while the panel and the shown name sit on their own objects.
    /// </summary>
    PlayerName StartNamePanel()
    {
        var owner = new GameObject();
        var names = owner.AddComponent<PlayerName>();
        names.Panel = new GameObject();
        names.inputF = owner.AddComponent<InputField>();
        names.inputF.textComponent = owner.AddComponent<Text>();
        names.textname = new GameObject().AddComponent<Text>();
        owner.SendMessage("Start");
        return names;
    }

    [Fact]
    public void NameIsAppliedShownAndComesBackOnTheNextStart()
    {
        // Cleared first so the first panel starts with no stored name and is shown. The second
        // panel then gets the name only through what ApplyName kept.
        PlayerPrefs.DeleteAll();
        var first = StartNamePanel();
        Assert.True(first.Panel.activeSelf);
        first.inputF.textComponent.text = "Ann";
        first.ApplyName();
        first.gameObject.SendMessage("Update");
        Assert.False(first.Panel.activeSelf);
        Assert.Equal("Ann", first.textname.text);
        var next = StartNamePanel();
        next.gameObject.SendMessage("Update");
        Assert.False(next.Panel.activeSelf);
        Assert.Equal("Ann", next.textname.text);
    }

    /// <summary>
    /// Uses dynamic so one helper serves every controller type that has a PlayerBody field.
    /// </summary>
    T Player<T>() where T : Component
    {
        var player = new GameObject();
        var controller = player.AddComponent<T>();
        ((dynamic)controller).PlayerBody = player.AddComponent<Rigidbody2D>();
        return controller;
    }

    [Fact]
    public void JumpControllerMovesAndJumpsBy200()
    {
        var player = Player<JumpController>();
        player.gameObject.SendMessage("Update");
        player.jump();
        // Axis 1 moved x by 0.10 in one Update. Force 400 is the Update's Space jump plus jump(),
        // at 200 each.
        Assert.Equal("(0.10, 0.00, 0.00)", player.transform.position.ToString());
        Assert.Equal("(0.00, 400.00)", player.PlayerBody.totalForce.ToString());
    }

    [Fact]
    public void JumpPushesUpOnlyFromGroundOnTheMasksLayers()
    {
        var player = Player<jump>();
        player.groundCheck = player.transform;
        player.groundMask = 1 << 8;
        var ground = new GameObject();
        // The ground sits at the check point with no size, so only its layer decides: layer 9
        // falls outside mask bit 8, and layer 8 falls inside it.
        ground.layer = 9;
        ground.AddComponent<Collider2D>();
        player.gameObject.SendMessage("Update");
        Assert.Equal("(0.10, 0.00, 0.00)", player.transform.position.ToString());
        Assert.Equal("(0.00, 0.00)", player.PlayerBody.totalForce.ToString());
        ground.layer = 8;
        player.gameObject.SendMessage("Update");
        // Now grounded, the held Space adds one push of 300.
        Assert.Equal("(0.00, 300.00)", player.PlayerBody.totalForce.ToString());
    }

    [Fact]
    public void EventLevelPlayerJumpsBy1000AndDashesBy300()
    {
        var player = Player<ppasha>();
        player.gameObject.SendMessage("Update");
        player.jump();
        player.DashForward();
        Assert.Equal("(0.10, 0.00, 0.00)", player.transform.position.ToString());
        // Force y 2000 is two jumps of 1000, one from Update's Space and one from jump(); x 300 is
        // the dash.
        Assert.Equal("(300.00, 2000.00)", player.PlayerBody.totalForce.ToString());
    }

    [Fact]
    public void TriggerReloadsOnRespawnAndLoadsNextOnFinish()
    {
        var player = new GameObject();
        player.AddComponent<dielvl2>();
        var other = new GameObject().AddComponent<Collider2D>();
        Action touch = () => player.SendMessage("OnTriggerEnter2D", other);
        // An untagged collider requests nothing; Respawn reloads scene 3 and Finish loads scene 4.
        Loads(-1, touch);
        other.gameObject.tag = "Respawn";
        Loads(3, touch);
        other.gameObject.tag = "Finish";
        Loads(4, touch);
    }

    [Fact]
    public void ObstacleMovesByNormalizedDirectionTimesSpeed()
    {
        var obstacle = new GameObject().AddComponent<lessgo>();
        obstacle.direction = new Vector2(3, 4);
        obstacle.speed = 2;
        obstacle.gameObject.SendMessage("FixedUpdate");
        // Direction (3, 4) has length 5, so it normalizes to (0.6, 0.8), and multiplying by speed
        // 2 gives (1.2, 1.6).
        Assert.Equal("(1.20, 1.60, 0.00)", obstacle.transform.position.ToString());
    }
}

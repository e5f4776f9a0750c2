/*
 * Drives the game's scripts through the stub engine: each test builds objects by hand, feeds input
 * through Input.SetAxis, Hold and Press, steps time with Engine.Frame and raises contacts with
 * Engine.Contact, then asserts on velocities, sprites, active flags and the recorded scene index.
 * All engine state is static, so the constructor's Engine.Reset gives every test an empty scene,
 * time zero, deltaTime 0.02, no input and scene 0. Gun and Fire are shared setup for the aiming
 * arm, the wave prefab and one mouse click.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    public JobTests() => Engine.Reset();

    /// <summary>
    /// Reads the index last passed to SceneManager.LoadScene, which the stub only records.
    /// </summary>
    static int Scene => SceneManager.GetActiveScene().buildIndex;

    // Camera at the origin, 60 pixels a world unit around the screen centre (400, 300); the arm at the origin, shootPt at (1, 0).
    static WaveGun Gun()
    {
        var cam = new GameObject { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        // Prefab keeps the wave out of Engine.scene, so it gets no Frame calls and no Awake from
        // AddComponent; only copies made by Instantiate enter the scene and get Awake.
        var wave = Engine.Prefab();
        wave.tag = "Projectile";
        wave.AddComponent<Rigidbody2D>();
        wave.AddComponent<ProjectileCode>().lifeTime = 1f;
        var gun = new GameObject().AddComponent<WaveGun>();
        // The arm is the gun's own object, so aiming rotates the transform that Gun().transform
        // returns.
        gun.arm = gun.gameObject;
        gun.wavePrefab = wave;
        gun.waveSpeed = 5f;
        gun.shootPt = new GameObject().transform;
        gun.shootPt.position = new Vector3(1f, 0f, 0f);
        return gun;
    }

    // Clicks at world point (4, 4), so the wave leaves shootPt along (3, 4).
    static GameObject Fire()
    {
        Input.mousePosition = new Vector3(640f, 540f, 0f);
        // Input.down is cleared at the end of each Frame, so this click counts for one frame only.
        Input.Press("mouse 0");
        Engine.Frame();
        // Relies on the instantiated wave being the newest object appended to Engine.scene.
        return Engine.scene.Last();
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesWhateverTheArgument()
    {
        var menu = new GameObject();
        // The argument 9 never shows up; each button loads its own fixed index instead.
        menu.AddComponent<PlayGame>().LoadScene(9);
        Assert.Equal(3, Scene);
        menu.AddComponent<HowToPlay>().LoadScene(9);
        Assert.Equal(1, Scene);
        menu.AddComponent<Credits>().LoadScene(9);
        Assert.Equal(2, Scene);
        menu.AddComponent<BackToMainMenu>().LoadScene(9);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void PlayerRunsFacesAndJumpsOnlyFromRest()
    {
        var go = new GameObject();
        var body = go.AddComponent<Rigidbody2D>();
        var anim = go.AddComponent<Animator>();
        var sprite = go.AddComponent<SpriteRenderer>();
        var player = go.AddComponent<Player>();
        (Vector2, bool, bool, Player.eMode) Run(float axis, float jump = 0f)
        {
            Input.SetAxis("Horizontal", axis);
            Input.SetAxis("Jump", jump);
            Engine.Frame();
            return (body.velocity, anim.GetBool("Running"), anim.GetBool("Flipped"), player.mode);
        }
        // Axis -1 gives x velocity -6 with Flipped true; axis 1 gives 6 with Flipped false.
        Assert.Equal((new Vector2(-6f, 0f), true, true, Player.eMode.move), Run(-1f));
        Assert.Equal((new Vector2(6f, 0f), true, false, Player.eMode.move), Run(1f));
        sprite.flipX = true;
        // With axis 0, Flipped still reads true once flipX was set, and jump 1 from zero velocity
        // gives y 4 and idle mode.
        Assert.Equal((new Vector2(0f, 4f), false, true, Player.eMode.idle), Run(0f, 1f));
        // A vertical velocity of 1.5 is not rest, so the same jump input leaves y at 1.5.
        body.velocity = new Vector2(0f, 1.5f);
        Assert.Equal(1.5f, Run(0f, 1f).Item1.y);
    }

    [Fact]
    public void CameraFollowsThePlayerAtItsOffset()
    {
        var player = new GameObject { tag = "Player" };
        var cam = new GameObject().AddComponent<CameraController>();
        cam.Player = player.transform;
        // The offset is added to the player position each frame: player at (5, 1, 0) gives (5,
        // 1.5, -10).
        cam.Pos = new Vector3(0f, 0.5f, -10f);
        Engine.Frame();
        Assert.Equal(new Vector3(0f, 0.5f, -10f), cam.transform.position);
        player.transform.position = new Vector3(5f, 1f, 0f);
        Engine.Frame();
        Assert.Equal(new Vector3(5f, 1.5f, -10f), cam.transform.position);
        // Both lack colliders, so Murder gets a collision and destroys the player; the next Frame
        // passes only if the follower throws nothing, as Send lets exceptions escape unwrapped.
        Engine.Contact(player, new GameObject().AddComponent<Murder>().gameObject);
        Engine.Frame();
    }

    [Fact]
    public void PanCameraMovesWithXAndZAndStopsWithBoth()
    {
        var cam = new GameObject().AddComponent<CameraControllerZX>();
        // With deltaTime 0.25, X alone moves x by speed * 0.25, X and Z together leave it there,
        // and Z alone moves it back to 0.
        Time.deltaTime = 0.25f;
        Input.Hold(KeyCode.X, true);
        Engine.Frame();
        Input.Hold(KeyCode.Z, true);
        Engine.Frame();
        Assert.Equal(cam.speed * 0.25f, cam.transform.position.x);
        Input.Hold(KeyCode.X, false);
        Engine.Frame();
        Assert.Equal(0f, cam.transform.position.x);
    }

    [Fact]
    public void InstrumentKeysShowOneInstrument()
    {
        var weapons = new GameObject().AddComponent<WeaponSwitch>();
        var baritone = weapons.baritone = new GameObject();
        var trumpet = weapons.trumpet = new GameObject();
        (bool, bool) Press(params string[] keys)
        {
            // Each pressed key lasts only this Frame, so every call starts with no keys down.
            foreach (var key in keys) Input.Press(key);
            Engine.Frame();
            return (baritone.activeSelf, trumpet.activeSelf);
        }
        Assert.Equal((true, false), Press());
        Assert.Equal((false, true), Press("2"));
        Assert.Equal((true, false), Press("1"));
        // With both keys down in one frame the trumpet ends up shown.
        Assert.Equal((false, true), Press("1", "2"));
    }

    [Fact]
    public void ArmAimsAtTheMouseAndAClickFiresAWave()
    {
        var arm = Gun().transform;
        // At 60 pixels a unit, (700, 300) maps to world (5, 0), straight right of the arm,
        // asserted as z -90; (400, 500) maps to about (0, 3.33), straight up, asserted as z 0.
        Input.mousePosition = new Vector3(700f, 300f, 0f);
        Engine.Frame();
        Assert.Equal(-90f, arm.rotation.eulerAngles.z, 3);
        Input.mousePosition = new Vector3(400f, 500f, 0f);
        Engine.Frame();
        Assert.Equal(0f, arm.rotation.eulerAngles.z, 3);
        // Moving the mouse alone fires nothing; only Fire's click does.
        Assert.DoesNotContain(Engine.scene, g => g.tag == "Projectile");
        var wave = Fire();
        Assert.Single(Engine.scene, g => g.tag == "Projectile");
        Assert.Equal(new Vector3(1f, 0f, 0f), wave.transform.position);
        var velocity = wave.GetComponent<Rigidbody2D>().velocity;
        // From shootPt (1, 0) to (4, 4) is (3, 4), of length 5, which equals waveSpeed, so the
        // velocity is (3, 4).
        Assert.Equal(3f, velocity.x, 3);
        Assert.Equal(4f, velocity.y, 3);
    }

    [Fact]
    public void WaveKeepsItsLaunchSpeedTurnsAtWallsAndExpires()
    {
        Gun();
        Time.deltaTime = 0.25f;
        // Frames here start at times 0, 0.25, 0.5, 0.75, 1.0 and 1.25; the wave, made during the
        // first, must survive the one at 1.0 and be gone after the one at 1.25.
        var wave = Fire();
        var body = wave.GetComponent<Rigidbody2D>();
        Engine.Frame();
        body.velocity = new Vector2(1f, 4f);
        Engine.Frame();
        // A velocity knocked to (1, 4) has x back at 3 after one frame.
        Assert.Equal(3f, body.velocity.x, 3);
        // Neither object has a collider, so the wave's scripts get OnCollisionEnter2D with the
        // wall as the other object.
        Engine.Contact(wave, new GameObject { tag = "Wall" });
        body.velocity = new Vector2(3f, 8f);
        Engine.Frame();
        // Even from (3, 8), of length about 8.54, the wave heads left with speed at most 5, the
        // 0.001 allowing for float error.
        Assert.True(body.velocity.x < 0f && body.velocity.magnitude <= 5.001f);
        Engine.Frame();
        Assert.False(wave == null);
        Engine.Frame();
        Assert.True(wave == null);
        var next = Fire();
        Engine.Contact(next, new GameObject { tag = "Reciever" });
        // No Frame runs between the contact and the check, so the wave is destroyed inside the
        // collision call.
        Assert.True(next == null);
    }

    [Fact]
    public void WaveOnTheReceiverOpensTheDoorToTheNextLevel()
    {
        Sprite closed = new Sprite(), open = new Sprite(), green = new Sprite();
        var tower = new GameObject { tag = "Reciever" };
        var towerSprite = tower.AddComponent<SpriteRenderer>();
        var reciever = tower.AddComponent<Reciever>();
        reciever.greenTower = green;
        var doorway = new GameObject();
        var doorSprite = doorway.AddComponent<SpriteRenderer>();
        doorway.AddComponent<Collider2D>().isTrigger = true;
        var door = doorway.AddComponent<ActualDoorOpen>();
        door.openDoor = open;
        door.closeDoor = closed;
        var player = new GameObject { tag = "Player" };
        player.AddComponent<Collider2D>();
        var box = new GameObject();
        box.AddComponent<Collider2D>();
        Gun();
        // Scene 3 is set by hand so that the player's later contact can be seen moving it to 4.
        SceneManager.LoadScene(3);
        Engine.Frame();
        // The doorway's trigger collider makes every contact with it an OnTriggerEnter2D; before
        // any wave the player leaves the door closed and the scene unchanged.
        Engine.Contact(player, doorway);
        Assert.Equal((closed, 3), (doorSprite.sprite, Scene));
        // Neither the wave nor the tower has a collider, so this is a collision on the tower's
        // Reciever, which turns the tower green and sets hasRecieved.
        Engine.Contact(Fire(), tower);
        Assert.Equal((green, true), (towerSprite.sprite, reciever.hasRecieved));
        Engine.Frame();
        Engine.Contact(box, doorway);
        // A non-player object touching the door after the wave opens it but does not change the
        // scene; only the player's next contact loads 4.
        Assert.Equal((open, true, 3), (doorSprite.sprite, door.Opened, Scene));
        Engine.Contact(player, doorway);
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void WaveIntoTheMicRemovesItsTarget()
    {
        Gun();
        var mic = new GameObject();
        var target = mic.AddComponent<Mic>().micTarget = new GameObject();
        // A plain object hitting the mic leaves the target; only a fired wave removes it.
        Engine.Contact(new GameObject(), mic);
        Assert.False(target == null);
        Engine.Contact(Fire(), mic);
        Assert.True(target == null);
    }

    [Fact]
    public void HazardKillsOnlyThePlayer()
    {
        var hazard = new GameObject();
        hazard.AddComponent<Murder>();
        var box = new GameObject();
        var player = new GameObject { tag = "Player" };
        Engine.Contact(box, hazard);
        Engine.Contact(player, hazard);
        // These checks use the stub's ==, which counts a destroyed object as null; both contacts
        // are collisions, since no object has a collider.
        Assert.True(box != null && player == null);
    }
}

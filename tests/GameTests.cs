/*
 * Plays Game1 through Program.Play exactly as typed lines would, then reads the results from
 * positions, body fields, Animator values and the Text counters. The constructor restarts at
 * MainMenu and presses Play, so every test begins with the player at the origin. Frames are 0.02
 * s, so "right 100" is two seconds. Objects are looked up by name in Engine.objects, which a scene
 * load replaces, so lookups after a restart see the new objects.
 */
using UnityEngine;
using Xunit;

// Game1 played from typed lines, as the example joins it.
public class GameTests
{
    readonly GameObject player;
    readonly Rigidbody2D body;

    public GameTests()
    {
        Scenes.Begin();
        Program.Play("Play");
        player = GameObject.FindGameObjectWithTag("Player");
        body = player.GetComponent<Rigidbody2D>();
    }

    internal static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    static string Shown(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;

    // Walks right until done, three hundred frames at most.
    static void RightUntil(System.Func<bool> done)
    {
        // The condition is checked before each frame, and the cap of 300 ends the walk even if it
        // never holds.
        for (int frame = 0; frame < 300 && !done(); frame++)
        {
            Program.Play("right");
        }
    }

    bool Anim(string name) => (bool)player.GetComponent<Animator>().values[name];

    [Fact]
    public void RunFacesTheWayAndSlowsWhenLetGo()
    {
        Program.Play("right 100");
        Assert.InRange(body.velocity.x, 1.9f, 2f);
        Assert.Equal(1, player.transform.localScale.x);
        Assert.True(Anim("Walk"));
        // Holding a, not only left, turns the player to face -1.
        Program.Play("a 5");
        Assert.Equal(-1, player.transform.localScale.x);
        Program.Play("60");
        Assert.InRange(body.velocity.x, -0.01f, 0.01f);
        Assert.False(Anim("Walk"));
    }

    [Fact]
    public void JumpOnlyFromTheGround()
    {
        Program.Play("space 10");
        Assert.True(player.transform.position.y > 0.3f);
        float rising = body.velocity.y;
        Program.Play("space");
        // A second space in the air adds nothing: velocity only loses one frame of gravity, 9.81 ×
        // 0.02 ≈ 0.196.
        Assert.Equal(rising - 9.81f * 0.02f, body.velocity.y, 3);
        Program.Play("60");
        // Floor spans y -1.5 to -0.5 and the player's box is one unit tall, so standing puts its
        // centre at y 0.
        Assert.Equal(0, player.transform.position.y, 2);
        Program.Play("space 10");
        Assert.True(player.transform.position.y > 0.3f);
    }

    [Fact]
    public void CrouchWhileSOrDownIsHeld()
    {
        Program.Play("right s 5");
        Assert.True(Anim("Crouch"));
        Assert.False(Anim("Walk"));
        Program.Play("5");
        Assert.False(Anim("Crouch"));
        Program.Play("down 5");
        Assert.True(Anim("Crouch"));
    }

    [Fact]
    public void LadderClimbsToTheLedge()
    {
        Program.Play("right 165");
        Program.Play("30");
        Program.Play("up 30");
        // Climbing holds velocity y at the climbspeed of 2 set in Game1, with gravity off.
        Assert.Equal(2, body.velocity.y);
        Assert.Equal(0, body.gravityScale);
        Assert.True(Anim("Climb") && Anim("OnLadder"));
        Program.Play("up 40");
        Program.Play("right 40");
        Program.Play("60");
        // The ledge is centred at y 2.5 and one unit tall, so standing on its top at 3 puts the
        // player at y 3.5.
        Assert.Equal(3.5f, player.transform.position.y, 2);
        Assert.Equal(0.5f, body.gravityScale);
        Assert.False(Anim("Climb") || Anim("OnLadder"));
    }

    [Fact]
    public void CameraFollowsWithinItsBounds()
    {
        Transform camera = Find("Camera").transform;
        Program.Play("right 100");
        Assert.InRange(camera.position.x, 2f, player.transform.position.x);
        Program.Play("left 400");
        Assert.True(player.transform.position.y < -9);
        // Past the drop at x -6 the player falls, and the camera stops at its minposX -5 and
        // minposY -2 while z stays at -10.
        Assert.Equal((-5f, -2f, -10f), (camera.position.x, camera.position.y, camera.position.z));
    }

    [Fact]
    public void EnemyPatrolsItsLedge()
    {
        GameObject enemy = Find("Enemy");
        // The ledge runs from x 7.5 to 11.5, so the asserted extremes are the enemy turning near
        // each end; turns counts flips of localScale.x.
        float least = 10, most = 10, facing = 1, turns = 0;
        for (int frame = 0; frame < 600; frame++)
        {
            Program.Play("1");
            least = System.Math.Min(least, enemy.transform.position.x);
            most = System.Math.Max(most, enemy.transform.position.x);
            turns += enemy.transform.localScale.x != facing ? 1 : 0;
            facing = enemy.transform.localScale.x;
            Assert.Equal(3.5f, enemy.transform.position.y, 2);
            Assert.InRange(enemy.GetComponent<Rigidbody2D>().velocity.x, -1.2f, 1.2f);
        }
        Assert.InRange(least, 7f, 7.6f);
        Assert.InRange(most, 11.4f, 12f);
        Assert.True(turns >= 2);
    }

    [Fact]
    public void PickupsRaiseTheirCountsOnce()
    {
        string seen = "";
        RightUntil(() =>
        {
            // Records the pair of counters each time it changes; cherries at x 2 and 3 come before
            // gems at 4 and 5, giving 00, 10, 20, 21, 22.
            seen += seen.EndsWith(Shown("Cherries") + Shown("Gems")) ? "" : " " + Shown("Cherries") + Shown("Gems");
            return player.transform.position.x > 6;
        });
        Assert.Equal(" 00 10 20 21 22", seen);
        Assert.Null(Engine.objects.Find(o => o.name == "Cherry" || o.name == "Gem"));
    }

    [Fact]
    public void MissionShowsTargetsAndOpensThePathOnce()
    {
        Program.Play("left 75");
        Assert.True(Find("MissionPanel").activeSelf);
        Assert.Equal("0/2 0/2", Shown("GemTarget") + " " + Shown("CherryTarget"));
        Program.Play("right 100");
        Assert.False(Find("MissionPanel").activeSelf);
        RightUntil(() => Shown("Gems") == "1");
        Assert.Equal("2", Shown("Cherries"));
        // One gem short of the target of two keeps the path hidden; the second opens it, and the
        // Mision object is gone afterwards.
        Assert.False(Find("Path").activeSelf);
        RightUntil(() => Find("Path").activeSelf);
        Assert.Equal("2", Shown("Gems"));
        Assert.Null(Find("Mision"));
    }

    [Fact]
    public void FallingBelowTheDropDies()
    {
        Program.Play("left 300");
        Assert.True(player.transform.position.y < -9);
        Assert.True(Find("DeathPanel").activeSelf);
        Assert.Equal((0f, 1f), (body.gravityScale, Time.timeScale));
    }

    [Fact]
    public void PauseStopsTimeAndItsButtonsWork()
    {
        Program.Play("right 60");
        Program.Play("escape");
        float x = player.transform.position.x;
        Program.Play("right 20");
        // With timeScale 0 the engine skips FixedUpdate and the physics step, so twenty frames of
        // right leave x unchanged.
        Assert.Equal((x, 0f, true), (player.transform.position.x, Time.timeScale, Find("PausePanel").activeSelf));
        Program.Play("escape");
        Assert.Equal((1f, false), (Time.timeScale, Find("PausePanel").activeSelf));
        Program.Play("escape");
        Program.Play("Resume");
        Assert.Equal((1f, false), (Time.timeScale, Find("PausePanel").activeSelf));
        Program.Play("escape");
        // restart reloads Game1 at the end of the button's frame, so both cherries return and the
        // count reads 0 again.
        Program.Play("restart");
        Program.Play("1");
        Assert.Equal(2, Engine.objects.FindAll(o => o.name == "Cherry").Count);
        Assert.Equal("0", Shown("Cherries"));
        Program.Play("escape");
        Program.Play("quit");
        Program.Play("50");
        Assert.Equal("MainMenu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.True(Find("Menu").transform.position.x < -0.3f);
    }
}

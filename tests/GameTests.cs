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

    static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    bool Anim(string name) => (bool)player.GetComponent<Animator>().values[name];

    [Fact]
    public void RunFacesTheWayAndSlowsWhenLetGo()
    {
        Program.Play("right 100");
        Assert.InRange(body.velocity.x, 1.9f, 2f);
        Assert.Equal(1, player.transform.localScale.x);
        Assert.True(Anim("Walk"));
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
        Assert.Equal(rising - 9.81f * 0.02f, body.velocity.y, 3);
        Program.Play("60");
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
        Assert.Equal(2, body.velocity.y);
        Assert.Equal(0, body.gravityScale);
        Assert.True(Anim("Climb") && Anim("OnLadder"));
        Program.Play("up 40");
        Program.Play("right 40");
        Program.Play("60");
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
        Assert.Equal((-5f, -2f, -10f), (camera.position.x, camera.position.y, camera.position.z));
    }

    [Fact]
    public void EnemyPatrolsItsLedge()
    {
        GameObject enemy = Find("Enemy");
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
}

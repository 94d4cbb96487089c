/*
 * Checks MainMenu: its two buttons, and the Menu and MenuBackGround bodies that drift without
 * gravity; each constructor restarts the game there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests()
    {
        Scenes.Begin();
    }

    [Fact]
    public void PlayLoadsGame1()
    {
        Program.Play("Play");
        Assert.Equal("Game1", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
    }

    [Fact]
    public void ExitGameQuits()
    {
        Program.Play("ExitGame");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void BackdropDriftsWithinMaxspeedAndWraps()
    {
        Transform menu = GameTests.Find("Menu").transform, backdrop = GameTests.Find("MenuBackGround").transform;
        // After 100 frames, two seconds, Menu has moved to between x -2 and -1 at about -1 per
        // second.
        Program.Play("100");
        Assert.InRange(menu.position.x, -2f, -1f);
        Assert.InRange(backdrop.position.x, -10f, -8f);
        Assert.InRange(menu.GetComponent<Rigidbody2D>().velocity.x, -1f, -0.9f);
        // 800 frames more would carry a steady drift far past these ranges, so staying inside them
        // shows both pieces wrap back.
        Program.Play("800");
        Assert.True(menu.position.x > -14 && menu.position.x < 16.5f && backdrop.position.x > -12);
    }
}

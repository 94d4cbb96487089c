// The two scenes that the Unity editor held, laid out in code, with every field set as the Inspector would.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // What the screen shows when active, and the buttons of the loaded scene with the panel each sits on.
    public static List<GameObject> panels = new List<GameObject>();
    public static Dictionary<string, (GameObject panel, Action click)> buttons = new Dictionary<string, (GameObject panel, Action click)>();

    // Starts the game afresh in MainMenu.
    public static void Begin()
    {
        SceneManager.scenes = new List<(string name, Action build)> { ("MainMenu", MainMenu), ("Game1", Game1) };
        Time.timeScale = 1;
        Application.quitting = false;
        Input.held.Clear();
        Engine.Load(0);
    }

    static void MainMenu()
    {
        panels.Clear();
        buttons.Clear();
        Drifting<Menu>("Menu");
        Drifting<MenuBackGround>("MenuBackGround");
        GameObject menu = Panel("MainMenuButtons", null);
        ButtonMainMenu button = menu.AddComponent<ButtonMainMenu>();
        buttons["Play"] = (menu, button.Play);
        buttons["ExitGame"] = (menu, button.ExitGame);
    }

    // Ground from x -6 to 20 with a drop on the left, a ladder up to a ledge where the enemy walks,
    // two cherries and two gems, the mission zone on the left and, over the gap on the right, its path.
    static void Game1()
    {
        panels.Clear();
        buttons.Clear();
        Ground("Floor", 7, -1, 26);
        Ground("Ledge", 9.5f, 2.5f, 4);
        Ground("FarFloor", 29, -1, 10);
        GameObject path = Ground("Path", 22, -1, 4);
        panels.Add(path);

        GameObject player = Make("Player", 0, 0, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        Box(player, 1, 1, false, 0);
        Box(player, 1, 0.2f, true, -0.5f);
        Player control = player.AddComponent<Player>();
        control.speed = 10;
        control.climbspeed = 2;
        player.AddComponent<FeetSetting>();
        player.AddComponent<DiePath>().path = Panel("DeathPanel", null);

        CameraFollow follow = Make("Camera", 0, 0).AddComponent<CameraFollow>();
        follow.transform.position = new Vector3(0, 0, -10);
        follow.smoothtimeX = follow.smoothtimeY = 0.2f;
        follow.bound = true;
        follow.minposX = -5;
        follow.maxposX = 30;
        follow.minposY = -2;
        follow.maxposY = 5;

        GameObject enemy = Make("Enemy", 10, 3.5f);
        enemy.AddComponent<Rigidbody2D>();
        Box(enemy, 1, 1, false, 0);
        Box(enemy, 0.2f, 0.2f, true, -0.5f);
        enemy.AddComponent<AI>();

        Box(Make("Ladder", 7, 1.5f, "Ladder"), 1, 4, true, 0);

        CherryPoint cherries = Make("Cherries", 0, 0).AddComponent<CherryPoint>();
        cherries.texts = cherries.gameObject.AddComponent<Text>();
        GemPoint gems = Make("Gems", 0, 0).AddComponent<GemPoint>();
        gems.texts = gems.gameObject.AddComponent<Text>();
        foreach (float x in new[] { 2f, 3f })
        {
            Box(Make("Cherry", x, 0), 0.5f, 1, true, 0).gameObject.AddComponent<Cherry>().CherryMst = cherries;
            Box(Make("Gem", x + 2, 0), 0.5f, 1, true, 0).gameObject.AddComponent<Gem>().GemMaster = gems;
        }

        GameObject missionPanel = Panel("MissionPanel", null);
        Mision mission = Make("Mision", 0, 0).AddComponent<Mision>();
        mission.misioncherry = 2;
        mission.misiongem = 2;
        mission.cherry = cherries;
        mission.gem = gems;
        mission.gemp = Panel("GemTarget", missionPanel).AddComponent<Text>();
        mission.chep = Panel("CherryTarget", missionPanel).AddComponent<Text>();
        mission.path = path;
        Box(Make("MissionZone", -3, 0.5f), 1, 2, true, 0).gameObject.AddComponent<MissionSpawn>().mission = missionPanel;

        PauseUI pause = Make("PauseUI", 0, 0).AddComponent<PauseUI>();
        pause.pausepad = Panel("PausePanel", null);
        buttons["Resume"] = (pause.pausepad, pause.Resume);
        buttons["restart"] = (pause.pausepad, pause.restart);
        buttons["quit"] = (pause.pausepad, pause.quit);
    }

    // A backdrop piece: a body without gravity that its script drives.
    static void Drifting<T>(string name) where T : Component, new()
    {
        GameObject o = Make(name, 0, 0);
        o.AddComponent<Rigidbody2D>().gravityScale = 0;
        o.AddComponent<T>();
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static BoxCollider2D Box(GameObject o, float width, float height, bool trigger, float offsetY)
    {
        BoxCollider2D box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(0, offsetY);
        box.isTrigger = trigger;
        return box;
    }

    // A solid box tagged "Ground", one unit high, its top at y + 0.5.
    static GameObject Ground(string name, float x, float y, float width)
    {
        GameObject o = Make(name, x, y, "Ground");
        Box(o, width, 1, false, 0);
        return o;
    }

    static GameObject Panel(string name, GameObject parent)
    {
        GameObject o = Make(name, 0, 0);
        o.transform.parent = parent?.transform;
        panels.Add(o);
        return o;
    }
}

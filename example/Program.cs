// The host's part: starts the game, plays it from typed lines and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Shows the first screen before any input, then plays and reprints after each line; the loop
    /// ends at end of input or once Application.quitting is set, as the ExitGame button does.
    /// </summary>
    public static void Main()
    {
        Scenes.Begin();
        Console.WriteLine(Screen());
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Play(line);
            Console.WriteLine(Screen());
        }
    }

    // A button's name clicks it while its panel shows; otherwise the key names are held for the
    // number of frames given (one if none), then let go.
    public static void Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A lone word naming a button is always consumed here, even when its panel is hidden; then
        // no frame runs at all, so "Resume" while unpaused changes nothing.
        if (words.Length == 1 && Scenes.buttons.TryGetValue(words[0], out var button))
        {
            if (button.panel.activeInHierarchy)
            {
                button.click();
                Engine.Frame();
            }
            return;
        }
        // A trailing number is the frame count: "right 100" holds right for 100 frames, "60" holds
        // nothing for 60, and an empty line runs one frame.
        int frames = words.Length > 0 && int.TryParse(words[^1], out int count) ? count : 1;
        Input.held = new HashSet<string>(words.Where(w => !int.TryParse(w, out _)));
        for (int i = 0; i < frames && !Application.quitting; i++)
        {
            Engine.Frame();
        }
        Input.held.Clear();
        // Clearing last as well as held means a key typed again on the next line is not seen as
        // still down from this line's final frame.
        Input.last.Clear();
    }

    public static string Screen()
    {
        var lines = new List<string> { "scene " + SceneManager.GetActiveScene().name + ", time " + Time.timeScale };
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            Rigidbody2D body = o.GetComponent<Rigidbody2D>();
            Animator anim = o.GetComponent<Animator>();
            Text text = o.GetComponent<Text>();
            // Text objects print their text and other panels only that they show; any object with
            // a body or camera script also gets a position line, with facing taken from
            // localScale.x.
            if (text != null)
            {
                lines.Add(o.name + ": " + text.text);
            }
            else if (Scenes.panels.Contains(o))
            {
                lines.Add("shown " + o.name);
            }
            if (body != null || o.GetComponent<CameraFollow>() != null)
            {
                lines.Add($"{o.name} at ({o.transform.position.x:0.00}, {o.transform.position.y:0.00}), facing {o.transform.localScale.x}"
                    + (body != null ? $", gravity {body.gravityScale}" : "")
                    + (anim != null ? ", " + string.Join(" ", anim.values.Select(v => v.Key + "=" + v.Value)) : ""));
            }
        }
        return string.Join(Environment.NewLine, lines) + Environment.NewLine;
    }
}

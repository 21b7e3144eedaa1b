// The console host: it does Unity's part for the game, the player loop, the keyboard, the mouse and
// the physics contacts, driven by one command a line on standard input.
using System;
using System.Linq;
using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Scenes.Play();
        Show();
        string line;
        while (EditorApplication.isPlaying && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (Run(line))
                {
                    Show();
                }
                else
                {
                    Console.WriteLine("unknown command or object: " + line);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    // Runs one command; false when the command or its object is unknown.
    public static bool Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "frames" when w.Length > 1:
                try
                {
                    Input.held.UnionWith(w.Skip(2).Select(Enum.Parse<KeyCode>));
                    for (int i = 0; i < int.Parse(w[1]); i++)
                    {
                        Engine.Frame(0.1f);
                    }
                }
                finally
                {
                    Input.held.Clear();
                }
                return true;
            case "mouse" when w.Length == 3:
                Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                return true;
            case "click":
                Input.mouseDown = true;
                break;
            case "touch" when w.Length == 3:
                var a = Engine.Live().Find(g => g.name.StartsWith(w[1]));
                var b = Engine.Live().Find(g => g.name.StartsWith(w[2]));
                if (a == null || b == null)
                {
                    return false;
                }
                a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
                b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
                break;
            case "button" when w.Length > 2:
                var target = Engine.Live().Find(g => g.name == w[1]);
                if (target == null)
                {
                    return false;
                }
                target.SendMessage(w[2], w.Length < 4 ? null : int.TryParse(w[3], out var n) ? n : w[3]);
                break;
            default:
                return false;
        }
        Engine.Frame(0.1f);
        return true;
    }

    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        GUI.draws.ForEach(draw => Console.WriteLine("  gui: " + draw));
        foreach (var g in Engine.Live().Where(g => g.transform.parent == null))
        {
            Console.WriteLine("  " + g.name + " " + g.transform.position);
        }
    }
}

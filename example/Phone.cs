using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Stands in for the phone's screen and touch: starts an app run and gives it time, touches,
/// keys and button presses. The console and the tests drive the game through this class.
/// </summary>
public static class Phone
{
    public static void Start(int scene)
    {
        Scenes.Register();
        Engine.NewRun(scene);
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Engine.frame); i > 0; i--)
        {
            Engine.Frame();
        }
    }

    public static void Click(string name)
    {
        GameObject button = Engine.objects.Find(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
        if (button == null)
        {
            throw new ArgumentException("no active button " + name);
        }
        button.GetComponent<Button>().onClick.Invoke();
        Engine.Frame();
    }

    /// <summary>
    /// A touch at screen pixel x, y (origin bottom left) for one frame.
    /// </summary>
    public static void Tap(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseButtonDown = true;
        Engine.Frame();
    }

    public static void Key(string name)
    {
        if (!Enum.TryParse(name, out KeyCode key) || key == KeyCode.None)
        {
            throw new ArgumentException("no key " + name);
        }
        Input.keyDown = key;
        Engine.Frame();
    }

    /// <summary>
    /// The phone sends the game to the background.
    /// </summary>
    public static void Pause()
    {
        Engine.ApplicationPause(true);
        Engine.Frame();
    }

    /// <summary>
    /// Loads the scene at once, as the editor opens one.
    /// </summary>
    public static void Scene(int index)
    {
        if (!SceneManager.buildList.ContainsKey(index))
        {
            throw new ArgumentException("no scene " + index);
        }
        Engine.Load(index);
    }

    /// <summary>
    /// The scene's index, each object active in the hierarchy with its position and what it
    /// shows, then the listener's volume.
    /// </summary>
    public static string Show()
    {
        StringBuilder show = new StringBuilder("scene " + SceneManager.GetActiveScene().buildIndex + "\n");
        foreach (GameObject gameObject in Engine.objects)
        {
            if (!gameObject.activeInHierarchy)
            {
                continue;
            }
            show.Append(gameObject.name + " " + gameObject.transform.position);
            foreach (Behaviour shown in gameObject.GetComponents<Behaviour>())
            {
                if (shown is Image image)
                {
                    show.Append(" image " + image.color + (image.sprite == null ? "" : " sprite " + image.sprite.name));
                }
                else if (shown is TextMeshProUGUI tmp)
                {
                    show.Append(" text \"" + tmp.text.Replace("\n", "\\n") + "\" " + tmp.color);
                }
                else if (shown is Text text)
                {
                    show.Append(" text \"" + text.text + "\" " + text.color);
                }
                else if (shown is SpriteRenderer sprite)
                {
                    show.Append(" sprite " + sprite.sprite.name + " " + sprite.color + (sprite.sharedMaterial == null ? "" : " glow " + sprite.sharedMaterial.GetColor("_EmissionColor")));
                }
                else
                {
                    continue;
                }
                show.Append(shown.enabled ? "" : " (disabled)");
            }
            show.Append("\n");
        }
        return show.Append("volume " + AudioListener.volume + "\n").ToString();
    }
}

using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the Unity editor's part: the scenes and the keys.
public static class Scenes
{
    public static void Menu()
    {
        var menu = Add<MenuScript>("menu");
        menu.StartButton = Add<Button>("start");
        menu.QuitButton = Add<Button>("quit");
    }

    public static void Game()
    {
        var snake = Add<Snake>("head");
        // The head's 1 by 1 box is what Host.Frame tests for overlaps with food, walls, tail and
        // borders.
        snake.gameObject.AddComponent<AudioSource>();
        snake.gameObject.AddComponent<Collider2D>();
        snake.MoveTime = 1;
        snake.WallCountIncreaseInterval = 5;
        // Prefab returns inactive objects, so these three are neither updated, collided nor
        // printed; only active copies of them are.
        snake.FoodPrefab = Prefab("food", "food");
        snake.WallPrefab = Prefab("wall", "kill_trigger");
        snake.tailPrefab = Prefab("tail", "kill_trigger");
        snake.Food = new AudioClip { name = "Food" };
        snake.Death = new AudioClip { name = "Death" };
        snake.Movement = new AudioClip { name = "Movement" };
        snake.txt = Add<Text>("score");
        snake.borderTop = Border("top", 0, 8);
        snake.borderBottom = Border("bottom", 0, -8);
        snake.borderLeft = Border("left", -8, 0);
        snake.borderRight = Border("right", 8, 0);
        Add<SpaceStart>("space start").Text = new GameObject("press space");
    }

    public static void End()
    {
        var show = Add<ShowScore>("show score");
        show.score = Add<Text>("score");
        show.highscore = Add<Text>("highscore");
        // The end scene also gets the menu object and its start and quit buttons.
        Menu();
    }

    /// <summary>
    /// The GameObject constructor adds itself to Host.objects, so whatever is added here belongs to
    /// the current scene until the next LoadScene clears it.
    /// </summary>
    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static GameObject Prefab(string name, string tag)
    {
        var prefab = Add<Collider2D>(name).gameObject;
        prefab.tag = tag;
        prefab.SetActive(false);
        return prefab;
    }

    public static Transform Border(string name, float x, float y)
    {
        var border = new GameObject(name) { tag = "kill_trigger" };
        border.transform.position = new Vector2(x, y);
        // A border on an axis line is 17 long and 1 thick: top at (0, 8) spans x from -8.5 to 8.5.
        // A 1 by 1 head overlaps it only when the y gap is under 1, so at y = 8 but not at y = 7,
        // where 1 * 2 < 2 fails.
        border.AddComponent<Collider2D>().size = new Vector2(x == 0 ? 17 : 1, y == 0 ? 17 : 1);
        return border.transform;
    }

    // One frame: keys held, buttons clicked.
    public static void Play(string line)
    {
        // A key counts as held only during the frame of the line that names it.
        Input.held.Clear();
        foreach (var word in line.Split(' '))
        {
            // Names match without regard to case, so "uparrow" gives UpArrow; a numeric word also
            // parses, because Enum.TryParse accepts numbers.
            if (Enum.TryParse(word, true, out KeyCode key))
            {
                Input.held.Add(key);
            }
            else
            {
                // Find matches only active objects, and a missing object or Button makes the word
                // do nothing.
                GameObject.Find(word)?.GetComponent<Button>()?.onClick.Invoke();
            }
        }
        Host.Frame(1);
        // Inactive objects such as prefabs are left out of the printout.
        var shown = Host.objects.Where(o => o.activeSelf).Select(o => $"{o.name} {o.transform.position} {o.GetComponent<Text>()?.text}");
        Console.WriteLine(Host.scene + ": " + string.Join(", ", shown));
    }

    public static void Main()
    {
        Host.scenes["MenuScene"] = Menu;
        Host.scenes["GameScene"] = Game;
        Host.scenes["EndScene"] = End;
        SceneManager.LoadScene("MenuScene");
        // Starting with an empty line runs one frame before reading input; the loop ends at end of
        // input or once a quit click sets Application.quitting.
        for (var line = ""; line != null && !Application.quitting; line = Console.ReadLine())
        {
            Play(line);
        }
    }
}

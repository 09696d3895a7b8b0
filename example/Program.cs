// Plays Unity's part: builds the scenes' objects, calls the scripts as the engine and buttons would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Each public GameObject field gets a new object, and each public field whose type derives
    /// from Component gets a new component of that type on its own object, so none of those fields
    /// is left null; the two arrays fall outside the loop and are set after it.
    /// </summary>
    public static Next_half BuildResultWindow()
    {
        Next_half window = new GameObject().AddComponent<Next_half>();
        foreach (FieldInfo field in typeof(Next_half).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(window, new GameObject());
            }
            else if (field.FieldType.IsSubclassOf(typeof(Component)))
            {
                field.SetValue(window, new GameObject().AddComponent(field.FieldType));
            }
        }
        window.country = new[] { "Brazil", "Germany", "Spain", "Argentina" };
        // Each flag sprite is named after the country at the same index, so printing a sprite name
        // shows which entry was used.
        window.flage = Array.ConvertAll(window.country, name => new Sprite { name = name });
        return window;
    }

    public static ThrowFootBall BuildThrow()
    {
        // The camera sits at (0,1,-10), and the stub ray starts there, so a thrown ball is
        // expected at this point.
        Camera.main = new GameObject().AddComponent<Camera>();
        Camera.main.transform.position = new Vector3(0, 1, -10);
        ThrowFootBall thrower = new GameObject().AddComponent<ThrowFootBall>();
        thrower.football = new GameObject().AddComponent<Rigidbody>();
        // The ball starts inactive, so an active ball after Update means a throw happened.
        thrower.football.gameObject.SetActive(false);
        return thrower;
    }

    // Input: key=value for a Score count or a PlayerPrefs key, click=X,Y for a left click.
    public static void Main(string[] args)
    {
        // Each argument splits on both '=' and ',', so "click=100,500" gives three parts; a name
        // matching a public static field of Score sets that count, any other name is stored as a
        // PlayerPrefs int, and a missing or non-integer value throws.
        foreach (string arg in args)
        {
            string[] pair = arg.Split('=', ',');
            FieldInfo count = typeof(Score).GetField(pair[0]);
            if (pair[0] == "click")
            {
                Input.mousePosition = new Vector3(float.Parse(pair[1]), float.Parse(pair[2]), 0);
                Input.mouseButtonDown = 0;
            }
            else if (count != null)
            {
                count.SetValue(null, int.Parse(pair[1]));
            }
            else
            {
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
            }
        }

        Next_half window = BuildResultWindow();
        window.gameObject.SendMessage("Start");
        window.manage_window();
        // Prints a Text's string, an Image's sprite name, and whether a sound plays or a button
        // object is active; arrays are skipped.
        foreach (FieldInfo field in typeof(Next_half).GetFields())
        {
            object value = field.GetValue(window);
            if (value is Text text) value = text.text;
            if (value is Image image) value = image.sprite.name;
            if (value is AudioSource sound) value = sound.isPlaying;
            if (value is GameObject button) value = button.activeSelf;
            if (value is not Array) Console.WriteLine(field.Name + ": " + value);
        }
        foreach (string key in new[] { "Total Coins", "tounament_status" })
        {
            Console.WriteLine(key + ": " + PlayerPrefs.GetInt(key));
        }

        ThrowFootBall thrower = BuildThrow();
        // With no click argument mouseButtonDown stays -1, so the ball stays inactive.
        thrower.gameObject.SendMessage("Update");
        Rigidbody football = thrower.football;
        Console.WriteLine("football thrown: " + football.gameObject.activeSelf + ", at " + football.transform.position + ", velocity " + football.velocity);
        Console.WriteLine("getRandom: " + thrower.getRandom());
    }
}

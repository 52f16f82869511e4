// Does the Unity host's part: builds the scene, plays a frame for each line of standard input, prints the scene.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Runs before Load is first called, so Build is subscribed in time. Every LoadScene empties
    /// GameObject.scene first, and Build then rebuilds the same playground whatever the index.
    /// </summary>
    static Program() => SceneManager.sceneLoaded += Build;

    public static void Load(int buildIndex = 0) => SceneManager.LoadScene(buildIndex);

    // One playground scene for every build index, wired as the inspector would; then Start.
    static void Build(Scene scene)
    {
        GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0)
        {
            var o = new GameObject(name) { tag = tag };
            o.transform.position = new Vector2(x, y);
            o.AddComponent<Collider2D>();
            return o;
        }
        // Inactive objects stay in GameObject.scene, so Find, Send and Print still reach them, and
        // copies made by Instantiate keep the inactive flag.
        GameObject Inactive(string name)
        {
            var o = new GameObject(name);
            o.SetActive(false);
            return o;
        }
        // Red at 0 to green at 1, so Evaluate(0.9) gives (0.1, 0.9, 0).
        HealthBar Bar(string name)
        {
            var bar = new GameObject(name).AddComponent<HealthBar>();
            bar.slider = bar.gameObject.AddComponent<Slider>();
            bar.fill = bar.gameObject.AddComponent<Image>();
            bar.gradient = new Gradient { colors = new[] { new Color(1, 0, 0), new Color(0, 1, 0) } };
            return bar;
        }
        void WireBall(MonoBehaviour script, string suffix)
        {
            script.gameObject.AddComponent<Rigidbody2D>();
            // dynamic binds these five names at run time, so one helper serves both Ball and
            // Ball2; a name missing on either throws a RuntimeBinderException during Build.
            dynamic ball = script;
            ball.healthBar = Bar("HealthBar" + suffix);
            ball.healthBar2 = Bar("EnemyBar" + suffix);
            ball.IMSPEED = Inactive("SpeedUp");
            ball.GamOverPanel = Inactive("GameOverPanel" + suffix);
            ball.WinPanel = Inactive("WinPanel" + suffix);
        }

        var racketObject = Make("Racket", y: -4);
        racketObject.AddComponent<Rigidbody2D>();
        racketObject.GetComponent<Collider2D>().bounds.size = new Vector3(2, 1, 0);
        racketObject.AddComponent<racket>();
        var player2 = Inactive("Player2");
        player2.transform.position = new Vector2(0, 5);
        racketObject.AddComponent<Death>().Player2 = player2;
        var ballObject = Make("Ball", "Player", 0, -3);
        WireBall(ballObject.AddComponent<Ball>(), "");
        WireBall(Make("Ball2", "Player", 3, -3).AddComponent<Ball2>(), "2");
        new GameObject("Enemy").AddComponent<Enemy1>().healthBar2 = Bar("Enemy1Bar");
        Make("Block", "Block", -2, 3).AddComponent<Block>().Clock = Inactive("Clock");
        Make("BlockTwo", "Block", 2, 3).AddComponent<BlockTwo>().Clock2 = Inactive("Clock2");
        Make("Fast", "FAST");
        Make("Slow", "SLOW");
        Make("Bad", "Bad");
        Make("Boomb", "Boomb");
        var bomb = Make("Bomb", x: 4, y: 2).AddComponent<Block_Bomb>();
        (bomb.Ball, bomb.Racket, bomb.Explosion, bomb.Kapum) = (ballObject, racketObject, Inactive("Explosion"), Inactive("Kapum"));
        var zone = Make("Zone", y: -6).AddComponent<GameOverZone>();
        (zone.Ball, zone.Racket) = (ballObject, racketObject);
        var menu = new GameObject("Menu");
        var buttons = menu.AddComponent<ButtonManager>();
        (buttons.Sound, buttons.MonkeySound) = (Inactive("Sound"), Inactive("MonkeySound"));
        var events = menu.AddComponent<Events>();
        (events.A, events.B) = (Inactive("A"), Inactive("B"));
        // Sent only after all the wiring, so each Start finds its fields set and every other
        // object present, inactive ones included.
        Send("Start");
    }

    static void Send(string method)
    {
        // ToList takes a snapshot. A script that instantiates, destroys or loads a scene changes
        // the list, which would otherwise break the enumeration.
        foreach (var o in GameObject.scene.ToList()) o.SendMessage(method);
    }

    // Plays one line as a frame; false once the game has asked to quit.
    public static bool Play(string line)
    {
        // Four forms are read: "Horizontal -1", "collide Ball Racket", "enter Ball Bomb" and an
        // object and method such as "Ball Lose". Every object name must be found, or the line is
        // refused.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Action deliver = null;
        // The value stays in Input.axes for later frames; this form plays a frame with no event.
        if (w.Length == 2 && w[0] == "Horizontal" && float.TryParse(w[1], CultureInfo.InvariantCulture, out var h))
            Input.axes["Horizontal"] = h;
        else if (w.Length == 3 && w[0] == "collide" && GameObject.Find(w[1]) is { } a && GameObject.Find(w[2]) is { } b)
            deliver = () => { a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b }); b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a }); };
        else if (w.Length == 3 && w[0] == "enter" && GameObject.Find(w[1]) is { } c && GameObject.Find(w[2]) is { } d)
            deliver = () => { c.SendMessage("OnTriggerEnter2D", d.GetComponent<Collider2D>()); d.SendMessage("OnTriggerEnter2D", c.GetComponent<Collider2D>()); };
        else if (w.Length == 2 && GameObject.Find(w[0]) is { } o)
            deliver = () => o.SendMessage(w[1]);
        else
        {
            Console.WriteLine($"not a line of the game, or no such object: {line}");
            return true;
        }
        // Frame order: FixedUpdate, a 0.02 s physics step, the event, then Update and the
        // printout. A velocity of (0, 100) moves a body 2 units up; -150 in x moves it 3 units
        // left.
        Send("FixedUpdate");
        foreach (var body in GameObject.scene.Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null))
            body.transform.position = (Vector2)body.transform.position + body.velocity * 0.02f;
        // The event follows the step, so it sees this frame's positions; a velocity it sets moves
        // the body only on the next frame.
        deliver?.Invoke();
        Send("Update");
        Print();
        // quitRequested is never cleared, so once Application.Quit has run, every later line also
        // returns false.
        return !Application.quitRequested;
    }

    static void Print()
    {
        Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex}");
        foreach (var o in GameObject.scene)
        {
            var text = $"  {o.name}{(o.activeSelf ? "" : " (inactive)")} at {(Vector2)o.transform.position}";
            if (o.GetComponent<Rigidbody2D>() is { } body) text += $" velocity {body.velocity}";
            // GetFields gives public fields only; IsPrimitive keeps numbers and bools and drops
            // strings, enums and references.
            foreach (var script in o.GetComponents<MonoBehaviour>())
                foreach (var field in script.GetType().GetFields().Where(f => f.FieldType.IsPrimitive))
                    text += $" {field.Name} {field.GetValue(script)}";
            if (o.GetComponent<HealthBar>() is { } bar) text += $" slider {bar.slider.value} fill {bar.fill.color}";
            Console.WriteLine(text);
        }
    }

    static void Main()
    {
        // Scene 0 is built and printed before any input; then one frame plays per line until input
        // ends or a quit.
        Load();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null && Play(line)) { }
    }
}

/*
 * Runs the game's scripts without a display, driven by text commands. Scene builds the world:
 * Linkun, the UI bars and boxes, and the other characters and objects, with each script's fields
 * wired to the shared UI objects. Main then passes each line of standard input to Play and prints
 * a one-line State after it. Play turns a command into held keys, clicks or collisions, and
 * advances the engine by whole frames through Frames and Engine.Frame. The static fields keep the
 * UI scripts so that State and the tests can read them after any step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each Scene call sets these again, and the tests read them to check the bars, the text box
    /// and the help menu.
    /// </summary>
    public static StaminaBar stamina;
    public static HealthBar health;
    public static TextScript text;
    public static HelpMenu help;

    static void Main()
    {
        Scene();
        string line;
        // ReadLine gives null at the end of input, which ends the loop; an empty line still goes
        // to Play and is reported as an unknown command.
        while ((line = Console.ReadLine()) != null)
        {
            Play(line);
            Console.WriteLine(State());
        }
    }

    public static void Scene()
    {
        // Clear empties the world, the waiting coroutines, the keys and the clock, so each call
        // starts again from time zero and Find never sees objects from an earlier scene.
        Engine.Clear();
        var linkun = new GameObject("Linkun");
        stamina = new GameObject("StaminaBar").AddComponent<StaminaBar>();
        stamina.slider = new Slider();
        stamina.Canvasgroup = new CanvasGroup();
        stamina.Stamina = 100;
        linkun.AddComponent<BasicMove>().Stamina = stamina;
        health = new GameObject("HealthBar").AddComponent<HealthBar>();
        health.slider = new Slider();
        health.Health = 100;
        text = new GameObject("TextBox").AddComponent<TextScript>();
        text.text = new Text();
        text.CanvasGroup = new CanvasGroup();
        help = new GameObject("HelpMenu").AddComponent<HelpMenu>();
        help.CanvasGroup = new CanvasGroup();
        Place("Mayor", -10, -10).AddComponent<PnjWord1>().text = text;
        Place("Villager", 3, 2).AddComponent<FPnjWord>().text = text;
        Place("Pnj", -3, 2).AddComponent<PnjWord>();
        Place("Hint", 3, 3);
        Place("Sword", -9, -10, 1).AddComponent<PickObject>();
        var goblin = Place("Goblin", 20, 0);
        goblin.AddComponent<EnnemyMove>();
        goblin.AddComponent<GoblinAttack>().vie = health;
        var ennemy = Place("Ennemy", 22, 3);
        ennemy.AddComponent<EnnemyMove>();
        ennemy.AddComponent<EnnemyAttack>().vie = health;
        Place("Guard", 10, 0).AddComponent<WallBlock>().text = text;
        Place("Portal", 0, -20).AddComponent<Teleportation>().NewCoordonnée = new Vector3(40, 0);
        Place("Door", 40, 5).AddComponent<TeleportationToHouse>();
        // This one frame lets every script run Start and a first Update before any command, so the
        // clock then reads one frame, 1/60 s.
        Engine.Frame();
    }

    static GameObject Place(string name, float x, float y, float z = 0)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, z);
        return obj;
    }

    public static void Play(string line)
    {
        // The split gives at most three parts, so the last part keeps its spaces: "hold 1 d,left
        // shift" gives hold, 1 and "d,left shift", and the keys become d and left shift.
        var words = line.Split(' ', 3);
        var obj = GameObject.Find(words.Length > 1 ? words[1] : "");
        // With only two words the second object defaults to Linkun, so "touch Goblin" is Linkun
        // touching the goblin.
        var other = GameObject.Find(words.Length > 2 ? words[2] : "Linkun");
        switch (words[0])
        {
            case "wait":
                Frames(float.Parse(words[1]));
                break;
            case "hold":
            case "press":
                // Keys stay held for the whole span. One more frame with nothing held then lets
                // GetKeyUp see them released, so "press 2" holds 2 for one frame and releases it
                // in the next.
                Input.held.UnionWith(words[words.Length - 1].Split(','));
                Frames(words[0] == "press" ? Time.deltaTime : float.Parse(words[1]));
                Input.held.Clear();
                Engine.Frame();
                break;
            case "click" when obj != null:
                obj.SendMessage("OnMouseDown");
                Engine.Frame();
                break;
            case "touch" when obj != null && other != null:
                // Each side receives the collision, named after the other object, so a script on
                // either object can react.
                obj.SendMessage("OnCollisionEnter2D", new Collision2D { collider = new Collider2D { name = other.name } });
                other.SendMessage("OnCollisionEnter2D", new Collision2D { collider = new Collider2D { name = obj.name } });
                Engine.Frame();
                break;
            // This is reached when a guard above failed because a named object is not in the
            // world.
            case "click":
            case "touch":
                Console.WriteLine("no such object: " + line);
                break;
            default:
                Console.WriteLine("no such command: " + line);
                break;
        }
    }

    static void Frames(float seconds)
    {
        // The time is rounded to whole frames: 1.6 s at 1/60 s a frame is 96 frames, and a wait
        // shorter than half a frame runs none.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
        {
            Engine.Frame();
        }
    }

    static string State()
    {
        // Each lookup needs its object to still be in the world. The sword's parent shows whether
        // it has been picked up.
        var sword = GameObject.Find("Sword").transform;
        return $"t={Time.time:F2} Linkun {GameObject.Find("Linkun").transform.position}"
            + $" stamina {stamina.Stamina:F2} bar {stamina.slider.value:F2} alpha {stamina.Canvasgroup.alpha}"
            + $" health {health.Health} bar {health.slider.value} text {text.CanvasGroup.alpha} \"{text.text.text}\" help {help.CanvasGroup.alpha}"
            + $" Sword {sword.position} parent {sword.parent?.gameObject.name ?? "none"}"
            + $" Goblin {GameObject.Find("Goblin").transform.position} Ennemy {GameObject.Find("Ennemy").transform.position}";
    }
}

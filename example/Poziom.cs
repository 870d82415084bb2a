/*
 * Builds a fixed level of game objects and wires their references into the game control component,
 * then runs one text frame per input line. A line sets either a key press or release, or sends a
 * trigger enter/exit between two objects. Each frame then broadcasts Update, moves every Rigidbody
 * by its velocity over a fixed step, broadcasts OnGUI and returns a one-line summary of the scene.
 * State is shared through the static scene list, Input, GUI.boxes and the sounds array, so Build
 * must run before any Frame.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Część gospodarza (w Unity robi to scena i silnik): buduje poziom i uruchamia klatki
/// </summary>
public static class Poziom
{
    public static GameControlScript gameControlScript;
    /// <summary>
    /// Filled once in Build, so an AudioSource added later is never reset or reported, while a
    /// destroyed object's source stays in the array.
    /// </summary>
    static AudioSource[] sounds;

    //budowa poziomu jak w scenie
    public static GameControlScript Build()
    {
        // Each Build starts from an empty scene; otherwise GameObject.Find, which returns the
        // first match, would return an object from an earlier build.
        GameObject.scene.Clear();
        gameControlScript = new GameObject("GameControl").AddComponent<GameControlScript>();

        GameObject gracz = new GameObject("Gracz");
        gracz.AddComponent<Collider>();
        GameObject miecz = new GameObject("sword_01");
        miecz.AddComponent<Collider>();
        miecz.AddComponent<AudioSource>();
        miecz.AddComponent<Audio2>();
        GameObject respawn = new GameObject("RespawnPoint");
        respawn.transform.position = new Vector3(0, 0, -10);

        GameObject goblin = new GameObject("Goblin");
        goblin.AddComponent<Animation>().clips.AddRange(new[] { "attack1", "block", "death", "run" });
        goblin.AddComponent<AudioSource>();
        goblin.AddComponent<Audio>();
        // Fields are set right after AddComponent and before Send("Start") below, so every Start
        // already sees them.
        goblin.AddComponent<Goblin>().gameControlScript = gameControlScript;
        GameObject coin = new GameObject("Coin");
        coin.AddComponent<Coin>().gameControlScript = gameControlScript;
        GameObject kula = new GameObject("Kula");
        kula.AddComponent<Rigidbody>().position = new Vector3(0, 1, 0);
        kula.AddComponent<Kula>().gameControlScript = gameControlScript;
        new GameObject("Finish").AddComponent<FinishScript>().gameControlScript = gameControlScript;
        new GameObject("Jaskinia").AddComponent<RespawnScript>().respawnPoint = respawn.transform;
        new GameObject("Belka").AddComponent<Belka>();

        // These references must be in place before Start is broadcast at the end of Build.
        gameControlScript.player = gracz;
        gameControlScript.pivot = new GameObject("Pivot");
        gameControlScript.Miecz = miecz;
        gameControlScript.Coin = coin;
        gameControlScript.kula = kula;
        gameControlScript.respawnPoint = respawn.transform;
        // Only sword_01 and Goblin have an AudioSource, so this holds two entries in scene order.
        sounds = GameObject.scene.Select(o => o.GetComponent<AudioSource>()).Where(a => a != null).ToArray();
        Send("Start");
        return gameControlScript;
    }

    //jedna klatka: klawisz albo kontakt, Update, ruch ciał, OnGUI
    public static string Frame(string line)
    {
        // An empty line gives no words, and the frame runs with no input; repeated spaces are
        // ignored.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Per-frame reset: a key counts only in the frame that sent it, the summary shows only
        // this frame's boxes, and a sound is reported only if it played this frame.
        Input.pressed = Input.released = null;
        GUI.boxes.Clear();
        foreach (AudioSource audio in sounds)
        {
            audio.isPlaying = false;
        }

        // "down Mouse0" sets pressed to Mouse0. Parsing is case-sensitive, and a numeric word such
        // as "0" also parses. Any first word other than down or up is ignored.
        if (word.Length == 2 && Enum.TryParse(word[1], out KeyCode key))
        {
            if (word[0] == "down") Input.pressed = key;
            if (word[0] == "up") Input.released = key;
        }
        // "enter Goblin" uses the Gracz collider as the other party, and "enter Goblin sword_01"
        // uses the sword's. If either object is missing or has no Collider, nothing is sent.
        if (word.Length >= 2 && (word[0] == "enter" || word[0] == "exit"))
        {
            GameObject target = GameObject.Find(word[1]);
            Collider other = GameObject.Find(word.Length > 2 ? word[2] : "Gracz")?.GetComponent<Collider>();
            if (target != null && other != null)
            {
                target.SendMessage(word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
            }
        }

        Send("Update");
        // Explicit Euler step with a fixed 0.02 s: a velocity of (0, 5, 0) moves a body up by 0.1
        // per frame. It runs after Update, so velocities set in this frame apply at once.
        foreach (Rigidbody body in GameObject.scene.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
        {
            body.position = body.position + body.velocity * 0.02f;
        }
        Send("OnGUI");

        GameObject kula = GameObject.Find("Kula");
        Animation goblin = GameObject.Find("Goblin")?.GetComponent<Animation>();
        // With no boxes this starts with "[]". Each number is printed with two decimals.
        return "[" + string.Join("] [", GUI.boxes) + "]"
            + " gracz " + gameControlScript.player.transform.position
            + " pivot " + gameControlScript.pivot.transform.eulerAngles.x.ToString("F2")
            + " kula " + (kula == null ? "brak" : kula.transform.position.y.ToString("F2"))
            + " goblin " + (goblin == null ? "brak" : goblin.playing ?? "-")
            + " belka " + GameObject.Find("Belka").transform.eulerAngles.x.ToString("F2")
            + " dźwięk " + string.Join(",", sounds.Where(a => a.isPlaying).Select(a => a.gameObject.name));
    }

    /// <summary>
    /// Iterates over a copy, so scripts may destroy or create objects during the broadcast. A new
    /// object gets the message from the next broadcast on, and an object destroyed mid-pass still
    /// gets it in this pass.
    /// </summary>
    static void Send(string methodName)
    {
        foreach (GameObject o in GameObject.scene.ToArray())
        {
            o.SendMessage(methodName, null);
        }
    }

    static void Main()
    {
        Build();
        string line;
        // Runs one frame per stdin line until end of input.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }
}

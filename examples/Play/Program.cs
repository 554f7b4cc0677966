// Does the Unity engine's part: builds the scene in code, wires each script's GameObject fields as
// the editor's Inspector would, calls Awake and Start, then plays the commands read from standard
// input (frames, triggers, button clicks) and shows what the objects hold. README.md lists them.
using System.Globalization;
using UnityEngine;
using UnityEngine.AI;

// Load runs once before the first command; load replaces the scene, while PlayerPrefs, Time and
// Input keep their values.
var scene = Scene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    // A missing word gives an empty name, which no object has, so it prints a message and returns
    // null for the caller to test.
    GameObject Named(int index)
    {
        var name = words.ElementAtOrDefault(index) ?? "";
        var found = scene.Find(o => o.name == name);
        if (found == null)
        {
            Console.WriteLine($"no object named '{name}'");
        }
        return found;
    }
    switch (words[0])
    {
        case "frame":
            // frame 0.5 sets 0.5 seconds; frame alone or an unparsable word gives 0.02.
            Time.deltaTime = float.TryParse(words.ElementAtOrDefault(1), CultureInfo.InvariantCulture, out var seconds) ? seconds : 0.02f;
            Scene.Frame(scene);
            break;
        case "enter":
        case "exit":
            // The && chain stops at the first missing name, and a trigger for an inactive or
            // destroyed zone is dropped.
            if (Named(1) is { } zone && Named(2) is { } other && zone.activeSelf)
            {
                zone.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
            }
            break;
        case "click":
            // Unlike enter and exit, this reaches inactive objects too.
            Named(1)?.SendMessage(words.ElementAtOrDefault(2) ?? "");
            break;
        case "hold":
        case "release":
            Input.mouseButtons[0] = words[0] == "hold";
            break;
        case "show":
            if (Named(1) is { } shown)
            {
                // Lists each component's public fields but GameObject references; Transform comes
                // first, so position and eulerAngles lead.
                var fields = shown.GetComponents<Component>().SelectMany(c => c.GetType().GetFields()
                    .Where(f => f.FieldType != typeof(GameObject)).Select(f => $" {f.Name}={f.GetValue(c)}"));
                var state = shown.destroyed ? "destroyed" : shown.activeSelf ? "active" : "inactive";
                Console.WriteLine($"{shown.name}: {state}{string.Concat(fields)}");
            }
            break;
        case "load":
            // MoneySave and Udar save to PlayerPrefs only in Update, so run a frame before load to
            // keep their latest values.
            scene = Scene.Load();
            break;
        default:
            Console.WriteLine($"unknown command '{words[0]}'");
            break;
    }
}

/// <summary>
/// The scene: each object named, tagged and given its scripts and a Collider, the scripts' fields
/// wired by name, then Awake and Start called on every object.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Each name also gives the animal's tag in lower case, Bear giving bear, the spelling of
    /// Udar's kill flags.
    /// </summary>
    static readonly string[] Animals = { "Boar", "Boar2", "Bear", "Bear2", "Wolf", "Wolf2", "Stag", "Stag2" };
    static readonly string[] MissionUI = { "InfoPanel", "Arrow", "CheckpointPanel", "CheckpointText", "RewardPanel", "CheckpointController" };

    public static List<GameObject> Load()
    {
        var scene = new List<GameObject>();
        GameObject Make(string name, string tag = "Untagged")
        {
            var made = new GameObject(name) { tag = tag };
            made.AddComponent<Collider>();
            scene.Add(made);
            return made;
        }
        Make("MoneySave").AddComponent<MoneySave>();
        var player = Make("Player", "Player");
        player.transform.position = new Vector3(10, 0, 5);
        player.AddComponent<Point>();
        player.AddComponent<Udar>();
        Make("Car", "Target");
        Make("Checkpoint", "Checkpoint");
        Make("Sword", "Udar");
        Make("AudioEffect").AddComponent<AudioSource>();
        Make("Horse").AddComponent<HorseControl>();
        Make("Mission1").AddComponent<Mission01>();
        Make("Mission2").AddComponent<Mission02>();
        Make("Missions").AddComponent<Missions>();
        Make("Rotator").AddComponent<Rotator>();
        foreach (var name in Animals)
        {
            var animal = Make(name, name.ToLowerInvariant());
            var died = animal.AddComponent<died>();
            animal.AddComponent<Animator>();
            animal.AddComponent<NavMeshAgent>();
            // Set here so the wiring pass below, which fills only null fields, leaves each
            // animal's cub and slider alone.
            died.cub = Make(name + "Cub");
            died.cub.AddComponent<NavMeshTrig>().animal = animal;
            died.slider = Make(name + "Slider");
        }
        // ToArray snapshots the list, since Make inside the loop adds to it.
        foreach (var script in scene.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                if (field.GetValue(script) == null)
                {
                    // Case is ignored, so player finds Player; an unmatched name gets a new
                    // object, which later fields of that name then share.
                    field.SetValue(script, scene.Find(o => string.Equals(o.name, field.Name, StringComparison.OrdinalIgnoreCase)) ?? Make(field.Name));
                }
            }
        }
        // None of these is made by name above, so each must come from the wiring; a missing one
        // makes Find return null and SetActive throw.
        foreach (var name in MissionUI)
        {
            scene.Find(o => o.name == name).SetActive(false);
        }
        // Every Awake, inactive objects included, runs before any Start.
        scene.ForEach(o => o.SendMessage("Awake"));
        scene.ForEach(o => o.SendMessage("Start"));
        return scene;
    }

    /// <summary>Calls Update on every active object.</summary>
    public static void Frame(List<GameObject> scene)
    {
        // Where is checked as the loop goes, so an object switched off by an earlier Update this
        // frame is skipped.
        foreach (var active in scene.Where(o => o.activeSelf))
        {
            active.SendMessage("Update");
        }
    }
}

//Stand-in for the Unity player and the game's scene
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Start and Update are private in the scripts, and radius is a private field, so reflection needs
// non-public instance members.
const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

var ui = new GameObject("ui");
var uiManager = ui.AddComponent<UIManager>();
var timeManager = uiManager.timeManager = ui.AddComponent<TimeManager>();
uiManager.victoryMusic = ui.AddComponent<AudioSource>();
var getter = uiManager.getter2 = ui.AddComponent<ControllerGetter2>();
uiManager.timer = (timeManager.timeText = text("time")).gameObject;
uiManager.victoryColor = text("victory");
// There is one panel per UIState name, and each panel's text is that name; all of them start
// hidden.
uiManager.panels = Enum.GetNames<UIState>().Select(state => text("panel", state).gameObject).ToArray();
foreach (var panel in uiManager.panels)
    panel.SetActive(false);

uiManager.showTime = switcher("showTime", 0, "ON", "OFF");
uiManager.sounds = switcher("sounds", 0, "ON", "OFF");
// The color options follow the order of the Color enum, because the getter uses a switcher's index
// directly as an index into getter.colors.
string[] types = { "PLAYER", "COMPUTER" }, colors = "WHITE BLACK BLUE CYAN GREEN MAGENTA RED YELLOW".Split();
getter.type1 = switcher("type1", 0, types);
getter.type2 = switcher("type2", 1, types);
getter.color1 = switcher("color1", 0, colors);
getter.color2 = switcher("color2", 1, colors);
getter.colors = Enum.GetValues<Color>();

var game = uiManager.gameManager = new GameObject("game").AddComponent<GameManager>();
game.uiManager = uiManager;
// Each prefab's name is the letter that print shows for its copies on the board. The prefabs are
// inactive, so send and print skip them.
game.prefabs = "#PNBRQK*".Select(letter =>
{
    var prefab = new GameObject(letter + "");
    prefab.AddComponent<Renderer>();
    var mover = prefab.AddComponent<SlideMover>();
    mover.enabled = false;
    mover.audioSource = prefab.AddComponent<AudioSource>();
    prefab.SetActive(false);
    return prefab;
}).ToArray();

var writer = new GameObject("slider").AddComponent<ValueWriter>();
writer.slider = writer.gameObject.AddComponent<Slider>();
writer.secondsText = writer.gameObject.AddComponent<Text>();
writer.gameManager = game;

var camera = new GameObject("camera");
camera.AddComponent<RotaterByTouch>();
camera.transform.position = new(3.5f, 0, -6.5f);
var sphere = camera.AddComponent<SphericalSurfaceMover>();
sphere.center = new Transform { position = new(3.5f, 0, 3.5f) };
(sphere.minRadius, sphere.maxRadius, sphere.maxVerticalAngle) = (5, 20, 80);
// radius is private, so it is set by reflection, to 10, which lies between minRadius and
// maxRadius.
typeof(SphericalSurfaceMover).GetField("radius", hidden).SetValue(sphere, 10f);
(uiManager.cameraController = camera.AddComponent<CameraController>()).mover = sphere;
// These start disabled, so send skips them until some script enables them.
game.enabled = timeManager.enabled = uiManager.cameraController.enabled = false;

Time.deltaTime = .1f;
send("Start");
print();
while (Console.ReadLine()?.Split() is { } words)
{
    // When the first word names an object, the second word is called as a public parameterless
    // method on each of its components, or that public field is set from the third word.
    // float.Parse runs only when such a field exists.
    var target = GameObject.scene.Find(o => o.name == words[0]);
    if (target != null)
        foreach (var c in target.components)
        {
            c.GetType().GetMethod(words[1])?.Invoke(c, null);
            c.GetType().GetField(words[1])?.SetValue(c, float.Parse(words[2]));
        }
    else
    {
        Input.line = words;
        // Any other line is the input for the next frames. "wait 2" runs 20 frames of 0.1 s, as t
        // goes 2, 1.9, … 0.1 and then stops near 0; any other line runs one frame.
        for (float t = words[0] == "wait" ? float.Parse(words[1]) : .1f; t > .05f; t -= .1f)
            send("Update");
    }
    print();
}


Text text(string name, string value = "")
{
    var t = new GameObject(name).AddComponent<Text>();
    t.text = value;
    return t;
}


TextSwitcher switcher(string name, int index, params string[] options)
{
    var s = new GameObject(name).AddComponent<TextSwitcher>();
    s.text = s.gameObject.AddComponent<Text>();
    (s.index, s.options) = (index, options);
    return s;
}


//to every enabled script of every active object
void send(string message)
{
    // The list is a snapshot, so objects that a script creates or destroys during the pass do not
    // break the loop. enabled is read just before each call.
    foreach (var b in GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Behaviour>()).ToList())
        if (b.enabled)
            b.GetType().GetMethod(message, hidden)?.Invoke(b, null);
}


void print()
{
    // The format shows one decimal and prints negative zero as 0.
    var (shown, f) = (GameObject.scene.Where(o => o.activeSelf), "0.#;-0.#;0");
    Console.WriteLine(string.Join("  ", from o in shown from t in o.components.OfType<Text>() select o.name + ": " + t.text));
    Console.WriteLine($"camera {camera.transform.position.ToString(f)} facing {camera.transform.forward.ToString(f)}  volume {AudioListener.volume}");
    // Rows run from z = 7 down to 0. Each square shows the last active rendered object on it:
    // uppercase for white, cyan, green and yellow pieces, lowercase for the others, or a dot if
    // the square is empty.
    for (int z = 7; z >= 0; z--)
        Console.WriteLine(string.Concat(Enumerable.Range(0, 8).Select(x => (from o in shown let r = o.GetComponent<Renderer>() where r != null && o.transform.position == new Vector3(x, 0, z)
            select r.material.color is Color.white or Color.cyan or Color.green or Color.yellow ? o.name : o.name.ToLower()).LastOrDefault("."))));
}

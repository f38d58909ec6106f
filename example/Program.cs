// Plays the Unity player's part: builds each scene's objects, runs frames and passes on typed input and clicks.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Indexed by scene build index: the trigger script that a level's player gets. A null entry, or an
// index past the end, gives a scene with only the menu component, plus the name panel in scene 0.
Type[] triggers =
{
    null, typeof(DeathTriggerLevel1), null, typeof(dielvl2), typeof(dielvl2_5), typeof(dielvl3), typeof(dielvl4), typeof(PixelLevelDeathTrigger), typeof(dielvl5),
    typeof(dielvl6), typeof(dielvl7), null, typeof(EasyLevel1DeathTrigger), typeof(EasyLevel2DeathTrigger), typeof(pashalvldie), null, typeof(dielvlvainote)
};
List<GameObject> objects = new();
int scene = 0;
// Starts at 0, so the first pass of the loop, run with an empty line, loads scene 0. Later it
// holds a scene requested during frames until those frames finish.
int? next = 0;
bool quit = false;
// An inactive placeholder, so the touch check and the status line work before any level builds a
// real player. Load deactivates the real player again in scenes without a trigger.
GameObject player = new GameObject { activeSelf = false };
lessgo obstacle = null;
PlayerName names = null;
SceneManager.loadingScene += index => next = index;
Application.quitting += () => quit = true;
Application.openingURL += Console.WriteLine;

// Every object goes into objects, so it gets Start and every frame's messages, and the next Load
// deactivates it.
GameObject Add(float x = 0, float y = 0, string tag = "Untagged")
{
    var o = new GameObject { tag = tag };
    o.transform.position = new Vector3(x, y);
    objects.Add(o);
    return o;
}

void Frame()
{
    // One frame sends Update to all objects, then FixedUpdate to all.
    foreach (var message in new[] { "Update", "FixedUpdate" })
    {
        objects.ForEach(o => o.SendMessage(message));
    }
}

void Load(int index)
{
    // Deactivating before clearing matters because Physics2D keeps every collider ever made.
    // OverlapCircle skips inactive objects, so an old scene's ground stops counting.
    objects.ForEach(o => o.SetActive(false));
    objects.Clear();
    scene = index;
    Add().AddComponent<MenuUI>();
    if (index == 0)
    {
        names = Add().AddComponent<PlayerName>();
        names.Panel = Add();
        names.inputF = names.Panel.AddComponent<InputField>();
        names.inputF.textComponent = names.Panel.AddComponent<Text>();
        names.textname = Add().AddComponent<Text>();
    }
    if (index < triggers.Length && triggers[index] != null)
    {
        player = Add();
        player.AddComponent(triggers[index]);
        // Scene 14 gets ppasha, scenes 12 and 13 get JumpController, and every other trigger scene
        // gets jump.
        dynamic controller = player.AddComponent(index == 14 ? typeof(ppasha) : index is 12 or 13 ? typeof(JumpController) : typeof(jump));
        controller.PlayerBody = player.AddComponent<Rigidbody2D>();
        if (controller is jump)
        {
            controller.groundCheck = player.transform;
            // Bit 8 of the mask matches layer 8, which the ground gets below.
            controller.groundMask = 1 << 8;
        }
        var ground = Add(0, -0.5f);
        ground.layer = 8;
        ground.AddComponent<BoxCollider2D>().size = new Vector2(4, 0.5f);
        Add(0, -5, "Respawn").AddComponent<Collider2D>();
        Add(20, 0, "Finish").AddComponent<Collider2D>();
        obstacle = Add(5, 1).AddComponent<lessgo>();
        // With speed 0.05 and direction (0, 1), the obstacle rises 0.05 per FixedUpdate, so its y
        // reads 1.05 after the first frame.
        obstacle.direction = new Vector2(0, 1);
        obstacle.speed = 0.05f;
    }
    objects.ForEach(o => o.SendMessage("Start"));
    Frame();
}

for (string line = ""; line != null; line = Console.ReadLine())
{
    var words = line.Split(' ', 2);
    var argument = words.Length > 1 ? words[1] : "";
    int frames = 1;
    // Picks the first script whose own class, not a base class, declares a public method with the
    // argument's name, so click can name a method such as a menu button.
    var component = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().GetMethod(argument)?.DeclaringType == c.GetType());
    // The first collider whose object carries the argument as its tag, such as Respawn or Finish.
    var target = objects.SelectMany(o => o.GetComponents<Collider2D>()).FirstOrDefault(c => c.tag == argument);
    if (words[0] == "type" && scene == 0)
    {
        names.inputF.textComponent.text = argument;
    }
    else if (words[0] == "click" && component)
    {
        component.GetType().GetMethod(argument).Invoke(component, null);
    }
    else if (words[0] == "axis" && float.TryParse(argument, out var axis))
    {
        Input.axes["Horizontal"] = axis;
    }
    else if (line == "space")
    {
        // Space is held only for this command's frames because it is cleared after each frame,
        // while an axis value stays until it is replaced.
        Input.keysDown.Add(KeyCode.Space);
    }
    else if (words[0] == "touch" && target && player.activeSelf)
    {
        player.SendMessage("OnTriggerEnter2D", target);
    }
    else if (line != "" && !(words[0] == "frames" && int.TryParse(argument, out frames)))
    {
        Console.WriteLine("not here: " + line);
        continue;
    }
    for (int i = 0; i < frames; i++)
    {
        Frame();
        Input.keysDown.Clear();
    }
    // A loop because Load runs Start and one frame, and either may request another scene.
    while (next is int index)
    {
        next = null;
        Load(index);
    }
    if (quit)
    {
        break;
    }
    var scripts = string.Join(" ", player.GetComponents<MonoBehaviour>().Select(c => c.GetType().Name));
    // Scene 0 reports the shown name and the panel state. A scene with an active player reports
    // its scripts, position, summed force and the obstacle's position. Any other scene reports
    // only its number.
    Console.WriteLine(scene == 0 ? $"scene 0 name \"{names.textname.text}\" panel {(names.Panel.activeSelf ? "shown" : "hidden")}" : player.activeSelf ? $"scene {scene} {scripts} player {player.transform.position} force {player.GetComponents<Rigidbody2D>()[0].totalForce} obstacle {obstacle.transform.position}" : $"scene {scene}");
}

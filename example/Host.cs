// The host's part, in place of the Unity player: it loads the scenes that Scenes.cs builds, calls
// Awake, Start and Update, runs due Invokes, hands typed input to the scripts and prints the scene.
using System.Reflection;
using System.Runtime.ExceptionServices;
using Kernel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Host {
    private const BindingFlags anyMember = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    private const float frameTime = 0.05f;

    private readonly TextWriter output;
    public string scene;
    public bool finished;
    private GameObject selected;

    public Host(TextWriter output) {
        this.output = output;
        EngineHooks.quitRequested = false;
    }

    /// <summary>
    /// Replaces the open scene: its objects destroyed, the new one built, Awake then Start.
    /// </summary>
    public void load(string name) {
        foreach (GameObject root in EngineHooks.sceneRoots.ToList()) {
            UnityEngine.Object.Destroy(root);
        }
        EngineHooks.requestedScene = null;
        selected = null;
        scene = name;
        if (!Scenes.builders.ContainsKey(name)) {
            output.WriteLine($"scene {name}: it has no scripts here");
            return;
        }
        Scenes.builders[name]();
        List<Component> components = objects(false).SelectMany(EngineHooks.components).ToList();
        components.ForEach(component => call(component, "Awake"));
        components.ForEach(component => call(component, "Start"));
        output.WriteLine($"scene {name}");
    }

    /// <summary>
    /// Runs one command, then frames for a moment so that server answers and Invokes arrive.
    /// </summary>
    public void execute(string line) {
        string[] words = line.TrimStart().Split(' ', 3);
        string argument = words.Length > 1 ? words[1] : "";
        try {
            switch (words[0]) {
                case "load": load(argument); break;
                case "type":
                    InputField field = find(argument).GetComponent<InputField>();
                    field.text = words.Length > 2 ? words[2] : "";
                    field.onEndEdit.Invoke(field.text);
                    break;
                case "call":
                    if (!objects(false).SelectMany(EngineHooks.components).Any(component => callButton(component, argument))) {
                        output.WriteLine($"no method {argument}");
                    }
                    break;
                case "click":
                    GameObject target = find(argument);
                    if (target != selected) {
                        select(null);
                    }
                    send(target, "OnPointerClick", pointer(target, words.Length > 2 && words[2] == "right"));
                    break;
                case "enter": hover(find(argument), "Enter"); break;
                case "exit": hover(find(argument), "Exit"); break;
                case "down": send(find(argument), "OnMouseDown"); break;
                case "select": select(find(argument)); break;
                case "wait": frames((int)(float.Parse(argument) / frameTime)); break;
                case "show": show(); break;
                case "quit": finished = true; break;
                case "": break;
                default: output.WriteLine($"unknown command {words[0]}"); break;
            }
        } catch (Exception e) {
            output.WriteLine($"error: {e.Message}");
        }
        settle();
    }

    /// <summary>
    /// Frames until ten in a row bring no server message and no new scene.
    /// </summary>
    private void settle() {
        for (int quiet = 0, frame = 0; quiet < 10 && frame < 200 && !finished; frame++) {
            string before = scene;
            bool answered = API.hasWebSocketMessage();
            frames(1);
            quiet = answered || scene != before ? 0 : quiet + 1;
        }
    }

    private void frames(int count) {
        for (int i = 0; i < count && !finished; i++) {
            Thread.Sleep(10);
            foreach (Component component in objects(true).SelectMany(EngineHooks.components).ToList()) {
                call(component, "Update");
            }
            EngineHooks.advance(frameTime);
            if (EngineHooks.quitRequested) {
                output.WriteLine("the application quits");
                finished = true;
            } else if (EngineHooks.requestedScene != null) {
                load(EngineHooks.requestedScene.Split('/').Last());
            }
        }
    }

    /// <summary>
    /// The scene's objects, depth first; only those active in the hierarchy when asked.
    /// </summary>
    private IEnumerable<GameObject> objects(bool activeOnly) {
        return EngineHooks.sceneRoots.ToList().SelectMany(root => tree(root, activeOnly));
    }

    private static IEnumerable<GameObject> tree(GameObject gameObject, bool activeOnly) {
        if (activeOnly && !gameObject.activeSelf) {
            return Enumerable.Empty<GameObject>();
        }
        return gameObject.transform.Cast<Transform>().SelectMany(child => tree(child.gameObject, activeOnly)).Prepend(gameObject);
    }

    /// <summary>
    /// An object by name, or by a path of names joined by "/" that ends at it; a name ending in "*"
    /// stands for any name that begins with the rest.
    /// </summary>
    public GameObject find(string path) {
        string[] names = path.Split('/');
        GameObject found = objects(false).FirstOrDefault(gameObject => {
            Transform transform = gameObject.transform;
            for (int i = names.Length - 1; i >= 0; i--, transform = transform.parent) {
                if (transform == null || !(names[i].EndsWith('*') ? transform.name.StartsWith(names[i].TrimEnd('*')) : transform.name == names[i])) {
                    return false;
                }
            }
            return true;
        });
        return found ?? throw new ArgumentException($"no object {path}");
    }

    /// <summary>
    /// As the event system does: the previous selection is deselected, then the new one selected.
    /// </summary>
    private void select(GameObject target) {
        if (selected != null) {
            EngineHooks.components(selected).OfType<IDeselectHandler>().ToList().ForEach(handler => handler.OnDeselect(new BaseEventData()));
        }
        selected = target;
        if (target != null) {
            send(target, "OnSelect", new BaseEventData());
        }
    }

    private static PointerEventData pointer(GameObject target, bool right) {
        return new PointerEventData { button = right ? PointerEventData.InputButton.Right : PointerEventData.InputButton.Left, pointerEnter = target };
    }

    /// <summary>
    /// The pointer enters or leaves: the pointer handlers, and OnMouseEnter/OnMouseExit where a
    /// component has them.
    /// </summary>
    private static void hover(GameObject target, string direction) {
        send(target, "OnPointer" + direction, pointer(target, false));
        send(target, "OnMouse" + direction);
    }

    /// <summary>
    /// Calls the method on the nearest object at or above the target that has it.
    /// </summary>
    private static void send(GameObject target, string method, params object[] arguments) {
        for (Transform transform = target.transform; transform != null; transform = transform.parent) {
            if (EngineHooks.components(transform.gameObject).Count(component => call(component, method, arguments)) > 0) {
                return;
            }
        }
    }

    private static bool call(object target, string method, params object[] arguments) {
        MethodInfo found = target.GetType().GetMethods(anyMember).FirstOrDefault(item => item.Name == method || item.Name.EndsWith("." + method));
        if (found == null) {
            return false;
        }
        try {
            found.Invoke(target, found.GetParameters().Length == 0 ? null : arguments);
        } catch (TargetInvocationException e) {
            ExceptionDispatchInfo.Throw(e.InnerException);
        }
        return true;
    }

    private static bool callButton(Component component, string method) {
        return component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes) != null && call(component, method);
    }

    private void show() {
        foreach (GameObject root in EngineHooks.sceneRoots.ToList()) {
            show(root, "");
        }
    }

    private void show(GameObject gameObject, string indent) {
        string line = indent + gameObject.name + (gameObject.activeSelf ? "" : " (inactive)");
        Text text = gameObject.GetComponent<Text>();
        if (text != null) {
            line += $" \"{text.text}\"" + (text.color.Equals(default(Color)) ? "" : $" {text.color}");
        }
        InputField input = gameObject.GetComponent<InputField>();
        if (input != null) {
            line += $" [{input.text}]";
        }
        Image image = gameObject.GetComponent<Image>();
        if (image != null) {
            line += $" image {image.color}" + (image.sprite == null ? "" : $" sprite {image.sprite.name}");
        }
        output.WriteLine(line);
        foreach (Transform child in gameObject.transform) {
            show(child.gameObject, indent + "  ");
        }
    }
}

// Stand-in for the Unity engine: values, resources, time, the application, scene loading, and the
// hooks that the host (example/) drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);

        public override string ToString() {
            return $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
        }
    }

    public struct Color32 {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public class Sprite : Object {
    }

    public static class Resources {
        /// <summary>
        /// An object named by the path when a file src/Assets/Resources/&lt;path&gt;.* was copied
        /// beside the running program; null for a null path or no file.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new() {
            if (path == null) {
                return null;
            }
            string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", Path.GetDirectoryName(path));
            bool exists = Directory.Exists(folder) && Directory.EnumerateFiles(folder, Path.GetFileName(path) + ".*").Any();
            return exists ? new T { name = path } : null;
        }
    }

    public static class Application {
        public static void Quit() {
            EngineHooks.quitRequested = true;
        }
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }

    /// <summary>
    /// For the host only: the open scene's root objects, the clock that runs due Invokes, the last
    /// requested scene and the quit request.
    /// </summary>
    public static class EngineHooks {
        public static List<GameObject> sceneRoots = new List<GameObject>();
        public static float time;
        public static string requestedScene;
        public static bool quitRequested;
        internal static List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

        public static List<Component> components(GameObject gameObject) {
            return gameObject.components.ToList();
        }

        /// <summary>
        /// Moves the clock on and runs the Invokes that fell due, on objects still in the scene.
        /// </summary>
        public static void advance(float deltaTime) {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var due in invokes.Where(item => item.due <= time).ToList()) {
                invokes.Remove(due);
                Transform root = due.target.transform;
                while (root.parent != null) {
                    root = root.parent;
                }
                if (sceneRoots.Contains(root.gameObject)) {
                    due.target.GetType().GetMethod(due.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(due.target, null);
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        /// <summary>
        /// Records the request; the host loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) {
            EngineHooks.requestedScene = sceneName;
        }
    }
}

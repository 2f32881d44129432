// Stand-in for the Unity engine: scene objects, components and transforms, only as far as the
// scripts use them. No rendering, no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        /// <summary>
        /// Unity destroys the object, its children and components at the end of the frame; this
        /// stub only detaches a game object at once and ignores a component.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj is GameObject gameObject) {
                gameObject.transform.detach();
            }
        }

        public static GameObject Instantiate(GameObject original) {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components) {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform) {
                Instantiate(child.gameObject).transform.SetParent(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Unity sets the world position and the rotation; this stub sets only the local position
        /// and ignores the rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copy = Instantiate(original);
            copy.transform.localPosition = position;
            return copy;
        }
    }

    public class GameObject : Object {
        internal List<Component> components = new List<Component>();

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// As in Unity, a new object joins the open scene as a root.
        /// </summary>
        public GameObject(string name) {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            EngineHooks.sceneRoots.Add(this);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public T GetComponent<T>() {
            return transform is T own ? own : components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Inactive children are searched here too, unlike Unity, which by default skips inactive
        /// objects.
        /// </summary>
        public T GetComponentInChildren<T>() {
            object found = GetComponent<T>();
            foreach (Transform child in transform) {
                found = found ?? child.gameObject.GetComponentInChildren<T>();
            }
            return (T)found;
        }

        public static GameObject Find(string name) {
            return EngineHooks.sceneRoots.Select(root => find(root, name)).FirstOrDefault(found => found != null);
        }

        private static GameObject find(GameObject gameObject, string name) {
            if (!gameObject.activeSelf) {
                return null;
            }
            if (gameObject.name == name) {
                return gameObject;
            }
            return gameObject.transform.children.Select(child => find(child.gameObject, name)).FirstOrDefault(found => found != null);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {
        public void Invoke(string methodName, float time) {
            EngineHooks.invokes.Add((EngineHooks.time + time, this, methodName));
        }
    }

    public class Transform : Component, IEnumerable {
        private Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>Read by the tests: what Rotate has turned.</summary>
        public Vector3 localEulerAngles { get; private set; }

        public Transform parent { get => parentTransform; set => SetParent(value); }

        /// <summary>
        /// Unity keeps the world position by default when reparenting; this stub leaves the local
        /// position unchanged instead.
        /// </summary>
        public void SetParent(Transform parent) {
            detach();
            parentTransform = parent;
            if (parent == null) {
                EngineHooks.sceneRoots.Add(gameObject);
            } else {
                parent.children.Add(this);
            }
        }

        internal void detach() {
            parentTransform?.children.Remove(this);
            parentTransform = null;
            EngineHooks.sceneRoots.Remove(gameObject);
        }

        public Transform Find(string name) {
            return children.FirstOrDefault(child => child.name == name);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) {
            Vector3 angles = localEulerAngles;
            localEulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
        }

        public IEnumerator GetEnumerator() {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform {
    }
}

// Stand-in for the Unity engine: the UI components, events and pointer events that the scripts use.
using System.Collections.Generic;

namespace UnityEngine.Events {
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0> {
        private List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0) {
            foreach (UnityAction<T0> listener in listeners.ToArray()) {
                listener(arg0);
            }
        }
    }
}

namespace UnityEngine.UI {
    using UnityEngine.Events;

    public class Text : Behaviour {
        public string text;
        /// <summary>
        /// In this stub the colour starts at zero in every channel, unlike Unity, where a Graphic's
        /// colour starts as white.
        /// </summary>
        public Color color;
    }

    public class Image : Behaviour {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class InputField : Behaviour {
        private string value = "";

        public int characterLimit;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        /// <summary>Fired by the host when an edit ends.</summary>
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        /// <summary>
        /// Cut to characterLimit when that is above 0; onValueChanged fires when the value changes.
        /// </summary>
        public string text {
            get => value;
            set {
                string newValue = value ?? "";
                if (characterLimit > 0 && newValue.Length > characterLimit) {
                    newValue = newValue.Substring(0, characterLimit);
                }
                if (newValue != this.value) {
                    this.value = newValue;
                    onValueChanged.Invoke(newValue);
                }
            }
        }
    }
}

namespace UnityEngine.EventSystems {
    public class BaseEventData {
    }

    public class PointerEventData : BaseEventData {
        public enum InputButton { Left, Right, Middle }

        public InputButton button;
        public GameObject pointerEnter;
    }

    public interface IPointerClickHandler {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface ISelectHandler {
        void OnSelect(BaseEventData eventData);
    }

    public interface IDeselectHandler {
        void OnDeselect(BaseEventData eventData);
    }
}

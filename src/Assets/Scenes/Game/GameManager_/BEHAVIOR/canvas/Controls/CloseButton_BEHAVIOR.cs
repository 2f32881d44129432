/*
 * Quits the application when the button is clicked. Application.Quit has no effect while running
 * in the Unity editor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Assets.Scenes.Game.GameManager_.BEHAVIOR.canvas.Controls {
    public class CloseButton_BEHAVIOR : MonoBehaviour, IPointerClickHandler {
         
        public void OnPointerClick(PointerEventData eventData) {
            Application.Quit();
        }

    }
}

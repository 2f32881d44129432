/*
 * Forwards a click on the phase button to GameManager.changePhase, with no checks of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Kernel;

namespace Assets.Scenes.Game.GameManager_.BEHAVIOR.canvas.Controls {
    public class PhaseButton_BEHAVIOR : MonoBehaviour, IPointerClickHandler {
         
        public void OnPointerClick(PointerEventData eventData) {
            GameManager.changePhase();
        }

    }
}

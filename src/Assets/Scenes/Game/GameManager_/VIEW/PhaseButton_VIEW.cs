/*
 * Sets the phase button's label to the fixed text for the wait, attack or protection phase.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.Game.GameManager_.VIEW {
    /// <summary>
    /// The phase button's text names my current phase.
    /// </summary>
    internal class PhaseButton_VIEW {
        private GameObject phaseButton;

        public PhaseButton_VIEW(Dictionary<string, GameObject> prefabs) {
            phaseButton = prefabs.ContainsKey("phaseButton") ? prefabs["phaseButton"] : null;
        }

        public void showWaitPhase() {
            setText("Ожидание");
        }

        public void showAttackPhase() {
            setText("Атака");
        }

        public void showProtectionPhase() {
            setText("Защита");
        }

        private void setText(string text) {
            // The Text is looked up again on every call, on the button itself or on the first
            // descendant that has one, so the label may sit anywhere below the button.
            phaseButton.GetComponentInChildren<Text>().text = text;
        }
    }
}

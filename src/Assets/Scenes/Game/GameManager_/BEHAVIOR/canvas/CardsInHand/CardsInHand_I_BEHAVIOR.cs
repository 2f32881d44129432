/*
 * Pointer handler for a card tile in the hand. Its identity comes from ID.getIdInfo on the
 * object's name. Clicks on enemy cards are ignored, the player's own cards are played only in the
 * attack phase, and hovering shows or removes the card's details.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Kernel;
using System.Collections.Generic;

namespace Assets.Scenes.Game.GameManager_.BEHAVIOR.canvas.CardsInHand {
    public class CardsInHand_I_BEHAVIOR : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler {

        private Dictionary<string, string> getIdInfo() {
            return ID.getIdInfo(this.name);
        }

        public void OnPointerClick(PointerEventData eventData) {

            Dictionary<string, string> idInfo = getIdInfo();

            string type = idInfo.ContainsKey("Type") ? idInfo["Type"] : "";
            if (type.Equals("EnemyCard")) {
                return;
            }


            // Any type other than "MyCard" does nothing, including a missing type, which is mapped
            // to an empty string.
            if (type.Equals("MyCard") && GameManager.stateMachine.stepPhaseI == GAME_PHASE_TYPE.attack ) {
                GameManager.playCard(idInfo["Guid"]);

            }
        }
        public void OnPointerEnter(PointerEventData eventData) {

            // Reads the Guid entry directly, so the object's name must carry one.
            GameManager.showMoreInfoAboutMyCard(getIdInfo()["Guid"]);

        }
        public void OnPointerExit(PointerEventData eventData) {
            GameManager.destroyMoreInfo();
        }


    }
}

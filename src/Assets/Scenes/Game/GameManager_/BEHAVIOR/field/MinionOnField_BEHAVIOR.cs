/*
 * Mouse handler for a minion on the field that tells single clicks from rapid repeats and shows
 * minion details on hover. The minion's type and id come from the parent object's name. The first
 * mouse-down starts a 0.2 second timer; further presses in that window only raise the count. When
 * the timer fires, the count is acted on and reset.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using Kernel;
using System.Collections.Generic;


namespace Assets.Scenes.Game.GameManager_.BEHAVIOR.field {
    public class MinionOnField_BEHAVIOR : MonoBehaviour  
    {
        /// <summary>
        /// Length in seconds of the window in which presses count together.
        /// </summary>
        private float mouseTimerLimit = 0.2f;

        private bool mouseClicksStarted;
        private int mouseClicks;


        private Dictionary<string, string> getIdInfo() {
            // Uses the parent's name, so this object must sit directly under the object that
            // carries the id.
            return ID.getIdInfo(transform.parent.name);
        }


        public void OnMouseDown() {
            mouseClicks++;

            if (mouseClicksStarted) {
                return;
            }

            mouseClicksStarted = true;
            // Invoke looks the method up by its name string, so renaming onClick stops the timer
            // from reaching it.
            Invoke("onClick", mouseTimerLimit);
        }
        public void OnMouseEnter() {
            Dictionary<string, string> idInfo = getIdInfo();

            string type = idInfo.ContainsKey("Type") ? idInfo["Type"] : "";
            string minionId = idInfo.ContainsKey("Guid") ? idInfo["Guid"] : "";

            GameManager.showMoreInfoAboutMinion(type, minionId);
        }
        public void OnMouseExit() {
            GameManager.destroyMoreInfo();
        }


        private void onClick() {
            handleMouseClick();
            // Reset after handling, so the next press starts a new window.
            mouseClicksStarted = false;
            mouseClicks = 0;
        }
        private void handleMouseClick() {

            // Nothing is selectable while the local player waits.
            if (GameManager.stateMachine.stepPhaseI == GAME_PHASE_TYPE.wait) {
                return;
            }


            Dictionary<string, string> idInfo = getIdInfo();

            string type = idInfo.ContainsKey("Type") ? idInfo["Type"] : "";
            if (type.Equals("EnemyMinion")) {
                return;
            }

            string minionId_string = idInfo.ContainsKey("Guid") ? idInfo["Guid"] : "";


            // Only a window with exactly one press selects. Two or more presses, such as a double
            // click, do nothing.
            if (mouseClicks <= 1) {
                if (mouseClicks == 1) {
                    Guid minionId =    new Guid(minionId_string);

                    // The minion must be active on the field and available for the selection to go
                    // through.
                    if (!GameManager.getIsActiveMyMinionOnFieldByMinionId(minionId)) {
                        return;
                    }

                    if (!GameManager.getIsAvailableMyMinion(minionId)) {
                        return;
                    }

                    GameManager.selectMinion(minionId);
                }
            } 

        }


    }
}

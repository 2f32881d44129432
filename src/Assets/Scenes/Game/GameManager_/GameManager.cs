using Assets.Scenes.Game.GameManager_.GameManager_StateMachine_;
using Assets.Scenes.Game.GameManager_.VIEW;
using Kernel;
using Kernel.ServerCommunication.WebSocket_Messages;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scenes.Game.GameManager_ {
    /// <summary>
    /// Static state for the match. createObj must run before the other members. Hands the server's
    /// messages to the state machine and sends the player's actions to the server.
    /// </summary>
    internal static class GameManager {
        private static ViewDistributor VIEW;
        public static GameManager_StateMachine stateMachine;
        private static Guid selectedMinionId;

        public static void createObj(Dictionary<string, Dictionary<string, GameObject>> components) {
            VIEW = new ViewDistributor(components);
            stateMachine = new GameManager_StateMachine(VIEW);
        }

        /// <summary>
        /// Applies every message that the server has sent since the last frame.
        /// </summary>
        public static void takeServerMessages() {
            string text;
            while ((text = API.takeWebSocketMessage()) != null) {
                JObject message = JObject.Parse(text);
                switch ((string)message["type"]) {
                    case "gameState":
                        stateMachine.start(message.ToObject<GameState>());
                        break;
                    case "matchEnd":
                        ClientMetadata.matchEndWindow = message["result"].ToObject<MatchEndType>();
                        SceneManager.LoadScene("Scenes/EndMatch/EndMatch");
                        break;
                }
            }
        }

        public static void playCard(string cardId) {
            API.sendWebSocket(new { type = "playCard", cardId });
        }

        public static void changePhase() {
            API.sendWebSocket(new { type = "changePhase" });
        }

        /// <summary>
        /// Only a card of my hand is shown.
        /// </summary>
        public static void showMoreInfoAboutMyCard(string cardId) {
            Guid cardGuid = new Guid(cardId);
            if (stateMachine.I.player.cardsInHand.Contains(cardGuid)) {
                VIEW.moreInfoCard.createMoreInfoCard(stateMachine.I.deckId, cardGuid, null);
            }
        }

        public static void destroyMoreInfo() {
            VIEW.moreInfoCard.destroyMoreInfoCard();
        }

        /// <summary>
        /// The minion's card with its current attack and health; an unknown id shows nothing.
        /// </summary>
        public static void showMoreInfoAboutMinion(string type, string minionId) {
            GameManager_StateMachine_Player side = type == "EnemyMinion" ? stateMachine.enemy : stateMachine.I;
            Minion minion = side.player.minions.Find(item => item.id.ToString() == minionId);
            if (minion != null) {
                VIEW.moreInfoCard.createMoreInfoCard(side.deckId, minion.cardId, new CardFactory_Substitute(minion.attack, minion.health));
            }
        }

        private static Minion getMyMinion(Guid minionId) {
            return stateMachine.I.player.minions.Find(minion => minion.id == minionId);
        }

        public static bool getIsActiveMyMinionOnFieldByMinionId(Guid minionId) {
            return getMyMinion(minionId) != null;
        }

        public static bool getIsAvailableMyMinion(Guid minionId) {
            return getMyMinion(minionId).isAvailable;
        }

        /// <summary>
        /// Keeps the minion for moveMinion and shows its destination tiles: the camp tile too,
        /// unless it already stands in the camp.
        /// </summary>
        public static void selectMinion(Guid minionId) {
            selectedMinionId = minionId;
            VIEW.field.showTiles(getMyMinion(minionId).location != ENTITY_ON_FIELD_LOCATION_TYPE.camp);
        }

        public static void moveMinion(ENTITY_ON_FIELD_LOCATION_TYPE location, int letter) {
            API.sendWebSocket(new { type = "moveMinion", minionId = selectedMinionId, location, letter });
            VIEW.field.hidingTiles();
        }
    }
}

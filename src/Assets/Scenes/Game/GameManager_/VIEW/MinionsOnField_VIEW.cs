/*
 * Draws one side's minions each time that side's state arrives. Each render destroys the previous
 * holders and builds, for every minion, an empty holder placed by its location and letter. Under
 * the holder it puts a face-up card at 0.3 scale that shows the minion's current attack and
 * health. The list keeps only the holders, so the cards go with them.
 */
using Assets.Scenes.Game.GameManager_.BEHAVIOR.field;
using Kernel;
using Kernel.ServerCommunication.WebSocket_Messages;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scenes.Game.GameManager_.VIEW {
    /// <summary>
    /// One side's minions, redrawn from scratch: an object per minion named
    /// ID.getNewId(type, minionId), placed by its location (row) and letter (column), holding its
    /// card with the current numbers and MinionOnField_BEHAVIOR.
    /// </summary>
    internal class MinionsOnField_VIEW {
        private GameObject parent;
        private string type;
        private CardFactory cardFactory;
        private List<GameObject> minions = new List<GameObject>();

        public MinionsOnField_VIEW(Dictionary<string, GameObject> prefabs, string type) {
            parent = prefabs.ContainsKey("parent") ? prefabs["parent"] : null;
            this.type = type;
            cardFactory = new CardFactory(CardSide.face, 0.3f);
        }

        public void render(Guid deckId, List<Minion> minionsOnField) {
            foreach (GameObject minion in minions) {
                UnityEngine.Object.Destroy(minion);
            }
            minions.Clear();

            foreach (Minion minion in minionsOnField) {
                GameObject place = new GameObject(ID.getNewId(type, minion.id.ToString()));
                place.transform.SetParent(parent.transform);
                // The letter becomes x and the location enum's integer value becomes z, so a
                // minion with letter 2 in a location whose value is 1 sits at (2, 0, 1) relative
                // to the parent.
                place.transform.localPosition = new Vector3(minion.letter, 0f, (int)minion.location);

                CardFactory_Substitute substitute = new CardFactory_Substitute(minion.attack, minion.health);
                GameObject card = cardFactory.getCardByCardInfo<MinionOnField_BEHAVIOR>(deckId, minion.cardId, "Minion", substitute);
                card.transform.SetParent(place.transform);
                minions.Add(place);
            }
        }
    }
}

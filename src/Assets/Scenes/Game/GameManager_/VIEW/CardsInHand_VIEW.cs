/*
 * Draws one side's hand under a parent object each time that side's state arrives. The name prefix
 * and the card side are fixed at construction. Each render destroys the previous card objects and
 * then builds a fresh one per id through CardFactory at 0.4 scale, each carrying
 * CardsInHand_I_BEHAVIOR.
 */
using Assets.Scenes.Game.GameManager_.BEHAVIOR.canvas.CardsInHand;
using Kernel;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scenes.Game.GameManager_.VIEW {
    /// <summary>
    /// One side's hand, redrawn from scratch: a card per id, named ID.getNewId(type, cardId).
    /// </summary>
    internal class CardsInHand_VIEW {
        private GameObject parent;
        private string type;
        private CardFactory cardFactory;
        private List<GameObject> cards = new List<GameObject>();

        public CardsInHand_VIEW(Dictionary<string, GameObject> prefabs, string type, CardSide side) {
            parent = prefabs.ContainsKey("parent") ? prefabs["parent"] : null;
            this.type = type;
            cardFactory = new CardFactory(side, 0.4f);
        }

        public void render(Guid deckId, List<Guid> cardIds) {
            foreach (GameObject card in cards) {
                UnityEngine.Object.Destroy(card);
            }
            // Emptying the list after destroying stops the next render from destroying these
            // objects again; an id that appears twice gives two cards with the same name.
            cards.Clear();

            foreach (Guid cardId in cardIds) {
                GameObject card = cardFactory.getCardByCardInfo<CardsInHand_I_BEHAVIOR>(deckId, cardId, ID.getNewId(type, cardId.ToString()));
                card.transform.SetParent(parent.transform);
                cards.Add(card);
            }
        }
    }
}

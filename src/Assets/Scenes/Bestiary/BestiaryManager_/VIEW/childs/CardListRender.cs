using Kernel.Deck_;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.Bestiary.BestiaryManager_.VIEW.childs {
    /// <summary>
    /// The deck's cards as a list: one clickable item per card, named by the card id and showing
    /// the card's name.
    /// </summary>
    internal class CardListRender {
        private GameObject cardListContent;
        private List<GameObject> items = new List<GameObject>();

        public CardListRender(Dictionary<string, GameObject> components) {
            cardListContent = components.ContainsKey("cardListContent") ? components["cardListContent"] : null;
        }

        public void clear() {
            foreach (GameObject item in items) {
                UnityEngine.Object.Destroy(item);
            }
            items.Clear();
        }

        public void render(Guid deckId) {
            foreach (Card card in ClientMetadata.getDeckByDeckId(deckId).cards.Values) {
                GameObject item = new GameObject(card.id.ToString());
                item.AddComponent<Text>().text = card.name;
                item.AddComponent<Bestiary_Click>();
                item.transform.SetParent(cardListContent.transform);
                items.Add(item);
            }
        }

        /// <summary>
        /// Hides the items whose card name lacks the text, case aside; an empty text shows all.
        /// </summary>
        public void filterList(string text) {
            foreach (GameObject item in items) {
                item.SetActive(item.GetComponent<Text>().text.Contains(text, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}

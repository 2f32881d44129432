/*
 * Shows the chosen bestiary card. fillInfoSide builds the card's face through a CardFactory,
 * parents it under cardPreview and writes its description from ClientMetadata into
 * cardDescription's Text. clear destroys that card and empties the text. The constructor takes
 * both objects from a name-keyed map, null where a key is missing, and then clear or fillInfoSide
 * fail on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.Bestiary.BestiaryManager_.VIEW.childs {
    /// <summary>
    /// The chosen card, large, under cardPreview and its description in cardDescription.
    /// </summary>
    internal class CardInfoRender {
        private GameObject cardPreview;
        private GameObject cardDescription;
        /// <summary>
        /// This holds only the latest card, so clear must run before each new fillInfoSide, or the
        /// earlier card stays under cardPreview.
        /// </summary>
        private GameObject card;
        private CardFactory cardFactory;

        public CardInfoRender(Dictionary<string, GameObject> components) {
            cardPreview = components.ContainsKey("cardPreview") ? components["cardPreview"] : null;
            cardDescription = components.ContainsKey("cardDescription") ? components["cardDescription"] : null;
            cardFactory = new CardFactory(CardSide.face);
        }

        public void clear() {
            UnityEngine.Object.Destroy(card);
            card = null;
            cardDescription.GetComponent<Text>().text = "";
        }

        public void fillInfoSide(Guid deckId, Guid cardId) {
            card = cardFactory.getCardByCardInfo(deckId, cardId, cardId.ToString());
            card.transform.SetParent(cardPreview.transform);
            // Throws KeyNotFoundException if the deck's cards lack cardId.
            cardDescription.GetComponent<Text>().text = ClientMetadata.getDeckByDeckId(deckId).cards[cardId].getDescription();
        }
    }
}

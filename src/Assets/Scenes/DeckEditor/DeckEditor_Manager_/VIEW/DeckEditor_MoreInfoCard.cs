/*
 * Shows an enlarged card with its description in a popup for the deck editor. createMoreInfoCard
 * activates the popup, writes the description, builds a card through the factory and places it in
 * the container. destroyMoreInfoCard removes that card object. Both lookups use the undead deck
 * whatever the card id.
 */
using Kernel.Deck_;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW {
    public class DeckEditor_MoreInfoCard : MonoBehaviour {
        
        GameObject popUpMoreInfoCard;
        GameObject cardСontainer;
        GameObject card;
        GameObject infoCard;

        CardFactory cardFactory;

        public DeckEditor_MoreInfoCard(Dictionary<string, GameObject> prefabs) {
            if (prefabs == null) {
                return;
            }

            popUpMoreInfoCard = prefabs.ContainsKey("popUpMoreInfoCard") ? prefabs["popUpMoreInfoCard"] : null;
            // The key must match the one DeckEditor_Root adds, character for character.
            cardСontainer = prefabs.ContainsKey("cardСontainer") ? prefabs["cardСontainer"] : null;
            // Until createMoreInfoCard runs, card holds the object passed under this key, so
            // destroyMoreInfoCard would destroy that one.
            card = prefabs.ContainsKey("card") ? prefabs["card"] : null;
            infoCard = prefabs.ContainsKey("infoCard") ? prefabs["infoCard"] : null;

            cardFactory = new CardFactory(CardSide.face, 0.55f);
        }


        public void createMoreInfoCard( Guid cardId) {
            activePopUpMoreInfoCard();
            createInfoCard(cardId);

            card = cardFactory.getCardByCardInfo(ClientMetadata.undeadGuid, cardId, cardId.ToString());
            card.gameObject.transform.SetParent(cardСontainer.transform);
        }


        public void destroyMoreInfoCard() {
            // Clearing the field after Destroy makes a second call return here. The popup's active
            // state is left unchanged.
            if(card == null) {
                return;
            }
 
            UnityEngine.Object.Destroy(card);
            card = null;
        }

        private void createInfoCard(Guid cardId) {

            Deck deck = ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid);  
            // A card id absent from the undead deck gives a null description.
            string description = deck.cards.ContainsKey(cardId) ? deck.cards[cardId].getDescription() : null;

            infoCard.GetComponent<Text>().text = description;
        }

        private void activePopUpMoreInfoCard() {
            popUpMoreInfoCard.SetActive(true);
        }

    }
}

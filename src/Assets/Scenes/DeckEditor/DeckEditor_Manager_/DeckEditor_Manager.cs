/*
 * Static controller for the deck editor scene, holding the view objects, the deck configurator and
 * the edit-mode flag shared by its methods. createObj must run first: it builds both objects,
 * renders the user's decks and shows the first page of the undead deck's cards. Paging moves the
 * card view's start index by one page and re-renders. Mode switches toggle the flag and the canvas
 * layout.
 */
using Assets.Scenes.DeckEditor.DeckEditor_Manager_.VIEW;
using Kernel;
using Kernel.Deck_;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_ {
    public static class DeckEditor_Manager {

        public static bool isEditDeckMode;
        private static DeckEditor_ViewDistributor VIEW;
        private static DeckEditor_Manager_DeckConfigurator deckConfigurator;



        public static void createObj(Dictionary<string, Dictionary<string, GameObject>>  prefabRepository) {
            isEditDeckMode = false;
            VIEW = new DeckEditor_ViewDistributor(prefabRepository);
            deckConfigurator = new DeckEditor_Manager_DeckConfigurator();



            // The decks panel lists every deck in the user's info, while the cards panel below
            // always shows the undead deck.
            VIEW.decks.render(ClientMetadata.userInfo.decks.value);

             
            Deck undeadDeck = ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid);
            VIEW.cards.render(undeadDeck);

        }

 

        public static void renderRight() {
            
            Deck undeadDeck = ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid);

            // Example: with distance 10, start 0 becomes 10 and the page shows cards 10 to 19. The
            // card view hides the right button on the last page.
            VIEW.cards.start += VIEW.cards.distance;
            VIEW.cards.render(undeadDeck);
        }
        public static void renderLeft() {

            Deck undeadDeck = ClientMetadata.getDeckByDeckId(ClientMetadata.undeadGuid);

            VIEW.cards.start -= VIEW.cards.distance;
            VIEW.cards.render(undeadDeck);
        }

        public static void switchToEditDeckMode() {
            isEditDeckMode = true;
            // start creates the configurator's dictionary, so addCardDeck needs this call to have
            // happened first. Re-entering edit mode discards earlier picks.
            deckConfigurator.start();
            VIEW.canvasElements.editDeckMode();
        }

        public static void selectDeckMode() {
            isEditDeckMode = false;
            VIEW.canvasElements.selectDeckMode();
        } 

        public static void addCardDeck(Guid cardId) {
            deckConfigurator.addOne(cardId);
        }

        public static void moreInfoCard(Guid  cardId) {
            VIEW.moreInfoCard.createMoreInfoCard(cardId);
        }
        public static void dectroyMoreInfoCard() {
            VIEW.moreInfoCard.destroyMoreInfoCard();
        }

    }
}

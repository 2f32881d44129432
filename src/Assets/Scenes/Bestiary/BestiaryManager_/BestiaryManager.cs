/*
 * Static controller for the bestiary scene. It keeps the view objects and the id of the deck being
 * shown, and every public method works through them, so createObj must run before any other call.
 * Deck switches clear both panels and re-render the list. Card clicks fill the info panel from the
 * selected deck, and filter text goes straight to the list renderer.
 */
using Kernel;
using System;
using System.Collections.Generic;
using Assets.Scenes.Bestiary.BestiaryManager_.VIEW;
using UnityEngine;

namespace Assets.Scenes.Bestiary.BestiaryManager_ {
    internal static class BestiaryManager
    {
        private static BestiaryViewDistributor VIEW;
        public static Guid selectedDeckId;

        public static void createObj(Dictionary<string, Dictionary<string, GameObject>> components) {
            VIEW = new BestiaryViewDistributor(components);

            selectedDeckId = ClientMetadata.plantsGuid;
            changeDeckToList("plants");

               

        }




        public static void showInfoByCardId(string cardId) {

            VIEW.cardInfoRender.clear();

            // The Guid constructor parses the text id; the info side is then filled from the
            // currently selected deck, not from any deck named in the id.
            Guid cardIdGuid = new Guid(cardId);
             
            VIEW.cardInfoRender.fillInfoSide(selectedDeckId, cardIdGuid);
             
        }
        

        /// <summary>
        /// Only "plants" and "undead" change the selection. Any other non-null name keeps the
        /// previous deck but still clears and re-renders it.
        /// </summary>
        public static void changeDeckToList(string deckName) {
            if (deckName == null) {
                return;
            }

            if( deckName == "plants") {
                selectedDeckId = ClientMetadata.plantsGuid;
            }
            if( deckName == "undead") {
                selectedDeckId = ClientMetadata.undeadGuid;
            }

            VIEW.cardListRender.clear();

     
            // The info panel is cleared too, so it does not keep showing a card from the deck
            // being left.
            VIEW.cardInfoRender.clear();

            VIEW.cardListRender.render(selectedDeckId);
        }


        public static void filterCardList(string text) {
            VIEW.cardListRender.filterList(text);
        }


    }
}

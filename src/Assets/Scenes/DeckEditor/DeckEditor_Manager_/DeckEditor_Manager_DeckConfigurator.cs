/*
 * Counts how many copies of each card id are picked for a new deck. start replaces the dictionary
 * with an empty one and must precede addOne and removeOne. A count exists only while it is above
 * zero.
 */
using System.Collections.Generic;
using System;
using Kernel;

namespace Assets.Scenes.DeckEditor.DeckEditor_Manager_ {
    class DeckEditor_Manager_DeckConfigurator {

        private Dictionary<Guid, int> newDeck;


        public void start() {
            newDeck = new Dictionary<Guid, int>();
        }

        /// <summary>
        /// Example: two calls for the same id leave its count at 2.
        /// </summary>
        public void addOne(Guid cardId) {
            if (!newDeck.ContainsKey(cardId)) {
                newDeck.Add(cardId, 0);
            }

            newDeck[cardId]++;
        }

        public void removeOne(Guid cardId) {
            if (newDeck.ContainsKey(cardId)) {
                newDeck[cardId]--;
                // Removing the entry at zero keeps ids with no copies out of the dictionary. Ids
                // that are not present are ignored.
                if (newDeck[cardId] == 0) {
                    newDeck.Remove(cardId);
                }

            }
        }

    }
}

/*
 * A deck's id and display name, made by Deck's constructor from the server's fields and read only
 * through the getters. InitializerStatics keys decks by getDeckId.
 */
using System;

namespace Kernel.Deck_ {
    public class DeckInfo {
        private Guid deckId;
        private string displayName;

        public DeckInfo(Guid deckId, string displayName) {
            this.deckId = deckId;
            this.displayName = displayName;
        }

        public Guid getDeckId() {
            return deckId;
        }

        public string getDisplayName() {
            return displayName;
        }
    }
}

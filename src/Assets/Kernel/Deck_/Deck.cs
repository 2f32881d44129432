using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.Deck_ {
    /// <summary>
    /// A deck as the server describes it: {id, displayName, hero, cards: [...]}. The cards are kept
    /// by id, in the server's order.
    /// </summary>
    public class Deck {
        public DeckInfo info;
        public Hero hero;
        public Dictionary<Guid, Card> cards;

        [JsonConstructor]
        public Deck(Guid id, string displayName, Hero hero, List<Card> cards) {
            info = new DeckInfo(id, displayName);
            this.hero = hero;
            this.cards = cards.ToDictionary(card => card.id);
        }
    }
}

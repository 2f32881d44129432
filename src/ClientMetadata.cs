using Kernel.Deck_;
using System;
using System.Collections.Generic;

/// <summary>
/// What the client keeps between scenes: the card data and the user's decks from the server, and
/// what one scene leaves for the next.
/// </summary>
public static class ClientMetadata {
    public static Guid plantsGuid;
    public static Guid undeadGuid;
    public static Dictionary<Guid, Deck> decks = new Dictionary<Guid, Deck>();
    public static UserInfo userInfo = new UserInfo();

    public static Guid beforeGame_selectedDeckId;
    public static MatchEndType matchEndWindow;
    public static bool isRegistrationSuccessful;

    public static Deck getDeckByDeckId(Guid deckId) {
        return decks[deckId];
    }

    public static Hero getHeroByDeckId(Guid deckId) {
        return getDeckByDeckId(deckId).hero;
    }

    public class UserInfo {
        public UserDecks decks = new UserDecks();
    }

    public class UserDecks {
        public Dictionary<Guid, Deck> value = new Dictionary<Guid, Deck>();
    }
}

using Kernel.ServerCommunication.CARDS;
using Kernel.ServerCommunication.OBTAIN_USER_CAUSE_INFO_ABOUT_DECK;
using System.Linq;

namespace Kernel {
    /// <summary>
    /// Fills ClientMetadata from the server: the faction decks with their cards, then the user's
    /// decks. An answer with an error leaves what was there.
    /// </summary>
    public static class InitializerStatics {
        public static void initializeAfterAuthorization() {
            API.callCards(new CARDS_Input(), onCards);
            API.callObtainUserCauseInfoAboutDeck(new OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Input(), onUserDecks);
        }

        private static void onCards(CARDS_Output output) {
            if (output.message.type == MESSAGE_TYPE.ERROR) {
                return;
            }
            ClientMetadata.plantsGuid = output.plantsDeckId;
            ClientMetadata.undeadGuid = output.undeadDeckId;
            ClientMetadata.decks = output.decks.ToDictionary(deck => deck.info.getDeckId());
        }

        private static void onUserDecks(OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Output output) {
            if (output.message.type == MESSAGE_TYPE.ERROR) {
                return;
            }
            ClientMetadata.userInfo.decks.value = output.deckIds.ToDictionary(deckId => deckId, ClientMetadata.getDeckByDeckId);
        }
    }
}

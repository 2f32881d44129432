/*
 * The user's deck ids, which InitializerStatics resolves against ClientMetadata's decks one by
 * one.
 */
using System;
using System.Collections.Generic;

namespace Kernel.ServerCommunication.OBTAIN_USER_CAUSE_INFO_ABOUT_DECK {
    public class OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Output : Output {
        public List<Guid> deckIds;
    }
}

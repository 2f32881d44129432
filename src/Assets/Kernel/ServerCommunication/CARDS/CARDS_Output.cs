/*
 * The cards call's answer: both faction deck ids and the decks, which InitializerStatics stores in
 * ClientMetadata.
 */
using Kernel.Deck_;
using System;
using System.Collections.Generic;

namespace Kernel.ServerCommunication.CARDS {
    public class CARDS_Output : Output {
        public Guid plantsDeckId;
        public Guid undeadDeckId;
        public List<Deck> decks;
    }
}

using System;
using System.Collections.Generic;

namespace Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players {
    /// <summary>
    /// One side of the match: its deck, phase, health, mithril, the card ids in its hand and its
    /// minions on the field.
    /// </summary>
    public interface IPlayer {
        Guid selectedDeckId { get; }
        GAME_PHASE_TYPE phase { get; }
        int health { get; }
        int money { get; }
        List<Guid> cardsInHand { get; }
        List<Minion> minions { get; }
    }
}

/*
 * One side's state in a gameState message. Settable properties let Json.NET fill them from the
 * JSON, while code that holds an IPlayer sees only getters. The values are whatever the latest
 * message carried.
 */
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;
using System;
using System.Collections.Generic;

namespace Kernel.ServerCommunication.WebSocket_Messages {
    public class Player : IPlayer {
        public Guid selectedDeckId { get; set; }
        public GAME_PHASE_TYPE phase { get; set; }
        public int health { get; set; }
        public int money { get; set; }
        public List<Guid> cardsInHand { get; set; }
        public List<Minion> minions { get; set; }
    }
}

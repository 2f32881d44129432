using System;

namespace Kernel.ServerCommunication.WebSocket_Messages {
    /// <summary>
    /// A card played onto the field: where it stands, its current numbers, and whether it may
    /// still move this round.
    /// </summary>
    public class Minion {
        public Guid id;
        public Guid cardId;
        public ENTITY_ON_FIELD_LOCATION_TYPE location;
        public int letter;
        public int attack;
        public int health;
        public bool isAvailable;
    }
}

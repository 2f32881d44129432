using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces;
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;

namespace Kernel.ServerCommunication.WebSocket_Messages {
    /// <summary>
    /// The server's "gameState" message, read as it comes.
    /// </summary>
    public class GameState : IGameToClient {
        public Player playerI;
        public Player playerEnemy;

        IPlayer IGameToClient.playerI => playerI;
        IPlayer IGameToClient.playerEnemy => playerEnemy;
    }
}

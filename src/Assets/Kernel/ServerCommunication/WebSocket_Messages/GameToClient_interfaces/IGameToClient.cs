using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;

namespace Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces {
    /// <summary>
    /// One state of the match as the server sends it: both sides.
    /// </summary>
    public interface IGameToClient {
        IPlayer playerI { get; }
        IPlayer playerEnemy { get; }
    }
}

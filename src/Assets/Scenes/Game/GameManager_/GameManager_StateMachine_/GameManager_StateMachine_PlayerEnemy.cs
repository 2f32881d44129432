using Assets.Scenes.Game.GameManager_.VIEW;
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;
using System;

namespace Assets.Scenes.Game.GameManager_.GameManager_StateMachine_ {
    /// <summary>
    /// The enemy's side: its hand back up, its minions. Starts with the state it was first seen in.
    /// </summary>
    class GameManager_StateMachine_PlayerEnemy : GameManager_StateMachine_Player {
        public GameManager_StateMachine_PlayerEnemy(ViewDistributor VIEW, Guid deckId, IPlayer player) : base(VIEW.enemyHand, VIEW.enemyMinions, deckId) {
            this.player = player;
        }
    }
}

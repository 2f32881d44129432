using Assets.Scenes.Game.GameManager_.VIEW;
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;
using System;

namespace Assets.Scenes.Game.GameManager_.GameManager_StateMachine_ {
    /// <summary>
    /// One side of the match: its deck, its last state, and its hand and minions redrawn from it.
    /// </summary>
    class GameManager_StateMachine_Player {
        public IPlayer player;
        public Guid deckId;
        private CardsInHand_VIEW hand;
        private MinionsOnField_VIEW minions;

        protected GameManager_StateMachine_Player(CardsInHand_VIEW hand, MinionsOnField_VIEW minions, Guid deckId) {
            this.hand = hand;
            this.minions = minions;
            this.deckId = deckId;
        }

        public void rerender(IPlayer player) {
            this.player = player;
            hand.render(deckId, player.cardsInHand);
            minions.render(deckId, player.minions);
        }
    }
}

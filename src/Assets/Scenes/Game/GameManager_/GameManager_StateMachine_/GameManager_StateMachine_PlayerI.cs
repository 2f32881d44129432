using Assets.Scenes.Game.GameManager_.VIEW;
using System;

namespace Assets.Scenes.Game.GameManager_.GameManager_StateMachine_ {
    /// <summary>
    /// My side: my hand face up, my minions.
    /// </summary>
    class GameManager_StateMachine_PlayerI : GameManager_StateMachine_Player {
        public GameManager_StateMachine_PlayerI(ViewDistributor VIEW, Guid deckId) : base(VIEW.myHand, VIEW.myMinions, deckId) {
        }
    }
}

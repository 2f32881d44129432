/*
 * Applies each game state received for the match to the views. The first call with both players
 * present builds the enemy's state object and draws both heroes. Every call then re-renders both
 * players, closes the card detail popup and refreshes health and money. Panel changes for the
 * phase run only when the local player's phase differs from the one last seen. The state is stored
 * last, so the setup step is skipped on later calls.
 */
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces;
using Kernel.ServerCommunication.WebSocket_Messages.GameToClient_interfaces.Players;
using System;
using Assets.Scenes.Game.GameManager_.VIEW;
using Kernel;

namespace Assets.Scenes.Game.GameManager_.GameManager_StateMachine_ {
    class GameManager_StateMachine {
        /// <summary>
        /// Last applied state. It stays null until start has run once, which marks the one-time
        /// setup.
        /// </summary>
        private IGameToClient state;
        private ViewDistributor VIEW;

        public GameManager_StateMachine_PlayerI I;
        /// <summary>
        /// Starts at the enum's default value, so a first state in that same phase runs no phase
        /// branch.
        /// </summary>
        public GAME_PHASE_TYPE stepPhaseI;
        public GameManager_StateMachine_PlayerEnemy enemy;
        private GAME_PHASE_TYPE stepPhaseEnemy;

        public GameManager_StateMachine(ViewDistributor VIEW) {
            this.VIEW = VIEW;
            state = null;
            stepPhaseI = default(GAME_PHASE_TYPE);
            stepPhaseEnemy = default(GAME_PHASE_TYPE);

            // The local deck id is taken from what was chosen before the game, not from the server
            // state.
            Guid myDeckId = ClientMetadata.beforeGame_selectedDeckId;
            I = new GameManager_StateMachine_PlayerI(this.VIEW, myDeckId);
        }
        public void start(IGameToClient newState) {
             
            if(state == null) {
                if(newState.playerI != null && newState.playerEnemy != null) {
                    Guid enemyDeckId = newState.playerEnemy.selectedDeckId;
                    enemy = new GameManager_StateMachine_PlayerEnemy(this.VIEW, enemyDeckId, newState.playerEnemy);

                    VIEW.canvas.renderHeroes(ClientMetadata.beforeGame_selectedDeckId, enemyDeckId );
                }
            }
              
            I.rerender(newState.playerI);
            enemy.rerender(newState.playerEnemy);

            VIEW.moreInfoCard.destroyMoreInfoCard();

            changeAllNumberOnField();

            GAME_PHASE_TYPE phaseI =   newState.playerI.phase;
            GAME_PHASE_TYPE phaseEnemy = newState.playerEnemy.phase;

            // Comparing with the stored phase stops the panels being reset on every update within
            // one phase. The enemy phase is also recorded only here.
            if (stepPhaseI != phaseI) {
                stepPhaseI = phaseI;
                stepPhaseEnemy = phaseEnemy;
                // Wait hides the tiles, attack also hides the portal area, and protection shows
                // it. Any other phase value only updates the stored phases.
                switch (phaseI) {
                    case GAME_PHASE_TYPE.wait:
                        VIEW.phaseButton_VIEW.showWaitPhase();
                        VIEW.field.hidingTiles();
                        break;

                    case GAME_PHASE_TYPE.attack:
                        VIEW.phaseButton_VIEW.showAttackPhase();
                        VIEW.field.hidingPortalArea();
                        VIEW.field.hidingTiles();
                        break;

                    case GAME_PHASE_TYPE.protection:
                        VIEW.phaseButton_VIEW.showProtectionPhase();
                        VIEW.field.showPortalArea();
                        break;
                }
            }
           

            state = newState;
        }


        public void changeAllNumberOnField() {
            // Reads from the player objects, so it must run after the enemy object has been built
            // during setup.
            int myHealth = I.player.health;
            int myMoney = I.player.money;

            int enemyHealth = enemy.player.health;
            int enemyMoney = enemy.player.money;

            VIEW.canvas.changeAllNumbers(myHealth, myMoney, enemyHealth,enemyMoney);
             
        }
       

    }
}

/*
 * A player's phase in the match, as IPlayer.phase reports it.
 */
namespace Kernel {
    public enum GAME_PHASE_TYPE {
        wait,
        attack,
        protection
    }
}

namespace Kernel.ServerCommunication.OBTAIN_USER_CAUSE_INFO_ABOUT_DECK {
    /// <summary>
    /// The call asks for the signed-in user's decks and takes no values.
    /// </summary>
    public class OBTAIN_USER_CAUSE_INFO_ABOUT_DECK_Input {
    }
}

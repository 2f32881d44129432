namespace Kernel.ServerCommunication.CARDS {
    /// <summary>
    /// The call asks for all the card data and takes no values.
    /// </summary>
    public class CARDS_Input {
    }
}

namespace Kernel.ServerCommunication {
    /// <summary>
    /// What every server answer has; the calls' outputs add their data to it.
    /// </summary>
    public class Output {
        public Message message;
    }
}

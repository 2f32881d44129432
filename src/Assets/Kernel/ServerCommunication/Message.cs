namespace Kernel.ServerCommunication {
    /// <summary>
    /// The part of every server answer that tells whether it carries data or an error.
    /// </summary>
    public class Message {
        public MESSAGE_TYPE type;
        public string description;
    }
}

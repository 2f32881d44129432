namespace Kernel.ServerCommunication.REGISTRATION_ {
    /// <summary>
    /// Only the message: ERROR "duplicateLogin" for a taken login, else WITH_DATA.
    /// </summary>
    public class REGISTRATION_Output : Output {
    }
}

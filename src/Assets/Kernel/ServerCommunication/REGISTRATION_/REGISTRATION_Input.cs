/*
 * The registration form's values, serialized by API as the JSON body of the registration call.
 */
namespace Kernel.ServerCommunication.REGISTRATION_ {
    public class REGISTRATION_Input {
        public string nick;
        public string login;
        public string password;
        public string firstName;
        public string lastName;
    }
}

using Newtonsoft.Json;

namespace Kernel.Deck_ {
    public class Hero {
        [JsonProperty]
        private string avatar;

        /// <summary>
        /// The sprite's name under Resources/Images/CardAvatars.
        /// </summary>
        public string getAvatar() {
            return avatar;
        }
    }
}

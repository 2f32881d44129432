/*
 * One card as the server's JSON gives it. JsonProperty lets Json.NET fill the private description,
 * which is read through getDescription.
 */
using Newtonsoft.Json;
using System;

namespace Kernel.Deck_ {
    public class Card {
        public Guid id;
        public string name;
        public string avatar;
        public int cost;
        public int attack;
        public int health;

        [JsonProperty]
        private string description;

        public string getDescription() {
            return description;
        }
    }
}

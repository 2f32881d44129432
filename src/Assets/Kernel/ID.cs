using System.Collections.Generic;

namespace Kernel {
    /// <summary>
    /// Object names that carry what an object stands for: a type ("MyCard", "EnemyMinion", "portal")
    /// and an id, so that a behaviour can read them back from its object's name.
    /// </summary>
    public static class ID {
        private const string prefix = "ID";
        private const char separator = '#';

        public static string getNewId(string type, string id) {
            return string.Join(separator, prefix, type, id);
        }

        /// <summary>
        /// "Type" and "Guid" for a name made by getNewId; an empty map for any other name.
        /// </summary>
        public static Dictionary<string, string> getIdInfo(string name) {
            Dictionary<string, string> idInfo = new Dictionary<string, string>();
            string[] parts = name.Split(separator);
            if (parts.Length == 3 && parts[0] == prefix) {
                idInfo.Add("Type", parts[1]);
                idInfo.Add("Guid", parts[2]);
            }
            return idInfo;
        }
    }
}

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LiveScoreServer.Data.API_Server
{
    /// <summary>
    /// Reads the values of one JSON command line. A line that does not parse, or a key that is
    /// missing or of another type, gives the type's default (null, 0, false), so a receiver falls
    /// through to its default branch instead of throwing.
    /// </summary>
    public static class JSONController
    {
        /// <summary>The name of the command, from the member "Command".</summary>
        public static string GetCommand(string json)
        {
            return GetString(json, "Command");
        }

        public static string GetString(string json, string key)
        {
            JToken token = GetToken(json, key);
            return token == null || token.Type == JTokenType.Null ? null : token.ToString();
        }

        public static int GetInt32(string json, string key)
        {
            try
            {
                JToken token = GetToken(json, key);
                return token == null ? 0 : token.Value<int>();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static bool GetBoolean(string json, string key)
        {
            try
            {
                JToken token = GetToken(json, key);
                return token != null && token.Value<bool>();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>One JSON line: the command name under "Command", then the message's data.</summary>
        public static string Serialize(string command, object data)
        {
            JObject message = data == null ? new JObject() : JObject.FromObject(data);
            message.AddFirst(new JProperty("Command", command));
            return message.ToString(Formatting.None);
        }

        private static JToken GetToken(string json, string key)
        {
            try
            {
                JObject obj = JObject.Parse(json);
                return obj[key];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

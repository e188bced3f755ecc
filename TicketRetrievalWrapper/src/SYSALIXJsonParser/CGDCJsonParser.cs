using System.Linq;
using Newtonsoft.Json.Linq;

namespace SYSALIXJsonParser
{
    // Reads a JSON document by a JSONPath pattern such as ticket.coupons[*]; malformed JSON throws.
    public class CGDCJsonParser
    {
        public int GetObjectCount(string json, string pattern)
            { return JToken.Parse(json).SelectTokens(pattern).Count(); }

        public bool CheckIfPropertyExist(string json, string pattern)
            { return JToken.Parse(json).SelectTokens(pattern).Any(); }

        public string GetValueOfTypeString(string json, string pattern)
            { return (string)JToken.Parse(json).SelectToken(pattern); }
    }
}

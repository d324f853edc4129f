using Newtonsoft.Json;

namespace BRADEBEX.Droid.Models
{
    /// <summary>
    /// OAuth 2.0 token reply; the JSON names are fixed by that standard.
    /// </summary>
    public class cTokenRespond
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        [JsonProperty("token_type")]
        public string TokenType { get; set; }
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
    }
}

namespace BRADEBEX.Droid.Models
{
    /// <summary>
    /// The access token kept on the device and sent as the Bearer credential.
    /// </summary>
    public class cToken
    {
        public string AccessToken { get; set; }

        public cToken()
        {
        }

        public cToken(cTokenRespond respond)
        {
            AccessToken = respond.AccessToken;
        }
    }
}

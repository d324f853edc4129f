namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// The user's profile as the server holds it; IsModified tells whether it differs from the
    /// one stored on the device.
    /// </summary>
    public class cUserinfoRespond : cUserProfile
    {
        public bool IsModified { get; set; }
    }
}

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Reply to a new account request.
    /// </summary>
    public class cRegisterUserRespond : cRespond
    {
    }
}

/*
 * Adds a success flag, an error code and an error message to the user profile fields.
 */
namespace BRADEBEX.Droid.Model
{
    public class cUserLoginRespond: cUserProfile
    {
        public bool IsSuccess { get; set; }
        public string ErrCode { get; set; }
        public string ErrMessage { get; set; }
    }
}

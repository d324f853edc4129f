/*
 * Holds a success flag with an error code and message.
 */
namespace BRADEBEX.Droid.Model
{
    public class cRespond
    {
        public bool IsSuccess { get; set; }
        public string ErrCode { get; set; }
        public string ErrMessage { get; set; }

    }
}

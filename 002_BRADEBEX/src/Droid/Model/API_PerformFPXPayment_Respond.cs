/*
 * Holds a success flag with an error code and message, and no logic.
 */
namespace BRADEBEX.Droid.Model
{
    public class API_PerformFPXPayment_Respond
    {
        public bool IsSuccess { get; set; }
        public string ErrCode { get; set; }
        public string ErrMessage { get; set; }
    }
}

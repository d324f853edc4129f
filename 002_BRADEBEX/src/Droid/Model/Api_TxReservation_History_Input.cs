/*
 * Carries only a transaction id.
 */
namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservation_History_Input
    {
        public int TxId { get; set; }
    }
}

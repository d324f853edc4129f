/*
 * Carries a transaction id and the id of one detail within it.
 */
namespace BRADEBEX.Droid.Model
{
    public class cTxReservationCheckInInput
    {
        public int TxId { get; set; }
        public int TxDetailId { get; set; }

    }
}

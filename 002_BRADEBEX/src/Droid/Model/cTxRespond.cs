/*
 * Holds a success flag, a reservation number, an error code and message, and a transaction id.
 */
using System;

namespace BRADEBEX.Droid.Model
{
   public class cTxRespond
    {
        public bool IsSuccess { get; set; }
        public String RerservationNo { get; set; }
        public string ErrCode { get; set; }
        public string ErrMessage { get; set; }
        public int TxId { get; set; }
    }
}

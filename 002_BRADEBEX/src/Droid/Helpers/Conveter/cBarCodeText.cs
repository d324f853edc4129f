using BRADEBEX.Droid.Model;
using Newtonsoft.Json;

namespace BRADEBEX.Droid.Helpers.Conveter
{
    /// <summary>
    /// What the reservation's QR code carries: the check-in keys of the vehicle line and the
    /// vehicle's registration and chassis numbers.
    /// </summary>
    public class cBarCodeText : cTxReservationCheckInInput
    {
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }

        public cBarCodeText(cTxReservationList reservation)
        {
            TxId = reservation.TxId;
            TxDetailId = reservation.TxDetailId;
            RegistrationNo = reservation.RegistrationNo;
            ChassisNo = reservation.ChassisNo;
        }

        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}

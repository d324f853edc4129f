/*
 * Collects a reservation's inputs, derives GST and the total whenever they are read, and copies
 * everything into one of two outgoing shapes. GSTAmount and TotalAmount have no setters, so they
 * always follow the current InspectionAmount, ProcessingFee and GstPercent. toTxReservation_New
 * also copies the client host fields, SessionId and the GST rate, which toTxReservation_AddVehicle
 * leaves out.
 */
using BRADEBEX.Droid.Class;

namespace BRADEBEX.Droid.Model
{
    public class cTxReservationInput
    {
        public int TxId { get; set; }
        public char TxType { get; set; }
        public decimal PremierRate { get; set; }
        public short PremierQty { get; set; }
        public decimal PremierAmount { get; set; }
        public string SessionId { get; set; }
        public int UserId { get; set; }
        public decimal InspectionAmount { get; set; }
        public decimal ProcessingFee { get; set; }
        public double GstPercent { get; set; }
        public decimal GSTAmount
        {
            get
            {
                // The base is InspectionAmount plus whatever
                // GlobalVariable.IsProcessingFeesIncluded returns for the fee. The base is
                // converted to double, multiplied by GstPercent/100 and cast back, so the result
                // carries double rounding; an inspection amount of 90 with a returned 10 at
                // GstPercent 6 gives 100 × 0.06 = 6.
                return (decimal)((double)(this.InspectionAmount + GlobalVariable.IsProcessingFeesIncluded(this.ProcessingFee)) * (this.GstPercent / 100));
            }
        }
        /// <summary>
        /// Adds ProcessingFee directly rather than the helper's value, so the GST base and the
        /// total can treat the fee differently.
        /// </summary>
        public decimal TotalAmount { get { return this.GSTAmount + this.ProcessingFee + this.InspectionAmount; } }
        public string ClientAgent { get; set; }
        public string ClientHostAddress { get; set; }
        public string ClientHostName { get; set; }
        public Api_TxReservationDetail TxReservationDetail { get; set; }
        public Api_TxReservation_New toTxReservation_New()
        {
            Api_TxReservation_New tx = new Api_TxReservation_New()
            {
                ClientAgent = ClientAgent,
                ClientHostAddress = ClientHostAddress,
                ClientHostName = ClientHostName,
                GSTAmount = this.GSTAmount,
                GSTRate = (decimal)GstPercent,
                InspectionAmount = InspectionAmount,
                PremierAmount = PremierAmount,
                PremierQty = PremierQty,
                PremierRate = PremierRate,
                ProcessingFee = ProcessingFee,
                TotalAmount = this.TotalAmount,
                SessionId = SessionId,
                TxId = TxId,
                ReservationDetail = this.TxReservationDetail,
                TxType = TxType,
                UserId = UserId
            };
            return tx;
        }
        public Api_TxReservation_AddVehicle toTxReservation_AddVehicle()
        {
            Api_TxReservation_AddVehicle tx = new Api_TxReservation_AddVehicle()
            {
                GSTAmount = this.GSTAmount,
                InspectionAmount = InspectionAmount,
                PremierAmount = PremierAmount,
                TotalAmount = this.TotalAmount,
                PremierQty = PremierQty,
                PremierRate = PremierRate,
                ProcessingFee = ProcessingFee,
                TxId = TxId,
                ReservationDetail = this.TxReservationDetail,
                TxType = TxType,
                UserId = UserId
            };
            return tx;
        }
    }
}

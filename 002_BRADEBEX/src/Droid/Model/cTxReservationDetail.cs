/*
 * Holds one vehicle's reservation detail: identifiers, classification ids, seat, owner and
 * attendee contact data, branch and slot. Unlike Api_TxReservationDetail it uses the names
 * BDMTypeId and UsageTypeId, keeps the expiry date and slot as strings, and has no inspection
 * lists.
 */
namespace BRADEBEX.Droid.Model
{
    public class cTxReservationDetail
    {
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }
        public string EngineNo { get; set; }
        public int VehicleCategoryId { get; set; }
        public int BDMTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int UsageTypeId { get; set; }
        public int LaneCategoryId { get; set; }
        public int SequenceNo { get; set; }
        public short SeatNo { get; set; }
        public string OwnerName { get; set; }
        public string OwnerICNo { get; set; }
        public string OwnerContactNo { get; set; }
        public int BranchId { get; set; }
        public string DiskExpiryDate { get; set; }
        public string ReservationSlot { get; set; }
        public bool IsOwner { get; set; }
        public string AttendeeName { get; set; }
        public string AttendeeICNo { get; set; }
        public string AttendeeContactNo { get; set; }
    }
}

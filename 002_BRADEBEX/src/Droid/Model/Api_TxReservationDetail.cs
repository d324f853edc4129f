/*
 * Holds one vehicle's reservation detail: identifiers, category and class ids, owner and attendee
 * contact data, branch, slot, a status character, and two lists for inspections and inspection
 * reasons. The expiry date and the reservation slot are strings here, unlike the DateTime fields
 * in Api_TxReservation_HistoryDetail, so any date formatting has to happen before they are set.
 */
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservationDetail
    {
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }
        public string EngineNo { get; set; }
        public int VehicleCategoryId { get; set; }
        public int VehicleTypeId { get; set; }
        public int BodyTypeId { get; set; }
        public int UsageClassId { get; set; }
        public int LaneCategoryId { get; set; }
        public int SequenceNo { get; set; }
        public short SeatNo { get; set; }
        public string OwnerName { get; set; }
        public string OwnerICNo { get; set; }
        public string OwnerContactNo { get; set; }
        public int MakerId { get; set; }
        public string Model { get; set; }
        public int EngineCapacity { get; set; }
        public int FuelTypeId { get; set; }
        public int YearMade { get; set; }
        public string OwnerAddress1 { get; set; }
        public string OwnerAddress2 { get; set; }
        public string OwnerCity { get; set; }
        public string OwnerPostcode { get; set; }
        public int OwnerStateId { get; set; }
        public string DiscExpiryDate { get; set; }
        public int BranchId { get; set; }
        public string ReservationSlot { get; set; }
        public bool IsOwner { get; set; }
        public string AttendeeName { get; set; }
        public string AttendeeICNo { get; set; }
        public string AttendeeContactNo { get; set; }
        public char Status { get; set; }
        /// <summary>
        /// The inspection list uses cInspection, which carries a name as well as the id and price,
        /// rather than Api_TxReservationInspection.
        /// </summary>
        public List<cInspection> ReservationInspections { get; set; }
        public List<InspectionReasonInput> ReservationInspectionReasons { get; set; }
    }
}

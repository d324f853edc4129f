/*
 * Describes one vehicle within a past reservation and turns it into rows for display.
 * ReservationInspectionsToString joins the inspection names into one comma-separated string, and
 * toDisplayList builds an ordered list of cListDetail rows, where true marks a section header with
 * an empty value and false marks a label and value pair. The rows follow a fixed order: vehicle
 * details, then the inspection with its branch and slot, then the particulars of whoever attends.
 */
using System;
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class Api_TxReservation_HistoryDetail
    {
        public int TxDetailId { get; set; }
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
        public DateTime? DiskExpiryDate { get; set; }
        public int BranchId { get; set; }
        public DateTime ReservationSlot { get; set; }
        public bool IsOwner { get; set; }
        public string AttendeeName { get; set; }
        public string AttendeeICNo { get; set; }
        public string AttendeeContactNo { get; set; }
        public string VehicleCategoryName { get; set; }
        public string BDMTypeName { get; set; }
        public string BodyTypeName { get; set; }
        public string UsageTypeName { get; set; }
        public string BranchName { get; set; }
        public List<Api_TxReservation_HistoryInspection> ReservationInspections { get; set; }
        /// <summary>
        /// Prefixes each name with a comma and then drops the first character; names A and B give
        /// ",A,B" and then "A,B". ReservationInspections must not be null, because foreach over
        /// null throws.
        /// </summary>
        public string ReservationInspectionsToString()
        {
            string InspectionsStr = "";
            foreach (var itm in this.ReservationInspections)
            {
                InspectionsStr = InspectionsStr + "," + itm.InspectionTypeName;
            }
            // The length check is needed because Substring(1) on the empty string, which is the
            // result when there are no inspections, would throw.
            return InspectionsStr.Length > 0 ? InspectionsStr.Substring(1) : InspectionsStr;
        }
        public List<cListDetail> toDisplayList()
        {
            var item = new List<cListDetail>();
            // Header rows pass an empty value and true; every other row passes false with the text
            // to show.
            item.Add(new cListDetail(Resource.String.vehicle_details, "", true));
            item.Add(new cListDetail(Resource.String.regno, RegistrationNo, false));
            item.Add(new cListDetail(Resource.String.chassis_number, ChassisNo, false));
            item.Add(new cListDetail(Resource.String.engine_number, EngineNo, false));
            item.Add(new cListDetail(Resource.String.vehicle_category, VehicleCategoryName, false));
            item.Add(new cListDetail(Resource.String.vehicle_type, BDMTypeName, false));
            item.Add(new cListDetail(Resource.String.body_type, BodyTypeName, false));
            item.Add(new cListDetail(Resource.String.usage_class, UsageTypeName, false));
            // SeatNo is a short, so it is turned into text here.
            item.Add(new cListDetail(Resource.String.seatno, SeatNo.ToString(), false));
            item.Add(new cListDetail(Resource.String.ownername, OwnerName, false));
            item.Add(new cListDetail(Resource.String.owneric, OwnerICNo, false));
            item.Add(new cListDetail(Resource.String.ownercontactno, OwnerContactNo, false));
            item.Add(new cListDetail(Resource.String.inspection, "", true));
            item.Add(new cListDetail(Resource.String.inspectiontype, ReservationInspectionsToString(), false));
            item.Add(new cListDetail(Resource.String.branch, BranchName, false));
            // Shows a two-digit day, the abbreviated month name, a four-digit year and the
            // abbreviated weekday in parentheses, using the current culture's names.
            item.Add(new cListDetail(Resource.String.date, ReservationSlot.Date.ToString("dd MMM yyyy (ddd)"), false));
            // Uses a 12-hour clock with an AM/PM designator, lower-cased so it reads like 09:30am.
            item.Add(new cListDetail(Resource.String.time, ReservationSlot.ToString("hh:mmtt").ToLower(), false));
            item.Add(new cListDetail(Resource.String.particular, "", true));
            // When IsOwner is true the owner's name, IC and contact number are shown as the
            // particulars, otherwise the attendee's; the next two rows make the same choice.
            item.Add(new cListDetail(Resource.String.name, IsOwner ? OwnerName : AttendeeName, false));
            item.Add(new cListDetail(Resource.String.ic, IsOwner ? OwnerICNo : AttendeeICNo, false));
            item.Add(new cListDetail(Resource.String.contactno, IsOwner ? OwnerContactNo : AttendeeContactNo, false));
            return item;
        }
    }
}

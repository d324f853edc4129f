/*
 * Turns one booked vehicle into the rows of a summary list. toDisplayList reads vehicle,
 * inspection and attendee data from basicdata.TxReservationDetail, and the display names of the
 * chosen entries from this object's own fields. It then emits sections in a fixed order: vehicle,
 * inspections, optional reasons, branch with date and time, and the person attending. Section
 * headers use resource ids with IsHeader set, while inspection and reason rows use text titles.
 */
using System;
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One booked vehicle in the cart: the submitted reservation with the names of its chosen list
    /// entries, kept for display.
    /// </summary>
    public class cReservationForSum
    {
        public string ReservationNo { get; set; }
        public cTxReservationInput basicdata { get; set; }
        public string BranchName { get; set; }
        public string[] Inspection { get; set; }
        public DateTime reservatioSlot { get; set; }
        public string BDM { get; set; }
        public string BodyType { get; set; }
        public string Category { get; set; }
        public string Usage { get; set; }
        public string[] Reason { get; set; }
        public string FuelTypeName { get; set; }
        public string MakerName { get; set; }
        public string OwnerStateName { get; set; }

        public List<cListDetail> toDisplayList()
        {
            // basicdata and its TxReservationDetail must be set before this call, because every
            // vehicle and attendee row reads from detail.
            Api_TxReservationDetail detail = basicdata.TxReservationDetail;
            List<cListDetail> item = new List<cListDetail>();

            item.Add(new cListDetail(Resource.String.RequestInfo_Vehicle, "", true));
            // Only the registration row is skipped when it is empty; the chassis, engine and other
            // rows are added even when their value is null or empty.
            if (!string.IsNullOrEmpty(detail.RegistrationNo))
                item.Add(new cListDetail(Resource.String.RequestInfo_RegistrationNo, detail.RegistrationNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_ChassisNo, detail.ChassisNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_EngineNo, detail.EngineNo));
            item.Add(new cListDetail(Resource.String.RequestInfo_Maker, MakerName));
            item.Add(new cListDetail(Resource.String.RequestInfo_ModelNama, detail.Model));
            item.Add(new cListDetail(Resource.String.RequestInfo_EngineCapicity, detail.EngineCapacity.ToString()));
            item.Add(new cListDetail(Resource.String.RequestInfo_FuelType, FuelTypeName));
            item.Add(new cListDetail(Resource.String.RequestInfo_Category, Category));
            item.Add(new cListDetail(Resource.String.RequestInfo_BDM, BDM));
            item.Add(new cListDetail(Resource.String.RequestInfo_Usage, Usage));
            item.Add(new cListDetail(Resource.String.RequestInfo_Body, BodyType));
            item.Add(new cListDetail(Resource.String.RequestInfo_YearMade, detail.YearMade.ToString()));
            item.Add(new cListDetail(Resource.String.RequestInfo_OwnerName, detail.OwnerName));
            item.Add(new cListDetail(Resource.String.RequestInfo_State, OwnerStateName));

            item.Add(new cListDetail(Resource.String.InspectionInfo_Inspection, "", true));
            // Each inspection becomes a text-titled row with its price, and "RM 0.00" keeps two
            // decimals, so 45.5 shows as "RM 45.50".
            detail.ReservationInspections.ForEach(x => item.Add(new cListDetail(x.InspectionName, x.InspectionPrice.ToString("RM 0.00"))));
            // Reason must not be null. An empty array drops the whole section, header included,
            // and each reason becomes a title-only row because Detail stays null.
            if (Reason.Length > 0)
            {
                item.Add(new cListDetail(Resource.String.InspectionInfo_SELECTED_REASON, "", true));
                Array.ForEach(Reason, x => item.Add(new cListDetail(x)));
            }

            item.Add(new cListDetail(Resource.String.BranchLabel, "", true));
            item.Add(new cListDetail(Resource.String.RequestInfo_Branch, BranchName));
            item.Add(new cListDetail(Resource.String.DateLabel_Date, reservatioSlot.ToString("dd MMM yyyy (ddd)")));
            // Under a culture with AM and PM designators, 14:05 formats as "02:05PM", and ToLower
            // turns it into "02:05pm".
            item.Add(new cListDetail(Resource.String.DateLabel_Time, reservatioSlot.ToString("hh:mmtt").ToLower()));

            item.Add(new cListDetail(Resource.String.Label_Representation, "", true));
            // IsOwner picks the owner's name, IC and phone for all three rows; otherwise the
            // attendee's fields fill them.
            item.Add(new cListDetail(Resource.String.Representation_Name, detail.IsOwner ? detail.OwnerName : detail.AttendeeName));
            item.Add(new cListDetail(Resource.String.Representation_IC, detail.IsOwner ? detail.OwnerICNo : detail.AttendeeICNo));
            item.Add(new cListDetail(Resource.String.Representation_PhoneNo, detail.IsOwner ? detail.OwnerContactNo : detail.AttendeeContactNo));
            return item;
        }
    }
}

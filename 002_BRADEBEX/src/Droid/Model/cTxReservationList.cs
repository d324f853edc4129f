/*
 * Describes a booked vehicle reservation with its inspection types and turns it into display rows.
 * toDisplayList emits section headers and label and value rows in a fixed order, and then looks up
 * which documents the chosen inspections need. That lookup reads three shared lists on
 * GlobalVariable: inspection types matched by code, inspection categories linked by ParentId, and
 * inspection documents linked to those categories. Those lists must be loaded and InspectionTypes
 * must be set before toDisplayList runs, because all of them are enumerated without null checks.
 */
using BRADEBEX.Droid.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using static BRADEBEX.Droid.Model.cTxReservationList;

namespace BRADEBEX.Droid.Model
{
    public class cTxReservationList
    {
        public int TxId { get; set; }
        public int TxDetailId { get; set; }
        public string RegistrationNo { get; set; }
        public string ChassisNo { get; set; }
        public string BodyTypeCode { get; set; }
        public string BodyTypeName { get; set; }
        public string UsageClassCode { get; set; }
        public string UsageClassName { get; set; }
        public DateTime ReservationSlot { get; set; }
        public string OwnerName { get; set; }
        public string OwnerICNo { get; set; }
        public string OwnerContactNo { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string BranchLatitude { get; set; }
        public string BranchLongtitude { get; set; }
        public bool IsOwner { get; set; }
        public string AttendeeName { get; set; }
        public string AttendeeICNo { get; set; }
        public string AttendeeContactNo { get; set; }
        public string Status { get; set; }
        public string EngineNo { get; set; }
        public string MakerCode { get; set; }
        public string MakerName { get; set; }
        public string Model { get; set; }
        public int EngineCapacity { get; set; }
        public string FuelTypeCode { get; set; }
        public string FuelTypeName { get; set; }
        public int YearMade { get; set; }
        public string OwnerAddress1 { get; set; }
        public string OwnerAddress2 { get; set; }
        public string OwnerCity { get; set; }
        public string OwnerPostcode { get; set; }
        public string OwnerStateCode { get; set; }
        public string OwnerStateName { get; set; }

        List<ReservationInspection> inspectiontypes;
        /// <summary>
        /// This is a plain property over a backing field with no default, so it stays null until a
        /// caller assigns a list.
        /// </summary>
        public List<ReservationInspection> InspectionTypes
        {
            get
            {
                return inspectiontypes;
            }

            set
            {
                inspectiontypes = value;
            }
        }

        /// <summary>
        ///  Inspection Name and Inspection Code for Detail ReservationInspections
        /// </summary>
        public class ReservationInspection
        {
            public string InspectionTypeName { get; set; }
            public string InspectionTypeCode { get; set; }
            /// <summary>
            /// Returns just the name, which is the text the inspection rows show.
            /// </summary>
            public override string ToString()
            {
                return InspectionTypeName;
            }
        }

        /// <summary>
        /// Rows with true are headers with an empty value. The inspection rows and the document
        /// rows pass the text itself instead of a resource id, with a null value.
        /// </summary>
        public List<cListDetail> toDisplayList()
        {
            List<cListDetail> item = new List<cListDetail>();
            item.Add(new cListDetail(Resource.String.inspectiontype, "", true));
            // Adds one row per chosen inspection, in list order, labelled by its name.
            InspectionTypes.ForEach(x => item.Add(new cListDetail(x.ToString(), null, false)));
            item.Add(new cListDetail(Resource.String.inspection_service_center, "", true));
            // The date shows a two-digit day, the abbreviated month, a four-digit year and the
            // abbreviated weekday; the time below uses a 12-hour clock, lower-cased so it reads
            // like 09:30am.
            item.Add(new cListDetail(Resource.String.date, ReservationSlot.ToString("dd MMM yyyy (ddd)"), false));
            item.Add(new cListDetail(Resource.String.reservation_time, ReservationSlot.ToString("hh:mmtt").ToLower(), false));
            item.Add(new cListDetail(Resource.String.branch, BranchName, false));
            item.Add(new cListDetail(Resource.String.vehicle_details, "", true));

            // The registration number is the only row left out when its value is null or empty;
            // every other row appears even with a blank value.
            if (!String.IsNullOrEmpty(RegistrationNo)) item.Add(new cListDetail(Resource.String.regno, RegistrationNo, false));

            item.Add(new cListDetail(Resource.String.chassis_number, ChassisNo, false));
            item.Add(new cListDetail(Resource.String.engine_number, EngineNo, false));
            item.Add(new cListDetail(Resource.String.maker, MakerName, false));
            item.Add(new cListDetail(Resource.String.model, Model, false));
            // EngineCapacity and YearMade are ints, so a value that was never set shows as 0.
            item.Add(new cListDetail(Resource.String.engine_capacity, EngineCapacity.ToString(), false));
            item.Add(new cListDetail(Resource.String.fuel_type, FuelTypeName, false));
            item.Add(new cListDetail(Resource.String.usage_class, UsageClassName, false));
            item.Add(new cListDetail(Resource.String.body_type, BodyTypeName, false));
            item.Add(new cListDetail(Resource.String.year_made, YearMade.ToString(), false));

            item.Add(new cListDetail(Resource.String.owner_profile, "", true));

            item.Add(new cListDetail(Resource.String.name, OwnerName, false));
            item.Add(new cListDetail(Resource.String.ic, OwnerICNo, false));
            item.Add(new cListDetail(Resource.String.contactno, OwnerContactNo, false));

            item.Add(new cListDetail(Resource.String.owner_address, "", true));

            item.Add(new cListDetail(Resource.String.address1, OwnerAddress1, false));
            item.Add(new cListDetail(Resource.String.address2, OwnerAddress2, false));
            item.Add(new cListDetail(Resource.String.owner_postcode, OwnerPostcode, false));
            item.Add(new cListDetail(Resource.String.city, OwnerCity, false));
            item.Add(new cListDetail(Resource.String.state, OwnerStateName, false));

            item.Add(new cListDetail(Resource.String.particular, "", true));

            // The particulars show the owner's details when IsOwner is true, otherwise the
            // attendee's.
            item.Add(new cListDetail(Resource.String.name, IsOwner ? OwnerName : AttendeeName, false));
            item.Add(new cListDetail(Resource.String.ic, IsOwner ? OwnerICNo : AttendeeICNo, false));
            item.Add(new cListDetail(Resource.String.contactno, IsOwner ? OwnerContactNo : AttendeeContactNo, false));


            // Keeps only the global inspection types whose ListValue equals the code of a chosen
            // inspection; chosen codes A and C against global entries A, B and C keep A and C.
            // ListDocument then finds the documents for them.
            var docs = ListDocument(GlobalVariable.lInspectionType.Where(x => this.InspectionTypes.Any(c => c.InspectionTypeCode == x.ListValue)).ToList());
            // The documents header is added only when at least one document was found, so no empty
            // section appears.
            if (docs.Count != 0)
            {
                item.Add(new cListDetail(Resource.String.document_submissions, "", true));
                docs.ForEach(x => item.Add(new cListDetail(x.ListText, null, false)));
            }

            return item;
        }

        /// <summary>
        /// Works as a two-step join: first the categories whose ListId is the ParentId of any given
        /// inspection, then the documents whose ParentId is one of those categories' ListId. The
        /// result keeps the order of lInspectionDocument, and an empty input gives an empty list.
        /// </summary>
        public List<cList> ListDocument(List<cList> Inspection)
        {
            var categories = GlobalVariable.lInspectionCategory.Where(x => Inspection.Any(c => c.ParentId == x.ListId)).ToList();
            // Distinct drops entries that are equal under cList's equality, which for a class is
            // reference equality unless cList overrides it.
            return GlobalVariable.lInspectionDocument.Where(x => categories.Any(c => c.ListId == x.ParentId)).Distinct().ToList();
        }

    }
}

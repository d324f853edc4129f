using System;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Enums shared across the app; several are documented by their ordinal.
    /// </summary>
    public class eNum
    {
        /// <summary>
        /// eAvailability
        /// 0 -> Available
        /// 1 -> Full
        /// 2 -> Almost Full
        /// 3 -> Not Available
        /// </summary>
        public enum eAvailability { Available, Full, AlmostFull, NotAvailable };

        /// <summary>
        /// eInputType
        /// 0 -> Edittext Input
        /// 1 -> Integer Input
        /// 2 -> Boolean Input
        /// 3 -> Date Input
        /// 4 -> Time Input
        /// 5 -> Listview Input
        /// </summary>
        public enum eInputType { String, integer, boolean, date, time, listview };

        /// <summary>
        /// eListName
        /// 0 -> Vehicle Category
        /// 1 -> Vehicle Type
        /// 2 -> Body Type
        /// 3 -> Usage Class
        /// 4 -> Inspection Type
        /// 5 -> Inspection Category
        /// 6 -> Inspection Document
        /// 7 -> Branch
        /// 8 -> Inspection Reason
        /// 9 -> Vehicle Class
        /// 10 -> Payment Type
        /// 11 -> Fuel type
        /// 12 -> Maker
        /// 13 -> Subdivision
        /// 14 -> All
        /// </summary>
        public enum eListName { VehicleCategory, VehicleType, BodyType, UsageClass, InspectionType, InspectionCategory, InspectionDocument, Branch, InspectionReason, VehicleClass, PaymentType, FuelType, Maker, Subdivision, All };

        /// <summary>
        /// Status for Internet Connection
        /// 0 -> Complete
        /// 1 -> Timeout
        /// 2 -> No Internet
        /// </summary>
        public enum ConnectionStatus { Complete, Timeout, NoInternet };


    }
}

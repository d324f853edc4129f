using System;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One inspection time slot of a branch and lane with its occupancy in percent. isSelected is
    /// set on the device only.
    /// </summary>
    public class cReservationSlot
    {
        public DateTime ReservationSlot { get; set; }
        public int SequenceNo { get; set; }
        public int LaneCategoryId { get; set; }
        public bool IsExtended { get; set; }
        public decimal OccupyPerc { get; set; }
        public int CapacityQty { get; set; }
        public bool isSelected { get; set; }

        /// <summary>
        /// A slot already begun cannot be booked; otherwise it is full at 100 percent or with no
        /// capacity, and almost full from 80 percent.
        /// </summary>
        public eAvailability isAvalable()
        {
            if (ReservationSlot <= DateTime.Now)
                return eAvailability.NotAvailable;
            return cReservationDate.Availability(OccupyPerc, CapacityQty);
        }
    }
}

/*
 * Holds one bookable day and grades it through Availability, which cReservationSlot also calls
 * after its own check for a slot that has already begun.
 */
using System;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One day open for booking with its occupancy in percent.
    /// </summary>
    public class cReservationDate
    {
        public DateTime ReservationDate { get; set; }
        public decimal OccupyPerc { get; set; }
        public int CapacityQty { get; set; }

        public eAvailability isAvalable()
        {
            return Availability(OccupyPerc, CapacityQty);
        }

        internal static eAvailability Availability(decimal occupyPerc, int capacityQty)
        {
            // Zero capacity wins over the percent: 50 with capacity 0 is Full, while 85 with
            // capacity 10 is AlmostFull.
            if (occupyPerc >= 100 || capacityQty == 0)
                return eAvailability.Full;
            return occupyPerc >= 80 ? eAvailability.AlmostFull : eAvailability.Available;
        }
    }
}

using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// The vehicle class list with its current checksum.
    /// </summary>
    public class GetVehicleClassResult
    {
        public string CheckSum { get; set; }
        public List<cList> Items { get; set; }
    }
}

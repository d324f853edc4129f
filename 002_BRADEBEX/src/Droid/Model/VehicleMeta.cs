using System;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// A vehicle with its road tax disc expiry date, when known.
    /// </summary>
    public class VehicleMeta
    {
        public string RegistrationNo { get; set; }
        public DateTime? DiscExpiryDate { get; set; }
    }
}

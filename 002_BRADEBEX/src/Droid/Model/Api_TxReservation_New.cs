namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Opens a reservation with its first vehicle; it adds the session, the GST rate and the
    /// client's description to the fields of an added vehicle.
    /// </summary>
    public class Api_TxReservation_New : Api_TxReservation_AddVehicle
    {
        public string SessionId { get; set; }
        public decimal GSTRate { get; set; }
        public string ClientAgent { get; set; }
        public string ClientHostAddress { get; set; }
        public string ClientHostName { get; set; }
    }
}

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for the vehicles of a user.
    /// </summary>
    public class VehicleListInput
    {
        public int UserId { get; set; }
    }
}

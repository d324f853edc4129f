namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Request of the single vehicle lookup; no caller sets a filter yet.
    /// </summary>
    public class VehicleFilter
    {
    }
}

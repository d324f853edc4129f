namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// A named server setting; numbers come as text too.
    /// </summary>
    public class cSystemValueRespond
    {
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
    }
}

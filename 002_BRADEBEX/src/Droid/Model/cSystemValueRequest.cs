namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Asks for one named server setting.
    /// </summary>
    public class cSystemValueRequest
    {
        public string SettingName { get; set; }

        public cSystemValueRequest(string settingName)
        {
            SettingName = settingName;
        }
    }
}

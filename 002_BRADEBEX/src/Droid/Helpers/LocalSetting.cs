/*
 * Exposes the stored Settings.UserID (0 when unset) as an instance property.
 */
namespace BRADEBEX.Droid.Helpers
{
    public class LocalSetting
    {

        public int userid
        {
            get
            {
                return Settings.UserID;
            }
        }
    }
}

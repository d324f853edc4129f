using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Names a reference list with the checksum of the copy on the device, null when there is
    /// none yet.
    /// </summary>
    public class GetListsInput
    {
        public eListName ListName { get; set; }
        public string CheckSum { get; set; }
    }
}

using System.Collections.Generic;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// A whole reference list with its current checksum.
    /// </summary>
    public class GetListResult
    {
        public eListName ListName { get; set; }
        public string CheckSum { get; set; }
        public List<cList> Items { get; set; }
    }
}

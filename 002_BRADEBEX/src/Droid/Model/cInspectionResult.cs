using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// The inspections a vehicle may book, or the reason it may book none.
    /// </summary>
    public class cInspectionResult : cRespond
    {
        public List<cInspectionList> InspectionTypes { get; set; }
    }
}

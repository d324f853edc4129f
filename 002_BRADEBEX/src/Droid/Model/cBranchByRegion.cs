using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// The branches of one region; shown by its state name.
    /// </summary>
    public class cBranchByRegion
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        public List<cBranch> Branches { get; set; }

        public override string ToString()
        {
            return StateName;
        }
    }
}

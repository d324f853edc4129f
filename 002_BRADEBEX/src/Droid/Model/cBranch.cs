namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// An inspection branch; shown by its name.
    /// </summary>
    public class cBranch
    {
        public int BranchId { get; set; }
        public string BranchName { get; set; }

        public override string ToString()
        {
            return BranchName;
        }
    }
}

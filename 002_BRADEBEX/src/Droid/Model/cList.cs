namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One entry of a reference list; ParentId links it to an entry of another list. Two entries
    /// are equal when all four fields are.
    /// </summary>
    public class cList
    {
        public int ListId { get; set; }
        public string ListValue { get; set; }
        public string ListText { get; set; }
        public int ParentId { get; set; }

        public override string ToString()
        {
            return ListText;
        }

        public override bool Equals(object obj)
        {
            return obj is cList other && ListId == other.ListId && ParentId == other.ParentId
                && ListValue == other.ListValue && ListText == other.ListText;
        }

        public override int GetHashCode()
        {
            return ListId ^ (ParentId << 16);
        }
    }
}

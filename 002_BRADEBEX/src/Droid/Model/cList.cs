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
            var other = obj as cList;
            if (other == null)
                return false;

            return ListId == other.ListId && ParentId == other.ParentId
                && ListValue == other.ListValue && ListText == other.ListText;
        }

        public override int GetHashCode()
        {
            return ListId ^ (ParentId << 16);
        }
    }
}

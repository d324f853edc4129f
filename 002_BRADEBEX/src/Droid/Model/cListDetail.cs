namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One row of a detail list. A nonzero Title is a string resource id shown in place of sTitle;
    /// a null Detail makes a title-only row.
    /// </summary>
    public class cListDetail
    {
        public int Title { get; set; }
        public string sTitle { get; set; }
        public string Detail { get; set; }
        public bool IsHeader { get; set; }

        public cListDetail(int title, string detail, bool isHeader = false)
        {
            Title = title;
            Detail = detail;
            IsHeader = isHeader;
        }

        public cListDetail(string title, string detail = null, bool isHeader = false)
        {
            sTitle = title;
            Detail = detail;
            IsHeader = isHeader;
        }
    }
}

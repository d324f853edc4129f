/*
 * Data holders for the FAQ screens: a topic title with its list of entries, where each entry has
 * its own title, question and answer text.
 */
using System.Collections.Generic;

namespace BRADEBEX.Droid.Adapter
{
   public class cFandQHeader
    {
        public string Title { get; set; }
        public List<cFandQDetail> Item { get; set; }
    }
    public class cFandQDetail
    {
        public string Title { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}

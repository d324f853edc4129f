using System;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// One row of the settings list: a header, or an entry whose Result is its value ("true" for a
    /// switch that is on) and whose Event handles a tap.
    /// </summary>
    public class cSetting
    {
        public bool isHeader { get; set; }
        public string Name { get; set; }
        public eInputType type { get; set; }
        public string Result { get; set; }
        public EventHandler Event { get; set; }
    }
}

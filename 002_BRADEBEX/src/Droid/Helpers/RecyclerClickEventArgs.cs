using System;

namespace BRADEBEX.Droid
{
    /// <summary>
    /// Raised by BaseRecycleViewAdapter for a click or long click on an item.
    /// </summary>
    public class RecyclerClickEventArgs : EventArgs
    {
    }
}

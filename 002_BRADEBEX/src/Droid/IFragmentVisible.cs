/*
 * Declares a single-method BecameVisible interface and the eMenuNeed values 0 to 3.
 */
namespace BRADEBEX.Droid
{
    internal interface IFragmentVisible
    {
        void BecameVisible();
    }

    public enum eMenuNeed
    {
        none = 0,
        share = 1,
        timeout = 2,
        refresh = 3,
    }
}

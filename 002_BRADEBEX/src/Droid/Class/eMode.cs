/*
 * Two run modes: UAT is 0 and Release is 1.
 */
namespace BRADEBEX.Droid.Class
{
    public enum eMode
    {
        UAT = 0,
        Release = 1,
    }
}

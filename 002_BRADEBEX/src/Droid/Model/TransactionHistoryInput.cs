/*
 * Carries a user id plus start and end indexes that bound a range; nothing here checks their
 * order.
 */
namespace BRADEBEX.Droid.Model
{
    public class TransactionHistoryInput
    {
        public int UserId { get; set; }
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
    }
}

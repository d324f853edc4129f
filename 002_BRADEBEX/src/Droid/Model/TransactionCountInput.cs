/*
 * Carries only a user id.
 */
namespace BRADEBEX.Droid.Model
{
    public class TransactionCountInput
    {
        public int UserId { get; set; }
    }
}

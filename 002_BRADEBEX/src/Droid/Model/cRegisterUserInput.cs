/*
 * Carries a new account request as five settable strings; nothing here checks them or compares
 * Password with ConfirmPassword.
 */
namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// New account request.
    /// </summary>
    public class cRegisterUserInput
    {
        public string AccountType { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string Name { get; set; }
    }
}

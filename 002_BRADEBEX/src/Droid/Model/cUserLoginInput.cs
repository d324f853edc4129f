/*
 * Holds an email, a password and a remember-me flag kept as a string.
 */
namespace BRADEBEX.Droid.Model
{
    public class cUserLoginInput
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string RememberMe { get; set; }
    }
}

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// Names an account by its email.
    /// </summary>
    public class cResetPasswordInput
    {
        public string Email { get; set; }
    }
}

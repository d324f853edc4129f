namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// A payment method as listed; PhotoId is the name of its Resource.Drawable field.
    /// </summary>
    public class cPaymentMethodList
    {
        public string DisplayName { get; set; }
        public string PhotoId { get; set; }
    }
}

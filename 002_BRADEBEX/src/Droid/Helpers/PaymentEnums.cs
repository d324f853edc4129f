namespace BRADEBEX.Droid.Helpers
{
    /// <summary>
    /// These mirror the enums in BRADEBEX.Core.PaymentGateway with the same values. Some here carry
    /// fewer members, so the two sets must be changed together.
    /// </summary>
    public enum eCardType
    {
        Unsupported = 88,
        Visa = 86,
        MasterCard = 77,
        Amex = 65,
    }

    public enum eFraudLevel
    {
        NA = -1,
        VeryLowRisk = 0,
        LowRisk = 1,
        MediumRisk = 2,
        HighRisk = 3,
        VeryHighRisk = 4,
        Unknown = 5,
    }

    public enum eResponseType
    {
        HTTP = 0,
    }

    public enum eStatus
    {
        PendingOrNotAuthorized = 1,
        Authorized = 2,
        Captured = 3,
        SalesCompleted = 4,
        Void = 5,
        ErrorOrExceptionOccurred = 6,
        NotApproved = 7,
        ChargeBack = 8,
        Blacklisted = 9,
        Blocked = 10,
        Unknown = 11,
    }

    public enum eTransactionType
    {
        Authorize = 3,
    }
}

/*
 * Defines the integer codes for card type, FPX status, fraud level, response format, transaction
 * status and transaction type. Every member has an explicit value, so casting an integer to one of
 * these types gives the member with that value. An integer with no member still casts, and yields
 * an unnamed value that the caller has to check for.
 */
namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>
    /// Values are set explicitly and are not sequential, so 0, the default of an unset eCardType,
    /// is not a member.
    /// </summary>
    public enum eCardType
    {
        Unsupported = 88,
        Visa = 86,
        MasterCard = 77,
        Amex = 65,
    }

    /// <summary>
    /// Codes run without gaps from 0 to 76, one member per code, so any status in that range casts
    /// to a named member and codes outside it do not.
    /// </summary>
    public enum eFPXStatus
    {
        /// <summary>
        /// Approved is 0, which is also the value an unset eFPXStatus holds.
        /// </summary>
        Approved = 0,
        InvalidMerchant = 1,
        InvalidSellerOrAcquiringBankCode = 2,
        TransactionPending = 3,
        InvalidTransaction = 4,
        InvalidAmount = 5,
        InvalidBuyerAccount = 6,
        InvalidResponse = 7,
        FormatError = 8,
        InvalidBank = 9,
        NoCreditAccount = 10,
        DuplicateSellerOrderNumber = 11,
        InvalidSellerExchangeOrSeller = 12,
        InvalidCurrency = 13,
        MaximumTransactionLimitExceeded = 14,
        MerchantSpecificLimitExceeded = 15,
        InvalidSellerForMerchantSpecificLimit = 16,
        InsufficientFund = 17,
        NoBuyerAccountNumber = 18,
        TransactionNotPermitted = 19,
        TransactionToMerchantNotPermitted = 20,
        InvalidSerialNumber = 21,
        TransactionNotFound = 22,
        InvalidBuyerNameOrBuyerID = 23,
        DecryptionFailed = 24,
        HostDeclineWhenDown = 25,
        BuyerCancelTransaction = 26,
        InvalidTransactionModel = 27,
        InvalidTransactionType = 28,
        InternalErrorAtBankSystem = 29,
        DebitFailedExceptionHandling = 30,
        CreditFailedExceptionHandling = 31,
        TransactionNotReceivedExceptionHandling = 32,
        BankInternetBankingUnavailable = 33,
        InvalidBuyerBank = 34,
        SystemMalfunction = 35,
        MACError = 36,
        PendingAuthorization = 37,
        BlockedBank = 38,
        TransactionCancelledByCustomer = 39,
        InvalidApplicationType = 40,
        InvalidEmailFormat = 41,
        InvalidMaximumFrequency = 42,
        InvalidFrequencyMode = 43,
        InvalidExpiryDate = 44,
        InvalidEMandateBuyerBankId = 45,
        InternalError = 46,
        TransactionRejectedAsNotInFPXOperationHours = 47,
        TransactionTimeout = 48,
        InvalidAcquiringBankCode = 49,
        InvalidSourceIPAddress = 50,
        InvalidSellerExchangeIP = 51,
        SellerExchanheEncryptionError = 52,
        InvalidMessage = 53,
        InvalidNumberOfOrders = 54,
        InvalidSellerExchange = 55,
        InvalidFPXTransactionModel = 56,
        TransactionRejectedDueToDuplicateSellerExchangeOrderNumber = 57,
        DuplicateExchangeOrderNumber = 58,
        SellerDoesNotBelongToExchange = 59,
        InvalidTransactionType2 = 60,
        SellerExchangeDateDifferenceExceeded = 61,
        BuyerSessionTimeoutAtInternetBankingLoginPage = 62,
        BuyerFailedToProvideNecessaryInfoToLoginToInternetBankingLoginPage = 63,
        BuyerChooseCancelAtLoginPage = 64,
        BuyerSessionTimeoutAtAccountSelectionPage = 65,
        BuyerFailedToProvideTheNecessaryInfoAtAccountSelectionPage = 66,
        BuyerChooseCancelAtAccountSelectionPage = 67,
        BuyerSessionTimeoutAtTACRequestPage = 68,
        BuyerFailedToProvideTheNecessaryInfoAtTACRequestPage = 69,
        BuyerChooseCancelAtTACRequstPage = 70,
        BuyerSessionTimeoutAtConfirmationPage = 71,
        BuyerFailedToProvideNecessaryInfoAtConfirmationPage = 72,
        BuyerChooseCancelAtConfirmationPage = 73,
        InternetBankingSessionTimeout = 74,
        TransactionAmountIsLowerThanMinimumLimit = 75,
        /// <summary>
        /// Unknown is the last code, 76. It is a member of its own and does not cover values above
        /// it.
        /// </summary>
        Unknown = 76,

    }

    /// <summary>
    /// Levels 0 to 4 rise with risk, so numeric comparisons order them. NA sits below them at -1,
    /// and Unknown at 5 compares higher than VeryHighRisk.
    /// </summary>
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

    /// <summary>
    /// HTTP is 0, so an unset eResponseType reads as HTTP.
    /// </summary>
    public enum eResponseType
    {
        HTTP = 0,
        XML = 1,
    }

    /// <summary>
    /// Codes start at 1, so the default 0 of an unset eStatus matches no member.
    /// </summary>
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

    /// <summary>
    /// Only 1, 3 and 6 are members, and other integers cast to unnamed values.
    /// </summary>
    public enum eTransactionType
    {
        Query = 1,
        Authorize = 3,
        Reversal = 6,
    }
}

/*
 * Holds the gateway's reply to a payment window and checks that it was signed with the merchant's
 * transaction password. The parsing constructor copies each field from a NameValueCollection, maps
 * the status code through GetStatus, and parses the dates and fraud data. The credentials given at
 * construction stay private and feed IsValidSignature and IsValidSignature2. These recompute a
 * SHA-512 digest from the stored fields plus a caller-supplied amount and compare it with the
 * received signature.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;

namespace BRADEBEX.Droid.Helpers
{
    public class PaymentWindowResponse
    {
        public string TRANSACTION_ID;
        public string MERCHANT_ACC_NO;
        /// <summary>
        /// TXN_STATUS is the mapped enum, while TXN_STATUS_STR keeps the raw code that
        /// ComputeSignature2 hashes.
        /// </summary>
        public eStatus TXN_STATUS;
        public string TXN_STATUS_STR;
        public string TXN_SIGNATURE;
        public string TXN_SIGNATURE2;
        public string AUTH_ID;
        public DateTime TRAN_DATE;
        public DateTime AUTH_DATE;
        public string RESPONSE_CODE;
        public string RESPONSE_DESC;
        public string MERCHANT_TRANID;
        public string CUSTOMER_ID;
        public eFraudLevel FR_LEVEL;
        public double FR_SCORE;

        /// <summary>
        /// Used only for signature checks and never read from the response.
        /// </summary>
        private string merchantAccountNo;
        private string merchantTransactionPassword;

        #region New

        /// <summary>
        /// Leaves every response field at its default. Until those fields are set, IsValidSignature
        /// returns false because TXN_SIGNATURE is null, and IsValidSignature2 throws because
        /// ComputeSignature2 upper-cases the null MERCHANT_TRANID.
        /// </summary>
        public PaymentWindowResponse(
            string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        /// <summary>
        /// A missing key reads as null from the collection, so the plain string fields stay null
        /// and the parsed fields below fall back to defaults.
        /// </summary>
        public PaymentWindowResponse(string merchantAccountNo,
            string merchantTransactionPassword, NameValueCollection response)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
            TRANSACTION_ID = response["TRANSACTION_ID"];
            MERCHANT_ACC_NO = response["MERCHANT_ACC_NO"];
            TXN_STATUS_STR = response["TXN_STATUS"];
            // A null or unrecognised code maps to eStatus.Unknown.
            TXN_STATUS = GetStatus(response["TXN_STATUS"]);
            TXN_SIGNATURE = response["TXN_SIGNATURE"];
            TXN_SIGNATURE2 = response["TXN_SIGNATURE2"];
            AUTH_ID = response["AUTH_ID"];
            // The date must match dd-MM-yyyy HH:mm:ss exactly; any other layout throws
            // FormatException. An absent or empty date leaves DateTime.MinValue.
            if (!string.IsNullOrEmpty(response["TRAN_DATE"]))
                TRAN_DATE = DateTime.ParseExact(response["TRAN_DATE"],
                    "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["AUTH_DATE"]))
                AUTH_DATE = DateTime.ParseExact(response["AUTH_DATE"]
                    , "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            RESPONSE_CODE = response["RESPONSE_CODE"];
            RESPONSE_DESC = response["RESPONSE_DESC"];
            MERCHANT_TRANID = response["MERCHANT_TRANID"];
            CUSTOMER_ID = response["CUSTOMER_ID"];
            // Enum.TryParse accepts a member name or a number. Null, empty or unmatched text
            // fails, and the Unknown set just above stays.
            FR_LEVEL = eFraudLevel.Unknown;
            if (Enum.TryParse<eFraudLevel>(response["FR_LEVEL"], out eFraudLevel fr_level))
                FR_LEVEL = fr_level;
            // Parsed in the invariant culture, so 12.5 reads as 12.5 whatever the device locale.
            // An absent score leaves 0, and non-numeric text throws FormatException.
            if (!string.IsNullOrEmpty(response["FR_SCORE"]))
                FR_SCORE = Convert.ToDouble(response["FR_SCORE"], CultureInfo.InvariantCulture);
        }

        private eStatus GetStatus(string status)
        {
            switch (status)
            {
                case "N":
                    return eStatus.PendingOrNotAuthorized;
                case "A":
                    return eStatus.Authorized;
                case "C":
                    return eStatus.Captured;
                case "S":
                    return eStatus.SalesCompleted;
                case "V":
                    return eStatus.Void;
                case "E":
                    return eStatus.ErrorOrExceptionOccurred;
                case "F":
                    return eStatus.NotApproved;
                case "CB":
                    return eStatus.ChargeBack;
                case "BL":
                    return eStatus.Blacklisted;
                case "B":
                    return eStatus.Blocked;
                default:
                    return eStatus.Unknown;
            }
        }

        #endregion New

        /// <summary>
        /// The caller supplies the amount because the reply does not carry one. The check passes
        /// only when the hex strings match exactly, and case counts, since ComputeSignature
        /// produces lowercase.
        /// </summary>
        public bool IsValidSignature(decimal amount)
        {
            return (TXN_SIGNATURE ==
                ComputeSignature(
                    merchantTransactionPassword,
                    merchantAccountNo,
                    MERCHANT_TRANID,
                    amount,
                    TRANSACTION_ID));

        }

        /// <summary>
        /// Concatenates the fields with no separators before hashing. For example, amount 100m
        /// contributes 100.00. A null part adds nothing to the string.
        /// </summary>
        public static string ComputeSignature(string merchantTransactionPassword,
            string merchantAccountNo, string merchantTransactionId,
            decimal amount, string transactionId)
        {
            return (
                merchantTransactionPassword +
                merchantAccountNo +
                merchantTransactionId +
                amount.ToString("0.00", CultureInfo.InvariantCulture) +
                transactionId)
                .ComputeSignature();
        }

        /// <summary>
        /// Verifies the second signature, which also covers the raw status code and the response
        /// code.
        /// </summary>
        public bool IsValidSignature2(decimal amount)
        {
            return (TXN_SIGNATURE2 == ComputeSignature2(
                merchantTransactionPassword,
                merchantAccountNo,
                MERCHANT_TRANID,
                amount,
                TRANSACTION_ID,
                TXN_STATUS_STR,
                RESPONSE_CODE));
        }

        /// <summary>
        /// Unlike ComputeSignature, it upper-cases the password, merchant transaction id and status
        /// before hashing and upper-cases the resulting hex. The account number, transaction id and
        /// response code are used as given. A null password, merchant transaction id or status
        /// throws NullReferenceException at ToUpper.
        /// </summary>
        public static string ComputeSignature2(string merchantTransactionPassword,
            string merchantAccountNo, string merchantTransactionId,
            decimal amount, string transactionId, string transactionStatus,
            string responseCode)
        {
            merchantTransactionPassword = merchantTransactionPassword.ToUpper();
            merchantTransactionId = merchantTransactionId.ToUpper();
            string transactionStatusUpperCase = transactionStatus.ToUpper();
            return
                (
                    merchantTransactionPassword +
                    merchantAccountNo +
                    merchantTransactionId +
                    amount.ToString("0.00", CultureInfo.InvariantCulture) +
                    transactionId +
                    transactionStatusUpperCase +
                    responseCode
                )
                .ComputeSignature().ToUpper();
        }
    }
}

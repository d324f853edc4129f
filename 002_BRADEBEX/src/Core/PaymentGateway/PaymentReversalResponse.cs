/*
 * Parses a payment reversal reply from name/value pairs into typed fields, including the capture,
 * sales and void/reversal dates, and verifies its signatures. The NameValueCollection constructor
 * sets only response data. The merchant account number and transaction password come from the
 * two-argument constructor or Set, and must be present before either IsValidSignature method runs.
 * No customer ID is read.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentReversalResponse
    {
        public string TRANSACTION_ID;
        public eStatus TXN_STATUS;
        /// <summary>
        /// Raw status text, needed verbatim by ComputeSignature2.
        /// </summary>
        public string TXN_STATUS_STR;
        public string TXN_SIGNATURE;
        public string TXN_SIGNATURE2;
        public string AUTH_ID;
        public DateTime TRAN_DATE;
        public DateTime AUTH_DATE;
        public DateTime CAPTURE_DATE;
        public DateTime SALES_DATE;
        public DateTime VOID_REV_DATE;
        public string RESPONSE_CODE;
        public string RESPONSE_DESC;
        public string MERCHANT_TRANID;
        public eFraudLevel FR_LEVEL;
        public double FR_SCORE;

        /// <summary>
        /// Left null by the NameValueCollection constructor until Set assigns them.
        /// </summary>
        private string merchantAccountNo;
        private string merchantTransactionPassword;

        public PaymentReversalResponse(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        public PaymentReversalResponse(NameValueCollection response)
        {
            TRANSACTION_ID = response["TRANSACTION_ID"];

            TXN_STATUS_STR = response["TXN_STATUS"];
            TXN_STATUS = GetStatus(response["TXN_STATUS"]);

            TXN_SIGNATURE = response["TXN_SIGNATURE"];
            TXN_SIGNATURE2 = response["TXN_SIGNATURE2"];
            AUTH_ID = response["AUTH_ID"];
            // Each date is optional: an empty or missing one keeps DateTime.MinValue, while a
            // value not in "dd-MM-yyyy HH:mm:ss" form throws FormatException.
            if (!string.IsNullOrEmpty(response["TRAN_DATE"]))
                TRAN_DATE = DateTime.ParseExact(response["TRAN_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["AUTH_DATE"]))
                AUTH_DATE = DateTime.ParseExact(response["AUTH_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["CAPTURE_DATE"]))
                CAPTURE_DATE = DateTime.ParseExact(response["CAPTURE_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["SALES_DATE"]))
                SALES_DATE = DateTime.ParseExact(response["SALES_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["VOID_REV_DATE"]))
                VOID_REV_DATE = DateTime.ParseExact(response["VOID_REV_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            RESPONSE_CODE = response["RESPONSE_CODE"];
            RESPONSE_DESC = response["RESPONSE_DESC"];
            MERCHANT_TRANID = response["MERCHANT_TRANID"];
            // Set to Unknown first because TryParse fails for null or unmatched names; a numeric
            // string is accepted as is.
            FR_LEVEL = eFraudLevel.Unknown;
            if (Enum.TryParse<eFraudLevel>(response["FR_LEVEL"], out eFraudLevel fr_level))
                FR_LEVEL = fr_level;
            // The invariant culture means "12.5" parses as 12.5 even on a server that uses commas
            // for decimals.
            if (!string.IsNullOrEmpty(response["FR_SCORE"]))
                FR_SCORE = Convert.ToDouble(response["FR_SCORE"], CultureInfo.InvariantCulture);
        }

        public void Set(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        /// <summary>
        /// Whole-string, case-sensitive lookup: "BL" is Blacklisted and "B" is Blocked; "b", null
        /// or any unlisted code is Unknown.
        /// </summary>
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

        /// <summary>
        /// Compares by ordinal string equality, so a signature that differs only in letter case
        /// fails.
        /// </summary>
        public bool IsValidSignature(decimal amount)
        {
            return TXN_SIGNATURE == ComputeSignature(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID);
        }

        public static string ComputeSignature(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId)
        {
            // Example: password P, account 100, merchant ID M1, amount 10 and transaction T9 join
            // to "P100M110.00T9" before hashing; a null part contributes nothing.
            return GatewayExtension.ComputeSignature(
                merchantTransactionPassword +
                merchantAccountNo +
                merchantTransactionId +
                amount.ToString("0.00", CultureInfo.InvariantCulture) +
                transactionId);
        }

        public bool IsValidSignature2(decimal amount)
        {
            // Also uses TXN_STATUS_STR and RESPONSE_CODE, so this check covers the reported
            // outcome too.
            return TXN_SIGNATURE2 == ComputeSignature2(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID, TXN_STATUS_STR, RESPONSE_CODE);
        }

        public static string ComputeSignature2(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId, string transactionStatus, string responseCode)
        {
            // With password "p", account 100, merchant ID "m1", amount 10, transaction T9, status
            // "v" and code 00, the hashed text is "P100M110.00T9V00", and the result is then
            // uppercased; the account, transaction ID and response code keep their case.
            merchantTransactionPassword = merchantTransactionPassword.ToUpper();
            merchantTransactionId = merchantTransactionId.ToUpper();
            string strTransactionStatus = transactionStatus.ToUpper();
            return GatewayExtension.ComputeSignature(
                merchantTransactionPassword +
                merchantAccountNo +
                merchantTransactionId +
                amount.ToString("0.00", CultureInfo.InvariantCulture) +
                transactionId +
                strTransactionStatus +
                responseCode).ToUpper();
        }
    }//END public class PaymentReversalResponse
}

/*
 * Turns a gateway reply, given as name/value pairs, into typed fields and checks its two
 * signatures. The NameValueCollection constructor copies raw strings, parses dates and numbers,
 * and maps the status code through GetStatus. It leaves the account number and transaction
 * password unset, so Set must run before IsValidSignature or IsValidSignature2. Each check
 * rebuilds the expected signature from those credentials, the parsed fields and an amount the
 * caller supplies, then compares it with the received text by exact string equality.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentDirectResponse
    {
        public string TRANSACTION_ID;
        public eStatus TXN_STATUS;
        /// <summary>
        /// Raw status code kept beside the enum, because ComputeSignature2 hashes this text, not
        /// the mapped value.
        /// </summary>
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
        /// Credentials read only by the signature checks; filled by the first constructor or by
        /// Set.
        /// </summary>
        private string merchantAccountNo;
        private string merchantTransactionPassword;

        public PaymentDirectResponse(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }


        public PaymentDirectResponse(NameValueCollection response)
        {
            TRANSACTION_ID = response["TRANSACTION_ID"];

            TXN_STATUS_STR = response["TXN_STATUS"];
            TXN_STATUS = GetStatus(response["TXN_STATUS"]);

            TXN_SIGNATURE = response["TXN_SIGNATURE"];
            TXN_SIGNATURE2 = response["TXN_SIGNATURE2"];
            AUTH_ID = response["AUTH_ID"];

            // An absent or empty date leaves DateTime.MinValue; a present date in any other layout
            // makes ParseExact throw.
            if (!string.IsNullOrEmpty(response["TRAN_DATE"]))
                TRAN_DATE = DateTime.ParseExact(response["TRAN_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["AUTH_DATE"]))
                AUTH_DATE = DateTime.ParseExact(response["AUTH_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            RESPONSE_CODE = response["RESPONSE_CODE"];
            RESPONSE_DESC = response["RESPONSE_DESC"];
            MERCHANT_TRANID = response["MERCHANT_TRANID"];
            // A missing customer ID becomes an empty string rather than null.
            if (!string.IsNullOrEmpty(response["CUSTOMER_ID"]))
                CUSTOMER_ID = response["CUSTOMER_ID"];
            else
                CUSTOMER_ID = "";
            FR_LEVEL = eFraudLevel.Unknown;
            // TryParse fails on null or unmatched text, which leaves Unknown; it also accepts a
            // numeric string.
            if (Enum.TryParse<eFraudLevel>(response["FR_LEVEL"], out eFraudLevel fr_level))
                FR_LEVEL = fr_level;
            // Read with a period as the decimal mark, so "0.75" gives 0.75 whatever the server
            // culture; an absent score stays 0.
            if (!string.IsNullOrEmpty(response["FR_SCORE"]))
                FR_SCORE = Convert.ToDouble(response["FR_SCORE"], CultureInfo.InvariantCulture);
        }

        public void Set(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        /// <summary>
        /// Exact, case-sensitive match on the whole code, so "CB" and "BL" are not confused with
        /// "C" and "B"; null, lowercase or unlisted codes give Unknown.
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
        /// The amount comes from the caller, not the response, so a reply signed for a different
        /// amount fails the check.
        /// </summary>
        public bool IsValidSignature(decimal amount)
        {
            return TXN_SIGNATURE == ComputeSignature(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID);
        }

        public static string ComputeSignature(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId)
        {
            // Fields are joined with no separator in this fixed order, and the amount always gets
            // two decimals and no grouping, e.g. 1234.5 becomes "1234.50"; a null field adds
            // nothing to the string.
            return GatewayExtension.ComputeSignature(
                merchantTransactionPassword +
                merchantAccountNo +
                merchantTransactionId +
                amount.ToString("0.00", CultureInfo.InvariantCulture) +
                transactionId);
        }

        public bool IsValidSignature2(decimal amount)
        {
            return TXN_SIGNATURE2 == ComputeSignature2(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID, TXN_STATUS_STR, RESPONSE_CODE);
        }

        public static string ComputeSignature2(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId, string transactionStatus, string responseCode)
        {
            // Password, merchant transaction ID and status are uppercased before joining and the
            // hash is uppercased after, while account number, transaction ID and response code
            // keep their case; a null among the three uppercased inputs throws.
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
    }
}

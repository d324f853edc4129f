/*
 * Reads a gateway reply given as name/value pairs into typed fields and verifies its signatures.
 * The three-argument constructor chains to the two-argument one. That puts the account number and
 * transaction password in place before any response field is parsed, so the signature checks can
 * run straight away; there is no Set method. Status codes go through GetStatus, dates and the
 * fraud score are parsed when present, and each check recomputes a signature for a caller-supplied
 * amount.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;

namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>Payment response (Page-Redirection Model)</summary>
    public class PaymentWindowResponse
    {
        public string TRANSACTION_ID;
        /// <summary>
        /// The account number as reported in the reply; the signature checks use the
        /// merchantAccountNo passed to the constructor, not this value.
        /// </summary>
        public string MERCHANT_ACC_NO;
        public eStatus TXN_STATUS;
        /// <summary>
        /// Raw status text used in ComputeSignature2.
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

        private string merchantAccountNo;
        private string merchantTransactionPassword;

        public PaymentWindowResponse(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        public PaymentWindowResponse(string merchantAccountNo, string merchantTransactionPassword, NameValueCollection response) : this(merchantAccountNo, merchantTransactionPassword)
        {
            TRANSACTION_ID = response["TRANSACTION_ID"];
            MERCHANT_ACC_NO = response["MERCHANT_ACC_NO"];

            TXN_STATUS_STR = response["TXN_STATUS"];
            TXN_STATUS = GetStatus(response["TXN_STATUS"]);

            TXN_SIGNATURE = response["TXN_SIGNATURE"];
            TXN_SIGNATURE2 = response["TXN_SIGNATURE2"];
            AUTH_ID = response["AUTH_ID"];
            // An empty or missing date keeps DateTime.MinValue; other text must match "dd-MM-yyyy
            // HH:mm:ss" or ParseExact throws.
            if (!string.IsNullOrEmpty(response["TRAN_DATE"]))
                TRAN_DATE = DateTime.ParseExact(response["TRAN_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["AUTH_DATE"]))
                AUTH_DATE = DateTime.ParseExact(response["AUTH_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            RESPONSE_CODE = response["RESPONSE_CODE"];
            RESPONSE_DESC = response["RESPONSE_DESC"];
            MERCHANT_TRANID = response["MERCHANT_TRANID"];
            // Unlike the direct and query replies, a missing customer ID stays null here, not an
            // empty string.
            CUSTOMER_ID = response["CUSTOMER_ID"];
            // Unknown remains when FR_LEVEL is null or names no eFraudLevel member.
            FR_LEVEL = eFraudLevel.Unknown;
            if (Enum.TryParse<eFraudLevel>(response["FR_LEVEL"], out eFraudLevel fr_level))
                FR_LEVEL = fr_level;
            // An absent score remains 0; a present one is read with a period as the decimal mark.
            if (!string.IsNullOrEmpty(response["FR_SCORE"]))
                FR_SCORE = Convert.ToDouble(response["FR_SCORE"], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Case-sensitive match on the full code; for example "CB" gives ChargeBack and "cb" gives
        /// Unknown.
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
        /// The caller passes the amount it expects; a reply signed for 10.00 fails against 10.01
        /// because the formatted amount differs.
        /// </summary>
        public bool IsValidSignature(decimal amount)
        {
            return TXN_SIGNATURE == ComputeSignature(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID);
        }

        public static string ComputeSignature(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId)
        {
            // Joined without separators in a fixed order, so an amount of 7 is written "7.00"; any
            // change to the order or format changes the hashed text.
            return GatewayExtension.ComputeSignature(
                merchantTransactionPassword +
                merchantAccountNo +
                merchantTransactionId +
                amount.ToString("0.00", CultureInfo.InvariantCulture) +
                transactionId);
        }

        public bool IsValidSignature2(decimal amount)
        {
            // Includes status and response code, so it depends on the reported outcome as well as
            // the transaction data.
            return TXN_SIGNATURE2 == ComputeSignature2(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID, TXN_STATUS_STR, RESPONSE_CODE);
        }

        public static string ComputeSignature2(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId, string transactionStatus, string responseCode)
        {
            // Only password, merchant transaction ID and status are uppercased before joining, and
            // the hash is uppercased afterwards; a null among the three uppercased inputs raises
            // NullReferenceException.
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
    }//END public class PaymentWindowResponse
}

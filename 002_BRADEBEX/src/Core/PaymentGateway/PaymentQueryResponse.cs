/*
 * Parses a payment query reply, given as name/value pairs, into typed fields. Besides the basic
 * transaction data, it covers refund and installment amounts and the capture, sales and
 * void/reversal dates. The NameValueCollection constructor fills only response fields. The account
 * number and transaction password used by the signature checks come from the other constructor or
 * from Set, which must run before IsValidSignature or IsValidSignature2. Both checks rebuild an
 * expected signature from those credentials, a caller-supplied amount and the parsed fields, and
 * compare it with the received text by exact string equality.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace BRADEBEX.Core.PaymentGateway
{
    public class PaymentQueryResponse
    {
        public string TRANSACTION_ID;
        public eStatus TXN_STATUS;
        /// <summary>
        /// Kept as received so ComputeSignature2 can include the exact status text.
        /// </summary>
        public string TXN_STATUS_STR;
        public decimal INSTALLMENT_MONTH_AMOUNT;
        public decimal REFUND_AMOUNT;
        public DateTime REFUND_DATE;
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
        public string CUSTOMER_ID;
        public eFraudLevel FR_LEVEL;
        public double FR_SCORE;

        private string merchantAccountNo;
        private string merchantTransactionPassword;

        public PaymentQueryResponse(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        public PaymentQueryResponse(NameValueCollection response)
        {
            TRANSACTION_ID = response["TRANSACTION_ID"];

            TXN_STATUS_STR = response["TXN_STATUS"];
            TXN_STATUS = GetStatus(response["TXN_STATUS"]);

            // Amounts use the invariant culture, so "150.00" reads as 150; an absent amount stays
            // 0, while text that is not a number makes Convert throw.
            if (!string.IsNullOrEmpty(response["INSTALLMENT_MONTH_AMOUNT"]))
                INSTALLMENT_MONTH_AMOUNT = Convert.ToDecimal(response["INSTALLMENT_MONTH_AMOUNT"], CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(response["REFUND_AMOUNT"]))
                REFUND_AMOUNT = Convert.ToDecimal(response["REFUND_AMOUNT"], CultureInfo.InvariantCulture);
            // Every date shares the "dd-MM-yyyy HH:mm:ss" layout; an absent date stays
            // DateTime.MinValue and any other layout throws.
            if (!string.IsNullOrEmpty(response["REFUND_DATE"]))
                REFUND_DATE = DateTime.ParseExact(response["REFUND_DATE"], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            TXN_SIGNATURE = response["TXN_SIGNATURE"];
            TXN_SIGNATURE2 = response["TXN_SIGNATURE2"];
            AUTH_ID = response["AUTH_ID"];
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
            // A null or empty customer ID is stored as an empty string.
            if (!string.IsNullOrEmpty(response["CUSTOMER_ID"]))
                CUSTOMER_ID = response["CUSTOMER_ID"];
            else
                CUSTOMER_ID = "";

            // Starts at Unknown so that a null or unrecognised FR_LEVEL leaves that value;
            // TryParse also takes a numeric string.
            FR_LEVEL = eFraudLevel.Unknown;
            if (Enum.TryParse<eFraudLevel>(response["FR_LEVEL"], out eFraudLevel fr_level))
                FR_LEVEL = fr_level;
            // Read with a period as the decimal mark regardless of server culture; left at 0 when
            // absent.
            if (!string.IsNullOrEmpty(response["FR_SCORE"]))
                FR_SCORE = Convert.ToDouble(response["FR_SCORE"], CultureInfo.InvariantCulture);
        }

        public void Set(string merchantAccountNo, string merchantTransactionPassword)
        {
            this.merchantAccountNo = merchantAccountNo;
            this.merchantTransactionPassword = merchantTransactionPassword;
        }

        /// <summary>
        /// Each code is compared whole and case-sensitively, so "CB" maps to ChargeBack and never
        /// to Captured; any other text, null included, maps to Unknown.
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
        /// This signature covers only password, account, the two IDs and the amount, not the
        /// status, so it confirms the transaction but not its outcome.
        /// </summary>
        public bool IsValidSignature(decimal amount)
        {
            return TXN_SIGNATURE == ComputeSignature(merchantTransactionPassword, merchantAccountNo, MERCHANT_TRANID, amount, TRANSACTION_ID);
        }

        public static string ComputeSignature(string merchantTransactionPassword, string merchantAccountNo, string merchantTransactionId, decimal amount, string transactionId)
        {
            // Pieces are concatenated without separators; the amount is formatted with two
            // decimals, e.g. 99 becomes "99.00" and 0.5 becomes "0.50".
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
            // Case is normalized only for password, merchant transaction ID and status, and the
            // returned hash is uppercased, so the received TXN_SIGNATURE2 must be upper-case to
            // compare equal; ToUpper on a null input throws.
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

/*
 * Turns signed gateway requests into HTML pages that submit themselves, and supplies the helpers
 * the request classes use to sign them. Each Post_ method writes a form named gatewayform that
 * posts hidden fields to hostUrl. The body's onload script submits that form, so the returned
 * string only reaches the gateway once a browser renders it. The request classes call
 * ComputeSignature, MaskedCardPAN and MaskedCardCVC inside their Set methods to build
 * TXN_SIGNATURE. Set therefore has to run before a Post_ method, or the posted signature is empty
 * or out of date. ToCardType maps a card number to eCardType by its prefix and length.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.Globalization;

namespace BRADEBEX.Core.PaymentGateway
{
    public static class GatewayExtension
    {
        /// <summary>
        /// Encodes a value for use inside an attribute quoted with apostrophes, which every form
        /// below uses. Any remaining apostrophes are replaced with &amp;#39; so a value cannot
        /// close the attribute early. Null stays null, and AppendFormat writes a null argument as
        /// an empty value.
        /// </summary>
        internal static string HtmlAttr(string value)
        {
            return value == null ? null : WebUtility.HtmlEncode(value).Replace("'", "&#39;");
        }

        /// <summary>
        /// Builds the page for the hosted window flow. The fixed fields are always written. The
        /// customer, FR_ and MPI fields are written only when set, so both null and an empty string
        /// leave the field out. A missing TXN_DESC is still sent, as an empty value.
        /// </summary>
        public static string Post_PaymentWindow(this PaymentWindowRequest request, string hostUrl)
        {
            var sb = new StringBuilder();
            sb.Append("<html>");
            // The onload handler finds the form by the name gatewayform, so it must match the name
            // attribute written on the next line, or the page loads without submitting.
            sb.AppendFormat(@"<body onload='document.forms[""gatewayform""].submit()'>");
            sb.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttr(hostUrl));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />", HtmlAttr(request.MERCHANT_ACC_NO));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />", HtmlAttr(request.MERCHANT_TRANID));
            // Amount uses two decimals to match the signed string.
            sb.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />", request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            // The enum is cast to int, so the gateway receives its numeric value rather than its
            // name.
            sb.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />", (int)request.TRANSACTION_TYPE);
            sb.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />", HtmlAttr(request.TXN_SIGNATURE));
            sb.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />", request.RESPONSE_TYPE);
            sb.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />", HtmlAttr(request.RETURN_URL));
            sb.AppendFormat("<input type='hidden' name='TXN_DESC' value='{0}' />", HtmlAttr(request.TXN_DESC ?? string.Empty));

            if (!string.IsNullOrEmpty(request.CUSTOMER_ID)) sb.AppendFormat("<input type='hidden' name='CUSTOMER_ID' value='{0}' />", HtmlAttr(request.CUSTOMER_ID));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_EMAIL)) sb.AppendFormat("<input type='hidden' name='FR_HIGHRISK_EMAIL' value='{0}' />", HtmlAttr(request.FR_HIGHRISK_EMAIL));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_COUNTRY)) sb.AppendFormat("<input type='hidden' name='FR_HIGHRISK_COUNTRY' value='{0}' />", HtmlAttr(request.FR_HIGHRISK_COUNTRY));
            if (!string.IsNullOrEmpty(request.FR_BILLING_ADDRESS)) sb.AppendFormat("<input type='hidden' name='FR_BILLING_ADDRESS' value='{0}' />", HtmlAttr(request.FR_BILLING_ADDRESS));
            if (!string.IsNullOrEmpty(request.FR_SHIPPING_ADDRESS)) sb.AppendFormat("<input type='hidden' name='FR_SHIPPING_ADDRESS' value='{0}' />", HtmlAttr(request.FR_SHIPPING_ADDRESS));
            // Formatted like AMOUNT with the invariant culture, so a shipping cost of 5 is sent as
            // 5.00 whatever the server's culture.
            if (request.FR_SHIPPING_COST.HasValue) sb.AppendFormat("<input type='hidden' name='FR_SHIPPING_COST' value='{0}' />", request.FR_SHIPPING_COST.Value.ToString("0.00", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(request.FR_PURCHASE_HOUR)) sb.AppendFormat("<input type='hidden' name='FR_PURCHASE_HOUR' value='{0}' />", HtmlAttr(request.FR_PURCHASE_HOUR));
            if (!string.IsNullOrEmpty(request.FR_CUSTOMER_IP)) sb.AppendFormat("<input type='hidden' name='FR_CUSTOMER_IP' value='{0}' />", HtmlAttr(request.FR_CUSTOMER_IP));

            if (!string.IsNullOrEmpty(request.MPI_CODE)) sb.AppendFormat("<input type='hidden' name='MPI_CODE' value='{0}' />", HtmlAttr(request.MPI_CODE));
            if (!string.IsNullOrEmpty(request.MPI_CAVV)) sb.AppendFormat("<input type='hidden' name='MPI_CAVV' value='{0}' />", HtmlAttr(request.MPI_CAVV));
            if (request.MPI_CAVV_ALG.HasValue) sb.AppendFormat("<input type='hidden' name='MPI_CAVV_ALG' value='{0}' />", request.MPI_CAVV_ALG);
            // The single ECI character is converted to a one-character string before encoding.
            if (request.MPI_ECI.HasValue) sb.AppendFormat("<input type='hidden' name='MPI_ECI' value='{0}' />", HtmlAttr(request.MPI_ECI.Value.ToString()));
            if (!string.IsNullOrEmpty(request.MPI_MSG)) sb.AppendFormat("<input type='hidden' name='MPI_MSG' value='{0}' />", HtmlAttr(request.MPI_MSG));
            if (!string.IsNullOrEmpty(request.PYMT_IND)) sb.AppendFormat("<input type='hidden' name='PYMT_IND' value='{0}' />", HtmlAttr(request.PYMT_IND));
            if (!string.IsNullOrEmpty(request.PYMT_CRITERIA)) sb.AppendFormat("<input type='hidden' name='PYMT_CRITERIA' value='{0}' />", HtmlAttr(request.PYMT_CRITERIA));

            sb.Append("</form>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as Post_PaymentWindow, plus card fields that are always written. The card
        /// number, expiry, CVC and holder name therefore travel in the form as given. Only the
        /// signed string uses their masked forms.
        /// </summary>
        public static string Post_PaymentDirect(this PaymentDirectRequest request, string hostUrl)
        {
            var sb = new StringBuilder();
            sb.Append("<html>");
            sb.AppendFormat(@"<body onload='document.forms[""gatewayform""].submit()'>");
            sb.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttr(hostUrl));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />", HtmlAttr(request.MERCHANT_ACC_NO));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />", HtmlAttr(request.MERCHANT_TRANID));
            sb.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />", request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            sb.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />", (int)request.TRANSACTION_TYPE);
            sb.AppendFormat("<input type='hidden' name='CARD_NO' value='{0}' />", HtmlAttr(request.CARD_NO));
            sb.AppendFormat("<input type='hidden' name='CARD_EXP_MM' value='{0}' />", HtmlAttr(request.CARD_EXP_MM));
            sb.AppendFormat("<input type='hidden' name='CARD_EXP_YY' value='{0}' />", HtmlAttr(request.CARD_EXP_YY));
            sb.AppendFormat("<input type='hidden' name='CARD_CVC' value='{0}' />", HtmlAttr(request.CARD_CVC));
            sb.AppendFormat("<input type='hidden' name='CARD_ISSUER_BANK_COUNTRY_CODE' value='{0}' />", HtmlAttr(request.CARD_ISSUER_BANK_COUNTRY_CODE));
            sb.AppendFormat("<input type='hidden' name='CARD_HOLDER_NAME' value='{0}' />", HtmlAttr(request.CARD_HOLDER_NAME));
            // CARD_TYPE is cast to char, so the enum's numeric value is sent as the character with
            // that code, not as a number.
            sb.AppendFormat("<input type='hidden' name='CARD_TYPE' value='{0}' />", HtmlAttr(((char)request.CARD_TYPE).ToString()));
            sb.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />", HtmlAttr(request.TXN_SIGNATURE));
            sb.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />", request.RESPONSE_TYPE);
            sb.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />", HtmlAttr(request.RETURN_URL));
            sb.AppendFormat("<input type='hidden' name='TXN_DESC' value='{0}' />", HtmlAttr(request.TXN_DESC ?? string.Empty));

            if (!string.IsNullOrEmpty(request.CUSTOMER_ID)) sb.AppendFormat("<input type='hidden' name='CUSTOMER_ID' value='{0}' />", HtmlAttr(request.CUSTOMER_ID));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_EMAIL)) sb.AppendFormat("<input type='hidden' name='FR_HIGHRISK_EMAIL' value='{0}' />", HtmlAttr(request.FR_HIGHRISK_EMAIL));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_COUNTRY)) sb.AppendFormat("<input type='hidden' name='FR_HIGHRISK_COUNTRY' value='{0}' />", HtmlAttr(request.FR_HIGHRISK_COUNTRY));
            if (!string.IsNullOrEmpty(request.FR_BILLING_ADDRESS)) sb.AppendFormat("<input type='hidden' name='FR_BILLING_ADDRESS' value='{0}' />", HtmlAttr(request.FR_BILLING_ADDRESS));
            if (!string.IsNullOrEmpty(request.FR_SHIPPING_ADDRESS)) sb.AppendFormat("<input type='hidden' name='FR_SHIPPING_ADDRESS' value='{0}' />", HtmlAttr(request.FR_SHIPPING_ADDRESS));
            if (request.FR_SHIPPING_COST.HasValue) sb.AppendFormat("<input type='hidden' name='FR_SHIPPING_COST' value='{0}' />", request.FR_SHIPPING_COST.Value.ToString("0.00", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(request.FR_PURCHASE_HOUR)) sb.AppendFormat("<input type='hidden' name='FR_PURCHASE_HOUR' value='{0}' />", HtmlAttr(request.FR_PURCHASE_HOUR));
            if (!string.IsNullOrEmpty(request.FR_CUSTOMER_IP)) sb.AppendFormat("<input type='hidden' name='FR_CUSTOMER_IP' value='{0}' />", HtmlAttr(request.FR_CUSTOMER_IP));

            if (!string.IsNullOrEmpty(request.MPI_CODE)) sb.AppendFormat("<input type='hidden' name='MPI_CODE' value='{0}' />", HtmlAttr(request.MPI_CODE));
            if (!string.IsNullOrEmpty(request.MPI_CAVV)) sb.AppendFormat("<input type='hidden' name='MPI_CAVV' value='{0}' />", HtmlAttr(request.MPI_CAVV));
            if (request.MPI_CAVV_ALG.HasValue) sb.AppendFormat("<input type='hidden' name='MPI_CAVV_ALG' value='{0}' />", request.MPI_CAVV_ALG);
            if (request.MPI_ECI.HasValue) sb.AppendFormat("<input type='hidden' name='MPI_ECI' value='{0}' />", HtmlAttr(request.MPI_ECI.Value.ToString()));
            if (!string.IsNullOrEmpty(request.MPI_MSG)) sb.AppendFormat("<input type='hidden' name='MPI_MSG' value='{0}' />", HtmlAttr(request.MPI_MSG));
            if (!string.IsNullOrEmpty(request.PYMT_IND)) sb.AppendFormat("<input type='hidden' name='PYMT_IND' value='{0}' />", HtmlAttr(request.PYMT_IND));
            if (!string.IsNullOrEmpty(request.PYMT_CRITERIA)) sb.AppendFormat("<input type='hidden' name='PYMT_CRITERIA' value='{0}' />", HtmlAttr(request.PYMT_CRITERIA));

            sb.Append("</form>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Writes only the identifying fields, the amount, the transaction type, the signature, the
        /// response type and the return URL. No description, customer, fraud or MPI fields are
        /// posted.
        /// </summary>
        public static string Post_PaymentQuery(this PaymentQueryRequest request, string hostUrl)
        {
            var sb = new StringBuilder();
            sb.Append("<html>");
            sb.AppendFormat(@"<body onload='document.forms[""gatewayform""].submit()'>");
            sb.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttr(hostUrl));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />", HtmlAttr(request.MERCHANT_ACC_NO));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />", HtmlAttr(request.MERCHANT_TRANID));
            sb.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />", request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            sb.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />", (int)request.TRANSACTION_TYPE);
            sb.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />", HtmlAttr(request.TXN_SIGNATURE));
            sb.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />", request.RESPONSE_TYPE);
            sb.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />", HtmlAttr(request.RETURN_URL));

            sb.Append("</form>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Same fields as the query page plus TRANSACTION_ID. That field is posted but is not part
        /// of the string PaymentReversalRequest signs.
        /// </summary>
        public static string Post_PaymentReversal(this PaymentReversalRequest request, string hostUrl)
        {
            var sb = new StringBuilder();
            sb.Append("<html>");
            sb.AppendFormat(@"<body onload='document.forms[""gatewayform""].submit()'>");
            sb.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttr(hostUrl));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />", HtmlAttr(request.MERCHANT_ACC_NO));
            sb.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />", HtmlAttr(request.MERCHANT_TRANID));
            sb.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />", request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            sb.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />", (int)request.TRANSACTION_TYPE);
            sb.AppendFormat("<input type='hidden' name='TRANSACTION_ID' value='{0}' />", HtmlAttr(request.TRANSACTION_ID));
            sb.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />", HtmlAttr(request.TXN_SIGNATURE));
            sb.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />", request.RESPONSE_TYPE);
            sb.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />", HtmlAttr(request.RETURN_URL));

            sb.Append("</form>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Keeps the first six and last four characters and replaces the rest with x. For example,
        /// 4000001234567899 becomes 400000xxxxxx7899. Exactly ten characters gives zero x
        /// characters. Shorter input makes the count negative, and new string then throws
        /// ArgumentOutOfRangeException; null throws NullReferenceException.
        /// </summary>
        public static string MaskedCardPAN(this string cardPAN)
        {
            return cardPAN.Substring(0, 6) + new string('x', cardPAN.Length - 10) + cardPAN.Substring(cardPAN.Length - 4, 4);
        }

        /// <summary>
        /// Keeps only the last character, so 123 becomes xx3 and 1234 becomes xxx4. An empty string
        /// makes the x count -1 and throws.
        /// </summary>
        public static string MaskedCardCVC(this string cardCVC)
        {
            return new string('x', cardCVC.Length - 1) + cardCVC.Substring(cardCVC.Length - 1, 1);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with SHA-512 and returns the 64-byte digest as 128 lowercase hex
        /// characters. BitConverter.ToString writes pairs like AB-CD, so the dashes are stripped
        /// and the case lowered. The same input always yields the same text, but changing any
        /// concatenated part, or its formatting, changes the whole result.
        /// </summary>
        public static string ComputeSignature(this string key)
        {
            byte[] hash;
            using (var sha512 = new SHA512Managed())
            {
                hash = sha512.ComputeHash(Encoding.UTF8.GetBytes(key));
            }

            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Tests three patterns in order and returns the first match. Visa is a 4 followed by 12 or
        /// 15 digits (13 or 16 in total). MasterCard is 51 to 55 followed by 14 digits. Amex is 34
        /// or 37 followed by 13 digits. Anything else, including numbers containing spaces or
        /// dashes, returns default(eCardType). Null makes Regex.IsMatch throw.
        /// </summary>
        public static eCardType ToCardType(this string cardNo)
        {
            const string Pattern_Visa = "^(?:4[0-9]{12}(?:[0-9]{3})?)$";
            const string Pattern_MasterCard = "^(?:5[1-5][0-9]{14})$";
            const string Pattern_Amex = "^3[47][0-9]{13}$";

            if (Regex.IsMatch(cardNo, Pattern_Visa)) return eCardType.Visa;
            if (Regex.IsMatch(cardNo, Pattern_MasterCard)) return eCardType.MasterCard;
            if (Regex.IsMatch(cardNo, Pattern_Amex)) return eCardType.Amex;

            return default(eCardType);
        }
    }

}

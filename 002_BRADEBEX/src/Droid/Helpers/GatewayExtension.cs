/*
 * Turns gateway request objects into HTML pages that submit themselves. It also provides the
 * string helpers used around them: card masking, SHA-512 signature hashing and card-brand
 * detection. Both page builders write the same skeleton: an html body whose onload script posts
 * the form named gatewayform to hostUrl, filled with hidden inputs. Every value goes through
 * HtmlAttribute, so quotes and angle brackets cannot break out of the single-quoted attributes.
 * Required fields are always written and optional ones only when set, so the gateway sees an unset
 * value as absent rather than empty. All members are stateless extension methods with no call
 * order to keep.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BRADEBEX.Core.PaymentGateway;

namespace BRADEBEX.Droid.Helpers
{
    public static class GatewayExtension
    {
        /// <summary>
        /// Builds the page for the hosted payment window. The caller displays the returned string,
        /// and on load the script POSTs every hidden input to hostUrl. The request is only read,
        /// never changed. A null request throws NullReferenceException at the first field access.
        /// </summary>
        public static string Post_PaymentWindow(this PaymentWindowRequest request,string hostUrl)
        {
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("<html>");
            // The script finds the form by the name gatewayform, so this name and the one on the
            // form tag below must stay identical, or the page loads without posting.
            sbHtml.AppendFormat("<body onload='document.forms[\"gatewayform\"].submit()'>");
            // hostUrl is encoded like every value; an & in its query becomes &amp;, which the
            // browser decodes back before posting.
            sbHtml.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttribute(hostUrl));

            sbHtml.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />"
                , HtmlAttribute(request.MERCHANT_ACC_NO));
            sbHtml.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />"
                , HtmlAttribute(request.MERCHANT_TRANID));
            // Two decimals in the invariant culture, so 12.5m is sent as 12.50 and never as 12,50
            // under a comma-decimal locale. Amounts with more decimals are rounded by the format
            // string.
            sbHtml.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />"
                , request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            // The enum goes out as its numeric value, not its name.
            sbHtml.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />"
                , (int)request.TRANSACTION_TYPE);
            sbHtml.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />"
                , HtmlAttribute(request.TXN_SIGNATURE));
            sbHtml.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />"
                , HtmlAttribute(request.RESPONSE_TYPE));
            sbHtml.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />"
                , HtmlAttribute(request.RETURN_URL));
            // TXN_DESC is always in the form; a null description becomes an empty value instead of
            // dropping the field.
            sbHtml.AppendFormat("<input type='hidden' name='TXN_DESC' value='{0}' />"
                , HtmlAttribute(request.TXN_DESC ?? string.Empty));
            // From here on every field is optional. Strings are written only when non-null and
            // non-empty, and nullable numbers only when HasValue, so an unset value leaves the
            // input out entirely.
            if (!string.IsNullOrEmpty(request.CUSTOMER_ID))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='CUSTOMER_ID' value='{0}' />",
                    HtmlAttribute(request.CUSTOMER_ID));

            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_EMAIL))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_HIGHRISK_EMAIL' value='{0}' />",
                    HtmlAttribute(request.FR_HIGHRISK_EMAIL));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_COUNTRY))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_HIGHRISK_COUNTRY' value='{0}' />",
                    HtmlAttribute(request.FR_HIGHRISK_COUNTRY));
            if (!string.IsNullOrEmpty(request.FR_BILLING_ADDRESS))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_BILLING_ADDRESS' value='{0}' />",
                    HtmlAttribute(request.FR_BILLING_ADDRESS));
            if (!string.IsNullOrEmpty(request.FR_SHIPPING_ADDRESS))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_SHIPPING_ADDRESS' value='{0}' />",
                    HtmlAttribute(request.FR_SHIPPING_ADDRESS));
            // Uses the same two-decimal invariant format as AMOUNT, e.g. 5m is sent as 5.00.
            if (request.FR_SHIPPING_COST.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_SHIPPING_COST' value='{0}' />",
                    request.FR_SHIPPING_COST.Value.ToString("0.00", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(request.FR_PURCHASE_HOUR))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_PURCHASE_HOUR' value='{0}' />",
                    HtmlAttribute(request.FR_PURCHASE_HOUR));
            if (!string.IsNullOrEmpty(request.FR_CUSTOMER_IP))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_CUSTOMER_IP' value='{0}' />",
                    HtmlAttribute(request.FR_CUSTOMER_IP));
            if (!string.IsNullOrEmpty(request.MPI_CODE))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CODE' value='{0}' />",
                    HtmlAttribute(request.MPI_CODE));
            if (!string.IsNullOrEmpty(request.MPI_CAVV))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CAVV' value='{0}' />",
                    HtmlAttribute(request.MPI_CAVV));
            // The nullable is passed to HtmlAttribute as an object; the HasValue check means a
            // value is always present here.
            if (request.MPI_CAVV_ALG.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CAVV_ALG' value='{0}' />",
                    HtmlAttribute(request.MPI_CAVV_ALG));
            if (request.MPI_ECI.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_ECI' value='{0}' />",
                    HtmlAttribute(request.MPI_ECI));
            if (!string.IsNullOrEmpty(request.MPI_MSG))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_MSG' value='{0}' />",
                    HtmlAttribute(request.MPI_MSG));
            if (!string.IsNullOrEmpty(request.PYMT_IND))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='PYMT_IND' value='{0}' />",
                    HtmlAttribute(request.PYMT_IND));
            if (!string.IsNullOrEmpty(request.PYMT_CRITERIA))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='PYMT_CRITERIA' value='{0}' />",
                    HtmlAttribute(request.PYMT_CRITERIA));

            sbHtml.Append("</form>");
            sbHtml.Append("</body>");
            sbHtml.Append("</html>"); 
            return sbHtml.ToString();
        }

        /// <summary>
        /// Builds the same self-posting page as Post_PaymentWindow for a direct card payment. It
        /// writes the header fields, then the card fields, then the same signature, return, fraud
        /// and MPI fields, in the same order and with the same omit-when-unset rules.
        /// </summary>
        public static string Post_PaymentDirect(this PaymentDirectRequest request, string hostUrl)
        {
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("<html>");
            sbHtml.AppendFormat("<body onload='document.forms[\"gatewayform\"].submit()'>");
            sbHtml.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", HtmlAttribute(hostUrl));

            sbHtml.AppendFormat("<input type='hidden' name='MERCHANT_ACC_NO' value='{0}' />"
                , HtmlAttribute(request.MERCHANT_ACC_NO));
            sbHtml.AppendFormat("<input type='hidden' name='MERCHANT_TRANID' value='{0}' />"
                , HtmlAttribute(request.MERCHANT_TRANID));
            sbHtml.AppendFormat("<input type='hidden' name='AMOUNT' value='{0}' />"
                , request.AMOUNT.ToString("0.00", CultureInfo.InvariantCulture));
            sbHtml.AppendFormat("<input type='hidden' name='TRANSACTION_TYPE' value='{0}' />"
                , (int)request.TRANSACTION_TYPE);

            // The card fields are always written, unmasked and as given. A null card value becomes
            // an empty attribute rather than a missing input.
            sbHtml.AppendFormat("<input type='hidden' name='CARD_NO' value='{0}' />"
                , HtmlAttribute(request.CARD_NO));
            sbHtml.AppendFormat("<input type='hidden' name='CARD_EXP_MM' value='{0}' />"
                , HtmlAttribute(request.CARD_EXP_MM));
            sbHtml.AppendFormat("<input type='hidden' name='CARD_EXP_YY' value='{0}' />"
                , HtmlAttribute(request.CARD_EXP_YY));
            sbHtml.AppendFormat("<input type='hidden' name='CARD_CVC' value='{0}' />"
                , HtmlAttribute(request.CARD_CVC));
            sbHtml.AppendFormat("<input type='hidden' name='CARD_ISSUER_BANK_COUNTRY_CODE' value='{0}' />"
                , HtmlAttribute(request.CARD_ISSUER_BANK_COUNTRY_CODE));
            sbHtml.AppendFormat("<input type='hidden' name='CARD_HOLDER_NAME' value='{0}' />"
                , HtmlAttribute(request.CARD_HOLDER_NAME));
            // The enum is cast to char, so the input carries the single character whose code
            // equals the enum value, not its number or name.
            sbHtml.AppendFormat("<input type='hidden' name='CARD_TYPE' value='{0}' />"
                , HtmlAttribute((char)request.CARD_TYPE));
			 
            sbHtml.AppendFormat("<input type='hidden' name='TXN_SIGNATURE' value='{0}' />"
                , HtmlAttribute(request.TXN_SIGNATURE));
            sbHtml.AppendFormat("<input type='hidden' name='RESPONSE_TYPE' value='{0}' />"
                , HtmlAttribute(request.RESPONSE_TYPE));
            sbHtml.AppendFormat("<input type='hidden' name='RETURN_URL' value='{0}' />"
                , HtmlAttribute(request.RETURN_URL));
            sbHtml.AppendFormat("<input type='hidden' name='TXN_DESC' value='{0}' />"
                , HtmlAttribute(request.TXN_DESC ?? string.Empty));
            if (!string.IsNullOrEmpty(request.CUSTOMER_ID))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='CUSTOMER_ID' value='{0}' />",
                    HtmlAttribute(request.CUSTOMER_ID));

            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_EMAIL))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_HIGHRISK_EMAIL' value='{0}' />",
                    HtmlAttribute(request.FR_HIGHRISK_EMAIL));
            if (!string.IsNullOrEmpty(request.FR_HIGHRISK_COUNTRY))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_HIGHRISK_COUNTRY' value='{0}' />",
                    HtmlAttribute(request.FR_HIGHRISK_COUNTRY));
            if (!string.IsNullOrEmpty(request.FR_BILLING_ADDRESS))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_BILLING_ADDRESS' value='{0}' />",
                    HtmlAttribute(request.FR_BILLING_ADDRESS));
            if (!string.IsNullOrEmpty(request.FR_SHIPPING_ADDRESS))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_SHIPPING_ADDRESS' value='{0}' />",
                    HtmlAttribute(request.FR_SHIPPING_ADDRESS));
            if (request.FR_SHIPPING_COST.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_SHIPPING_COST' value='{0}' />",
                    request.FR_SHIPPING_COST.Value.ToString("0.00", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(request.FR_PURCHASE_HOUR))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_PURCHASE_HOUR' value='{0}' />",
                    HtmlAttribute(request.FR_PURCHASE_HOUR));
            if (!string.IsNullOrEmpty(request.FR_CUSTOMER_IP))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='FR_CUSTOMER_IP' value='{0}' />",
                    HtmlAttribute(request.FR_CUSTOMER_IP));
            if (!string.IsNullOrEmpty(request.MPI_CODE))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CODE' value='{0}' />",
                    HtmlAttribute(request.MPI_CODE));
            if (!string.IsNullOrEmpty(request.MPI_CAVV))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CAVV' value='{0}' />",
                    HtmlAttribute(request.MPI_CAVV));
            if (request.MPI_CAVV_ALG.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_CAVV_ALG' value='{0}' />",
                    HtmlAttribute(request.MPI_CAVV_ALG));
            if (request.MPI_ECI.HasValue)
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_ECI' value='{0}' />",
                    HtmlAttribute(request.MPI_ECI));
            if (!string.IsNullOrEmpty(request.MPI_MSG))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='MPI_MSG' value='{0}' />",
                    HtmlAttribute(request.MPI_MSG));
            if (!string.IsNullOrEmpty(request.PYMT_IND))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='PYMT_IND' value='{0}' />",
                    HtmlAttribute(request.PYMT_IND));
            if (!string.IsNullOrEmpty(request.PYMT_CRITERIA))
                sbHtml.AppendFormat(
                    "<input type='hidden' name='PYMT_CRITERIA' value='{0}' />",
                    HtmlAttribute(request.PYMT_CRITERIA));

            sbHtml.Append("</form>");
            sbHtml.Append("</body>");
            sbHtml.Append("</html>"); 
            return sbHtml.ToString();
        }

        /// <summary>
        /// Converts any value to text and HTML-encodes it for the single-quoted value attributes.
        /// Convert.ToString turns null into an empty string, so a missing value yields value=''.
        /// WebUtility.HtmlEncode escapes apostrophes as well as &lt;, &gt;, &amp; and double
        /// quotes. For example, O'Brien becomes O&amp;#39;Brien, which keeps the attribute closed
        /// where it should be.
        /// </summary>
        private static string HtmlAttribute(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Keeps the first six and last four characters and replaces everything between with x. For
        /// example, 1234567890123456 becomes 123456xxxxxx3456. Input shorter than 10 characters
        /// gives a negative count or substring range and throws ArgumentOutOfRangeException; null
        /// throws NullReferenceException.
        /// </summary>
        public static string MaskedCardPAN(this string cardPAN)
        {
            return (cardPAN.Substring(0, 6) +
                    new string('x', (cardPAN.Length - 10)) +
                    cardPAN.Substring(cardPAN.Length - 4, 4));
        }

        /// <summary>
        /// Replaces every character but the last with x, so 123 becomes xx3 and 1234 becomes xxx4.
        /// An empty string asks for -1 x characters and throws ArgumentOutOfRangeException.
        /// </summary>
        public static string MaskedCardCVC(this string cardCVC)
        {
            return (new string('x', (cardCVC.Length - 1)) +
                    cardCVC.Substring(cardCVC.Length - 1, 1));
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the string with SHA-512 and returns the 64-byte digest as 128
        /// lowercase hex characters. BitConverter writes dash-separated pairs, and the dashes are
        /// removed before lower-casing. The signature methods of PaymentWindowResponse concatenate
        /// their fields and call this. A null string makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static string ComputeSignature(this string key)
        {
            byte[] seqByte;
            System.Security.Cryptography.SHA512 sha512 =
                new System.Security.Cryptography.SHA512Managed();
            seqByte = sha512.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            return BitConverter.ToString(seqByte).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Classifies a number by prefix and length. Visa is a 4 followed by 12 or 15 digits (13 or
        /// 16 in total). MasterCard is 51 to 55 followed by 14 digits (16 in total). Amex is 34 or
        /// 37 followed by 13 digits (15 in total). The anchors require the whole string to be
        /// digits, so spaces or dashes fail every pattern and fall through to the enum's zero
        /// value. Null makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static eCardType ToCardType(this string cardNo)
        {
            if (Regex.IsMatch(cardNo, @"^(?:4[0-9]{12}(?:[0-9]{3})?)$"))
                return eCardType.Visa;
            else if (Regex.IsMatch(cardNo, @"^(?:5[1-5][0-9]{14})$"))
                return eCardType.MasterCard;
            else if (Regex.IsMatch(cardNo, @"^3[47][0-9]{13}$"))
                return eCardType.Amex;
            else
                return 0;
        }
    }
}

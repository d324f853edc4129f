using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>
    /// FPX checksums: SHA1withRSA over the UTF-8 source string, as upper-case hex. The signing key
    /// is an RSA key in .NET's XML form (the seller's "&lt;SellerExId&gt;.key" asset); the checking
    /// key is the public key of an X.509 certificate (DER or PEM, e.g. "fpxuat.cer").
    /// </summary>
    public static class FPXChecksum
    {
        public static string Sign(string source, byte[] key)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(Encoding.UTF8.GetString(key));
                return BitConverter.ToString(rsa.SignData(Encoding.UTF8.GetBytes(source), CryptoConfig.MapNameToOID("SHA1"))).Replace("-", "");
            }
        }

        /// <summary>
        /// A missing or malformed checksum fails like a wrong one.
        /// </summary>
        public static bool Verify(string source, string checkSum, byte[] certificate)
        {
            if (string.IsNullOrEmpty(checkSum) || checkSum.Length % 2 != 0 || !checkSum.All(Uri.IsHexDigit)) return false;
            var signature = Enumerable.Range(0, checkSum.Length / 2).Select(i => Convert.ToByte(checkSum.Substring(i * 2, 2), 16)).ToArray();
            using (var rsa = new X509Certificate2(certificate).GetRSAPublicKey())
                return rsa.VerifyData(Encoding.UTF8.GetBytes(source), signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
        }

        /// <summary>
        /// Reads an application/x-www-form-urlencoded body.
        /// </summary>
        public static NameValueCollection ParseFields(string body)
        {
            var fields = new NameValueCollection();
            foreach (var pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                fields.Add(WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i)), i < 0 ? "" : WebUtility.UrlDecode(pair.Substring(i + 1)));
            }
            return fields;
        }
    }
}

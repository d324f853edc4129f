using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>
    /// Signs a request with the seller's key (FPXChecksum) and sends it.
    /// </summary>
    public abstract class FPXRequestHandler
    {
        readonly FPXRequest request;
        readonly byte[] sellerKey;

        protected FPXRequestHandler(FPXRequest request, byte[] sellerKey)
        {
            this.request = request;
            this.sellerKey = sellerKey;
        }

        public void ComputeCheckSum()
        {
            request.fpx_checkSum = FPXChecksum.Sign(request.CheckSumSource(), sellerKey);
        }

        protected NameValueCollection SignedFields()
        {
            var fields = request.Fields();
            fields.Add("fpx_checkSum", request.fpx_checkSum);
            return fields;
        }

        /// <summary>
        /// Posts the fields url-encoded; FPX answers with url-encoded fields.
        /// </summary>
        protected NameValueCollection PostFields(string url)
        {
            using (var client = new WebClient())
                return FPXChecksum.ParseFields(Encoding.UTF8.GetString(client.UploadValues(url, SignedFields())));
        }
    }

    public class FPXPayment_AR_RequestHandler : FPXRequestHandler
    {
        public FPXPayment_AR_RequestHandler(FPX_AR_Request request, byte[] sellerKey) : base(request, sellerKey) { }

        /// <summary>
        /// The AR goes through the buyer's browser: returns a page whose onload posts the signed
        /// fields to url, for a web view to load.
        /// </summary>
        public string Post(string url)
        {
            var sb = new StringBuilder("<html><body onload='document.forms[\"gatewayform\"].submit()'>");
            sb.AppendFormat("<form name='gatewayform' action='{0}' method='post'>", GatewayExtension.HtmlAttr(url));
            var fields = SignedFields();
            foreach (string name in fields)
                sb.AppendFormat("<input type='hidden' name='{0}' value='{1}' />", name, GatewayExtension.HtmlAttr(fields[name]));
            return sb.Append("</form></body></html>").ToString();
        }
    }

    public class FPXPayment_AE_RequestHandler : FPXRequestHandler
    {
        public FPXPayment_AE_RequestHandler(FPX_AE_Request request, byte[] sellerKey) : base(request, sellerKey) { }

        public NameValueCollection Post(string url) => PostFields(url);
    }

    public class FPXPayment_BE_RequestHandler : FPXRequestHandler
    {
        public FPXPayment_BE_RequestHandler(FPX_BE_Request request, byte[] sellerKey) : base(request, sellerKey) { }

        public NameValueCollection Post(string url) => PostFields(url);
    }
}

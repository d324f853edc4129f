using System.Collections.Generic;
using BRADEBEX.Core.PaymentGateway;

namespace BRADEBEX.Droid.Model
{
    /// <summary>
    /// The payment of one reservation as it passes from the cart through the card or FPX screens
    /// to the receipt. GrandTotal holds the inspection subtotal and Total the amount to pay.
    /// </summary>
    public class cTransactionRecord
    {
        public int txId { get; set; }
        public string RerservationNo { get; set; }
        public List<cReservationForSum> InspectionRecord { get; set; }
        public double Total { get; set; }
        public double GST { get; set; }
        public double GrandTotal { get; set; }
        public double ProcessingFees { get; set; }
        public string CardHolderName { get; set; }
        public string Cardnumber { get; set; }
        public string Cvv { get; set; }
        public string expiryMonth { get; set; }
        public string expiryYear { get; set; }
        public eCardType cardType { get; set; }
        public int PaymentType { get; set; }
        public string MaskedCardNumber { get; set; }
        public string AuthID { get; set; }
        public string SuccessDate { get; set; }
        public string FPXBankSelected { get; set; }
        public FPX_AR_Response FPXRespond { get; set; }
    }
}

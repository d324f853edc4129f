using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace BRADEBEX.Core.PaymentGateway
{
    /// <summary>
    /// FPX's answer (AC) to an AR or AE. Also travels as JSON with the transaction record, so it
    /// keeps a parameterless constructor.
    /// </summary>
    public class FPX_AR_Response
    {
        public string fpx_msgType;
        public string fpx_msgToken;
        public string fpx_sellerExId;
        public string fpx_sellerExOrderNo;
        public string fpx_sellerId;
        public string fpx_sellerOrderNo;
        public string fpx_txnCurrency;
        public decimal fpx_txnAmount;
        public string fpx_buyerBankBranch;
        public string fpx_buyerBankId;
        public string fpx_buyerId;
        public string fpx_buyerName;
        public string fpx_makerName;
        public string fpx_fpxTxnId;
        public DateTime fpx_fpxTxnTime;
        /// <summary>
        /// "00" is approved; the code's number is the eFPXStatus value.
        /// </summary>
        public string fpx_debitAuthCode;
        public string fpx_debitAuthNo;
        public string fpx_checkSum;

        public eFPXStatus Status => int.TryParse(fpx_debitAuthCode, out int code) && Enum.IsDefined(typeof(eFPXStatus), code) ? (eFPXStatus)code : eFPXStatus.Unknown;

        public FPX_AR_Response() { }

        /// <summary>
        /// An amount or time that is missing or unreadable stays at its default and fails the checksum.
        /// </summary>
        public FPX_AR_Response(NameValueCollection response)
        {
            fpx_msgType = response["fpx_msgType"];
            fpx_msgToken = response["fpx_msgToken"];
            fpx_sellerExId = response["fpx_sellerExId"];
            fpx_sellerExOrderNo = response["fpx_sellerExOrderNo"];
            fpx_sellerId = response["fpx_sellerId"];
            fpx_sellerOrderNo = response["fpx_sellerOrderNo"];
            fpx_txnCurrency = response["fpx_txnCurrency"];
            decimal.TryParse(response["fpx_txnAmount"], NumberStyles.Number, CultureInfo.InvariantCulture, out fpx_txnAmount);
            fpx_buyerBankBranch = response["fpx_buyerBankBranch"];
            fpx_buyerBankId = response["fpx_buyerBankId"];
            fpx_buyerId = response["fpx_buyerId"];
            fpx_buyerName = response["fpx_buyerName"];
            fpx_makerName = response["fpx_makerName"];
            fpx_fpxTxnId = response["fpx_fpxTxnId"];
            DateTime.TryParseExact(response["fpx_fpxTxnTime"], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out fpx_fpxTxnTime);
            fpx_debitAuthCode = response["fpx_debitAuthCode"];
            fpx_debitAuthNo = response["fpx_debitAuthNo"];
            fpx_checkSum = response["fpx_checkSum"];
        }

        /// <summary>
        /// The checksum source: the fields below joined by '|', amount "0.00", time yyyyMMddHHmmss.
        /// </summary>
        public string CheckSumSource()
        {
            return string.Join("|", fpx_msgType, fpx_msgToken, fpx_sellerExId, fpx_sellerExOrderNo, fpx_sellerId, fpx_sellerOrderNo, fpx_txnCurrency,
                fpx_txnAmount.ToString("0.00", CultureInfo.InvariantCulture), fpx_buyerBankBranch, fpx_buyerBankId, fpx_buyerId, fpx_buyerName, fpx_makerName,
                fpx_fpxTxnId, fpx_fpxTxnTime.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), fpx_debitAuthCode, fpx_debitAuthNo);
        }

        /// <summary>
        /// Valid only for this seller and amount, signed by the holder of fpxCert's key.
        /// </summary>
        public bool IsValidChecksum(string sellerId, string sellerExId, decimal amount, byte[] fpxCert)
        {
            return fpx_sellerId == sellerId && fpx_sellerExId == sellerExId
                && fpx_txnAmount.ToString("0.00", CultureInfo.InvariantCulture) == amount.ToString("0.00", CultureInfo.InvariantCulture)
                && FPXChecksum.Verify(CheckSumSource(), fpx_checkSum, fpxCert);
        }
    }

    /// <summary>
    /// FPX's answer to a status enquiry: the AC message of the order.
    /// </summary>
    public class FPX_AE_Response : FPX_AR_Response
    {
        public FPX_AE_Response(NameValueCollection response) : base(response) { }
    }

    /// <summary>
    /// FPX's bank list (BC): fpx_bankList is "BANKID~A,BANKID~B,…", A active, B offline.
    /// </summary>
    public class FPX_BE_Response
    {
        public string fpx_msgType;
        public string fpx_msgToken;
        public string fpx_sellerExId;
        public string fpx_bankList;
        public string fpx_checkSum;

        public FPX_BE_Response(NameValueCollection response)
        {
            fpx_msgType = response["fpx_msgType"];
            fpx_msgToken = response["fpx_msgToken"];
            fpx_sellerExId = response["fpx_sellerExId"];
            fpx_bankList = response["fpx_bankList"];
            fpx_checkSum = response["fpx_checkSum"];
        }

        IEnumerable<string[]> Entries() => (fpx_bankList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => b.Split('~'));

        /// <summary>
        /// minBanks: the least number of banks the list must hold.
        /// </summary>
        public bool IsValidChecksum(string sellerExId, int minBanks, byte[] fpxCert)
        {
            return fpx_sellerExId == sellerExId && Entries().Count() >= minBanks
                && FPXChecksum.Verify(string.Join("|", fpx_msgType, fpx_msgToken, fpx_sellerExId, fpx_bankList), fpx_checkSum, fpxCert);
        }

        /// <summary>
        /// The active banks of the list that the seller is registered with, named by registeredBanks.
        /// </summary>
        public List<Bank> GetBankList(Dictionary<string, string> registeredBanks)
        {
            return Entries().Where(e => e.Length == 2 && e[1] == "A" && registeredBanks.ContainsKey(e[0]))
                .Select(e => new Bank { BankId = e[0], BankName = registeredBanks[e[0]] }).ToList();
        }
    }

    public class Bank
    {
        public string BankId;
        public string BankName;
    }
}

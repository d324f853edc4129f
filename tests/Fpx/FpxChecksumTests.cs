/*
 * Tests for FPX checksums cover three messages. An authorisation request is signed with the seller
 * key, checked against the seller certificate and posted as a form. A signed answer is accepted
 * only for the expected seller ids and amount. A signed bank list is filtered down to active banks
 * with known names. The keys and certificates are static fields read once from repository files,
 * found relative to the solution file.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using BRADEBEX.Core.PaymentGateway;
using Xunit;

namespace BRADEBEX.Tests.Fpx
{
    public class FpxChecksumTests
    {
        /// <summary>
        /// Both ids appear in the checksum source strings, and SellerExId also names the seller key
        /// file read below.
        /// </summary>
        const string SellerId = "YOUR_FPX_SELLER_ID", SellerExId = "YOUR_FPX_SELLER_EX_ID";

        static byte[] Read(string path)
        {
            // Walks up from the test's base directory until a folder holds BRADEBEX.sln. If no
            // ancestor has it, Parent becomes null at the filesystem root and the next check
            // throws.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "BRADEBEX.sln"))) dir = dir.Parent;
            return File.ReadAllBytes(Path.Combine(dir.FullName, path));
        }

        /// <summary>
        /// There are two pairs. The seller key signs requests and the seller certificate verifies
        /// them. The FPX key signs the test answers and the FPX certificate verifies them.
        /// </summary>
        static readonly byte[] SellerKey = Read("002_BRADEBEX/src/Droid/Assets/" + SellerExId + ".key"), SellerCert = Read("stubs/Server/Fpx/seller.cer"),
            FpxKey = Read("stubs/Server/Fpx/fpx.key"), FpxCert = Read("002_BRADEBEX/src/Droid/Assets/fpxuat.cer");

        [Fact]
        public void AuthorisationRequestIsSignedWithTheSellerKeyAndPostedWithItsChecksum()
        {
            var request = new FPX_AR_Request(SellerId, SellerExId)
            {
                fpx_msgType = "AR", fpx_msgToken = "01", fpx_sellerExOrderNo = "20240305140709123", fpx_sellerTxnTime = "20240305140709",
                fpx_sellerOrderNo = "R100-42", fpx_sellerBankCode = "01", fpx_txnAmount = 80.5m, fpx_productDesc = "MyDORLAVO", fpx_buyerEmail = "a@b.my", fpx_buyerBankId = "TEST0021",
            };
            var handler = new FPXPayment_AR_RequestHandler(request, SellerKey);
            handler.ComputeCheckSum();

            // Fields are joined with '|' in a fixed order. MYR is filled in although it was never
            // set, 80.5 is written as "80.50", and unset fields leave empty slots.
            Assert.Equal("AR|01|" + SellerExId + "|20240305140709123|20240305140709|" + SellerId + "|R100-42|MYR|01|80.50|MyDORLAVO||TEST0021||||a@b.my|||", request.CheckSumSource());
            // 512 uppercase hex digits encode a 256-byte signature.
            Assert.Matches("^[0-9A-F]{512}$", request.fpx_checkSum);
            Assert.True(FPXChecksum.Verify(request.CheckSumSource(), request.fpx_checkSum, SellerCert));
            // Post returns form markup that carries the checksum as a hidden field value.
            Assert.Contains("name='fpx_checkSum' value='" + request.fpx_checkSum + "'", handler.Post("https://fpx.test/seller2DReceiver.jsp"));
            // Changing the amount after signing changes the source string, so the stored checksum
            // no longer verifies.
            request.fpx_txnAmount = 1m;
            Assert.False(FPXChecksum.Verify(request.CheckSumSource(), request.fpx_checkSum, SellerCert));
        }

        /// <summary>
        /// Builds an AC answer as FPX would send it. It signs the answer with the FPX key over
        /// FPX_AR_Response's own CheckSumSource, so the test and the parser use the same field
        /// order.
        /// </summary>
        static NameValueCollection SignedAnswer(string debitAuthCode)
        {
            var fields = new NameValueCollection
            {
                { "fpx_msgType", "AC" }, { "fpx_msgToken", "01" }, { "fpx_sellerExId", SellerExId }, { "fpx_sellerExOrderNo", "20240305140709123" },
                { "fpx_sellerId", SellerId }, { "fpx_sellerOrderNo", "R100-42" }, { "fpx_txnCurrency", "MYR" }, { "fpx_txnAmount", "80.50" },
                { "fpx_buyerBankBranch", "SBI BANK A" }, { "fpx_buyerBankId", "TEST0021" }, { "fpx_buyerId", "" }, { "fpx_buyerName", "BUYER" }, { "fpx_makerName", "" },
                { "fpx_fpxTxnId", "2403051407090001" }, { "fpx_fpxTxnTime", "20240305140801" }, { "fpx_debitAuthCode", debitAuthCode }, { "fpx_debitAuthNo", "" },
            };
            fields["fpx_checkSum"] = FPXChecksum.Sign(new FPX_AR_Response(fields).CheckSumSource(), FpxKey);
            return fields;
        }

        [Fact]
        public void AnswerIsTakenOnlyWhenSignedByFpxForThisSellerAndAmount()
        {
            var answer = SignedAnswer("17");
            var response = new FPX_AR_Response(answer);
            // The expected amount 80.5m has to agree with the signed "80.50".
            Assert.True(response.IsValidChecksum(SellerId, SellerExId, 80.5m, FpxCert));
            // Debit auth code "17" maps to InsufficientFund.
            Assert.Equal(eFPXStatus.InsufficientFund, response.Status);
            // "20240305140801" is read as year, month, day, hour, minute and second: 2024-03-05
            // 14:08:01.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 8, 1), response.fpx_fpxTxnTime);
            // The signature is unchanged, yet an expected amount of 99 is rejected, so the amount
            // is part of the check.
            Assert.False(response.IsValidChecksum(SellerId, SellerExId, 99m, FpxCert));
        }

        [Fact]
        public void BankListKeepsActiveRegisteredBanksOfASignedList()
        {
            var fields = new NameValueCollection { { "fpx_msgType", "BC" }, { "fpx_msgToken", "01" }, { "fpx_sellerExId", SellerExId }, { "fpx_bankList", "TEST0021~A,TEST0022~B,XYZ0001~A" } };
            // A BC source is message type, token, seller exchange id and the bank list, joined
            // with '|'.
            fields["fpx_checkSum"] = FPXChecksum.Sign("BC|01|" + SellerExId + "|TEST0021~A,TEST0022~B,XYZ0001~A", FpxKey);
            var response = new FPX_BE_Response(fields);

            Assert.True(response.IsValidChecksum(SellerExId, 0, FpxCert));
            var banks = response.GetBankList(new Dictionary<string, string> { { "TEST0021", "SBI Bank A" }, { "TEST0022", "SBI Bank B" } });
            // TEST0022 has status B and XYZ0001 is missing from the name dictionary, so only
            // TEST0021 survives, named from the dictionary.
            Assert.Equal("TEST0021:SBI Bank A", string.Join(",", banks.Select(b => b.BankId + ":" + b.BankName)));
            fields["fpx_bankList"] = "TEST0022~A";
            // Replacing the bank list after signing breaks verification.
            Assert.False(new FPX_BE_Response(fields).IsValidChecksum(SellerExId, 0, FpxCert));
        }
    }
}

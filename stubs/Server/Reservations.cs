// Stand-in for the booking server's reservation side: inspection types, branches, dates and slots, the cart (reservation, vehicles, totals, time-out), payments, history, and the tax-invoice and FAQ PDFs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRADEBEX.Stubs.Server
{
    public sealed partial class BookingServer
    {
        const int PrivateVehiclesPerDay = 3;
        const string PrivateLimitMessage = "No more than 3 private vehicles can be booked a day by one user.";
        static readonly string[] VehicleKeys = { "RegistrationNo", "ChassisNo", "EngineNo", "VehicleCategoryId", "VehicleTypeId", "BodyTypeId", "UsageClassId", "SeatNo",
            "OwnerName", "OwnerICNo", "OwnerContactNo", "MakerId", "Model", "EngineCapacity", "FuelTypeId", "YearMade", "OwnerAddress1", "OwnerAddress2", "OwnerCity",
            "OwnerPostcode", "OwnerStateId", "DiscExpiryDate" };

        readonly List<Tx> txs = new List<Tx>();
        int nextTxId = 20001, nextDetailId = 1, nextReservation = new Random().Next(0x100000, 0xFFFFFF);

        /// <summary>Status: U unpaid hold, P paid, X expired or timed out (its slots are free again).</summary>
        sealed class Tx
        {
            public int TxId, UserId;
            public string ReservationNo;
            public char Status = 'U';
            public DateTime TxDate, LastActivity;
            public DateTime? PaidAt;
            public decimal InspectionAmount, ProcessingFee, GSTRate, GSTAmount, TotalAmount;
            public List<Line> Lines = new List<Line>();
            public List<Payment> Payments = new List<Payment>();
        }

        sealed class Line
        {
            public int TxDetailId, Lane;
            public JObject Detail;
            public DateTime Slot;
            public List<(int Id, decimal Price)> Inspections;
            public int Get(string key) => I(Detail, key);
        }

        /// <summary>Kind: "card" (PerformPayment2, Reference = merchant transaction id) or "fpx" (PerformFPXPayment, Reference = seller exchange order no, Approved by SubmitFPXPayment).</summary>
        sealed class Payment
        {
            public string Kind, Reference;
            public bool Approved;
        }

        sealed class Offer
        {
            public int InspectionTypeId, InspectionTypeCode, LaneCategoryId;
            public string InspectionTypeName;
            public decimal InspectionPrice;
            [JsonIgnore] public JToken Branches;
        }

        sealed class Slot
        {
            public DateTime ReservationSlot;
            public int SequenceNo, LaneCategoryId, OccupyPerc, CapacityQty;
            public bool IsExtended;
        }

        static int I(JToken j, string key) => (int?)j?[key] ?? 0;
        static decimal Dec(JToken j, string key) => (decimal?)j?[key] ?? 0;
        static bool Near(decimal a, decimal b) => Math.Abs(a - b) <= 0.01m;
        static string Plate(JToken s) => ((string)s ?? "").Replace(" ", "").ToUpperInvariant();
        static DateTime? Day(JToken s) => DateTime.TryParseExact((string)s, "yyyy-MM-dd", Inv, DateTimeStyles.None, out var d) ? d : (DateTime?)null;
        static string Field(string text, string key) =>
            (text ?? "").Split('|').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0] == key).Select(p => p[1]).FirstOrDefault();
        static object TxFailed(string code, string message) => new { IsSuccess = false, RerservationNo = (string)null, ErrCode = code, ErrMessage = message, TxId = 0 };
        static object TxDone(Tx t) => new { IsSuccess = true, RerservationNo = t.ReservationNo, ErrCode = "", ErrMessage = "", t.TxId };
        static readonly object Done = new { IsSuccess = true, ErrCode = "", ErrMessage = "" };

        void MapReservations()
        {
            Api("GetInspectionType2", GetInspectionType);
            Api("GetBranch", GetBranch);
            Api("GetReservationDate", GetReservationDate);
            Api("GetReservationSlot", (b, u) => OfferAt(b) is Offer o && Day(b["ReservationDate"]) is DateTime d && IsOpen(d)
                ? Slots(I(b, "BranchId"), o.LaneCategoryId, d) : new List<Slot>());
            Api("NewReservation2", (b, u) => AddLine(new Tx { TxId = nextTxId, UserId = u.UserId, TxDate = DateTime.Now }, b, u));
            Api("AddVehicle2", (b, u) => OwnTx(b, u) is Tx t ? (Closed(t) is string e ? TxFailed("Closed", e) : AddLine(t, b, u)) : TxFailed("NotFound", "The reservation was not found."));
            Api("RemoveVehicle", RemoveVehicle);
            Api("ReservationTimeout", (b, u) =>
            {
                var t = OwnTx(b, u);
                if (t == null || t.Status != 'U') return TxFailed("NotFound", "No unpaid reservation was found.");
                t.Status = 'X';
                return TxDone(t);
            });
            Api("GetVehicleList2", (b, u) => Vehicles(u).ToList());
            Api("PerformPayment2", PerformPayment);
            Api("SubmitPayment", SubmitPayment);
            Api("PerformFPXPayment", PerformFpxPayment);
            Api("SubmitFPXPayment", SubmitFpxPayment);
            Api("GetUpcomingReservationSummary", Upcoming);
            Api("GetUpcomingReservationDetail2", (b, u) => (object)Paid(u).Where(t => t.TxId == I(b, "TxId"))
                .SelectMany(t => t.Lines.Where(l => l.TxDetailId == I(b, "TxDetailId")).Select(l => Described(t, l))).FirstOrDefault()
                ?? HttpReply.Text(404, "The reservation was not found."));
            Api("GetReservationHistoryCount", (b, u) => Paid(u).Count());
            Api("GetReservationHistorySummary", (b, u) =>
            {
                int start = Math.Max(1, I(b, "StartIndex"));
                return Paid(u).OrderByDescending(t => t.TxDate).ThenByDescending(t => t.TxId).Skip(start - 1).Take(Math.Max(0, I(b, "EndIndex") - start + 1))
                    .Select(t => new { t.TxId, TxType = "B", t.TxDate, t.ReservationNo, TxnStatus = t.Lines.Any(l => l.Slot >= DateTime.Now) ? "U" : "D", t.TotalAmount }).ToList();
            });
            Api("GetReservationHistoryDetail3", (b, u) => OwnTx(b, u) is Tx t
                ? new { PremierRate = 0m, PremierQty = 0, PremierAmount = 0m, t.InspectionAmount, t.ProcessingFee, t.GSTAmount, t.GSTRate, t.TotalAmount,
                        ReservationDetails = t.Lines.Select(l => Described(t, l)).ToList() }
                : (object)HttpReply.Text(404, "The reservation was not found."));
            Host.Map("bind/paymentresponse", PaymentResponse);
            Host.Map("print/downloadtaxinvoice/*", TaxInvoice);
            Host.Map("print/DownloadFAQ", r => HttpReply.File(Pdf.Build("Frequently asked questions", data["Faq"].SelectMany(t =>
                new[] { (string)t["Topic"] }.Concat(t["Items"].SelectMany(q => new[] { "Q: " + q["Q"], "A: " + q["A"] })).Concat(new[] { "" }))), "application/pdf"));
        }

        void ExpireHolds()
        {
            var limit = TimeSpan.FromMinutes(double.Parse(system["MobileTimeout"], Inv));
            foreach (var t in txs.Where(t => t.Status == 'U' && DateTime.Now - t.LastActivity > limit)) t.Status = 'X';
        }

        Tx OwnTx(JToken b, Account u) => txs.FirstOrDefault(t => t.TxId == I(b, "TxId") && t.UserId == u.UserId);
        IEnumerable<Tx> Paid(Account u) => txs.Where(t => t.UserId == u.UserId && t.Status == 'P');
        static string Closed(Tx t) => t.Status == 'P' ? "The reservation is already paid." : t.Status == 'X' ? "The reservation has expired. Please book again." : null;
        bool IsPrivate(int categoryId) => Value("VehicleCategory", categoryId) == "P";
        int PrivateToday(Account u) => txs.Where(t => t.UserId == u.UserId && t.Status != 'X' && t.TxDate.Date == DateTime.Today)
            .SelectMany(t => t.Lines).Count(l => IsPrivate(l.Get("VehicleCategoryId")));

        /// <summary>Inspection types offered for the vehicle class given by the four ids of the request; none when they do not form a class.</summary>
        List<Offer> Offered(JToken v)
        {
            int category = I(v, "VehicleCategoryId");
            string type = Value("VehicleType", I(v, "VehicleTypeId")) ?? "";
            if (!data["VehicleClass"]["Items"].Any(c => (int)c["VehicleCategoryId"] == category && (int)c["VehicleTypeId"] == I(v, "VehicleTypeId")
                                                     && (int)c["BodyTypeId"] == I(v, "BodyTypeId") && (int)c["UsageClassId"] == I(v, "UsageClassId")))
                return new List<Offer>();
            return data["Inspections"].Where(r => r["Categories"].Values<string>().Contains(Value("VehicleCategory", category)) && r["Prices"][type] != null)
                .Select(r => new Offer
                {
                    InspectionTypeId = (int)r["InspectionTypeId"], InspectionTypeCode = int.Parse(Value("InspectionType", (int)r["InspectionTypeId"])),
                    InspectionTypeName = Text("InspectionType", (int)r["InspectionTypeId"]), InspectionPrice = (decimal)r["Prices"][type],
                    LaneCategoryId = (int)r["Lane"], Branches = r["Branches"]
                }).ToList();
        }

        bool OffersAt(Offer o, int branchId) => ListItem("Branch", branchId) != null && (o.Branches == null || o.Branches.Values<int>().Contains(branchId));
        Offer OfferAt(JToken b) => Offered(b).FirstOrDefault(o => o.InspectionTypeId == I(b, "InspectionTypeId") && OffersAt(o, I(b, "BranchId")));

        object GetInspectionType(JToken b, Account u)
        {
            var types = Offered(b);
            if (IsPrivate(I(b, "VehicleCategoryId")) && Math.Max(I(b, "PendingVehicleCount"), PrivateToday(u) + 1) > PrivateVehiclesPerDay)
                return new { IsSuccess = false, ErrCode = "PrivateLimit", ErrMessage = PrivateLimitMessage, InspectionTypes = types };
            return new { IsSuccess = true, ErrCode = "", ErrMessage = "", InspectionTypes = types };
        }

        /// <summary>Branches offering the inspection (any inspection of the class when the id names none of them), grouped by state.</summary>
        object GetBranch(JToken b, Account u)
        {
            var offers = Offered(b);
            var chosen = offers.Where(o => o.InspectionTypeId == I(b, "InspectionTypeId")).ToList();
            if (chosen.Count == 0) chosen = offers;
            return data["Lists"]["Branch"]["Items"].Where(br => chosen.Any(o => OffersAt(o, (int)br["ListId"]))).GroupBy(br => (int)br["ParentId"])
                .Select(g => new { StateId = g.Key, StateName = Text("Subdivision", g.Key), Branches = g.Select(br => new { BranchId = (int)br["ListId"], BranchName = (string)br["ListText"] }).ToList() })
                .ToList();
        }

        /// <summary>Open days from DateFrom for one month, within the booking window; CapacityQty is the number of places still free that day.</summary>
        object GetReservationDate(JToken b, Account u)
        {
            var offer = OfferAt(b);
            var from = Day(b["DateFrom"]);
            if (offer == null || from == null) return new object[0];
            return Enumerable.Range(0, (from.Value.AddMonths(1) - from.Value).Days).Select(i => from.Value.AddDays(i)).Where(IsOpen).Select(d =>
            {
                var slots = Slots(I(b, "BranchId"), offer.LaneCategoryId, d);
                int total = data["Slots"].Sum(s => (int)s["Capacity"]), free = slots.Sum(s => s.CapacityQty);
                return new { ReservationDate = d, OccupyPerc = (total - free) * 100 / total, CapacityQty = free };
            }).ToList();
        }

        bool IsOpen(DateTime day) => day >= DateTime.Today.AddDays(int.Parse(system["MinBookingDayInAdvance"])) && day <= DateTime.Today.AddDays((int)data["BookingDaysAhead"])
            && !data["ClosedWeekDays"].Values<string>().Contains(day.DayOfWeek.ToString()) && !data["Holidays"].Values<string>().Contains(day.ToString("yyyy-MM-dd"));

        /// <summary>Places are counted per branch, lane and time over the reservations not expired; CapacityQty is the number still free.</summary>
        List<Slot> Slots(int branchId, int lane, DateTime day) => data["Slots"].Select((s, i) =>
        {
            var at = day.Date + TimeSpan.Parse((string)s["Time"], Inv);
            int capacity = (int)s["Capacity"];
            int booked = txs.Where(t => t.Status != 'X').SelectMany(t => t.Lines).Count(l => l.Get("BranchId") == branchId && l.Lane == lane && l.Slot == at);
            return new Slot { ReservationSlot = at, SequenceNo = i + 1, LaneCategoryId = lane, IsExtended = (bool?)s["IsExtended"] ?? false,
                              OccupyPerc = Math.Min(100, booked * 100 / capacity), CapacityQty = Math.Max(0, capacity - booked) };
        }).ToList();

        /// <summary>The free VVI promotion: an inspection named with "VVI" costs nothing while FreeVVIEnable is "1", on slot dates from FreeVVIDateFrom to FreeVVIDateTo, at branches whose code FreeVVIBranchExcluded does not list.</summary>
        bool FreePromotion(int inspectionTypeId, DateTime at, int branchId) =>
            system["FreeVVIEnable"] == "1" && (Text("InspectionType", inspectionTypeId) ?? "").Contains("VVI")
            && Day(system["FreeVVIDateFrom"]) <= at.Date && at.Date <= Day(system["FreeVVIDateTo"])
            && !(system["FreeVVIBranchExcluded"] ?? "").Split('|').Contains(Value("Branch", branchId));

        string Validate(Account u, JObject d, out Line line)
        {
            line = null;
            var offers = Offered(d);
            if (offers.Count == 0) return "The vehicle category, type, body type and usage class do not go together.";
            if (string.IsNullOrWhiteSpace((string)d["ChassisNo"])) return "The chassis number is required.";
            int branch = I(d, "BranchId");
            if (ListItem("Branch", branch) == null) return "The branch is not valid.";
            if (!DateTime.TryParseExact((string)d["ReservationSlot"], "yyyy-MM-dd HH:mm:ss", Inv, DateTimeStyles.None, out var at) || !IsOpen(at.Date))
                return "The reservation date is not open for booking.";
            var inspections = (d["ReservationInspections"] as JArray ?? new JArray()).Select(i => (Id: I(i, "InspectionTypeId"), Price: Dec(i, "InspectionPrice"))).ToList();
            if (inspections.Count == 0) return "Choose at least one inspection.";
            foreach (var i in inspections)
            {
                var o = offers.FirstOrDefault(x => x.InspectionTypeId == i.Id);
                if (o == null || !OffersAt(o, branch)) return (Text("InspectionType", i.Id) ?? "The inspection") + " is not offered for this vehicle at this branch.";
                if (i.Price != o.InspectionPrice && !(i.Price == 0 && FreePromotion(i.Id, at, branch))) return "The price of " + o.InspectionTypeName + " is not current.";
            }
            int lane = I(d, "LaneCategoryId");
            if (!inspections.Any(i => offers.First(o => o.InspectionTypeId == i.Id).LaneCategoryId == lane)) return "The lane does not match the inspections.";
            var slot = Slots(branch, lane, at.Date).FirstOrDefault(s => s.ReservationSlot == at);
            if (slot == null) return "The time slot is not valid.";
            if (slot.CapacityQty == 0) return "The selected time slot is full. Please choose another time.";
            if (IsPrivate(I(d, "VehicleCategoryId")) && PrivateToday(u) + 1 > PrivateVehiclesPerDay) return PrivateLimitMessage;
            line = new Line { Lane = lane, Detail = (JObject)d.DeepClone(), Slot = at, Inspections = inspections };
            return null;
        }

        (decimal Inspection, decimal Fee, decimal Rate, decimal Gst, decimal Total) Totals(IEnumerable<Line> lines)
        {
            var list = lines.ToList();
            decimal inspection = list.Sum(l => l.Inspections.Sum(i => i.Price)), fee = decimal.Parse(system["ProcessingFee"], Inv) * list.Count;
            decimal rate = decimal.Parse(system["GSTRate"], Inv), gst = Math.Round((inspection + fee) * rate / 100, 2, MidpointRounding.AwayFromZero);
            return (inspection, fee, rate, gst, inspection + fee + gst);
        }

        /// <summary>The client's totals must agree with the server's to the cent; the server's are kept.</summary>
        static string Apply(Tx t, JToken b, (decimal Inspection, decimal Fee, decimal Rate, decimal Gst, decimal Total) s)
        {
            if (!Near(Dec(b, "InspectionAmount"), s.Inspection) || !Near(Dec(b, "ProcessingFee"), s.Fee) || !Near(Dec(b, "TotalAmount"), s.Total))
                return string.Format(Inv, "The amounts do not match the current prices (total RM {0:0.00}).", s.Total);
            (t.InspectionAmount, t.ProcessingFee, t.GSTRate, t.GSTAmount, t.TotalAmount, t.LastActivity) = (s.Inspection, s.Fee, s.Rate, s.Gst, s.Total, DateTime.Now);
            return null;
        }

        object AddLine(Tx t, JToken b, Account u)
        {
            Line line = null;
            var error = b["ReservationDetail"] is JObject d ? Validate(u, d, out line) : "The vehicle details are missing.";
            if (error != null) return TxFailed("Invalid", error);
            error = Apply(t, b, Totals(t.Lines.Concat(new[] { line })));
            if (error != null) return TxFailed("Amount", error);
            if (t.ReservationNo == null)
            {
                nextTxId++;
                t.ReservationNo = NewReservationNo(line);
                txs.Add(t);
            }
            line.TxDetailId = nextDetailId++;
            t.Lines.Add(line);
            return TxDone(t);
        }

        string NewReservationNo(Line line) =>
            new string(Text("Branch", line.Get("BranchId")).Where(char.IsLetter).Take(2).ToArray()).ToUpperInvariant() + (nextReservation++).ToString("X6");

        /// <summary>Only tests call this: holds a paid reservation of one vehicle (detail as NewReservation2 sends it; its slot may be past), made and paid at txDate.</summary>
        public int AddPaidReservation(string email, JObject detail, DateTime txDate)
        {
            lock (gate)
            {
                var line = new Line { TxDetailId = nextDetailId++, Lane = I(detail, "LaneCategoryId"), Detail = detail,
                    Slot = DateTime.ParseExact((string)detail["ReservationSlot"], "yyyy-MM-dd HH:mm:ss", Inv),
                    Inspections = detail["ReservationInspections"].Select(i => (I(i, "InspectionTypeId"), Dec(i, "InspectionPrice"))).ToList() };
                var t = new Tx { TxId = nextTxId++, UserId = FindAccount(email).UserId, ReservationNo = NewReservationNo(line), Status = 'P', TxDate = txDate, PaidAt = txDate, Lines = { line } };
                (t.InspectionAmount, t.ProcessingFee, t.GSTRate, t.GSTAmount, t.TotalAmount) = Totals(t.Lines);
                txs.Add(t);
                return t.TxId;
            }
        }

        /// <summary>Matches the vehicle by registration number (spaces and case ignored) and/or chassis number, whichever are given.</summary>
        object RemoveVehicle(JToken b, Account u)
        {
            var t = OwnTx(b, u);
            if (t == null) return TxFailed("NotFound", "The reservation was not found.");
            if (Closed(t) is string closed) return TxFailed("Closed", closed);
            string reg = Plate(b["RegistrationNo"]), chassis = Plate(b["ChassisNo"]);
            var line = reg == "" && chassis == "" ? null
                : t.Lines.FirstOrDefault(l => (reg == "" || Plate(l.Detail["RegistrationNo"]) == reg) && (chassis == "" || Plate(l.Detail["ChassisNo"]) == chassis));
            if (line == null) return TxFailed("NotFound", "The vehicle is not in this reservation.");
            var error = Apply(t, b, Totals(t.Lines.Where(l => l != line)));
            if (error != null) return TxFailed("Amount", error);
            t.Lines.Remove(line);
            return TxDone(t);
        }

        static string PayableError(Tx t, decimal amount) => t == null ? "The reservation was not found." : Closed(t)
            ?? (t.Lines.Count == 0 ? "The reservation has no vehicles."
            : !Near(amount, t.TotalAmount) ? string.Format(Inv, "The amount does not match the reservation total (RM {0:0.00}).", t.TotalAmount) : null);

        bool Used(string reference) => string.IsNullOrEmpty(reference) || txs.Any(x => x.Payments.Any(p => p.Reference == reference));

        /// <summary>Registers a card attempt; the hold is kept alive from here for another time-out period.</summary>
        object PerformPayment(JToken b, Account u)
        {
            var t = OwnTx(b, u);
            string tranId = (string)b["MerchantTranId"], type = Value("PaymentType", I(b, "PaymentTypeId"));
            var error = PayableError(t, Dec(b, "PaymentAmount"))
                ?? (type == null || type == "FPX" ? "The payment type is not a card." : null)
                ?? (Used(tranId) || !tranId.StartsWith(t.ReservationNo) ? "The merchant transaction id is not valid or is already used." : null);
            if (error != null) return Failed("Payment", error);
            t.Payments.Add(new Payment { Kind = "card", Reference = tranId });
            t.LastActivity = DateTime.Now;
            return Done;
        }

        object PerformFpxPayment(JToken b, Account u)
        {
            var t = OwnTx(b, u);
            string order = (string)b["SellerExOrderNo"];
            var error = PayableError(t, Dec(b, "PaymentAmount"))
                ?? ((string)b["SellerOrderNo"] != t.ReservationNo + "-" + t.TxId ? "The seller order number does not match the reservation." : null)
                ?? (Used(order) ? "The seller exchange order number is not valid or is already used." : null);
            if (error != null) return Failed("Payment", error);
            t.Payments.Add(new Payment { Kind = "fpx", Reference = order });
            t.LastActivity = DateTime.Now;
            return Done;
        }

        /// <summary>Approved when the bank's debit authorisation code is "00" with an authorisation number, as FPX's status enquiry confirms.</summary>
        object SubmitFpxPayment(JToken b, Account u)
        {
            var item = b["ReservationPayments"]?.FirstOrDefault();
            string reference = (string)item?["ReferenceName"];
            var attempt = OwnTx(b, u)?.Payments.FirstOrDefault(p => p.Kind == "fpx" && p.Reference == Field(reference, "sellerExOrderNo"));
            if (attempt == null) return Failed("NotFound", "The online banking payment was not registered.");
            attempt.Approved = ((bool?)b["IsApproved"] ?? false) && (string)item["ReferenceCode"] == "00" && !string.IsNullOrEmpty(Field(reference, "debitAuthNo"))
                && Fpx.Query(attempt.Reference)?.fpx_debitAuthCode == "00";
            return attempt.Approved ? Done : Failed("Declined", "The online banking payment was not approved.");
        }

        /// <summary>
        /// An approval is confirmed before the reservation is marked paid: a card payment with the gateway (the attempt registered
        /// by PerformPayment2, approved there for the reservation total), an online banking payment by its approved SubmitFPXPayment.
        /// </summary>
        object SubmitPayment(JToken b, Account u)
        {
            var t = OwnTx(b, u);
            var item = b["ReservationPayments"]?.FirstOrDefault();
            if (t == null || item == null) return TxFailed("NotFound", "The reservation or its payment was not found.");
            if (!((bool?)b["IsApproved"] ?? false)) return TxDone(t);
            var type = Value("PaymentType", I(item, "PaymentTypeId"));
            var tranId = Field((string)item["ReferenceName"], "MerchantTranID");
            var answer = type == null || type == "FPX" ? null : Gateway.Query(tranId);
            var error = PayableError(t, Dec(item, "PaymentAmount")) ?? (type == null ? "The payment type is not valid."
                : type == "FPX" ? (t.Payments.Any(p => p.Kind == "fpx" && p.Approved) ? null : "The online banking payment is not approved.")
                : t.Payments.Any(p => p.Kind == "card" && p.Reference == tranId) && answer != null && answer.Approved && Near(answer.Amount, t.TotalAmount)
                    ? null : "The card payment could not be confirmed with the gateway.");
            if (error != null) return TxFailed("Payment", error);
            t.Status = 'P';
            t.PaidAt = DateTime.Now;
            return TxDone(t);
        }

        object Upcoming(JToken b, Account u)
        {
            DateTime from = Day(b["DateFrom"]) ?? DateTime.Today, to = Day(b["DateTo"]) ?? DateTime.MaxValue.Date;
            var rows = Paid(u).SelectMany(t => t.Lines.Select(l => (t, l))).Where(p => p.l.Slot >= DateTime.Now && p.l.Slot.Date >= from && p.l.Slot.Date <= to)
                .OrderBy(p => p.l.Slot).Select(p => Described(p.t, p.l));
            return (I(b, "RecordCount") > 0 ? rows.Take(I(b, "RecordCount")) : rows).ToList();
        }

        /// <summary>One vehicle line with the names and codes of its ids, in the shapes of both the upcoming and the history detail.</summary>
        JObject Described(Tx t, Line l)
        {
            var o = (JObject)l.Detail.DeepClone();
            var branch = ListItem("Branch", l.Get("BranchId"));
            o["TxId"] = t.TxId;
            o["TxDetailId"] = l.TxDetailId;
            o["ReservationSlot"] = l.Slot;
            o["Status"] = "N";
            o["DiskExpiryDate"] = Day(l.Detail["DiscExpiryDate"]) is DateTime expiry ? new JValue(expiry) : JValue.CreateNull();
            o["VehicleCategoryName"] = Text("VehicleCategory", l.Get("VehicleCategoryId"));
            o["BDMTypeName"] = Text("VehicleType", l.Get("VehicleTypeId"));
            foreach (var (key, list) in new[] { ("BodyType", "BodyType"), ("UsageClass", "UsageClass"), ("Maker", "Maker"), ("FuelType", "FuelType"), ("OwnerState", "Subdivision") })
            {
                o[key + "Code"] = Value(list, l.Get(key + "Id"));
                o[key + "Name"] = Text(list, l.Get(key + "Id"));
            }
            o["UsageTypeName"] = o["UsageClassName"];
            o["BranchCode"] = branch?["ListValue"];
            o["BranchName"] = branch?["ListText"];
            o["BranchLatitude"] = branch?["Latitude"];
            o["BranchLongtitude"] = branch?["Longitude"];
            o["InspectionTypes"] = JArray.FromObject(l.Inspections.Select(i => new { InspectionTypeName = Text("InspectionType", i.Id), InspectionTypeCode = Value("InspectionType", i.Id) }));
            o["ReservationInspections"] = JArray.FromObject(l.Inspections.Select(i => new { InspectionTypeId = i.Id, InspectionTypeName = Text("InspectionType", i.Id), InspectionPrice = i.Price }));
            return o;
        }

        /// <summary>The user's vehicles from the reservations not expired, the latest details of each chassis first.</summary>
        IEnumerable<JObject> Vehicles(Account u) => txs.Where(t => t.UserId == u.UserId && t.Status != 'X').SelectMany(t => t.Lines).Reverse()
            .GroupBy(l => Plate(l.Detail["ChassisNo"])).Select(g => VehicleKeys.Aggregate(new JObject(), (o, k) => { o[k] = g.First().Detail[k]; return o; }));

        /// <summary>
        /// The gateway's answer for the app's JS bridge: BRADEBEX.paymentResponse('KEY:VALUE,...'), the values cleared of ',', quotes,
        /// backslashes, angle brackets and line breaks, and of ':' except in *_DATE values, so the string needs no escapes.
        /// </summary>
        static HttpReply PaymentResponse(HttpRequest r)
        {
            var f = r.Form;
            var keys = f.AllKeys.Where(k => !string.IsNullOrEmpty(k) && k.All(c => char.IsLetterOrDigit(c) || c == '_')).ToList();
            if (keys.Count == 0) return HttpReply.Text(400, "No payment answer was received.");
            string Clean(string k) => new string((f[k] ?? "").Select(c => ",'\"\\<>\r\n".IndexOf(c) >= 0 || c == ':' && !k.Contains("_DATE") ? ' ' : c).ToArray());
            return HttpReply.Html("<html><head><title>Payment</title></head><body><p>Returning to the app.</p><script>BRADEBEX.paymentResponse('"
                + string.Join(",", keys.Select(k => k + ":" + Clean(k))) + "');</script></body></html>");
        }

        /// <summary>print/downloadtaxinvoice/{TxId}/{n}/{ReservationNo}/{crc}: crc is the CRC-16/ARC of "{ReservationNo}${TxId}#{n}" in decimal; no token is sent.</summary>
        HttpReply TaxInvoice(HttpRequest r)
        {
            var s = r.Segments;
            lock (gate)
            {
                var t = s.Length == 6 && int.TryParse(s[2], out var id) ? txs.FirstOrDefault(x => x.TxId == id && x.ReservationNo == s[4] && x.Status == 'P') : null;
                if (t == null) return HttpReply.Text(404, "The tax invoice was not found.");
                if (s[5] != Crc16(s[4] + "$" + s[2] + "#" + s[3]).ToString(Inv)) return HttpReply.Text(403, "The tax invoice link is not valid.");
                var a = accounts.First(x => x.UserId == t.UserId);
                var lines = new List<string> { $"Reservation no: {t.ReservationNo}    Transaction: {t.TxId}", $"Booked: {t.TxDate:dd MMM yyyy HH:mm}    Paid: {t.PaidAt:dd MMM yyyy HH:mm}",
                                               $"Customer: {a.UserName} ({a.Email})", "" };
                foreach (var (l, n) in t.Lines.Select((l, n) => (l, n + 1)))
                {
                    lines.Add($"{n}. {(string)l.Detail["RegistrationNo"] ?? "(no registration no)"}, chassis {l.Detail["ChassisNo"]}, {Text("Branch", l.Get("BranchId"))}, {l.Slot:dd MMM yyyy hh:mm tt}");
                    lines.AddRange(l.Inspections.Select(i => string.Format(Inv, "     {0}   RM {1:0.00}", Text("InspectionType", i.Id), i.Price)));
                }
                lines.AddRange(new[] { "", string.Format(Inv, "Inspection amount   RM {0:0.00}", t.InspectionAmount), string.Format(Inv, "Processing fee   RM {0:0.00}", t.ProcessingFee),
                    string.Format(Inv, "GST ({0:0.##}%)   RM {1:0.00}", t.GSTRate, t.GSTAmount), string.Format(Inv, "Total   RM {0:0.00}", t.TotalAmount) });
                return HttpReply.File(Pdf.Build("Tax invoice", lines), "application/pdf");
            }
        }

        static ushort Crc16(string text)
        {
            ushort crc = 0;
            foreach (var b in Encoding.ASCII.GetBytes(text))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}

// STAND-IN for the school ERP's TallySyncWebService.asmx (see Program.cs): the web methods the Tally screens
// call. The raw-SQL methods run the SQL they are sent as written; the others read and store the ERP's tables
// with their own parameterised SQL. The Create* methods answer 101 when they stored new rows, 102 when they
// changed rows that were there already.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ErpServer
{
    /// <summary>
    /// Each list method reads ErpDatabase.Table with bound parameters, finding the batch's org
    /// group and that group's Tally.PostingType to choose which tables to read and how to group the
    /// rows. Rows&lt;T&gt; then copies matching columns onto entity properties, and Clean turns
    /// every null string into "". Each Create method parses the XML rows and hands each one to a
    /// callback inside ErpDatabase.Write. For the mapping tables the callback upserts the row. For
    /// the posting tables it skips rows whose key is already stored and inserts the rest. In
    /// receipt posting, voucher numbers continue from the larger of the number sent and the stored
    /// maximum. The result is 102 if any row already existed, else 101.
    /// </summary>
    public class TallySyncWebService
    {
        public const long Created = 101, Updated = 102;

        private static readonly string[] BookLedgerColumns =
        {
            "CashLedgerName", "BankLedgerName", "ChequeLedgerName", "DDLedgerName", "DebitCardLedgerName", "CreditCardLedgerName",
            "NetBankingLedgerName", "PaymentGatewayLedgerName", "UPILedgerName", "NEFTLedgerName", "ECSLedgerName",
            "DepositLedgerName", "CreditLedgerName", "NoChargedLedgerName"
        };

        // ------------------------------------------------------------------ raw SQL, run as written

        public DataSet GetFeeReceiptList(string sQuesry) { return ErpDatabase.Query(sQuesry); }

        public DataSet GetAccountLedgerMappingList(string sQuesry) { return ErpDatabase.Query(sQuesry); }

        public DataSet GetAccountTallyList(string sQuesry) { return ErpDatabase.Query(sQuesry); }

        // ------------------------------------------------------------------ receipt book / account company mapping

        public CompanyMapping[] GetCompanyMappingList(CompanyMapping CompanyMappingData)
        {
            int batch = CompanyMappingData.OrgGroupBatchId, orgGroup = OrgGroupOfBatch(batch);
            // In OrgMainGroupWise posting the "receipt books" are the organisation sub-groups.
            string books = PostingType(orgGroup) == "OrgMainGroupWise" ? "sSetup.tOrgSubGroupMaster" : "sFee.tReceiptBookMaster";
            return Rows<CompanyMapping>(ErpDatabase.Table(
                "SELECT RB.Id AS ReceiptBookId, RB.Title AS ReceiptBookName, M.CompanyName, " + string.Join(", ", BookLedgerColumns.Select(c => "M." + c))
                + ", M.IsLocked, @OrgGroupBatchId AS OrgGroupBatchId FROM " + books + " RB LEFT JOIN sTally.tReceiptBookCompanyMapping M"
                + " ON M.ReceiptBookId = RB.Id AND M.OrgGroupBatchId = @OrgGroupBatchId WHERE RB.OrgGroupId = @OrgGroupId ORDER BY RB.Id",
                "@OrgGroupBatchId", batch, "@OrgGroupId", orgGroup));
        }

        public CompanyMapping[] AccountCompanyMappingList(CompanyMapping CompanyMappingData)
        {
            int batch = CompanyMappingData.OrgGroupBatchId;
            return Rows<CompanyMapping>(ErpDatabase.Table(
                "SELECT A.Id AS AccountId, A.Title AS AccountName, M.CompanyName, M.CashLedgerName, M.BankLedgerName, M.IsLocked, @OrgGroupBatchId AS OrgGroupBatchId"
                + " FROM sAccounting.tAccountMaster A LEFT JOIN sTally.tAccountCompanyMapping M ON M.AccountId = A.Id AND M.OrgGroupBatchId = @OrgGroupBatchId"
                + " WHERE A.OrgGroupId = @OrgGroupId ORDER BY A.Id",
                "@OrgGroupBatchId", batch, "@OrgGroupId", OrgGroupOfBatch(batch)));
        }

        public long CreateCompanyMapping(string XMLstr, int OrgGroupBatchId)
        {
            return Store(XMLstr, "CompanyMapping", (writer, row) =>
            {
                var values = new Dictionary<string, object>
                {
                    { "ReceiptBookId", int.Parse(row.Attr("ReceiptBookId")) },
                    { "OrgGroupBatchId", OrgGroupBatchId },
                    // ReceiptBookCompanyMapping writes the attribute as "ComapnyName".
                    { "CompanyName", row.Attr("CompanyName") ?? row.Attr("ComapnyName") },
                    { "IsLocked", Flag(row.Attr("IsLocked")) },
                };
                foreach (string column in BookLedgerColumns)
                {
                    values.Add(column, row.Attr(column));
                }
                return Upsert(writer, "sTally.tReceiptBookCompanyMapping", values, "ReceiptBookId", "OrgGroupBatchId");
            });
        }

        public long CreateAccountCompanyMapping(string XMLstr, int OrgGroupBatchId)
        {
            return Store(XMLstr, "AccountCompanyMapping", (writer, row) => Upsert(writer, "sTally.tAccountCompanyMapping", new Dictionary<string, object>
            {
                { "AccountId", int.Parse(row.Attr("AccountId")) },
                { "OrgGroupBatchId", OrgGroupBatchId },
                { "AccountName", row.Attr("AccountName") },
                { "CompanyName", row.Attr("CompanyName") },
                { "CashLedgerName", row.Attr("CashLedgerName") },
                { "BankLedgerName", row.Attr("BankLedgerName") },
                { "IsLocked", Flag(row.Attr("IsLocked")) },
            }, "AccountId", "OrgGroupBatchId"));
        }

        // ------------------------------------------------------------------ fee head / account / student ledger mapping

        public FeeLedgerMapping[] GetFeeLedgerMappingList(FeeLedgerMapping FeeLedgerMappingData)
        {
            int batch = FeeLedgerMappingData.OrgGroupBatchId, book = FeeLedgerMappingData.ReceiptBookId, orgGroup = OrgGroupOfBatch(batch);
            string postingType = PostingType(orgGroup);
            // The screen saves a fee head's ledger for its receipt book only in the book-wise posting types, else for book 0.
            bool bookWise = postingType == "FeeHeadAndReceiptBookWise" || postingType == "FeeHeadWiseReceipt_AllDetail";
            string first = bookWise ? "B" : "Z", second = bookWise ? "Z" : "B";
            // In OrgMainGroupWise posting the fee ledgers belong to the organisations of the sub-group (the "book").
            string heads = postingType == "OrgMainGroupWise" ? "sSetup.tOrganizationMaster F" : "sFee.tFeeHeadMaster F";
            string ofBook = postingType == "OrgMainGroupWise" ? "F.OrgSubGroupId" : "F.ReceiptBookId";
            FeeLedgerMapping[] rows = Rows<FeeLedgerMapping>(ErpDatabase.Table(
                "SELECT F.Id AS FeeId, F.Title AS FeeName, COALESCE(" + first + ".LedgerName, " + second + ".LedgerName) AS LedgerName, COALESCE("
                + first + ".LedgerGroup, " + second + ".LedgerGroup) AS LedgerGroup, @ReceiptBookId AS ReceiptBookId, @OrgGroupBatchId AS OrgGroupBatchId"
                + " FROM " + heads + " LEFT JOIN sTally.tFeeLedgerMapping B ON B.FeeId = F.Id AND B.ReceiptBookId = @ReceiptBookId"
                + " LEFT JOIN sTally.tFeeLedgerMapping Z ON Z.FeeId = F.Id AND Z.ReceiptBookId = 0"
                + " WHERE " + ofBook + " = @ReceiptBookId AND F.OrgGroupId = @OrgGroupId ORDER BY F.Id",
                "@ReceiptBookId", book, "@OrgGroupBatchId", batch, "@OrgGroupId", orgGroup));
            string company = Text(ErpDatabase.Table("SELECT CompanyName FROM sTally.tReceiptBookCompanyMapping WHERE ReceiptBookId = @ReceiptBookId AND OrgGroupBatchId = @OrgGroupBatchId",
                "@ReceiptBookId", book, "@OrgGroupBatchId", batch));
            foreach (FeeLedgerMapping row in rows)
            {
                row.CompanyName = company;
            }
            return rows;
        }

        public long CreateFeeLedgerMapping(string XMLstr)
        {
            return Store(XMLstr, "FeeLedgerMapping", (writer, row) => Upsert(writer, "sTally.tFeeLedgerMapping", new Dictionary<string, object>
            {
                { "FeeId", int.Parse(row.Attr("FeeId")) },
                { "ReceiptBookId", int.Parse(row.Attr("ReceiptBookId") ?? "0") },
                { "LedgerName", Untoken(row.Attr("LedgerName")) },
                { "LedgerGroup", Untoken(row.Attr("LedgerGroup")) },
            }, "FeeId", "ReceiptBookId"));
        }

        public AccountLedgerMappingEntity[] AccountLedgerMappingList(AccountLedgerMappingEntity AccountLedgerMappingData)
        {
            AccountLedgerMappingEntity filter = AccountLedgerMappingData;
            AccountLedgerMappingEntity[] rows = Rows<AccountLedgerMappingEntity>(ErpDatabase.Table(
                "SELECT L.AccountId, @AccountingYearId AS AccountingYearId, L.Id AS AccountLedgerId, L.Title AS AccountLedgerName, M.LedgerName, M.LedgerGroup,"
                + " @OrgGroupBatchId AS OrgGroupBatchId FROM sAccounting.tAccountLedgerMaster L LEFT JOIN sTally.tAccountLedgerMapping M"
                + " ON M.AccountLedgerId = L.Id AND M.AccountingYearId = @AccountingYearId WHERE L.AccountId = @AccountId ORDER BY L.Id",
                "@AccountingYearId", filter.AccountingYearId, "@OrgGroupBatchId", filter.OrgGroupBatchId, "@AccountId", filter.AccountId));
            string company = Text(ErpDatabase.Table("SELECT CompanyName FROM sTally.tAccountCompanyMapping WHERE AccountId = @AccountId AND OrgGroupBatchId = @OrgGroupBatchId",
                "@AccountId", filter.AccountId, "@OrgGroupBatchId", filter.OrgGroupBatchId));
            foreach (AccountLedgerMappingEntity row in rows)
            {
                row.CompanyName = company;
            }
            return rows;
        }

        public long CreateAccountLedgerMapping(string XMLstr)
        {
            return Store(XMLstr, "AccountLedgerMapping", (writer, row) => Upsert(writer, "sTally.tAccountLedgerMapping", new Dictionary<string, object>
            {
                { "AccountLedgerId", int.Parse(row.Attr("AccountLedgerId")) },
                { "AccountingYearId", int.Parse(row.Attr("AccountingYearId")) },
                { "AccountId", int.Parse(row.Attr("AccountId")) },
                { "LedgerName", Untoken(row.Attr("LedgerName")) },
                { "LedgerGroup", Untoken(row.Attr("LedgerGroup")) },
            }, "AccountLedgerId", "AccountingYearId"));
        }

        /// <summary>The students of an organisation (OrgId 0: all), each in its latest batch, with its ledger for the receipt book.</summary>
        public StudentLedgerMapping[] GetStudentLedgerMappingList(StudentLedgerMapping StudentLedgerMappingData)
        {
            StudentLedgerMapping filter = StudentLedgerMappingData;
            StudentLedgerMapping[] rows = Rows<StudentLedgerMapping>(ErpDatabase.Table(
                "SELECT A.StudentId, S.Name AS StudentName, M.LedgerName, COALESCE(M.CompanyName, C.CompanyName) AS CompanyName, A.OrgId, @ReceiptBookId AS ReceiptBookId"
                + " FROM sStudent.tAcademic A INNER JOIN sStudent.tStudent S ON S.Id = A.StudentId"
                + " LEFT JOIN sTally.tStudentLedgerMapping M ON M.StudentId = A.StudentId AND M.ReceiptBookId = @ReceiptBookId"
                + " LEFT JOIN sTally.tReceiptBookCompanyMapping C ON C.ReceiptBookId = @ReceiptBookId AND C.OrgGroupBatchId = A.OrgGroupBatchId"
                + " WHERE (@OrgId = 0 OR A.OrgId = @OrgId) AND A.OrgGroupBatchId = (SELECT MAX(A2.OrgGroupBatchId) FROM sStudent.tAcademic A2 WHERE A2.StudentId = A.StudentId)"
                + " ORDER BY S.Name",
                "@ReceiptBookId", filter.ReceiptBookId, "@OrgId", filter.OrgId));
            foreach (StudentLedgerMapping row in rows)
            {
                row.FormatType = filter.FormatType ?? "";
            }
            return rows;
        }

        public long CreateStudentLedgerMapping(string XMLstr)
        {
            return Store(XMLstr, "StudentLedgerMapping", (writer, row) =>
            {
                var values = new Dictionary<string, object>
                {
                    { "StudentId", long.Parse(row.Attr("StudentId")) },
                    { "ReceiptBookId", int.Parse(row.Attr("ReceiptBookId")) },
                    { "LedgerName", Untoken(row.Attr("LedgerName")) },
                    { "CompanyName", Untoken(row.Attr("CompanyName")) },
                };
                // What the screen does not send keeps the value the row held.
                foreach (string column in new[] { "OrgId", "FormatType" }.Where(c => row.Attr(c) != null))
                {
                    values.Add(column, row.Attr(column));
                }
                return Upsert(writer, "sTally.tStudentLedgerMapping", values, "StudentId", "ReceiptBookId");
            });
        }

        // ------------------------------------------------------------------ receipt posting

        /// <summary>
        /// The receipts of a book and batch in the date range not yet posted, one row per receipt, or per day, fee head
        /// and pay type in the fee-head-wise posting types. FeeId/FeeName carry what ReceiptPosting's look-ups take for
        /// each posting type: the student and its ledger (ReceiptWise), the fee head, the academic id (OrgMainGroupWise)
        /// or the receipt id.
        /// </summary>
        public ReceiptTallyPosting[] GetReceiptTallyPostingList(ReceiptTallyPosting FeeLedgerMappingData)
        {
            ReceiptTallyPosting filter = FeeLedgerMappingData;
            string postingType = PostingType(OrgGroupOfBatch(filter.OrgGroupBatchId));
            bool byFeeHead = postingType == "FeeHeadWise" || postingType == "FeeHeadAndReceiptBookWise";
            object[] parameters =
            {
                "@ReceiptBookId", filter.ReceiptBookId, "@OrgGroupBatchId", filter.OrgGroupBatchId, "@PayTypeId", filter.PayTypeId,
                "@FromDate", Day(filter.ReceiptDate), "@ToDate", Day(filter.ToReceiptDate)
            };
            const string receipts = " FROM sFee.tReceipt R INNER JOIN sFee.tReceiptDetail D ON D.ReceiptId = R.Id"
                + " INNER JOIN sStudent.vStudentAcademic SA ON SA.AcademicId = R.SourceId LEFT JOIN sFinanceCommon.tPayTypeMaster PT ON PT.Id = R.PayTypeId";
            const string where = " WHERE R.ReceiptBookId = @ReceiptBookId AND R.OrgGroupBatchId = @OrgGroupBatchId AND R.ReceiptDate >= @FromDate"
                + " AND R.ReceiptDate <= @ToDate AND (@PayTypeId = 0 OR R.PayTypeId = @PayTypeId)";
            var rows = new List<ReceiptTallyPosting>();
            if (byFeeHead)
            {
                foreach (DataRow r in ErpDatabase.Table("SELECT R.ReceiptDate, R.PayTypeId, PT.Title AS PayType, FHM.Id AS FeeId, FHM.Title AS FeeName, SUM(D.Amount) AS Amount"
                    + receipts + " INNER JOIN sFee.tFeeSetup FS ON FS.Id = D.FeeSetupId INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId"
                    + " INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId" + where
                    + " GROUP BY R.ReceiptDate, R.PayTypeId, PT.Title, FHM.Id, FHM.Title ORDER BY R.ReceiptDate, FHM.Id, R.PayTypeId", parameters).Rows)
                {
                    DateTime date = Convert.ToDateTime(r["ReceiptDate"]);
                    rows.Add(new ReceiptTallyPosting
                    {
                        ReceiptDate = date, PayTypeId = Convert.ToInt32(r["PayTypeId"]), PayType = Convert.ToString(r["PayType"]),
                        FeeId = Convert.ToInt64(r["FeeId"]), FeeName = Convert.ToString(r["FeeName"]), Amount = Convert.ToDecimal(r["Amount"]),
                        Narration = (filter.IsCustomNarration ? filter.CustomNarration : r["FeeName"] + " collection") + " " + date.ToString("dd-MM-yyyy"),
                    });
                }
            }
            else
            {
                foreach (DataRow r in ErpDatabase.Table("SELECT R.Id, R.ReceiptNo, R.ReceiptDate, R.PayTypeId, PT.Title AS PayType, R.ChequeNo, R.Narration, R.SourceId,"
                    + " SA.StudentId, SA.Name, SUM(D.Amount) - COALESCE(R.DiscountAmount, 0) AS Amount, SLM.LedgerName" + receipts
                    + " LEFT JOIN sTally.tStudentLedgerMapping SLM ON SLM.StudentId = SA.StudentId AND SLM.ReceiptBookId = R.ReceiptBookId" + where
                    + " GROUP BY R.Id, R.ReceiptNo, R.ReceiptDate, R.PayTypeId, PT.Title, R.ChequeNo, R.Narration, R.SourceId, SA.StudentId, SA.Name, R.DiscountAmount, SLM.LedgerName"
                    + " ORDER BY R.ReceiptDate, R.Id", parameters).Rows)
                {
                    long receiptId = Convert.ToInt64(r["Id"]);
                    long id = postingType == "ReceiptWise" ? Convert.ToInt64(r["StudentId"]) : postingType == "OrgMainGroupWise" ? Convert.ToInt64(r["SourceId"]) : receiptId;
                    string ledger = Convert.ToString(r["LedgerName"]);
                    rows.Add(new ReceiptTallyPosting
                    {
                        ReceiptDate = Convert.ToDateTime(r["ReceiptDate"]), PayTypeId = Convert.ToInt32(r["PayTypeId"]), PayType = Convert.ToString(r["PayType"]),
                        FeeId = id, FeeName = postingType == "ReceiptWise" ? (ledger != "" ? ledger : Convert.ToString(r["Name"])) : id.ToString(),
                        Amount = Convert.ToDecimal(r["Amount"]), ReceiptId = receiptId, ChequeNo = Convert.ToString(r["ChequeNo"]),
                        Narration = filter.IsCustomNarration ? filter.CustomNarration + " " + r["ReceiptNo"] : Convert.ToString(r["Narration"]),
                    });
                }
            }
            // A row is posted once CreateReceiptTallyPosting has stored it (the same key its look-ups use).
            var posted = new HashSet<string>(ErpDatabase.Table("SELECT StudentId, TransactionDate, PayTypeId, Narration FROM sTally.tReceiptPosting"
                + " WHERE ReceiptBookId = @ReceiptBookId AND OrgGroupBatchId = @OrgGroupBatchId", parameters.Take(4).ToArray()).Rows.Cast<DataRow>()
                .Select(p => PostingKey(Convert.ToInt64(p[0]), Convert.ToDateTime(p[1]), Convert.ToInt32(p[2]), Convert.ToString(p[3]))));
            foreach (ReceiptTallyPosting row in rows)
            {
                row.OrgGroupBatchId = filter.OrgGroupBatchId;
                row.ReceiptBookId = filter.ReceiptBookId;
                row.ToReceiptDate = row.ReceiptDate;
            }
            return Clean(rows.Where(r => !posted.Contains(PostingKey(r.FeeId, r.ReceiptDate, r.PayTypeId, r.Narration))).ToArray());
        }

        /// <summary>
        /// Stores the posted rows in sTally.tReceiptPosting, numbering the vouchers on from the highest number known
        /// (the caller sends the one it read; ReceiptId is the receipt book, as ReceiptPosting passes it).
        /// </summary>
        public long CreateReceiptTallyPosting(string XMLstr, int ReceiptId, int OrgGroupBatchId, int VoucherNumber)
        {
            int next = 0;
            return Store(XMLstr, "ReceiptTallyPosting", (writer, row) =>
            {
                if (next == 0)
                {
                    next = Math.Max(VoucherNumber, Convert.ToInt32(writer.Scalar("SELECT COALESCE(MAX(VoucherNumber), 0) FROM sTally.tReceiptPosting")));
                }
                object[] key =
                {
                    "@ReceiptBookId", ReceiptId, "@OrgGroupBatchId", OrgGroupBatchId, "@StudentId", long.Parse(row.Attr("FeeId")),
                    "@TransactionDate", Day(DateTime.Parse(row.Attr("ReceiptDate"), CultureInfo.InvariantCulture)), "@PayTypeId", int.Parse(row.Attr("PayTypeId")),
                    "@Narration", row.Attr("Narration") ?? ""
                };
                if (Convert.ToInt64(writer.Scalar("SELECT COUNT(*) FROM sTally.tReceiptPosting WHERE ReceiptBookId = @ReceiptBookId AND OrgGroupBatchId = @OrgGroupBatchId"
                    + " AND StudentId = @StudentId AND TransactionDate = @TransactionDate AND PayTypeId = @PayTypeId AND Narration = @Narration", key)) > 0)
                {
                    return true;
                }
                writer.Execute("INSERT INTO sTally.tReceiptPosting (VoucherNumber, ReceiptBookId, OrgGroupBatchId, StudentId, TransactionDate, Narration, PayTypeId, Amount, ChequeNo)"
                    + " VALUES (@VoucherNumber, @ReceiptBookId, @OrgGroupBatchId, @StudentId, @TransactionDate, @Narration, @PayTypeId, @Amount, @ChequeNo)",
                    key.Concat(new object[] { "@VoucherNumber", ++next, "@Amount", Number(row.Attr("Amount")), "@ChequeNo", row.Attr("ChequeNo") ?? "" }).ToArray());
                return false;
            });
        }

        // ------------------------------------------------------------------ account posting

        /// <summary>The account's vouchers of the year in the date range not yet posted: By = the debited ledger, To = the credited one.</summary>
        public AccountTallyPostingGet[] AccountTallyPostingListGet(AccountTallyPostingGet AccountTallyPostingData)
        {
            AccountTallyPostingGet filter = AccountTallyPostingData;
            Dictionary<int, string> ledgers = ErpDatabase.Table("SELECT Id, Title FROM sAccounting.tAccountLedgerMaster WHERE AccountId = @AccountId",
                "@AccountId", filter.AccountNameId).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r[0]), r => Convert.ToString(r[1]));
            AccountTallyPostingGet[] rows = Rows<AccountTallyPostingGet>(ErpDatabase.Table(
                "SELECT V.VoucherNo, V.VoucherDate, VT.Title AS VoucherType, V.Narration, V.AccountId, V.AccountingYearId,"
                + " MIN(CASE WHEN D.Debit > 0 THEN D.AccountLedgerId END) AS ByLedgerId, MIN(CASE WHEN D.Credit > 0 THEN D.AccountLedgerId END) AS ToLedgerId,"
                + " SUM(D.Debit) AS Debit, SUM(D.Credit) AS Credit FROM sAccounting.tVoucherMaster V INNER JOIN sAccounting.tVoucherTypeMaster VT ON VT.Id = V.VoucherTypeId"
                + " INNER JOIN sAccounting.tVoucherDetail D ON D.VoucherId = V.Id WHERE V.AccountId = @AccountId AND V.AccountingYearId = @AccountingYearId"
                + " AND V.VoucherDate >= @FromDate AND V.VoucherDate <= @ToDate AND NOT EXISTS (SELECT 1 FROM sTally.tAccountTallyPosting P WHERE P.AccountId = V.AccountId"
                + " AND P.AccountingYearId = V.AccountingYearId AND P.VoucherNo = V.VoucherNo AND P.VoucherType = VT.Title)"
                + " GROUP BY V.Id, V.VoucherNo, V.VoucherDate, VT.Title, V.Narration, V.AccountId, V.AccountingYearId ORDER BY V.VoucherDate, V.VoucherNo",
                "@AccountId", filter.AccountNameId, "@AccountingYearId", filter.AccountingYearId, "@FromDate", Day(filter.ReceiptDate), "@ToDate", Day(filter.ToReceiptDate)));
            foreach (AccountTallyPostingGet row in rows)
            {
                string name;
                row.ByLedger = ledgers.TryGetValue(row.ByLedgerId, out name) ? name : "";
                row.ToLedger = ledgers.TryGetValue(row.ToLedgerId, out name) ? name : "";
                row.AccountNameId = filter.AccountNameId;
                row.OrgGroupBatchId = filter.OrgGroupBatchId;
                row.BatchId = filter.BatchId;
                row.BatchName = filter.BatchName;
                row.ReceiptDate = filter.ReceiptDate;
                row.ToReceiptDate = filter.ToReceiptDate;
                row.IsAccountNarration = filter.IsAccountNarration;
                row.AccountNarration = filter.AccountNarration;
                if (filter.IsAccountNarration)
                {
                    row.Narration = filter.AccountNarration + " " + row.VoucherNo;
                }
            }
            return Clean(rows);
        }

        public long CreateAccountTallyPosting(string XMLstr, int AccountId, int OrgGroupBatchId, int AccountingYearId, int VoucherNumber)
        {
            return Store(XMLstr, "AccountTallyPosting", (writer, row) =>
            {
                object[] key =
                {
                    "@AccountId", int.Parse(row.Attr("AccountId") ?? AccountId.ToString()), "@AccountingYearId", AccountingYearId,
                    "@VoucherNo", int.Parse(row.Attr("VoucherNo")), "@VoucherType", row.Attr("VoucherType") ?? ""
                };
                if (Convert.ToInt64(writer.Scalar("SELECT COUNT(*) FROM sTally.tAccountTallyPosting WHERE AccountId = @AccountId AND AccountingYearId = @AccountingYearId"
                    + " AND VoucherNo = @VoucherNo AND VoucherType = @VoucherType", key)) > 0)
                {
                    return true;
                }
                writer.Execute("INSERT INTO sTally.tAccountTallyPosting (AccountId, OrgGroupBatchId, AccountingYearId, VoucherNumber, VoucherNo, VoucherDate, VoucherType,"
                    + " ToLedgerId, ByLedgerId, Credit, Debit, Narration) VALUES (@AccountId, @OrgGroupBatchId, @AccountingYearId, @VoucherNumber, @VoucherNo, @VoucherDate,"
                    + " @VoucherType, @ToLedgerId, @ByLedgerId, @Credit, @Debit, @Narration)", key.Concat(new object[]
                    {
                        "@OrgGroupBatchId", OrgGroupBatchId, "@VoucherNumber", VoucherNumber,
                        "@VoucherDate", Day(DateTime.Parse(row.Attr("VoucherDate"), CultureInfo.InvariantCulture)),
                        "@ToLedgerId", int.Parse(row.Attr("ToLedgerId")), "@ByLedgerId", int.Parse(row.Attr("ByLedgerId")),
                        "@Credit", Number(row.Attr("Credit")), "@Debit", Number(row.Attr("Debit")), "@Narration", row.Attr("Narration") ?? ""
                    }).ToArray());
                return false;
            });
        }

        // ------------------------------------------------------------------ payroll posting

        /// <summary>
        /// The salaries of a payroll month for a department, grouped as the ERP's payroll posting setting (config 405)
        /// says: per employee or for all employees ("All ..."), per element ("... Element") or as earning and deduction totals.
        /// </summary>
        public PayrollTallyPosting[] GetPayrollTallyPostingList(PayrollTallyPosting PayrollTallyPostingData)
        {
            PayrollTallyPosting filter = PayrollTallyPostingData;
            string postingBy = Text(ErpDatabase.Table("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END FROM sConfig.tConfigurationMaster C"
                + " LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SourceId = @OrgGroupId WHERE C.Id = 405", "@OrgGroupId", filter.OrgGroupId));
            bool allEmployees = postingBy.StartsWith("All "), byElement = postingBy.Contains("Element");
            DataTable amounts = ErpDatabase.Table("SELECT E.Code, E.Name, EL.Title, EL.ElementType, SD.Amount FROM sPayroll.tSalary S"
                + " INNER JOIN sPayroll.tPayrollMaster P ON P.Id = S.PayrollId INNER JOIN sPayroll.tSalaryDetail SD ON SD.SalaryId = S.Id"
                + " INNER JOIN sPayroll.tElementMaster EL ON EL.Id = SD.ElementId INNER JOIN sPayroll.tEmployeeMaster E ON E.Id = S.EmployeeId"
                + " WHERE P.OrgGroupId = @OrgGroupId AND S.PayrollId = @PayrollId AND S.PayrollGroupId = @PayrollGroupId AND S.PayrollYearId = @PayrollYearId"
                + " AND S.YearNumber = @ForYear AND S.MonthNumber = @ForMonth AND E.DepartmentId = @DepartmentId ORDER BY E.Code, EL.OrderIndex",
                "@OrgGroupId", filter.OrgGroupId, "@PayrollId", filter.PayrollId, "@PayrollGroupId", filter.PayrollGroupId, "@PayrollYearId", filter.PayrollYearId,
                "@ForYear", filter.ForYear, "@ForMonth", filter.ForMonth, "@DepartmentId", filter.DepartmentId);
            return Clean(amounts.Rows.Cast<DataRow>()
                .GroupBy(r => (allEmployees ? "" : r["Code"] + "\n" + r["Name"]) + "\n" + (byElement ? r["Title"] : ""))
                .Select(g =>
                {
                    DataRow first = g.First();
                    decimal earning = g.Where(r => Equals(r["ElementType"], "E")).Sum(r => Convert.ToDecimal(r["Amount"]));
                    decimal deduction = g.Where(r => Equals(r["ElementType"], "D")).Sum(r => Convert.ToDecimal(r["Amount"]));
                    return new PayrollTallyPosting
                    {
                        OrgGroupId = filter.OrgGroupId, DepartmentId = filter.DepartmentId, ForYear = filter.ForYear, ForMonth = filter.ForMonth,
                        PayrollId = filter.PayrollId, PayrollGroupId = filter.PayrollGroupId, PayrollYearId = filter.PayrollYearId,
                        ElementTitle = byElement ? Convert.ToString(first["Title"]) : "",
                        EmployeeCode = allEmployees ? "" : Convert.ToString(first["Code"]),
                        EmployeeName = allEmployees ? "" : Convert.ToString(first["Name"]),
                        TotalEarning = earning, TotalDeduction = deduction,
                        TotalAmount = byElement ? earning + deduction : earning - deduction,
                    };
                }).ToArray());
        }

        // ------------------------------------------------------------------ helpers

        private static int OrgGroupOfBatch(int orgGroupBatchId)
        {
            DataTable table = ErpDatabase.Table("SELECT OrgGroupId FROM sSetup.tOrgGroupBatchMaster WHERE Id = @Id", "@Id", orgGroupBatchId);
            return table.Rows.Count > 0 ? Convert.ToInt32(table.Rows[0][0]) : 0;
        }

        /// <summary>The org group's Tally.PostingType (its own value, else the ERP default), as the screens read it.</summary>
        private static string PostingType(int orgGroupId)
        {
            return Text(ErpDatabase.Table("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END FROM sConfig.tConfigurationMaster C"
                + " LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SourceId = @OrgGroupId WHERE C.ItemKey = 'Tally.PostingType'",
                "@OrgGroupId", orgGroupId));
        }

        private static string Text(DataTable table)
        {
            return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][0]) : "";
        }

        private static string Day(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static string PostingKey(long id, DateTime date, int payTypeId, string narration)
        {
            return id + "|" + Day(date) + "|" + payTypeId + "|" + narration;
        }

        /// <summary>An amount as the screens write it (decimal.ToString() of the machine's culture).</summary>
        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : decimal.Parse(text, CultureInfo.InvariantCulture);
        }

        private static bool Flag(string text)
        {
            return text != null && (text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Turns back the tokens the mapping screens' ReplaceSpecialChar writes for XML's special characters.</summary>
        private static string Untoken(string text)
        {
            return text?.Replace("#amp;", "&").Replace("#gt;", ">").Replace("#quot;", "\"").Replace("#lt;", "<").Replace("#39;", "'");
        }

        /// <summary>
        /// Parses the screens' "&lt;Table&gt;&lt;Row a = 'x' .../&gt;&lt;/Table&gt;" and stores each row in one transaction; store
        /// says whether the row was there already. 102 when any row was, else 101.
        /// </summary>
        private static long Store(string xml, string element, Func<ErpDatabase.Writer, XElement, bool> store)
        {
            XElement[] rows = XElement.Parse(xml).Elements(element).ToArray();
            return ErpDatabase.Write(writer => rows.Aggregate(false, (existed, row) => store(writer, row) | existed)) ? Updated : Created;
        }

        /// <summary>Updates the row with the key's values, or inserts it; true when it was there.</summary>
        private static bool Upsert(ErpDatabase.Writer writer, string table, Dictionary<string, object> values, params string[] key)
        {
            object[] parameters = values.SelectMany(v => new[] { "@" + v.Key, v.Value }).ToArray();
            string match = string.Join(" AND ", key.Select(k => k + " = @" + k));
            if (writer.Execute("UPDATE " + table + " SET " + string.Join(", ", values.Keys.Except(key).Select(c => c + " = @" + c)) + " WHERE " + match, parameters) > 0)
            {
                return true;
            }
            writer.Execute("INSERT INTO " + table + " (" + string.Join(", ", values.Keys) + ") VALUES (" + string.Join(", ", values.Keys.Select(c => "@" + c)) + ")", parameters);
            return false;
        }

        /// <summary>Entities from a table's columns of the same names; absent text comes back "" (the screens call ToString on it).</summary>
        private static T[] Rows<T>(DataTable table) where T : new()
        {
            var properties = typeof(T).GetProperties().Where(p => table.Columns.Contains(p.Name)).ToArray();
            return Clean(table.Rows.Cast<DataRow>().Select(row =>
            {
                var item = new T();
                foreach (var property in properties)
                {
                    object value = row[property.Name];
                    if (value != DBNull.Value)
                    {
                        property.SetValue(item, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
                return item;
            }).ToArray());
        }

        private static T[] Clean<T>(T[] items)
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                foreach (T item in items.Where(i => property.GetValue(i) == null))
                {
                    property.SetValue(item, "");
                }
            }
            return items;
        }
    }

    internal static class XmlRowExtensions
    {
        public static string Attr(this XElement row, string name)
        {
            return (string)row.Attribute(name);
        }
    }
}

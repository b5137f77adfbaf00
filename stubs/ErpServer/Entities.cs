// STAND-IN part of the ERP web services (see Program.cs): the entities the web methods take and return,
// with the XML shape of the program's proxy classes (TallySyncEntities.cs, PayrollTallyPosting).
using System;
using System.Xml.Serialization;

namespace ErpServer
{
    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class CompanyMapping
    {
        public int ReceiptBookId { get; set; }
        public string ReceiptBookName { get; set; }
        public string CompanyName { get; set; }
        public string CashLedgerName { get; set; }
        public string ChequeLedgerName { get; set; }
        public string BankLedgerName { get; set; }
        public string DDLedgerName { get; set; }
        public string DebitCardLedgerName { get; set; }
        public string CreditCardLedgerName { get; set; }
        public string NetBankingLedgerName { get; set; }
        public string PaymentGatewayLedgerName { get; set; }
        public string UPILedgerName { get; set; }
        public string NEFTLedgerName { get; set; }
        public string ECSLedgerName { get; set; }
        public string DepositLedgerName { get; set; }
        public string CreditLedgerName { get; set; }
        public string NoChargedLedgerName { get; set; }
        public int OrgGroupBatchId { get; set; }
        public bool IsLocked { get; set; }
        public string AccountName { get; set; }
        public int AccountId { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class StudentLedgerMapping
    {
        public long StudentId { get; set; }
        public string StudentName { get; set; }
        public string LedgerName { get; set; }
        public string CompanyName { get; set; }
        public int OrgId { get; set; }
        public int ReceiptBookId { get; set; }
        public string FormatType { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class ReceiptTallyPosting
    {
        public long FeeId { get; set; }
        public int PayTypeId { get; set; }
        public string FeeName { get; set; }
        public int OrgGroupBatchId { get; set; }
        public int ReceiptBookId { get; set; }
        public DateTime ReceiptDate { get; set; }
        public DateTime ToReceiptDate { get; set; }
        public string PayType { get; set; }
        public string Narration { get; set; }
        public decimal Amount { get; set; }
        public int VoucherNumber { get; set; }
        public long ReceiptId { get; set; }
        public bool IsCustomNarration { get; set; }
        public string CustomNarration { get; set; }
        public string ChequeNo { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class FeeLedgerMapping
    {
        public int FeeId { get; set; }
        public string FeeName { get; set; }
        public string LedgerName { get; set; }
        public string CompanyName { get; set; }
        public int OrgGroupBatchId { get; set; }
        public int ReceiptBookId { get; set; }
        public string LedgerGroup { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class AccountLedgerMappingEntity
    {
        public int OrgGroupBatchId { get; set; }
        public int AccountId { get; set; }
        public int AccountingYearId { get; set; }
        public int AccountLedgerId { get; set; }
        public string AccountLedgerName { get; set; }
        public string CompanyName { get; set; }
        public string LedgerName { get; set; }
        public string LedgerGroup { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class AccountTallyPostingGet
    {
        public int VoucherNo { get; set; }
        public int BatchId { get; set; }
        public string BatchName { get; set; }
        public int ToLedgerId { get; set; }
        public int ByLedgerId { get; set; }
        public bool IsAccountNarration { get; set; }
        public string AccountNarration { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string ToLedger { get; set; }
        public string ByLedger { get; set; }
        public int OrgGroupBatchId { get; set; }
        public DateTime ReceiptDate { get; set; }
        public DateTime ToReceiptDate { get; set; }
        public string Narration { get; set; }
        public int AccountId { get; set; }
        public int AccountNameId { get; set; }
        public int AccountingYearId { get; set; }
        public string VoucherType { get; set; }
        public DateTime VoucherDate { get; set; }
    }

    [XmlType(Namespace = SoapEndpoint.Ns)]
    public class PayrollTallyPosting
    {
        public int OrgGroupId { get; set; }
        public int DepartmentId { get; set; }
        public int ForYear { get; set; }
        public int ForMonth { get; set; }
        public int PayrollId { get; set; }
        public int PayrollGroupId { get; set; }
        public int PayrollYearId { get; set; }
        public string ElementTitle { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public decimal TotalDeduction { get; set; }
        public decimal TotalEarning { get; set; }
        public decimal TotalAmount { get; set; }
    }
}

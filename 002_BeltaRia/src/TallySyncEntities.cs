using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Sapphire.Ohu.BusinessEntity.Framework;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
[XmlType(Namespace = "http://tempuri.org/")]
[DebuggerStepThrough]
public class CompanyMapping
{
    #region Formal Parameters...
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
    #endregion
}

[Serializable]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[XmlType(Namespace = "http://tempuri.org/")]
[DebuggerStepThrough]
public class StudentLedgerMapping
{
    #region Formal Parameters...
    public long StudentId { get; set; }
    public string StudentName { get; set; }
    public string LedgerName { get; set; }
    public string CompanyName { get; set; }
    public int OrgId { get; set; }
    public int ReceiptBookId { get; set; }
    public string FormatType { get; set; }
    #endregion
}

[Serializable]
[XmlType(Namespace = "http://tempuri.org/")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class ReceiptTallyPosting
{
    #region Formal Parameters...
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

   #endregion
}

[Serializable]
[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
[XmlType(Namespace = "http://tempuri.org/")]
public class FeeLedgerMapping
{
    #region Formal Parameters...
    public int FeeId { get; set; }
    public string FeeName { get; set; }
    public string LedgerName { get; set; }
    public string CompanyName { get; set; }
    public int OrgGroupBatchId { get; set; }
    public int ReceiptBookId { get; set; }
    public string LedgerGroup { get; set; }
    #endregion
}

[Serializable]
[DebuggerStepThrough]
[XmlType(Namespace = "http://tempuri.org/")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
public class AccountLedgerMappingEntity
{
    #region Formal Parameters...
    public int OrgGroupBatchId { get; set; }
    public int AccountId { get; set; }
    public int AccountingYearId { get; set; }
    public int AccountLedgerId { get; set; }
    public string AccountLedgerName { get; set; }
    public string CompanyName { get; set; }
    public string LedgerName { get; set; }
    public string LedgerGroup { get; set; }
    #endregion
}

[Serializable]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(Namespace = "http://tempuri.org/")]
public class AccountTallyPostingGet
{
    #region Formal Parameters...
    public int VoucherNo { get; set; }
    public int BatchId { get; set; }
    public string BatchName { get; set; }
    public int LedgerId { get; set; }
    public int ToLedgerId { get; set; }
    public int ByLedgerId { get; set; }
    public bool IsAccountNarration { get; set; }
    public string AccountNarration { get; set; }
    public decimal Debit { get; set; }
    public decimal Credit { get; set; }
    public string Ledger { get; set; }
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

    #endregion
}

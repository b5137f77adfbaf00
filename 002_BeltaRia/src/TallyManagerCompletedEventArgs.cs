using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

[DesignerCategory("code")]
[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class GetCompanyMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetCompanyMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public CompanyMapping[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (CompanyMapping[])results[0];
        }
    }
}

[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
public class AccountCompanyMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal AccountCompanyMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public CompanyMapping[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (CompanyMapping[])results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
[DebuggerStepThrough]
public class CreateCompanyMappingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateCompanyMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class CreateAccountCompanyMappingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateAccountCompanyMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
[DebuggerStepThrough]
public class GetFeeLedgerMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetFeeLedgerMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public FeeLedgerMapping[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (FeeLedgerMapping[])results[0];
        }
    }
}

[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class AccountLedgerMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal AccountLedgerMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public AccountLedgerMappingEntity[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (AccountLedgerMappingEntity[])results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class AccountTallyPostingListGetCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal AccountTallyPostingListGetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public AccountTallyPostingGet[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (AccountTallyPostingGet[])results[0];
        }
    }
}

[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class CreateFeeLedgerMappingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateFeeLedgerMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
[DebuggerStepThrough]
public class CreateAccountLedgerMappingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateAccountLedgerMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class GetReceiptTallyPostingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetReceiptTallyPostingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public ReceiptTallyPosting[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (ReceiptTallyPosting[])results[0];
        }
    }
}

[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class GetAccountTallyPostingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetAccountTallyPostingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public DataSet Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (DataSet)results[0];
        }
    }
}

[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DebuggerStepThrough]
public class CreateReceiptTallyPostingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateReceiptTallyPostingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
public class CreateAccountTallyPostingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateAccountTallyPostingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[DesignerCategory("code")]
[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class GetFeeReceiptListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetFeeReceiptListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public DataSet Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (DataSet)results[0];
        }
    }
}

[DesignerCategory("code")]
[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class GetAccountTallyListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetAccountTallyListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public DataSet Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (DataSet)results[0];
        }
    }
}

[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class GetStudentLedgerMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetStudentLedgerMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public StudentLedgerMapping[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (StudentLedgerMapping[])results[0];
        }
    }
}

[DebuggerStepThrough]
[GeneratedCode("wsdl", "4.0.30319.33440")]
[DesignerCategory("code")]
public class CreateStudentLedgerMappingCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal CreateStudentLedgerMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public long Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (long)results[0];
        }
    }
}

[DebuggerStepThrough]
[DesignerCategory("code")]
[GeneratedCode("wsdl", "4.0.30319.33440")]
public class GetAccountLedgerMappingListCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal GetAccountLedgerMappingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public DataSet Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (DataSet)results[0];
        }
    }
}

using System.CodeDom.Compiler;

// Completion delegates of the TallySyncWebService proxy's asynchronous calls.

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetCompanyMappingListCompletedEventHandler(object sender, GetCompanyMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void AccountCompanyMappingListCompletedEventHandler(object sender, AccountCompanyMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateCompanyMappingCompletedEventHandler(object sender, CreateCompanyMappingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateAccountCompanyMappingCompletedEventHandler(object sender, CreateAccountCompanyMappingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetFeeLedgerMappingListCompletedEventHandler(object sender, GetFeeLedgerMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetAccountLedgerMappingListCompletedEventHandler(object sender, GetAccountLedgerMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void AccountLedgerMappingListCompletedEventHandler(object sender, AccountLedgerMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateFeeLedgerMappingCompletedEventHandler(object sender, CreateFeeLedgerMappingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateAccountLedgerMappingCompletedEventHandler(object sender, CreateAccountLedgerMappingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetReceiptTallyPostingListCompletedEventHandler(object sender, GetReceiptTallyPostingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetAccountTallyPostingListCompletedEventHandler(object sender, GetAccountTallyPostingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void AccountTallyPostingListGetCompletedEventHandler(object sender, AccountTallyPostingListGetCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateReceiptTallyPostingCompletedEventHandler(object sender, CreateReceiptTallyPostingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateAccountTallyPostingCompletedEventHandler(object sender, CreateAccountTallyPostingCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetFeeReceiptListCompletedEventHandler(object sender, GetFeeReceiptListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetAccountTallyListCompletedEventHandler(object sender, GetAccountTallyListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void GetStudentLedgerMappingListCompletedEventHandler(object sender, GetStudentLedgerMappingListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.0.30319.33440")]
public delegate void CreateStudentLedgerMappingCompletedEventHandler(object sender, CreateStudentLedgerMappingCompletedEventArgs e);

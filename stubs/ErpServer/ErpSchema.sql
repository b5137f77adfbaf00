-- STAND-IN for the school ERP's SQL Server database (see ErpDatabase.cs): its tables as the program's SQL
-- names them (schema.table; the SQL engine stand-in keeps each as the SQLite table schema_table).
-- Types follow what the code reads: INT is Int32, BIGINT Int64, TINYINT Byte, BIT Boolean, DECIMAL Decimal,
-- DATE a 'yyyy-MM-dd' text read as DateTime.
-- sSetup
CREATE TABLE sSetup.tOrgGroupMaster (Id INT PRIMARY KEY, Title NVARCHAR(100));
CREATE TABLE sSetup.tOrgGroupBatchMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT, IsObsolete BIT DEFAULT 0, IsHistory BIT DEFAULT 0, OrderIndex INT);
CREATE TABLE sSetup.tOrgSubGroupMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT);
CREATE TABLE sSetup.tOrganizationMaster (Id INT PRIMARY KEY, Code NVARCHAR(20), Title NVARCHAR(100), OrgGroupId INT, OrgSubGroupId INT, IsObsolete BIT DEFAULT 0);
CREATE TABLE sSetup.tDepartmentMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgId INT, IsObsolete BIT DEFAULT 0);
CREATE TABLE sSetup.tBatchMaster (Id INT PRIMARY KEY, Code NVARCHAR(20), Title NVARCHAR(100), OrgId INT, OrgGroupBatchId INT);
CREATE TABLE sSetup.tClassMaster (Id INT PRIMARY KEY, Code NVARCHAR(20), Title NVARCHAR(100), OrderIndex INT, IsObsolete BIT DEFAULT 0, OrgId INT);
CREATE TABLE sSetup.tDivisionMaster (Id INT PRIMARY KEY, Code NVARCHAR(20), Title NVARCHAR(100), DisplayTitle NVARCHAR(100), ClassTeacherId BIGINT, OrgId INT, OrderIndex INT, ClassId INT);
CREATE TABLE sSetup.tSubjectMaster (Id INT PRIMARY KEY, Code NVARCHAR(20), Number1 INT, Title NVARCHAR(100), OrgGroupId INT, OrderIndex INT);
CREATE TABLE sSetup.tClassSubject (Id INT PRIMARY KEY, OrgId INT, ClassId INT, SubjectId INT);
CREATE TABLE sCommon.tSourceTypeMaster (Id INT PRIMARY KEY, Title NVARCHAR(50));
CREATE TABLE sSecurity.tUser (Id INT PRIMARY KEY, UserName NVARCHAR(50));
-- sConfig
CREATE TABLE sConfig.tConfigurationLevelMaster (Id INT PRIMARY KEY, Title NVARCHAR(50));
CREATE TABLE sConfig.tConfigurationMaster (Id INT PRIMARY KEY, ItemKey NVARCHAR(100), ItemValue NVARCHAR(200), ConfigurationLevelId INT);
CREATE TABLE sConfig.tConfigurationSetup (Id INTEGER PRIMARY KEY, ConfigurationId INT, SourceId INT, ItemValue NVARCHAR(200));
-- sFee, sFinanceCommon, sStudent
CREATE TABLE sFinanceCommon.tPayTypeMaster (Id INT PRIMARY KEY, Title NVARCHAR(50), IsObsolete BIT DEFAULT 0);
CREATE TABLE sFee.tApplicablePayType (OrgGroupId INT, PayTypeId INT);
CREATE TABLE sFee.tReceiptBookMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT);
CREATE TABLE sFee.tFeeHeadMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT, ReceiptBookId INT);
CREATE TABLE sFee.tFeeMaster (Id INT PRIMARY KEY, FeeHeadId INT, OrgGroupBatchId INT);
CREATE TABLE sFee.tFeeSetup (Id INT PRIMARY KEY, FeeId INT, ClassId INT, Amount DECIMAL(18,2));
CREATE TABLE sStudent.tStudent (Id BIGINT PRIMARY KEY, StudentCode NVARCHAR(20), Name NVARCHAR(100));
CREATE TABLE sStudent.tAcademic (Id BIGINT PRIMARY KEY, StudentId BIGINT, OrgGroupBatchId INT, BatchId INT, OrgId INT, ClassId INT, DivisionId INT);
CREATE VIEW sStudent.vStudentAcademic AS SELECT A.Id AS AcademicId, A.StudentId, S.Name, S.StudentCode, A.OrgGroupBatchId, A.BatchId, A.OrgId, A.ClassId, A.DivisionId FROM sStudent.tAcademic A INNER JOIN sStudent.tStudent S ON S.Id = A.StudentId;
CREATE TABLE sFee.tReceipt (Id BIGINT PRIMARY KEY, ReceiptNo NVARCHAR(20), SourceId BIGINT, SourceTypeId INT, OrgGroupBatchId INT, BatchId INT, ReceiptBookId INT, ReceiptDate DATE, PayTypeId INT, ChequeNo NVARCHAR(20), ChequeClearDate DATE, IsChequeCleared BIT DEFAULT 0, DiscountAmount DECIMAL(18,2) DEFAULT 0, Narration NVARCHAR(200), CreatedUserId INT);
CREATE TABLE sFee.tReceiptDetail (Id INT PRIMARY KEY, ReceiptId BIGINT, FeeSetupId INT, Amount DECIMAL(18,2));
-- sAccounting
CREATE TABLE sAccounting.tAccountMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT);
CREATE TABLE sAccounting.tAccountingYearMaster (Id INT PRIMARY KEY, Title NVARCHAR(50), AccountId INT, FromDate DATE, ToDate DATE, IsLocked BIT);
CREATE TABLE sAccounting.tAccountLedgerMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), AccountId INT);
CREATE TABLE sAccounting.tVoucherTypeMaster (Id INT PRIMARY KEY, Title NVARCHAR(50));
CREATE TABLE sAccounting.tVoucherMaster (Id INT PRIMARY KEY, AccountId INT, AccountingYearId INT, VoucherTypeId INT, VoucherNo INT, VoucherDate DATE, Narration NVARCHAR(200));
CREATE TABLE sAccounting.tVoucherDetail (Id INT PRIMARY KEY, VoucherId INT, AccountLedgerId INT, Debit DECIMAL(18,2) DEFAULT 0, Credit DECIMAL(18,2) DEFAULT 0);
-- sTally: what the mapping and posting screens store
CREATE TABLE sTally.tReceiptBookCompanyMapping (Id INTEGER PRIMARY KEY, ReceiptBookId INT, OrgGroupBatchId INT, CompanyName NVARCHAR(100), CashLedgerName NVARCHAR(100), BankLedgerName NVARCHAR(100), ChequeLedgerName NVARCHAR(100), DDLedgerName NVARCHAR(100), DebitCardLedgerName NVARCHAR(100), CreditCardLedgerName NVARCHAR(100), NetBankingLedgerName NVARCHAR(100), PaymentGatewayLedgerName NVARCHAR(100), UPILedgerName NVARCHAR(100), NEFTLedgerName NVARCHAR(100), ECSLedgerName NVARCHAR(100), DepositLedgerName NVARCHAR(100), CreditLedgerName NVARCHAR(100), NoChargedLedgerName NVARCHAR(100), IsLocked BIT);
CREATE TABLE sTally.tFeeLedgerMapping (Id INTEGER PRIMARY KEY, FeeId INT, ReceiptBookId INT, LedgerName NVARCHAR(100), LedgerGroup NVARCHAR(100));
CREATE TABLE sTally.tStudentLedgerMapping (Id INTEGER PRIMARY KEY, StudentId BIGINT, ReceiptBookId INT, LedgerName NVARCHAR(100), CompanyName NVARCHAR(100), OrgId INT, FormatType NVARCHAR(50));
CREATE TABLE sTally.tAccountCompanyMapping (Id INTEGER PRIMARY KEY, AccountId INT, OrgGroupBatchId INT, AccountName NVARCHAR(100), CompanyName NVARCHAR(100), CashLedgerName NVARCHAR(100), BankLedgerName NVARCHAR(100), IsLocked BIT);
CREATE TABLE sTally.tAccountLedgerMapping (Id INTEGER PRIMARY KEY, AccountId INT, AccountingYearId INT, AccountLedgerId INT, LedgerName NVARCHAR(100), LedgerGroup NVARCHAR(100));
CREATE TABLE sTally.tReceiptPosting (Id INTEGER PRIMARY KEY, VoucherNumber INT, ReceiptBookId INT, OrgGroupBatchId INT, StudentId BIGINT, TransactionDate DATE, Narration NVARCHAR(300), PayTypeId INT, Amount DECIMAL(18,2), ChequeNo NVARCHAR(20));
CREATE TABLE sTally.tAccountTallyPosting (Id INTEGER PRIMARY KEY, AccountId INT, OrgGroupBatchId INT, AccountingYearId INT, VoucherNumber INT, VoucherNo INT, VoucherDate DATE, VoucherType NVARCHAR(50), ToLedgerId INT, ByLedgerId INT, Credit DECIMAL(18,2), Debit DECIMAL(18,2), Narration NVARCHAR(300));
-- sPayroll (fMonthYearForPayrollGet(@PayrollId) is a table-valued function: a view whose Arg1 is the argument)
CREATE TABLE sPayroll.tPayrollMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT);
CREATE TABLE sPayroll.tPayrollGroupMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT, PayrollId INT);
CREATE TABLE sPayroll.tPayrollYearMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), OrgGroupId INT, PayrollId INT);
CREATE TABLE sPayroll.tPayrollMonth (Id INT PRIMARY KEY, PayrollId INT, PayrollYearId INT, YearNumber INT, MonthNumber INT, MonthTitle NVARCHAR(20));
CREATE VIEW sPayroll.fMonthYearForPayrollGet AS SELECT PayrollId AS Arg1, YearNumber, MonthNumber, MonthTitle FROM sPayroll.tPayrollMonth;
CREATE TABLE sPayroll.tElementMaster (Id INT PRIMARY KEY, Title NVARCHAR(100), ElementType NVARCHAR(1), OrderIndex INT);
CREATE TABLE sPayroll.tEmployeeMaster (Id BIGINT PRIMARY KEY, Code NVARCHAR(20), Name NVARCHAR(100), OrgId INT, DepartmentId INT, IsTeacher BIT DEFAULT 0);
CREATE TABLE sPayroll.tSalary (Id INT PRIMARY KEY, PayrollId INT, PayrollGroupId INT, PayrollYearId INT, EmployeeId BIGINT, YearNumber INT, MonthNumber INT);
CREATE TABLE sPayroll.tSalaryDetail (Id INT PRIMARY KEY, SalaryId INT, ElementId INT, Amount DECIMAL(18,2));
-- sTimeTable: the timetable schema data the program imports (column order = the order SqlBulkCopy copies in)
CREATE TABLE sTimeTable.tTimeTableSchema (Id INT PRIMARY KEY, OrgGroupBatchId INT, Number1 INT, Code NVARCHAR(20), Title NVARCHAR(100), OrderIndex INT, IsObsolete BIT DEFAULT 0, UpdatedUserId INT, UpdatedDateTime DATE, MaxNoOfPeriod TINYINT, WeekOffs NVARCHAR(20));
CREATE TABLE sTimeTable.tSchoolbuilding (Id INT, Code NVARCHAR(20), Title NVARCHAR(100), OrgGroupId INT);
CREATE TABLE sTimeTable.tClassRoom (Id INT, Code NVARCHAR(20), Title NVARCHAR(100), SchoolBuildingId INT, OrgGroupId INT);
CREATE TABLE sTimeTable.tAssignClassRoom (Id INT, TimeTableSchemaId INT, ClassRoomId INT, OrgId INT);
CREATE TABLE sTimeTable.tAssignOrg (Id INT, TimeTableSchemaId INT, OrgId INT);
CREATE TABLE sTimeTable.tClassRoomTimeOff (Id INT, TimeTableSchemaId INT, ClassRoomId INT, DayId TINYINT, LectureNumber TINYINT);
CREATE TABLE sTimeTable.tDivisionClassRoom (Id INT, TimeTableSchemaId INT, DivisionId INT, ClassRoomId INT);
CREATE TABLE sTimeTable.tDivisionTimeOff (Id INT, TimeTableSchemaId INT, DivisionId INT, DayId TINYINT, LectureNumber TINYINT);
CREATE TABLE sTimeTable.tDivisionWorkLoad (Id INT, TimeTableSchemaId INT, OrgId INT, ClassId INT, DivisionId INT, SubjectId INT, NoOfLecture TINYINT);
CREATE TABLE sTimeTable.tProxySetting (Id INT, TimeTableSchemaId INT, MaxProxyInDay TINYINT, MaxProxyInWeek TINYINT);
CREATE TABLE sTimeTable.tSubjectClassRoom (Id INT, TimeTableSchemaId INT, SubjectId INT, ClassRoomId INT);
CREATE TABLE sTimeTable.tSubjectTimeOff (Id INT, TimeTableSchemaId INT, SubjectId INT, DayId TINYINT, LectureNumber TINYINT);
CREATE TABLE sTimeTable.tTeacherTimeOff (Id INT, TimeTableSchemaId INT, EmployeeId BIGINT, DayId TINYINT, LectureNumber TINYINT);
CREATE TABLE sTimeTable.tTeacherWorkLoad (Id INT, TimeTableSchemaId INT, OrgId INT, ClassId INT, DivisionId INT, SubjectId INT, EmployeeId BIGINT, NoOfLecture TINYINT, RemainLecture INT, Code NVARCHAR(20));
CREATE TABLE sTimeTable.tTimeSetup (NoOfLecture TINYINT, DayId TINYINT, TimeTableSchemaId INT, Id INT);
-- what TimeTableAdd and TimeTableDetailAdd store
CREATE TABLE sTimeTable.tTimeTable (Id INT, TimeTableSchemaId INT, EmployeeId BIGINT, DivisionId INT, SubjectId INT, DayId TINYINT, LectureNumber TINYINT, LockNo TINYINT, LockColour NVARCHAR(20), SchoolRoomId INT, IsBreak BIT, OrgGroupId INT);
CREATE TABLE sTimeTable.tTimeTableDetail (TimeTableId INT, EmployeeId BIGINT, SubjectId INT, SchoolRoomId INT, TimeTableSchemaId INT, OrgGroupId INT);
-- the "Window" platform's database (connection WelnedorWin), tables as LoginMaster.cs and MDIParent1.cs name them
CREATE TABLE Organization (orgId INT PRIMARY KEY, OrgnameEng NVARCHAR(100));
CREATE TABLE Department (deptId INT PRIMARY KEY, deptNameEng NVARCHAR(100), orgId INT);
CREATE TABLE Standard (stdId INT PRIMARY KEY, stdCode NVARCHAR(20), stdOrder INT, deptId INT, orgId INT);
CREATE TABLE Division (divId INT PRIMARY KEY, divCode NVARCHAR(20), EmpId INT, deptId INT, Divorder INT, AddUser INT, stdId INT, orgId INT);
CREATE TABLE mstSubject (Id INT PRIMARY KEY, Code NVARCHAR(20), codeNo INT, ORDERINDEX INT, AddUser INT);
CREATE TABLE SubSetting (subSettingId INT PRIMARY KEY, deptId INT, stdId INT, subId INT, orgId INT);
CREATE TABLE Emp (Id INT PRIMARY KEY, sortName NVARCHAR(20), cSurnameEng NVARCHAR(50), cNameEng NVARCHAR(50), cFatherEng NVARCHAR(50), deptId INT, addUser INT, orgId INT);
CREATE TABLE mstTimeTableCode (Id INT PRIMARY KEY, codeNo INT, Code NVARCHAR(20), ORDERINDEX INT);
CREATE TABLE TBLUSERS (MUserName NVARCHAR(50), MPassword NVARCHAR(50));

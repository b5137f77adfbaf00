-- STAND-IN data of the school ERP's database (see ErpDatabase.cs): one organisation group (Id 1, App.config's
-- OrgGroupId) with batches, receipt books, fee heads, students and receipts in April-May 2024, accounts with
-- vouchers, a payroll with two months, and a timetable schema. Company and ledger names are those of the
-- Tally stand-in's company 'Demo School'.
INSERT INTO sSetup.tOrgGroupMaster VALUES (1, 'Demo School');
INSERT INTO sSetup.tOrgGroupBatchMaster (Id, Title, OrgGroupId, IsObsolete, IsHistory, OrderIndex) VALUES (11, '2023-24', 1, 0, 0, 1), (12, '2024-25', 1, 0, 0, 2), (10, '2022-23', 1, 0, 1, 0);
INSERT INTO sSetup.tOrgSubGroupMaster VALUES (1, 'Primary Section', 1), (2, 'Secondary Section', 1);
INSERT INTO sSetup.tOrganizationMaster VALUES (1, 'PS', 'Primary School', 1, 1, 0), (2, 'SS', 'Secondary School', 1, 2, 0);
INSERT INTO sSetup.tDepartmentMaster VALUES (1, 'Teaching', 1, 0), (2, 'Administration', 1, 0), (3, 'Teaching', 2, 0), (4, 'Administration', 2, 0);
INSERT INTO sSetup.tBatchMaster VALUES (21, 'P-2425', 'Primary 2024-25', 1, 12), (22, 'S-2425', 'Secondary 2024-25', 2, 12), (23, 'P-2324', 'Primary 2023-24', 1, 11), (24, 'S-2324', 'Secondary 2023-24', 2, 11);
INSERT INTO sSetup.tClassMaster VALUES (1, 'I', 'Class 1', 1, 0, 1), (2, 'II', 'Class 2', 2, 0, 1), (3, 'IX', 'Class 9', 3, 0, 2), (4, 'X', 'Class 10', 4, 0, 2);
INSERT INTO sSetup.tDivisionMaster VALUES (1, '1-A', 'Class 1 A', '1-A', 101, 1, 1, 1), (2, '1-B', 'Class 1 B', '1-B', 102, 1, 2, 1), (3, '2-A', 'Class 2 A', '2-A', 101, 1, 3, 2), (4, '9-A', 'Class 9 A', '9-A', 103, 2, 4, 3), (5, '10-A', 'Class 10 A', '10-A', 104, 2, 5, 4);
INSERT INTO sSetup.tSubjectMaster VALUES (1, 'ENG', 1, 'English', 1, 1), (2, 'MAT', 2, 'Mathematics', 1, 2), (3, 'SCI', 3, 'Science', 1, 3), (4, 'HIN', 4, 'Hindi', 1, 4), (5, 'CMP', 5, 'Computer', 1, 5);
INSERT INTO sSetup.tClassSubject VALUES (1, 1, 1, 1), (2, 1, 1, 2), (3, 1, 1, 4), (4, 1, 2, 1), (5, 1, 2, 2), (6, 1, 2, 3), (7, 2, 3, 1), (8, 2, 3, 2), (9, 2, 3, 3), (10, 2, 3, 5), (11, 2, 4, 1), (12, 2, 4, 2), (13, 2, 4, 3), (14, 2, 4, 5);
INSERT INTO sCommon.tSourceTypeMaster VALUES (1, 'Student'), (2, 'Staff');
INSERT INTO sSecurity.tUser VALUES (1, 'admin'), (2, 'cashier');
-- configuration: the ERP default (ItemValue) and the org group's own value (tConfigurationSetup, SourceId = OrgGroupId)
INSERT INTO sConfig.tConfigurationLevelMaster VALUES (1, 'OrgGroup');
INSERT INTO sConfig.tConfigurationMaster VALUES (401, 'Tally.PostingType', 'FeeHeadWise', 1), (402, 'Tally.JournalPostingBy', 'ReceiptWise', 1), (403, 'Fee.IsFeePostingWithoutDiscount', 'false', 1), (404, 'Tally.IsTallyEnable', 'true', 1), (405, 'Payroll.TallyPostingBy', 'Employee Wise Earning and Deduction', 1);
INSERT INTO sConfig.tConfigurationSetup (ConfigurationId, SourceId, ItemValue) VALUES (401, 1, 'ReceiptWise');
-- fees (pay type ids 1-14 have the meanings ReceiptPosting's switch gives them)
INSERT INTO sFinanceCommon.tPayTypeMaster VALUES (1, 'Cash', 0), (2, 'Cheque', 0), (3, 'Bank', 0), (4, 'DD', 0), (5, 'Debit Card', 0), (6, 'Credit Card', 0), (7, 'Net Banking', 0), (8, 'Payment Gateway', 0), (9, 'UPI', 0), (10, 'NEFT', 0), (11, 'ECS', 0), (12, 'Deposit', 1), (13, 'Credit', 1), (14, 'No Charge', 1);
INSERT INTO sFee.tApplicablePayType VALUES (1, 1), (1, 2), (1, 3), (1, 9);
INSERT INTO sFee.tReceiptBookMaster VALUES (1, 'Main Fee Book', 1), (2, 'Transport Fee Book', 1), (3, 'Hostel Fee Book', 1);
INSERT INTO sFee.tFeeHeadMaster VALUES (1, 'Tuition Fee', 1, 1), (2, 'Term Fee', 1, 1), (3, 'Computer Fee', 1, 1), (4, 'Transport Fee', 1, 2), (5, 'Hostel Fee', 1, 3);
INSERT INTO sFee.tFeeMaster VALUES (101, 1, 12), (102, 2, 12), (103, 3, 12), (104, 4, 12), (105, 5, 12), (111, 1, 11), (114, 4, 11);
INSERT INTO sFee.tFeeSetup VALUES (1001, 101, 1, 3000), (1002, 102, 1, 1000), (1003, 103, 1, 500), (1004, 104, 1, 800), (1005, 101, 3, 4000), (1006, 102, 3, 1200), (1007, 104, 3, 900), (1008, 105, 3, 5000), (1009, 111, 1, 2800), (1010, 114, 1, 750);
INSERT INTO sStudent.tStudent VALUES (1, 'S001', 'Aarav Sharma'), (2, 'S002', 'Diya Patel'), (3, 'S003', 'Kabir Singh'), (4, 'S004', 'Meera Iyer'), (5, 'S005', 'Rohan Das'), (6, 'S006', 'Anaya Gupta');
INSERT INTO sStudent.tAcademic VALUES (501, 1, 12, 21, 1, 1, 1), (502, 2, 12, 21, 1, 1, 2), (503, 3, 12, 21, 1, 2, 3), (504, 4, 12, 22, 2, 3, 4), (505, 5, 12, 22, 2, 4, 5), (506, 6, 12, 22, 2, 3, 4), (401, 1, 11, 23, 1, 1, 1), (402, 2, 11, 23, 1, 1, 1);
INSERT INTO sFee.tReceipt (Id, ReceiptNo, SourceId, SourceTypeId, OrgGroupBatchId, BatchId, ReceiptBookId, ReceiptDate, PayTypeId, ChequeNo, ChequeClearDate, IsChequeCleared, DiscountAmount, Narration, CreatedUserId) VALUES
 (70001, 'R-0001', 501, 1, 12, 21, 1, '2024-04-01', 1, NULL, NULL, 0, 0, 'Fee receipt R-0001', 1),
 (70002, 'R-0002', 502, 1, 12, 21, 1, '2024-04-01', 2, 'CHQ1001', '2024-04-05', 1, 0, 'Fee receipt R-0002', 1),
 (70003, 'R-0003', 504, 1, 12, 22, 1, '2024-04-02', 9, NULL, NULL, 0, 200, 'Fee receipt R-0003', 2),
 (70004, 'R-0004', 503, 1, 12, 21, 1, '2024-04-02', 3, 'NEFT7781', '2024-04-02', 1, 0, 'Fee receipt R-0004', 2),
 (70005, 'R-0005', 505, 1, 12, 22, 1, '2024-04-10', 1, NULL, NULL, 0, 0, 'Fee receipt R-0005', 1),
 (70006, 'R-0006', 501, 1, 12, 21, 2, '2024-04-03', 1, NULL, NULL, 0, 0, 'Transport receipt R-0006', 1),
 (70007, 'R-0007', 504, 1, 12, 22, 2, '2024-04-03', 2, 'CHQ2001', '2024-04-08', 1, 0, 'Transport receipt R-0007', 2),
 (70008, 'R-0008', 506, 1, 12, 22, 3, '2024-04-05', 3, 'NEFT7790', '2024-04-05', 1, 0, 'Hostel receipt R-0008', 2),
 (70009, 'R-0009', 506, 1, 12, 22, 1, '2024-05-02', 1, NULL, NULL, 0, 0, 'Fee receipt R-0009', 1),
 (70010, 'R-0010', 401, 1, 11, 23, 1, '2023-04-03', 1, NULL, NULL, 0, 0, 'Fee receipt R-0010', 1),
 (70011, 'R-0011', 402, 1, 11, 23, 2, '2023-04-04', 2, 'CHQ0901', '2023-04-06', 1, 0, 'Transport receipt R-0011', 1);
INSERT INTO sFee.tReceiptDetail VALUES (1, 70001, 1001, 3000), (2, 70001, 1002, 1000), (3, 70002, 1001, 3000), (4, 70002, 1003, 500), (5, 70003, 1005, 4000), (6, 70003, 1006, 1200), (7, 70004, 1001, 3000), (8, 70005, 1005, 4000), (9, 70006, 1004, 800), (10, 70007, 1007, 900), (11, 70008, 1008, 5000), (12, 70009, 1005, 4000), (13, 70009, 1006, 1200), (14, 70010, 1009, 2800), (15, 70011, 1010, 750);
-- accounts
INSERT INTO sAccounting.tAccountMaster VALUES (1, 'General Account', 1), (2, 'Building Fund Account', 1), (3, 'Transport Account', 1);
INSERT INTO sAccounting.tAccountingYearMaster VALUES (1, '2023-24', 1, '2023-04-01', '2024-03-31', 1), (2, '2024-25', 1, '2024-04-01', '2025-03-31', 0), (3, '2024-25', 2, '2024-04-01', '2025-03-31', NULL), (4, '2024-25', 3, '2024-04-01', '2025-03-31', 0);
INSERT INTO sAccounting.tAccountLedgerMaster VALUES (201, 'Cash', 1), (202, 'Bank Account', 1), (203, 'Salary', 1), (204, 'Electricity Charges', 1), (205, 'Donations Received', 1), (206, 'Cash', 2), (207, 'Bank Account', 2), (208, 'Construction Expenses', 2), (209, 'Cash', 3), (210, 'Diesel Expenses', 3);
INSERT INTO sAccounting.tVoucherTypeMaster VALUES (1, 'Contra Voucher'), (2, 'Receipt Voucher'), (3, 'Payment Voucher'), (4, 'Journal Voucher');
INSERT INTO sAccounting.tVoucherMaster VALUES (1, 1, 2, 3, 1, '2024-04-05', 'Electricity bill April'), (2, 1, 2, 2, 2, '2024-04-07', 'Donation from alumni'), (3, 1, 2, 1, 3, '2024-04-10', 'Cash deposited in bank'), (4, 1, 2, 4, 4, '2024-04-30', 'Salary provision April'), (5, 2, 3, 3, 1, '2024-04-12', 'Cement purchase'), (6, 2, 3, 3, 2, '2024-05-03', 'Bricks purchase'), (7, 1, 1, 3, 9, '2023-05-10', 'Electricity bill May'), (8, 3, 4, 3, 1, '2024-04-15', 'Diesel for buses');
INSERT INTO sAccounting.tVoucherDetail VALUES (1, 1, 204, 2500, 0), (2, 1, 202, 0, 2500), (3, 2, 202, 10000, 0), (4, 2, 205, 0, 10000), (5, 3, 202, 5000, 0), (6, 3, 201, 0, 5000), (7, 4, 203, 45000, 0), (8, 4, 202, 0, 45000), (9, 5, 208, 15000, 0), (10, 5, 207, 0, 15000), (11, 6, 208, 8000, 0), (12, 6, 206, 0, 8000), (13, 7, 204, 2100, 0), (14, 7, 202, 0, 2100), (15, 8, 210, 6400, 0), (16, 8, 209, 0, 6400);
-- mappings already made (so the posting screens have work at once; R-0004 and R-0007 already posted, so that the bank
-- reconciliation has rows); the rest is left for the mapping screens
INSERT INTO sTally.tReceiptBookCompanyMapping (ReceiptBookId, OrgGroupBatchId, CompanyName, CashLedgerName, BankLedgerName, ChequeLedgerName, DDLedgerName, DebitCardLedgerName, CreditCardLedgerName, NetBankingLedgerName, PaymentGatewayLedgerName, UPILedgerName, NEFTLedgerName, ECSLedgerName, DepositLedgerName, CreditLedgerName, NoChargedLedgerName, IsLocked) VALUES
 (1, 12, 'Demo School', 'Cash', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'School Bank Account', 'Cash', 'Cash', 'Cash', 0),
 (2, 12, 'Demo School', 'Cash', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Fee Collection Bank', 'Cash', 'Cash', 'Cash', 0),
 (1, 11, 'Demo School', 'Cash', 'School Bank Account', 'School Bank Account', '', '', '', '', '', '', '', '', '', '', '', 1);
INSERT INTO sTally.tFeeLedgerMapping (FeeId, ReceiptBookId, LedgerName, LedgerGroup) VALUES (1, 0, 'Tuition Fee', 'Direct Incomes'), (4, 0, 'Transport Fee', 'Direct Incomes');
INSERT INTO sTally.tStudentLedgerMapping (StudentId, ReceiptBookId, LedgerName, CompanyName, OrgId, FormatType) VALUES (1, 1, 'Aarav Sharma S001', 'Demo School', 1, ''), (2, 1, 'Diya Patel S002', 'Demo School', 1, ''), (3, 1, 'Kabir Singh S003', 'Demo School', 1, ''), (4, 1, 'Meera Iyer S004', 'Demo School', 2, ''), (5, 1, 'Rohan Das S005', 'Demo School', 2, ''), (4, 2, 'Meera Iyer S004', 'Demo School', 2, '');
INSERT INTO sTally.tAccountCompanyMapping (AccountId, OrgGroupBatchId, AccountName, CompanyName, CashLedgerName, BankLedgerName, IsLocked) VALUES (1, 12, 'General Account', 'Demo School', 'Cash', 'School Bank Account', 0), (2, 12, 'Building Fund Account', 'Demo School', 'Cash', 'School Bank Account', 0), (1, 11, 'General Account', 'Demo School', 'Cash', 'School Bank Account', 1);
INSERT INTO sTally.tAccountLedgerMapping (AccountId, AccountingYearId, AccountLedgerId, LedgerName, LedgerGroup) VALUES (1, 2, 201, 'Cash', 'Cash-in-hand'), (1, 2, 202, 'School Bank Account', 'Bank Accounts'), (1, 2, 204, 'Electricity Charges', 'Indirect Expenses'), (2, 3, 207, 'School Bank Account', 'Bank Accounts');
INSERT INTO sTally.tReceiptPosting (VoucherNumber, ReceiptBookId, OrgGroupBatchId, StudentId, TransactionDate, Narration, PayTypeId, Amount, ChequeNo) VALUES (1, 1, 11, 1, '2023-04-03', 'Fee receipt R-0010', 1, 2800, ''), (2, 1, 12, 3, '2024-04-02', 'Fee receipt R-0004', 3, 3000, 'NEFT7781'), (3, 2, 12, 4, '2024-04-03', 'Transport receipt R-0007', 2, 900, 'CHQ2001');
INSERT INTO sTally.tAccountTallyPosting (AccountId, OrgGroupBatchId, AccountingYearId, VoucherNumber, VoucherNo, VoucherDate, VoucherType, ToLedgerId, ByLedgerId, Credit, Debit, Narration) VALUES (1, 11, 1, 0, 9, '2023-05-10', 'Payment Voucher', 202, 204, 2100, 2100, 'Electricity bill May');
-- payroll
INSERT INTO sPayroll.tPayrollMaster VALUES (1, 'Teaching Staff Payroll', 1), (2, 'Non-Teaching Staff Payroll', 1);
INSERT INTO sPayroll.tPayrollGroupMaster VALUES (1, 'Teachers', 1, 1), (2, 'Senior Teachers', 1, 1), (3, 'Office Staff', 1, 2), (4, 'Support Staff', 1, 2);
INSERT INTO sPayroll.tPayrollYearMaster VALUES (1, '2024-25', 1, 1), (2, '2023-24', 1, 1), (3, '2024-25', 1, 2);
INSERT INTO sPayroll.tPayrollMonth VALUES (1, 1, 1, 2024, 4, 'April'), (2, 1, 1, 2024, 5, 'May'), (3, 1, 2, 2024, 3, 'March'), (4, 1, 2, 2023, 12, 'December'), (5, 2, 3, 2024, 4, 'April'), (6, 2, 3, 2024, 5, 'May');
INSERT INTO sPayroll.tElementMaster VALUES (1, 'Basic Pay', 'E', 1), (2, 'Dearness Allowance', 'E', 2), (3, 'House Rent Allowance', 'E', 3), (4, 'Provident Fund', 'D', 4), (5, 'Professional Tax', 'D', 5);
INSERT INTO sPayroll.tEmployeeMaster VALUES (101, 'T001', 'Ravi Kumar', 1, 1, 1), (102, 'T002', 'Sunita Rao', 1, 1, 1), (103, 'T003', 'Anil Mehta', 2, 3, 1), (104, 'T004', 'Priya Nair', 2, 3, 1), (105, 'A001', 'Vikram Joshi', 1, 2, 0), (106, 'A002', 'Neha Kapoor', 2, 4, 0);
INSERT INTO sPayroll.tSalary VALUES (1, 1, 1, 1, 101, 2024, 4), (2, 1, 1, 1, 102, 2024, 4), (3, 1, 1, 1, 103, 2024, 4), (4, 1, 2, 1, 104, 2024, 4), (5, 1, 1, 1, 101, 2024, 5), (6, 1, 1, 1, 102, 2024, 5), (7, 2, 3, 3, 105, 2024, 4), (8, 2, 4, 3, 106, 2024, 4);
INSERT INTO sPayroll.tSalaryDetail VALUES
 (1, 1, 1, 30000), (2, 1, 2, 6000), (3, 1, 3, 4000), (4, 1, 4, 3600), (5, 1, 5, 200),
 (6, 2, 1, 28000), (7, 2, 2, 5600), (8, 2, 3, 3500), (9, 2, 4, 3360), (10, 2, 5, 200),
 (11, 3, 1, 32000), (12, 3, 2, 6400), (13, 3, 4, 3840), (14, 3, 5, 200),
 (15, 4, 1, 40000), (16, 4, 2, 8000), (17, 4, 3, 6000), (18, 4, 4, 4800), (19, 4, 5, 200),
 (20, 5, 1, 30000), (21, 5, 2, 6000), (22, 5, 3, 4000), (23, 5, 4, 3600), (24, 5, 5, 200),
 (25, 6, 1, 28000), (26, 6, 2, 5600), (27, 6, 4, 3360),
 (28, 7, 1, 20000), (29, 7, 4, 2400), (30, 8, 1, 15000), (31, 8, 2, 3000), (32, 8, 4, 1800);
-- timetable: schema 1 (the year's timetable) and schema 2 (a short exam timetable); day 1 = Sunday
INSERT INTO sTimeTable.tTimeTableSchema VALUES (1, 12, 1, 'TT-2425', 'Timetable 2024-25', 1, 0, 1, '2024-04-01', 6, '1'), (2, 12, 2, 'TT-EXAM', 'Exam Timetable 2024-25', 2, 0, 1, '2024-04-01', 2, '1');
INSERT INTO sTimeTable.tSchoolbuilding VALUES (1, 'MB', 'Main Building', 1), (2, 'SB', 'Science Block', 1);
INSERT INTO sTimeTable.tClassRoom VALUES (1, 'R101', 'Room 101', 1, 1), (2, 'R102', 'Room 102', 1, 1), (3, 'LAB1', 'Science Lab', 2, 1), (4, 'CLAB', 'Computer Lab', 2, 1);
INSERT INTO sTimeTable.tAssignOrg VALUES (1, 1, 1), (2, 1, 2), (3, 2, 2);
INSERT INTO sTimeTable.tAssignClassRoom VALUES (1, 1, 1, 1), (2, 1, 2, 1), (3, 1, 3, 2), (4, 1, 4, 2), (5, 2, 1, 2);
INSERT INTO sTimeTable.tTimeSetup VALUES (6, 2, 1, 1), (6, 3, 1, 2), (6, 4, 1, 3), (6, 5, 1, 4), (6, 6, 1, 5), (4, 7, 1, 6), (2, 2, 2, 7), (2, 3, 2, 8), (2, 4, 2, 9);
INSERT INTO sTimeTable.tDivisionWorkLoad VALUES (1, 1, 1, 1, 1, 1, 6), (2, 1, 1, 1, 1, 2, 6), (3, 1, 1, 1, 1, 4, 4), (4, 1, 1, 1, 2, 1, 6), (5, 1, 1, 1, 2, 2, 6), (6, 1, 1, 1, 2, 4, 4), (7, 1, 1, 2, 3, 1, 6), (8, 1, 1, 2, 3, 2, 6), (9, 1, 1, 2, 3, 3, 4), (10, 1, 2, 3, 4, 1, 5), (11, 1, 2, 3, 4, 2, 6), (12, 1, 2, 3, 4, 3, 6), (13, 1, 2, 3, 4, 5, 3), (14, 1, 2, 4, 5, 1, 5), (15, 1, 2, 4, 5, 2, 6), (16, 1, 2, 4, 5, 3, 6), (17, 1, 2, 4, 5, 5, 3), (18, 2, 2, 3, 4, 2, 2), (19, 2, 2, 3, 4, 3, 2), (20, 2, 2, 4, 5, 2, 2);
INSERT INTO sTimeTable.tTeacherWorkLoad VALUES (1, 1, 1, 1, 1, 1, 101, 6, 6, 'ENG-RK'), (2, 1, 1, 1, 1, 2, 102, 6, 6, 'MAT-SR'), (3, 1, 1, 1, 1, 4, 102, 4, 4, 'HIN-SR'), (4, 1, 1, 1, 2, 1, 101, 6, 6, 'ENG-RK'), (5, 1, 1, 1, 2, 2, 102, 6, 6, 'MAT-SR'), (6, 1, 1, 1, 2, 4, 101, 4, 4, 'HIN-RK'), (7, 1, 1, 2, 3, 1, 102, 6, 6, 'ENG-SR'), (8, 1, 1, 2, 3, 2, 101, 6, 6, 'MAT-RK'), (9, 1, 1, 2, 3, 3, 102, 4, 4, 'SCI-SR'), (10, 1, 2, 3, 4, 1, 103, 5, 5, 'ENG-AM'), (11, 1, 2, 3, 4, 2, 104, 6, 6, 'MAT-PN'), (12, 1, 2, 3, 4, 3, 103, 6, 6, 'SCI-AM'), (13, 1, 2, 3, 4, 5, 104, 3, 3, 'CMP-PN'), (14, 1, 2, 4, 5, 1, 104, 5, 5, 'ENG-PN'), (15, 1, 2, 4, 5, 2, 103, 6, 6, 'MAT-AM'), (16, 1, 2, 4, 5, 3, 104, 6, 6, 'SCI-PN'), (17, 1, 2, 4, 5, 5, 103, 3, 3, 'CMP-AM'), (18, 2, 2, 3, 4, 2, 104, 2, 2, 'MAT-PN'), (19, 2, 2, 3, 4, 3, 103, 2, 2, 'SCI-AM'), (20, 2, 2, 4, 5, 2, 103, 2, 2, 'MAT-AM');
INSERT INTO sTimeTable.tDivisionTimeOff VALUES (1, 1, 1, 7, 4), (2, 1, 2, 7, 4);
INSERT INTO sTimeTable.tSubjectTimeOff VALUES (1, 1, 5, 2, 1), (2, 1, 3, 6, 6);
INSERT INTO sTimeTable.tTeacherTimeOff VALUES (1, 1, 101, 2, 1), (2, 1, 103, 4, 6), (3, 2, 104, 3, 1);
INSERT INTO sTimeTable.tClassRoomTimeOff VALUES (1, 1, 3, 3, 2), (2, 1, 4, 5, 5);
INSERT INTO sTimeTable.tDivisionClassRoom VALUES (1, 1, 1, 1), (2, 1, 2, 2), (3, 1, 3, 1), (4, 1, 4, 2), (5, 1, 5, 2);
INSERT INTO sTimeTable.tSubjectClassRoom VALUES (1, 1, 3, 3), (2, 1, 5, 4);
INSERT INTO sTimeTable.tProxySetting VALUES (1, 1, 2, 8), (2, 2, 1, 2);
-- the "Window" platform's tables (WelnedorWin) and the program's login table
INSERT INTO Organization VALUES (1, 'Demo School');
INSERT INTO Department VALUES (1, 'Primary', 1), (2, 'Secondary', 1);
INSERT INTO Standard VALUES (1, 'I', 1, 1, 1), (2, 'II', 2, 1, 1), (3, 'IX', 3, 2, 1);
INSERT INTO Division VALUES (1, 'I-A', 1, 1, 1, 1, 1, 1), (2, 'I-B', 2, 1, 2, 1, 1, 1), (3, 'IX-A', 3, 2, 3, 1, 3, 1);
INSERT INTO mstSubject VALUES (1, 'ENG', 1, 1, 1), (2, 'MAT', 2, 2, 1), (3, 'SCI', 3, 3, 1);
INSERT INTO SubSetting VALUES (1, 1, 1, 1, 1), (2, 1, 1, 2, 1), (3, 2, 3, 3, 1), (4, 2, 3, 2, 1);
INSERT INTO Emp VALUES (1, 'RK', 'Kumar', 'Ravi', 'Mohan', 1, 1, 1), (2, 'SR', 'Rao', 'Sunita', 'Prakash', 1, 1, 1), (3, 'AM', 'Mehta', 'Anil', 'Suresh', 2, 1, 1);
INSERT INTO mstTimeTableCode VALUES (1, 1, 'TT-2425', 1), (2, 2, 'TT-EXAM', 2);
INSERT INTO TBLUSERS VALUES ('ADMIN', 'ADMIN'), ('CLERK', 'CLERK123');

-- STAND-IN for the Tally accounting program's company data (read by the program through Tally's ODBC server).
-- MariaDB database behind the ODBC data source TallyODBC64_9000; columns carry Tally's ODBC names ($Name, $Parent, ...).
-- Run by setup.sh; safe to run again (nothing is dropped, the seed is inserted once).
CREATE TABLE IF NOT EXISTS Company (
  `$Name` VARCHAR(200) NOT NULL PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS Ledger (
  `$CompanyName` VARCHAR(200) NOT NULL,
  `$Name` VARCHAR(200) NOT NULL,
  `$Parent` VARCHAR(200) NOT NULL,
  `$IsCostCentresOn` TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (`$CompanyName`, `$Name`)
);
CREATE TABLE IF NOT EXISTS Voucher (
  `$MasterId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `$CompanyName` VARCHAR(200) NOT NULL,
  `$VoucherTypeName` VARCHAR(200) NOT NULL,
  `$VoucherNumber` VARCHAR(100),
  `$Date` DATE,
  `$EffectiveDate` DATE,
  `$Narration` TEXT,
  `$PartyLedgerName` VARCHAR(200),
  `$IsCostCentre` TINYINT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS LedgerEntries (
  `$MasterId` INT NOT NULL,
  `$LedgerName` VARCHAR(200) NOT NULL,
  `$IsDeemedPositive` TINYINT NOT NULL,
  `$Amount` DECIMAL(18,2) NOT NULL,
  `$TransactionType` VARCHAR(50),
  `$InstrumentNumber` VARCHAR(100),
  `$InstrumentDate` DATE,
  `$PaymentFavouring` VARCHAR(200),
  `$CostCentre` VARCHAR(200)
);

INSERT IGNORE INTO Company (`$Name`) VALUES ('Demo School');
INSERT IGNORE INTO Ledger (`$CompanyName`, `$Name`, `$Parent`) VALUES
  ('Demo School', 'Cash', 'Cash-in-hand'),
  ('Demo School', 'School Bank Account', 'Bank Accounts'),
  ('Demo School', 'Fee Collection Bank', 'BALANCES WITH BANKS'),
  ('Demo School', 'Fee Receivable', 'Sundry Debtors'),
  ('Demo School', 'Tuition Fee', 'Direct Incomes'),
  ('Demo School', 'Transport Fee', 'Direct Incomes');

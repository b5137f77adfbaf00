-- The local timetable database (it shipped as an Access file). Column types follow what the code reads:
-- TINYINT is Byte, SMALLINT Int16, INT Int32 (Access Long), BIGINT Int64, BIT Boolean (Yes/No).
-- tTimeTable: the types of the table GenerateTimeTable builds (TimeTable.Generation.cs), in its column order.
CREATE TABLE tTimeTable (Id INT, TimeTableSchemaId BIGINT, EmployeeId BIGINT, DivisionId INT, SubjectId INT, DayId TINYINT, LectureNumber TINYINT, LockNo TINYINT, LockColour VARCHAR(50), SchoolRoomId INT, IsBreak BIT);
CREATE TABLE tTimeTableDetail (TimeTableId INT, EmployeeId BIGINT, SubjectId INT, SchoolRoomId INT);
CREATE TABLE tOrganizationMaster (Id INT, Code VARCHAR(50), Title VARCHAR(255), OrgGroupId INT);
CREATE TABLE tBatchMaster (Id INT, Code VARCHAR(50), Title VARCHAR(255), OrgId INT, OrgGroupId INT, OrgGroupBatchId INT);
CREATE TABLE tClassMaster (Id INT, Code VARCHAR(50), Title VARCHAR(255), OrderIndex INT, IsObsolete BIT, OrgId INT, OrgGroupId INT);
CREATE TABLE tDivision (Id INT, Code VARCHAR(50), Title VARCHAR(255), DisplayTitle VARCHAR(255), ClassTeacherId BIGINT, OrgId INT, OrderIndex INT, CreatedUserId INT, CreatedDateTime VARCHAR(50), ClassId INT, OrgGroupId INT);
CREATE TABLE tSubject (Id INT, Code VARCHAR(50), Number1 INT, Title VARCHAR(255), OrgId INT, OrderIndex INT, CreatedUserId INT, CreatedDateTime VARCHAR(50), OrgGroupId INT);
CREATE TABLE tClassSubject (Id INT, OrgId INT, ClassId INT, SubjectId INT, OrgGroupId INT);
CREATE TABLE tTeacher (Id BIGINT, Code VARCHAR(50), Title VARCHAR(255), OrgId INT, CreatedUserId INT, CreatedDateTime VARCHAR(50), OrgGroupId INT);
CREATE TABLE tTimeTableSchema (Id INT, OrgGroupBatchId INT, Number1 INT, Code VARCHAR(50), Title VARCHAR(255), OrderIndex INT, IsObsolete BIT, UpdatedUserId INT, UpdatedDateTime VARCHAR(50), MaxNoOfPeriod TINYINT, WeekOffs VARCHAR(50));
CREATE TABLE tSchoolBuilding (Id INT, Code VARCHAR(50), Title VARCHAR(255), OrgGroupId INT);
CREATE TABLE tClassRoom (Id INT, Code VARCHAR(50), Title VARCHAR(255), SchoolBuildingId INT, OrgGroupId INT);
CREATE TABLE tDivisionWorkLoad (Id INT, TimeTableSchemaId INT, OrgId INT, ClassId INT, DivisionId INT, SubjectId INT, NoOfLecture TINYINT);
CREATE TABLE tTeacherWorkLoad (Id INT, TimeTableSchemaId INT, OrgId INT, ClassId INT, DivisionId INT, SubjectId INT, EmployeeId BIGINT, NoOfLecture TINYINT)

// STAND-IN for the school ERP's TimeTableSyncWebService.asmx (see Program.cs): the masters and the timetable
// schema data the program imports (column names as its local tables and sTimeTable tables have them), and the
// timetable it uploads (stored in sTimeTable.tTimeTable and tTimeTableDetail). Add methods answer 1 when stored.
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace ErpServer
{
    /// <summary>
    /// Reads timetable data with fixed SQL through ErpDatabase.Query: master lists are filtered by
    /// OrgGroupId, directly or through a join to sSetup.tOrganizationMaster, and per-schema tables
    /// go through OfSchema, which selects all columns of one sTimeTable table for a
    /// TimeTableSchemaId. Both Add methods hand their XML to Replace, which answers 0 without
    /// writing when any child of the root has another element name. Otherwise, within one
    /// ErpDatabase.Write call, it deletes the rows of each distinct TimeTableSchemaId in the
    /// payload for that OrgGroupId, then inserts every row through the callback. Attribute values
    /// go through Parse, so a malformed one throws; detail rows read the attribute TimetableId.
    /// </summary>
    public class TimeTableSyncWebService
    {
        public DataSet TimeTableOrganizationMasterGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT Id, Code, Title, OrgGroupId FROM sSetup.tOrganizationMaster WHERE OrgGroupId = @OrgGroupId AND IsObsolete = 0 ORDER BY Id",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableBatchMasterGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT B.Id, B.Code, B.Title, B.OrgId, G.OrgGroupId, B.OrgGroupBatchId FROM sSetup.tBatchMaster B"
                + " INNER JOIN sSetup.tOrgGroupBatchMaster G ON G.Id = B.OrgGroupBatchId WHERE G.OrgGroupId = @OrgGroupId AND G.IsObsolete = 0 ORDER BY B.Id",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableClassMasterGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT C.Id, C.Code, C.Title, C.OrderIndex, C.IsObsolete, C.OrgId, O.OrgGroupId FROM sSetup.tClassMaster C"
                + " INNER JOIN sSetup.tOrganizationMaster O ON O.Id = C.OrgId WHERE O.OrgGroupId = @OrgGroupId ORDER BY C.OrderIndex",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableDivisionGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT D.Id, D.Code, D.Title, D.DisplayTitle, D.ClassTeacherId, D.OrgId, D.OrderIndex, D.ClassId, O.OrgGroupId"
                + " FROM sSetup.tDivisionMaster D INNER JOIN sSetup.tOrganizationMaster O ON O.Id = D.OrgId WHERE O.OrgGroupId = @OrgGroupId ORDER BY D.OrderIndex",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableSubjectGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT Id, Code, Number1, Title, OrderIndex, OrgGroupId FROM sSetup.tSubjectMaster WHERE OrgGroupId = @OrgGroupId ORDER BY OrderIndex",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableClassSubjectGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT CS.Id, CS.OrgId, CS.ClassId, CS.SubjectId, O.OrgGroupId FROM sSetup.tClassSubject CS"
                + " INNER JOIN sSetup.tOrganizationMaster O ON O.Id = CS.OrgId WHERE O.OrgGroupId = @OrgGroupId ORDER BY CS.Id",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableTeacherGet(int OrgGroupId)
        {
            return ErpDatabase.Query("SELECT E.Id, E.Code, E.Name AS Title, E.OrgId, O.OrgGroupId FROM sPayroll.tEmployeeMaster E"
                + " INNER JOIN sSetup.tOrganizationMaster O ON O.Id = E.OrgId WHERE E.IsTeacher = 1 AND O.OrgGroupId = @OrgGroupId ORDER BY E.Id",
                "@OrgGroupId", OrgGroupId);
        }

        public DataSet TimeTableSchemaGet() { return ErpDatabase.Query("SELECT * FROM sTimeTable.tTimeTableSchema WHERE IsObsolete = 0 ORDER BY OrderIndex"); }

        public DataSet TimeTableSchoolBuildingGet() { return ErpDatabase.Query("SELECT * FROM sTimeTable.tSchoolbuilding ORDER BY Id"); }

        public DataSet TimeTableClassRoomGet() { return ErpDatabase.Query("SELECT * FROM sTimeTable.tClassRoom ORDER BY Id"); }

        public DataSet TimeTableAssignClassRoomGet(int TimeTableSchemaId) { return OfSchema("tAssignClassRoom", TimeTableSchemaId); }

        public DataSet TimeTableAssignOrganizationGet(int TimeTableSchemaId) { return OfSchema("tAssignOrg", TimeTableSchemaId); }

        public DataSet TimeTableClassRoomTimeOffGet(int TimeTableSchemaId) { return OfSchema("tClassRoomTimeOff", TimeTableSchemaId); }

        public DataSet TimeTableDivisionClassRoomGet(int TimeTableSchemaId) { return OfSchema("tDivisionClassRoom", TimeTableSchemaId); }

        public DataSet TimeTableDivisionTimeOffGet(int TimeTableSchemaId) { return OfSchema("tDivisionTimeOff", TimeTableSchemaId); }

        public DataSet TimeTableDivisionWorkLoadGet(int TimeTableSchemaId) { return OfSchema("tDivisionWorkLoad", TimeTableSchemaId); }

        public DataSet TimeTableProxySettingGet(int TimeTableSchemaId) { return OfSchema("tProxySetting", TimeTableSchemaId); }

        public DataSet TimeTableSubjectClassRoomGet(int TimeTableSchemaId) { return OfSchema("tSubjectClassRoom", TimeTableSchemaId); }

        public DataSet TimeTableSubjectTimeOffGet(int TimeTableSchemaId) { return OfSchema("tSubjectTimeOff", TimeTableSchemaId); }

        public DataSet TimeTableTeacherTimeOffGet(int TimeTableSchemaId) { return OfSchema("tTeacherTimeOff", TimeTableSchemaId); }

        public DataSet TimeTableTeacherWorkLoadGet(int TimeTableSchemaId) { return OfSchema("tTeacherWorkLoad", TimeTableSchemaId); }

        public DataSet TimeTableTimeSetupGet(int TimeTableSchemaId) { return OfSchema("tTimeSetup", TimeTableSchemaId); }

        /// <summary>Replaces the stored timetable of each schema the rows name with these rows.</summary>
        public int TimeTableAdd(string XMLstr, int OrgGroupId)
        {
            return Replace(XMLstr, "TimeTable", "sTimeTable.tTimeTable", OrgGroupId, (writer, row) => writer.Execute(
                "INSERT INTO sTimeTable.tTimeTable (Id, TimeTableSchemaId, EmployeeId, DivisionId, SubjectId, DayId, LectureNumber, LockNo, LockColour, SchoolRoomId, IsBreak, OrgGroupId)"
                + " VALUES (@Id, @TimeTableSchemaId, @EmployeeId, @DivisionId, @SubjectId, @DayId, @LectureNumber, @LockNo, @LockColour, @SchoolRoomId, @IsBreak, @OrgGroupId)",
                "@Id", Int(row, "Id"), "@TimeTableSchemaId", Int(row, "TimeTableSchemaId"), "@EmployeeId", long.Parse(row.Attr("EmployeeId")),
                "@DivisionId", Int(row, "DivisionId"), "@SubjectId", Int(row, "SubjectId"), "@DayId", byte.Parse(row.Attr("DayId")),
                "@LectureNumber", byte.Parse(row.Attr("LectureNumber")), "@LockNo", byte.Parse(row.Attr("LockNo")), "@LockColour", row.Attr("LockColour"),
                "@SchoolRoomId", Int(row, "SchoolRoomId"), "@IsBreak", bool.Parse(row.Attr("IsBreak")), "@OrgGroupId", OrgGroupId));
        }

        /// <summary>Replaces the stored extra teachers of each schema the rows name; any other payload is refused (0).</summary>
        public int TimeTableDetailAdd(string XMLstr, int OrgGroupId)
        {
            return Replace(XMLstr, "TimeTableDetail", "sTimeTable.tTimeTableDetail", OrgGroupId, (writer, row) => writer.Execute(
                "INSERT INTO sTimeTable.tTimeTableDetail (TimeTableId, EmployeeId, SubjectId, SchoolRoomId, TimeTableSchemaId, OrgGroupId)"
                + " VALUES (@TimeTableId, @EmployeeId, @SubjectId, @SchoolRoomId, @TimeTableSchemaId, @OrgGroupId)",
                "@TimeTableId", Int(row, "TimetableId"), "@EmployeeId", long.Parse(row.Attr("EmployeeId")), "@SubjectId", Int(row, "SubjectId"),
                "@SchoolRoomId", Int(row, "SchoolRoomId"), "@TimeTableSchemaId", Int(row, "TimeTableSchemaId"), "@OrgGroupId", OrgGroupId));
        }

        private static DataSet OfSchema(string table, int timeTableSchemaId)
        {
            return ErpDatabase.Query("SELECT * FROM sTimeTable." + table + " WHERE TimeTableSchemaId = @TimeTableSchemaId", "@TimeTableSchemaId", timeTableSchemaId);
        }

        private static int Replace(string xml, string element, string table, int orgGroupId, Action<ErpDatabase.Writer, XElement> insert)
        {
            XElement[] rows = XElement.Parse(xml).Elements().ToArray();
            if (rows.Any(r => r.Name.LocalName != element))
            {
                return 0;
            }
            return ErpDatabase.Write(writer =>
            {
                foreach (int schemaId in rows.Select(r => Int(r, "TimeTableSchemaId")).Distinct())
                {
                    writer.Execute("DELETE FROM " + table + " WHERE TimeTableSchemaId = @TimeTableSchemaId AND OrgGroupId = @OrgGroupId",
                        "@TimeTableSchemaId", schemaId, "@OrgGroupId", orgGroupId);
                }
                foreach (XElement row in rows)
                {
                    insert(writer, row);
                }
                return 1;
            });
        }

        private static int Int(XElement row, string name)
        {
            return int.Parse(row.Attr(name));
        }
    }
}

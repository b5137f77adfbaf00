using System;
using System.Data;
using System.Linq;
using System.Web.Caching;
using System.Windows.Forms;
using BeltaRia.SyncWebService;

namespace BeltaRia
{
    /// <summary>
    /// Lists the timetable schemas that "Import Master Data" stored in the local database. Select loads
    /// the chosen schema's data and opens the timetable for it.
    /// </summary>
    public partial class TimeTableSchemaNameForm : Form
    {
        private AppHelperClass CF = new AppHelperClass();

        public TimeTableSchemaNameForm()
        {
            InitializeComponent();
            try
            {
                CF.LoadDropDownList(TimeTableSchemaNameComboBox, "SELECT Id,Title FROM tTimeTableSchema ORDER BY OrderIndex", "Id", "Title", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            if (TimeTableSchemaNameComboBox.SelectedIndex > 0)
            {
                try
                {
                    GetDataset(int.Parse(TimeTableSchemaNameComboBox.SelectedValue.ToString()), TimeTableSchemaNameComboBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Loading TimeTable Schema Data!!!" + Environment.NewLine + ex.Message);
                    return;
                }
                // As LoginMaster opens it, but not docked: under Mono a docked, maximized MDI child that
                // pumps messages while it loads (the timetable does) resizes itself endlessly.
                Hide();
                TimeTable MasterFrm = new TimeTable();
                MasterFrm.MdiParent = MdiParent;
                MasterFrm.ShowIcon = false;
                MasterFrm.ControlBox = false;
                MasterFrm.Text = string.Empty;
                MasterFrm.WindowState = FormWindowState.Maximized;
                MasterFrm.Show();
                Close();
            }
            else
            {
                MessageBox.Show("Please Select TimeTable Schema");
            }
        }

        /// <summary>
        /// Makes the schema the current one and puts its data where the timetable reads it: the
        /// schema's setup, workloads and time-offs from the ERP's timetable web service, the lists
        /// from the master data in the local database. The workloads are also stored locally,
        /// where the timetable's own queries join them.
        /// </summary>
        public void GetDataset(int timeTableSchemaId, string schemaName)
        {
            CommonFunctionWin.TimeTableSchemaId = timeTableSchemaId;
            CommonFunctionWin.SchemaName = schemaName;
            TimeTableSyncWebService service = new TimeTableSyncWebService();

            DataSet teacherWorkLoad = service.TimeTableTeacherWorkLoadGet(timeTableSchemaId);
            DataSet divisionWorkLoad = service.TimeTableDivisionWorkLoadGet(timeTableSchemaId);
            CF.ExecuteQueryCommand("DELETE FROM tTeacherWorkLoad");
            CF.BulkCopyAccess(teacherWorkLoad.Tables[0], "tTeacherWorkLoad");
            CF.ExecuteQueryCommand("DELETE FROM tDivisionWorkLoad");
            CF.BulkCopyAccess(divisionWorkLoad.Tables[0], "tDivisionWorkLoad");

            DataSet division = CF.GetDataSetOLEDB("SELECT Id,Code,OrgId,ClassId,ClassTeacherId FROM tDivision ORDER BY OrgId,OrderIndex");
            DataTable subject = CF.GetDataSetOLEDB("SELECT Id,Code FROM tSubject").Tables[0];
            DataTable teacher = CF.GetDataSetOLEDB("SELECT Id AS EmployeeId,Title AS TeacherName FROM tTeacher").Tables[0];

            // The workload list shows the division, subject and teacher by name beside the ids.
            DataTable workLoad = teacherWorkLoad.Tables[0];
            workLoad.Columns.Add("Division");
            workLoad.Columns.Add("Subject");
            workLoad.Columns.Add("Teacher");
            foreach (DataRow row in workLoad.Rows)
            {
                row["Division"] = Title(division.Tables[0], "Id", row["DivisionId"], "Code");
                row["Subject"] = Title(subject, "Id", row["SubjectId"], "Code");
                row["Teacher"] = Title(teacher, "EmployeeId", row["EmployeeId"], "TeacherName");
            }
            workLoad.AcceptChanges();

            // Only the organisations assigned to the schema are offered.
            DataSet assignOrganization = service.TimeTableAssignOrganizationGet(timeTableSchemaId);
            DataSet organization = CF.GetDataSetOLEDB("SELECT Id,Title FROM tOrganizationMaster ORDER BY Title");
            foreach (DataRow row in organization.Tables[0].Select().Where(o => assignOrganization.Tables[0].Select("OrgId = " + o["Id"]).Length == 0))
            {
                organization.Tables[0].Rows.Remove(row);
            }

            Insert("TimeTableDivision", division);
            Insert("TimeTableTimeSetup", service.TimeTableTimeSetupGet(timeTableSchemaId));
            Insert("TimeTableTeacherWorkLoad", teacherWorkLoad);
            Insert("TimeTableDivisionWorkLoad", divisionWorkLoad);
            Insert("DivisionTimeOff", service.TimeTableDivisionTimeOffGet(timeTableSchemaId));
            Insert("SubjectTimeOff", service.TimeTableSubjectTimeOffGet(timeTableSchemaId));
            Insert("TeacherTimeOff", service.TimeTableTeacherTimeOffGet(timeTableSchemaId));
            Insert("TimeTableClassRoomTimeOff", service.TimeTableClassRoomTimeOffGet(timeTableSchemaId));
            Insert("TimeTableAssignOrganization", organization);
            Insert("TimeTableSubject", CF.GetDataSetOLEDB("SELECT S.Id,S.Code,CS.OrgId,CS.ClassId FROM tSubject S,tClassSubject CS WHERE S.Id = CS.SubjectId ORDER BY S.Id"));
            Insert("TimeTableSubjectOrg", CF.GetDataSetOLEDB("SELECT DISTINCT S.Id,S.Code,CS.OrgId FROM tSubject S,tClassSubject CS WHERE S.Id = CS.SubjectId ORDER BY S.Id"));
            Insert("TimeTableTeacher", new DataSet { Tables = { teacher.Copy() } });
        }

        private static object Title(DataTable table, string keyField, object key, string titleField)
        {
            DataRow row = table.AsEnumerable().FirstOrDefault(r => r[keyField].ToString() == key.ToString());
            return row == null ? string.Empty : row[titleField];
        }

        private static void Insert(string key, DataSet ds)
        {
            // Mono's cache cannot replace a NotRemovable item in place: the old one is removed first.
            AppGlobel.Cache.Remove(key);
            AppGlobel.Cache.Insert(key, ds, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
        }
    }
}

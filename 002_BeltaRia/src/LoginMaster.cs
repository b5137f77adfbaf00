/*
 * Runs the login window of the time-table client and, from the same window, refreshes its local
 * master and schema tables. The constructor fills the organization list; on the "Web" platform
 * choosing an organization fills the batch list, which the login handler later reads. A successful
 * login stores the user, batch id and group batch id in static fields of CommonFunctionWin,
 * enables the parent's menu strip and closes the form. The import handlers pull one table after
 * another, either from TimeTableSyncWebService or from a named connection, deleting each target's
 * old rows before writing the new ones. Most branches test Utils.PlatForm against the strings
 * "Web" and "Window", and the batch controls only take part on "Web".
 */
using System;
using BeltaRia.SyncWebService;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL.Security;
using System.Configuration;
using System.Data.OleDb;

using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BaseFramework.Utilities;


using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using Sapphire.Ohu.BaseFramework.Security;



namespace BeltaRia
{
    public partial class LoginMaster : Form
    {
        #region Property
        /// <summary>
        /// Reassigned by LoginButtonId_Click to hold the OrgGroupBatchId lookup for the chosen
        /// batch.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// The drop-down queries, the batch lookup and the master-data delete and bulk-copy
        /// statements of this form all go through this instance.
        /// </summary>
        private AppHelperClass CF = new AppHelperClass();
        /// <summary>
        /// Used only by the "Window" branch of ImportDataButton_Click, whose
        /// GetDatasetWithConnection calls name their source connection explicitly.
        /// </summary>
        private CommonFunctions cf1 = new CommonFunctions();
        #endregion

        #region PrivateVariableDeclaration
        /// <summary>
        /// Only ImportDataButton_Click writes this field; LoadDropDownList and the organization
        /// handler declare their own local sQuery that hides it.
        /// </summary>
        string sQuery = string.Empty;
        #endregion

        public LoginMaster()
        {
            // Must run first, because LoadDropDownList and the visibility changes below use
            // controls that InitializeComponent creates.
            InitializeComponent();           
            LoadDropDownList();
            // On "Window" no batch is chosen, so the batch picker and its label are hidden;
            // ValidateLogin and LoginButtonId_Click also skip the batch on that platform.
            if (Utils.PlatForm.Equals("Window"))
            {
                BatchComboBox.Visible = false;
                BatchLable.Visible = false;
            }
        }


        #region LoadDropDownList

        /// <summary>
        /// Fills OrganizationcomboBox from tOrganizationMaster ordered by Title, naming Id and
        /// Title as the value and text columns; a failure is only shown in a message box, so the
        /// constructor still completes.
        /// </summary>
        protected void LoadDropDownList()
        {
            try
            {
                string sQuery;
                sQuery = "SELECT Id,Title FROM [tOrganizationMaster]  ORDER BY Title";
                // ValidateLogin rejects SelectedIndex 0 for both lists filled this way, so the
                // entry at position 0 can never be used to log in.
                CF.LoadDropDownList(OrganizationcomboBox, sQuery, "Id", "Title", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a LoadDropDown request from the given table, key field, display field, filter,
        /// sort settings and show-all flag and hands it to CommonFunctionWin.LoadComboBox; the
        /// control's Items are cleared first so entries from an earlier fill are removed before the
        /// new load.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition, int IncludeId, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder SortOrderObj, string customSortField, bool ShowAll)
        {
            CommonFunctionWin cfw = new CommonFunctionWin();
            LoadDropDown LoadDropDownObj = new LoadDropDown();
            ComboboxControl.Items.Clear();
            LoadDropDownObj.ComboBoxControlName = ComboboxControl;
            LoadDropDownObj.TableName = TableName;
            LoadDropDownObj.KeyFieldName = KeyFieldName;
            LoadDropDownObj.FieldName = FieldName;
            LoadDropDownObj.Condition = Condition;
            LoadDropDownObj.IncludeId = IncludeId;
            LoadDropDownObj.SortOrderObject = SortOrderObj;
            LoadDropDownObj.DisplayDefaultTextAsAll = ShowAll;
            LoadDropDownObj.CustomSortField = customSortField;
            cfw.LoadComboBox(LoadDropDownObj);
        }

        #endregion

        #region DropDownEvents
        /// <summary>
        /// Acts only on "Web"; there the batch list follows the organization choice.
        /// </summary>
        private void OrganizationcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                if (Utils.PlatForm.Equals("Web"))
                {
                    // Detaching the data source first keeps the old organization's batches from
                    // staying in the list, even when the new selection is position 0 and nothing
                    // is reloaded.
                    BatchComboBox.DataSource = null;
                    if (OrganizationcomboBox.SelectedIndex > 0)
                    {
                        string sQuery;                       
                        // The SelectedValue text is joined into the SQL as is; for example a value
                        // of 7 gives "... Where OrgId = 7 ORDER BY Title".
                        sQuery = "SELECT Id,Title FROM [tBatchMaster] Where OrgId = " + OrganizationcomboBox.SelectedValue.ToString() + " ORDER BY Title";
                        CF.LoadDropDownList(BatchComboBox, sQuery, "Id", "Title", true);
                    }
                    // With more than one entry the first entry after position 0 is preselected, so
                    // a single-batch organization needs no extra click; with one entry or none
                    // nothing valid is chosen and ValidateLogin will ask for a batch.
                    if (BatchComboBox.Items.Count > 1)
                        BatchComboBox.SelectedIndex = 1;
                }
                
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }
        #endregion
        
        #region Login

        private void LoginButtonId_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a message from an earlier failed attempt does not stay on
                // screen during this one.
                ErrorMessageLabl.Text = string.Empty;
                if (ValidateLogin())
                {
                    // Both ids are parsed from SelectedValue text, so a non-numeric value throws
                    // and ends in the catch below.
                    int orgId = int.Parse(OrganizationcomboBox.SelectedValue.ToString());
                    int BatchId = 0;
                    // On "Window" BatchId stays 0, and that 0 is what LoginProcess receives and
                    // CommonFunctionWin.BatchId stores.
                    if (!Utils.PlatForm.Equals("Window"))
                    {
                        BatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                    }
                    // The typed password goes through SecurityCryptography.EncryptString here;
                    // LoginProcess compares this result with the configured password sent through
                    // the same call.
                    string HashedPassword = SecurityCryptography.EncryptString(PasswordTextBox.Text);
                    bool isProceed = LoginProcess(orgId, HashedPassword, BatchId);
                    if (isProceed)
                    {
                        // These static fields are the login result; they are written only after
                        // LoginProcess succeeds.
                        CommonFunctionWin.BatchId = BatchId;                        
                        if (Utils.PlatForm.Equals("Web"))
                        {
                            // Looks up the chosen batch's OrgGroupBatchId, the column that
                            // ImportDataButton_Click adds to tBatchMaster when its probe fails.
                            dt = CF.GetDataSetOLEDB("Select OrgGroupBatchId From tBatchMaster Where Id=" + BatchId).Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                // Without a matching row TTOrgGroupBatchId keeps whatever value it
                                // already had.
                                CommonFunctionWin.TTOrgGroupBatchId = int.Parse(dt.Rows[0][0].ToString());
                            }
                        }
                        // Done before Close, while this form still belongs to its MDI parent; the
                        // menu item at index 2 is hidden and the rest of the strip enabled.
                        MdiParent.MainMenuStrip.Enabled = true;
                        MdiParent.MainMenuStrip.Items[2].Visible = false;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the lookup or the menu access is shown with this
                // prefix and the form stays open.
                MessageBox.Show("Error In Login " + ex.Message);
            }

        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first gap, showing one message for
        /// it: organization, then batch (skipped on "Window"), then user name, then password.
        /// SelectedIndex 0 counts as no choice, as does -1. The text boxes are not trimmed, so a
        /// single space passes the IsNullOrEmpty tests.
        /// </summary>
        public bool ValidateLogin()
        {
            if (OrganizationcomboBox.SelectedIndex <= 0)
            {
                MessageBox.Show("Select Organization");
                return false;
            }
            else if (BatchComboBox.SelectedIndex <= 0 && !Utils.PlatForm.Equals("Window"))
            {
                MessageBox.Show("Select Batch");
                return false;

            }
            else if (string.IsNullOrEmpty(UserNameTextBox.Text))
            {
                MessageBox.Show("User Name");
                return false;
            }
            else if (string.IsNullOrEmpty(PasswordTextBox.Text))
            {
                MessageBox.Show("Password");
                return false;

            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Accepts exactly one account, given by the TimeTableUserName and TimeTablePassword app
        /// settings; orgId and BatchId are not checked here, only forwarded to SetUserSession.
        /// </summary>
        private bool LoginProcess(int orgId, string hashedPassword, int BatchId)
        {
            // The user name is matched by upper-casing both sides, so "admin" matches a setting of
            // "Admin"; the password matches only when both EncryptString outputs are the same
            // string.
            if (UserNameTextBox.Text.ToUpper() == Convert.ToString(ConfigurationManager.AppSettings["TimeTableUserName"]).ToUpper() && hashedPassword == SecurityCryptography.EncryptString(ConfigurationManager.AppSettings["TimeTablePassword"]))
            {
                // User id 0 is passed, so the session is built for the configured account rather
                // than for a numbered user.
                SetUserSession(orgId, 0, BatchId);
                return true;
            }
            else
            {
                // Shown in ErrorMessageLabl rather than a message box; the caller then leaves the
                // form open for another try.
                ErrorMessageLabl.Text = "Invalid UserName Or Password";
                return false;
            }
        }


        /// <summary>
        /// Fills a LoggedInUser and stores it in CommonFunctionWin.LoggInUserData, replacing any
        /// earlier one.
        /// </summary>
        private void SetUserSession(int orgId, long userid, int BatchId)
        {
            LoggedInUser LoggInUserData = new LoggedInUser();

            // Picks the source by comparing userid with GetBigIntIdForOrg(orgId, 2): above it, the
            // user comes from SecurityCommonFunctionService; otherwise only title, user id and org
            // id are set here. With the userid 0 that LoginProcess passes, the service is called
            // only if that threshold is negative.
            if (userid > CommonFunctionWin.GetBigIntIdForOrg(orgId, 2))
            {
                SecurityCommonFunctionService SecurityCommonFunctionServiceClient = new SecurityCommonFunctionService();
                LoggInUserData = SecurityCommonFunctionServiceClient.GetLoggedInUser(orgId, userid, CommonFunctionWin.GetIntIdForOrg(orgId, 1), BatchId);
            }
            else
            {
                LoggInUserData.DisplayTitle = UserNameTextBox.Text;
                LoggInUserData.UserId = userid;
                LoggInUserData.OrgId = orgId;
            }

            CommonFunctionWin.LoggInUserData = LoggInUserData;

        }
        #endregion

        #region ImportMasterData
        /// <summary>
        /// Refreshes the local master tables and then disposes the MDI parent, so the application
        /// has to be started again to use the new data.
        /// </summary>
        private void ImportDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();
                // A missing or non-numeric OrgGroupId setting throws here, before any table is
                // touched.
                int orgGroupId = int.Parse (ConfigurationManager.AppSettings["OrgGroupId"].ToString ());
                try
                {
                    // Probes tBatchMaster for OrgGroupBatchId; any exception from the probe leads
                    // to the ALTER TABLE that adds it as an int column, and a failure of that
                    // ALTER reaches the middle catch with no table changed yet.
                    try
                    {
                        sQuery = "SELECT Top 1 OrgGroupBatchId From tBatchMaster";
                        CF.ExecuteQueryCommand(sQuery);
                    }
                    catch
                    {
                        sQuery = " ALTER TABLE tBatchMaster ADD COLUMN OrgGroupBatchId int";
                        CF.ExecuteQueryCommand(sQuery);
                    }
                    

                    // Each entity follows the same three steps: fetch a DataSet, delete the local
                    // rows for orgGroupId, pass Tables[0] to BulkCopyAccess for the same table. A
                    // failure stops the sequence, so earlier tables are already replaced and later
                    // ones keep their old rows, and a failure inside BulkCopyAccess leaves that
                    // table emptied.
                    if (Utils.PlatForm.Equals("Web"))
                    {
                        //Organization
                        ds = TimeTableSyncWebServiceObject.TimeTableOrganizationMasterGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tOrganizationMaster Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tOrganizationMaster");

                        //Batch

                        ds = TimeTableSyncWebServiceObject.TimeTableBatchMasterGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tBatchMaster Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tBatchMaster");

                        //Class
                        ds = TimeTableSyncWebServiceObject.TimeTableClassMasterGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tClassMaster Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tClassMaster");

                        //Division                                         
                        ds = TimeTableSyncWebServiceObject.TimeTableDivisionGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tDivision Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tDivision");

                        //Subject
                        ds = TimeTableSyncWebServiceObject.TimeTableSubjectGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tSubject Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tSubject");

                        //Class-Subject
                        ds = TimeTableSyncWebServiceObject.TimeTableClassSubjectGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tClassSubject Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tClassSubject");


                        //Teacher
                        ds = TimeTableSyncWebServiceObject.TimeTableTeacherGet(orgGroupId);
                        CF.ExecuteQueryCommand("delete from tTeacher Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tTeacher");


                        // Schema rows are fetched without orgGroupId and the delete has no filter,
                        // so tTimeTableSchema is emptied completely before the copy.
                        ds = TimeTableSyncWebServiceObject.TimeTableSchemaGet();
                        CF.ExecuteQueryCommand("delete from tTimeTableSchema");
                        CF.BulkCopyAccess(ds.Tables[0], "tTimeTableSchema");

                        // The building fetch takes no group id, while the delete removes only rows
                        // with this OrgGroupId.
                        ds = TimeTableSyncWebServiceObject.TimeTableSchoolBuildingGet();
                        CF.ExecuteQueryCommand("delete from tSchoolBuilding Where OrgGroupId=" + orgGroupId);
                        CF.BulkCopyAccess(ds.Tables[0], "tSchoolBuilding");


                        // Class rooms, like the schema, are fetched without an id and deleted with
                        // no filter.
                        ds = TimeTableSyncWebServiceObject.TimeTableClassRoomGet();
                        CF.ExecuteQueryCommand("delete from tClassRoom");
                        CF.BulkCopyAccess(ds.Tables[0], "tClassRoom");
                    }

                    else if (Utils.PlatForm.Equals("Window"))
                    {
                        //Organization
                        ds = cf1.GetDatasetWithConnection("WelnedorWin","select deptId AS Id,deptId AS Code ,OrgnameEng + '-' + deptNameEng AS Title, O.orgId AS OrgGroupId from Organization O inner join Department D on O.orgId = D.orgId");
                        // On "Window" each query reads the "WelnedorWin" connection and aliases
                        // its columns to the local column names, filling absent columns with
                        // constant 0; the deletes carry no filter, so every listed table is
                        // replaced whole. tBatchMaster is not refreshed on this platform.
                        CF.ExecuteQueryCommand("delete from tOrganizationMaster");
                        CF.BulkCopyAccess(ds.Tables[0], "tOrganizationMaster");

                        //Class
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select stdId As Id,stdCode AS code,stdCode AS Title,stdOrder AS OrderIndex,0 As IsObsolete ,deptId As OrgId,orgId AS OrgGroupId from Standard");
                        CF.ExecuteQueryCommand("delete from tClassMaster");
                        CF.BulkCopyAccess(ds.Tables[0], "tClassMaster");

                        //Division
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select divId As Id,divCode AS code,divCode AS Title,divCode AS displayTitle,EmpId As classTeacherId,deptId As OrgId,Divorder As  OrderIndex, AddUser AS CreatedUserId,0 AS CreatedDateTime,stdId As ClassId,orgId As OrgGroupId from Division");
                        CF.ExecuteQueryCommand("delete from tDivision");
                        CF.BulkCopyAccess(ds.Tables[0], "tDivision");

                        //Subject;
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select Id,Code,codeNo AS Number1,Code AS Title,0 AS OrgId,ORDERINDEX,AddUser AS CreatedUserId,0 AS CreatedDateTime,0 AS OrgGroupId from mstSubject");
                        // Subjects from mstSubject are stored with OrgId and OrgGroupId 0.
                        CF.ExecuteQueryCommand("delete from tSubject");
                        CF.BulkCopyAccess(ds.Tables[0], "tSubject");

                        //Class-Subject
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select subSettingId AS Id,deptId AS OrgId,stdId AS ClassId,subId AS SubjectId,orgId AS OrggroupId from SubSetting");
                        CF.ExecuteQueryCommand("delete from tClassSubject");
                        CF.BulkCopyAccess(ds.Tables[0], "tClassSubject");

                        //teacher
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select Id,sortName as Code,cSurnameEng + ' ' + cNameEng +' ' + cFatherEng  AS Title,deptId AS OrgId,addUser as CreatedUserId,0 As CreatedDateTime,orgId AS OrgGroupId from Emp");
                        // Teacher Title is cSurnameEng, cNameEng and cFatherEng joined with single
                        // spaces, so values "A", "B" and "C" give "A B C".
                        CF.ExecuteQueryCommand("delete from tTeacher");
                        CF.BulkCopyAccess(ds.Tables[0], "tTeacher");

                        //TimeTable Schema
                        ds = cf1.GetDatasetWithConnection("WelnedorWin", "select Id,0 AS OrgGroupBatchId,codeNo aS Number1,Code,Code AS title,ORDERINDEX,0 AS IsObsolete,0 AS UpdatedUserId,0 AS UpdatedDateTime,0 AS MaxNoOfPeriod,0 As WeekOffs from mstTimeTableCode");
                        // Schema rows get 0 for OrgGroupBatchId, MaxNoOfPeriod, WeekOffs and the
                        // update fields.
                        CF.ExecuteQueryCommand("delete from tTimeTableSchema");
                        CF.BulkCopyAccess(ds.Tables[0], "tTimeTableSchema");
                      
                    }

                    // Reached only when no step threw; MdiParent.Dispose then disposes the parent
                    // window together with this child form.
                    MessageBox.Show("Master Data Imported Successfully !!!" + "\r\n" + "Please Start Application Again");
                    MdiParent.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Data Import!!!" + Environment.NewLine + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // The outer catch only sees failures before the inner try, such as reading
                // OrgGroupId; everything after is reported by the inner catch with the same text.
                MessageBox.Show("Error in Data Import!!!" + Environment.NewLine + ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Opens TimeTableSchemaNameForm as a maximized child of the same MDI parent, without title
        /// text or control box, and then closes this login form.
        /// </summary>
        private void TimeTableSchemaButton_Click(object sender, EventArgs e)
        {
            TimeTableSchemaNameForm Frm = new TimeTableSchemaNameForm();
            Frm.MdiParent = MdiParent;
            Frm.MaximizeBox = false;
            Frm.MinimizeBox = false;
            Frm.WindowState = FormWindowState.Maximized;
            Frm.Text = string.Empty;
            Frm.ControlBox = false;

            Frm.Show();
            Close();
        }

        /// <summary>
        /// Requires a schema at a position above 0; the chosen id and text go into
        /// CommonFunctionWin.TimeTableSchemaId and SchemaName before anything is fetched, and stay
        /// set even if the import then fails.
        /// </summary>
        private void ImportTimeTableSchemaButton_Click(object sender, EventArgs e)
        {
            if (TimeTableSchemaNameComboBox.SelectedIndex > 0)
            {
                DataSet ds = new DataSet();
                CommonFunctions cf = new CommonFunctions();
                // The rows are written to the database named by TimeTableConnectionString through
                // SqlBulkCopy, not through CF.
                string connStr = ConfigurationManager.ConnectionStrings["TimeTableConnectionString"].ConnectionString;
                CommonFunctionWin.TimeTableSchemaId = int.Parse(TimeTableSchemaNameComboBox.SelectedValue.ToString());
                CommonFunctionWin.SchemaName = TimeTableSchemaNameComboBox.Text;
                // One SqlBulkCopy serves every table: DestinationTableName is switched before each
                // WriteToServer, and the finally block closes it whatever happens.
                SqlBulkCopy objbulk = new SqlBulkCopy(connStr);
                try
                {
                    // Per table: fetch for the schema id, delete that schema's rows through
                    // cf.GetDataset, then write Tables[0]; the delete comes first so the write
                    // replaces the schema's rows rather than adding to them. Class rooms and
                    // school buildings are fetched without an id and deleted unfiltered.
                    if (Utils.PlatForm.Equals("Web"))
                    {
                        //TimeTableSchema ClassRoom

                        ds = TimeTableSyncWebServiceObject.TimeTableAssignClassRoomGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tAssignClassRoom";
                        cf.GetDataset("delete from sTimeTable.tAssignClassRoom Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);


                        //TimeTableSchema Organization

                        ds = TimeTableSyncWebServiceObject.TimeTableAssignOrganizationGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tAssignOrg";
                        cf.GetDataset("delete from sTimeTable.tAssignOrg Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);


                        //ClassRoom
                        ds = TimeTableSyncWebServiceObject.TimeTableClassRoomGet();
                        objbulk.DestinationTableName = "sTimeTable.tClassRoom";
                        cf.GetDataset("delete from sTimeTable.tClassRoom");
                        objbulk.WriteToServer(ds.Tables[0]);

                        //ClassRoom TimeOff

                        ds = TimeTableSyncWebServiceObject.TimeTableClassRoomTimeOffGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tClassRoomTimeOff";
                        cf.GetDataset("delete from sTimeTable.tClassRoomTimeOff Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Division ClassRoom

                        ds = TimeTableSyncWebServiceObject.TimeTableDivisionClassRoomGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tDivisionClassRoom";
                        cf.GetDataset("delete from sTimeTable.tDivisionClassRoom Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Division TimeOff

                        ds = TimeTableSyncWebServiceObject.TimeTableDivisionTimeOffGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tDivisionTimeOff";
                        cf.GetDataset("delete from sTimeTable.tDivisionTimeOff Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Division WorkLoad

                        ds = TimeTableSyncWebServiceObject.TimeTableDivisionWorkLoadGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tDivisionWorkLoad";
                        cf.GetDataset("delete from sTimeTable.tDivisionWorkLoad Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Proxy Setting

                        ds = TimeTableSyncWebServiceObject.TimeTableProxySettingGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tProxySetting";
                        cf.GetDataset("delete from sTimeTable.tProxySetting Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //School Building

                        ds = TimeTableSyncWebServiceObject.TimeTableSchoolBuildingGet();
                        objbulk.DestinationTableName = "sTimeTable.tSchoolbuilding";
                        cf.GetDataset("delete from sTimeTable.tSchoolbuilding");
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Subject ClassRoom

                        ds = TimeTableSyncWebServiceObject.TimeTableSubjectClassRoomGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tSubjectClassRoom";
                        cf.GetDataset("delete from sTimeTable.tSubjectClassRoom Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Subject TimeOff

                        ds = TimeTableSyncWebServiceObject.TimeTableSubjectTimeOffGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tSubjectTimeOff";
                        cf.GetDataset("delete from sTimeTable.tSubjectTimeOff Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Teacher TimeOff

                        ds = TimeTableSyncWebServiceObject.TimeTableTeacherTimeOffGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tTeacherTimeOff";
                        cf.GetDataset("delete from sTimeTable.tTeacherTimeOff Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Teacher WorkLoad

                        ds = TimeTableSyncWebServiceObject.TimeTableTeacherWorkLoadGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tTeacherWorkLoad";
                        cf.GetDataset("delete from sTimeTable.tTeacherWorkLoad Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Time Setup

                        ds = TimeTableSyncWebServiceObject.TimeTableTimeSetupGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tTimeSetup";
                        cf.GetDataset("delete from sTimeTable.tTimeSetup Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        MessageBox.Show("TimeTable Schema Data Imported Successfully !!!");
                    }
                    else if (Utils.PlatForm.Equals("Window"))
                    {

                        // On "Window" only division workload, teacher workload and time setup are
                        // refreshed, still fetched from TimeTableSyncWebService.
                        ds = TimeTableSyncWebServiceObject.TimeTableDivisionWorkLoadGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tDivisionWorkLoad";
                        cf.GetDataset("delete from sTimeTable.tDivisionWorkLoad Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);

                        //Teacher WorkLoad

                        ds = TimeTableSyncWebServiceObject.TimeTableTeacherWorkLoadGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tTeacherWorkLoad";
                        cf.GetDataset("delete from sTimeTable.tTeacherWorkLoad Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);


                        //Time Setup

                        ds = TimeTableSyncWebServiceObject.TimeTableTimeSetupGet(CommonFunctionWin.TimeTableSchemaId);
                        objbulk.DestinationTableName = "sTimeTable.tTimeSetup";
                        cf.GetDataset("delete from sTimeTable.tTimeSetup Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        objbulk.WriteToServer(ds.Tables[0]);
                        MessageBox.Show("TimeTable Schema Data Imported Successfully !!!");

                    }
                }
                catch
                {
                    // The exception is dropped, so the message does not say which table failed;
                    // tables written before the failure keep their new rows.
                    MessageBox.Show("Error in Data Import!!!");
                }
                finally
                {
                    objbulk.Close();
                }

            }
            else
            {
                // Shown when position 0 is selected or nothing is.
                MessageBox.Show  ("Please Select TimeTable Schema") ;
            }

        }

        /// <summary>
        /// Builds a new SecurityService on every call; nothing is cached.
        /// </summary>
        private SecurityService GetSecurityServiceClient()
        {
            return new SecurityService();
        }


        /// <summary>
        /// Each access creates a new TimeTableSyncWebService, so every fetch in the import handlers
        /// runs on its own client instance.
        /// </summary>
        private TimeTableSyncWebService TimeTableSyncWebServiceObject
        {
            get
            {
                return new TimeTableSyncWebService();
            }
        }

        private void SelectButtonId_Click(object sender, EventArgs e)
        {
            if (TimeTableSchemaNameComboBox.SelectedIndex > 0)
            {
                TimeTableSchemaNameForm tt = new TimeTableSchemaNameForm();
                // The selected schema id and text are handed to GetDataset of a freshly created
                // TimeTableSchemaNameForm, which itself is not shown.
                tt.GetDataset (int.Parse (  TimeTableSchemaNameComboBox.SelectedValue.ToString()),TimeTableSchemaNameComboBox.Text);
                // This form is hidden, not closed, so it stays alive behind the TimeTable form
                // that opens as a maximized, fill-docked child of the same MDI parent.
                this.Hide();
                TimeTable MasterFrm = new TimeTable();
                MasterFrm.MdiParent = MdiParent;
                MasterFrm.ShowIcon = false;
                MasterFrm.ControlBox = false;
                MasterFrm.Dock = DockStyle.Fill;
                MasterFrm.Text = string.Empty;
                this.WindowState = FormWindowState.Maximized;
                MasterFrm.WindowState = FormWindowState.Maximized;
                MasterFrm.Show();
            }
            else
            {
                MessageBox.Show ("Please Select TimeTable Schema") ;
            }


        }
    }

}

/*
 * Lets the user narrow a payroll posting list by payroll, payroll group, payroll year,
 * organization, department, year and month, and shows the result in the grid. Every lookup is a
 * SQL string sent through GetFeeReceiptList on a fresh web service proxy, and the first table of
 * the returned DataSet fills a combo box. On load, a configured posting mode decides which grid
 * columns are hidden, and then the payroll and organization lists are filled. Selection handlers
 * cascade: payroll fills group, payroll year and year lists, year fills months, and picking a
 * month calls FillGrid. Throughout, index 0 of a combo box is treated as "nothing selected".
 */
#region

using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BaseFramework.Utilities;
using BeltaRia.TallySyncWebReference;
using Microsoft.Win32;
using TallySapphire;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;

#endregion

namespace BeltaRia
{
    public partial class PayrollPosting : Form
    {
        #region Private Variables

        /// <summary>
        /// Scratch holder for the most recent query text; each handler overwrites it just before
        /// calling the service, and it is also passed on as the TableName argument of
        /// LoadDropDownListValues.
        /// </summary>
        private String sQuery = String.Empty;
        /// <summary>
        /// Set from the OrgGroupId app setting and concatenated into every query that is scoped to
        /// an organization group.
        /// </summary>
        private Int32 OrgGroupId = 0;
        /// <summary>
        /// Posting mode text read from configuration in PayrollPosting_Load; stays empty when that
        /// lookup returns no rows.
        /// </summary>
        String PayrollPostingBy = String.Empty;
        String TallyODBCServer = String.Empty;
        String TallyODBCPort = String.Empty;
        #endregion

		#region ServiceClientObjects
        /// <summary>
        /// Each access builds a new proxy, so every call site talks to its own instance and no
        /// proxy state carries over between calls.
        /// </summary>
        TallySyncWebService TallySyncWebServiceObject
        {
            get
            {
                return new TallySyncWebService();
            }
        }

        CommonFunctions CommonFunctionsServiceClient
        {
            get
            {
                return new CommonFunctions();
            }
        }
        #endregion
        #region litener
        /// <summary>
        /// Settings are read before InitializeComponent. A missing key makes ToString throw on
        /// null, and a non-numeric OrgGroupId makes Int32.Parse throw, so the form cannot be
        /// created in either case.
        /// </summary>
        public PayrollPosting()
        {
            OrgGroupId = Int32.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            TallyODBCPort = System.Configuration.ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
            TallyODBCServer = System.Configuration.ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
            InitializeComponent();
        }
        #endregion

        #region Load

        private void PayrollPosting_Load(object sender, EventArgs e)
        {
            // Reads OrgGroupId again, so the value used from here on is whatever the setting holds
            // when the form loads.
            OrgGroupId = Int32.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            DataSet ds = new DataSet();
            // Returns a single value: the setup row for this OrgGroupId when one exists, otherwise
            // the master row's value, which the CASE expression chooses by testing the setup value
            // for NULL.
            ds = TallySyncWebServiceObject.GetFeeReceiptList(@"SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID="+OrgGroupId+"  WHERE  C.Id = 405");
            if(ds.Tables[0].Rows.Count > 0)
            {
                PayrollPostingBy = ds.Tables[0].Rows[0][0].ToString();
            }
            // Each mode hides the columns it does not use. "All ..." modes also hide employee code
            // and name, "Element" modes hide the earning and deduction totals, and "Only Net
            // Amount" keeps only TotalAmountC (plus the employee columns when the mode is not
            // "All"). Text that matches no mode leaves all six columns visible.
            if (PayrollPostingBy == "Employee Wise Earning and Deduction")
            {
                ElementNameC.Visible = false;
                TotalAmountC.Visible = false;
            }
            else if (PayrollPostingBy == "Employee Wise Element")
            {
                TotalDeductionAmountC.Visible = false;
                TotalEarningAmountC.Visible = false;
            }
            else if (PayrollPostingBy == "Employee Wise Only Net Amount")
            {
                ElementNameC.Visible = false;
                TotalDeductionAmountC.Visible = false;
                TotalEarningAmountC.Visible = false;
            }
            else if (PayrollPostingBy == "All Employee Wise Earning and Deduction")
            {
                ElementNameC.Visible = false;
                EmployeeCodeC.Visible = false;
                EmployeeNameC.Visible = false;
                TotalAmountC.Visible = false;
            }
            else if (PayrollPostingBy == "All Employee Wise Element")
            {
                EmployeeCodeC.Visible = false;
                EmployeeNameC.Visible = false;
                TotalDeductionAmountC.Visible = false;
                TotalEarningAmountC.Visible = false;
            }
            else if (PayrollPostingBy == "All Employee Wise Only Net Amount")
            {
                ElementNameC.Visible = false;
                EmployeeCodeC.Visible = false;
                EmployeeNameC.Visible = false;
                TotalDeductionAmountC.Visible = false;
                TotalEarningAmountC.Visible = false;
            }  
            // Runs after the column setup, because filling the lists can cascade into FillGrid
            // through the selection handlers.
            LoadDropDown();
        }

        protected void LoadDropDown()
        {
            DataTable dt = new DataTable();
            sQuery = "SELECT Id,Title FROM sPayroll.tPayrollMaster WHERE OrgGroupId =" + OrgGroupId + "";
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            LoadDropDownListValues(PayrollComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
            // Picks the first real entry (index 0 is the placeholder) when one exists. Setting
            // SelectedIndex raises PayrollComboBox_SelectedIndexChanged, which fills the dependent
            // lists.
            if (PayrollComboBox.Items.Count > 1) PayrollComboBox.SelectedIndex = 1;
            sQuery = "select Id,Title from sSetup.tOrganizationMaster where OrgGroupId = " + OrgGroupId + " And IsObsolete = " + 0;
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            LoadDropDownListValues(OrganizationComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
            // Likewise raises OrganizationComboBox_SelectedIndexChanged, which fills the
            // department list for the first organization.
            if (OrganizationComboBox.Items.Count > 1) OrganizationComboBox.SelectedIndex = 1;
            
        }

        /// <summary>
        /// Copies its arguments onto a LoadDropDown descriptor and lets
        /// CommonFunctionWin.LoadComboBoxWithDataSet bind the already fetched table; this method
        /// runs no query itself.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition, int IncludeId, SortOrder SortOrderObj, string customSortField, Boolean ShowAll, DataTable dt)
        {
            CommonFunctionWin ObjLoadCommonFunction = new CommonFunctionWin();
            Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown ObjLoadDropDownList = new Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown();
            // DataSource must be cleared first, because WinForms refuses to change Items while a
            // data source is bound.
            ComboboxControl.DataSource = null;
            ComboboxControl.Items.Clear();
            ObjLoadDropDownList.ComboBoxControlName = ComboboxControl;
            ObjLoadDropDownList.TableName = TableName;
            ObjLoadDropDownList.KeyFieldName = KeyFieldName;
            ObjLoadDropDownList.FieldName = FieldName;
            ObjLoadDropDownList.Condition = Condition;
            ObjLoadDropDownList.IncludeId = IncludeId;
            ObjLoadDropDownList.SortOrderObject = SortOrderObj;
            ObjLoadDropDownList.DisplayDefaultTextAsAll = ShowAll;
            ObjLoadDropDownList.CustomSortField = customSortField;
            ObjLoadCommonFunction.LoadComboBoxWithDataSet(ObjLoadDropDownList, dt);
        }

        #endregion

        #region ComboBox Listener

        private void PayrollComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 counts as no payroll; the else branch then resets the dependent lists to
                // a single "- Select -" entry.
                if (PayrollComboBox.SelectedIndex > 0)//If payroll Selected
                {
                    DataTable dt = new DataTable();
                    sQuery = "SELECT Id,Title FROM sPayroll.tPayrollGroupMaster WHERE OrgGroupId =" + OrgGroupId + " AND PayrollId = " + PayrollComboBox.SelectedValue + "";
                    dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                    LoadDropDownListValues(PayrollGroupComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
                    // Setting this index raises PayrollGroupComboBox_SelectedIndexChanged, which
                    // resets the year and clears the grid; the payroll year below does the same.
                    if (PayrollGroupComboBox.Items.Count > 1) PayrollGroupComboBox.SelectedIndex = 1;
                    sQuery = "SELECT Id,Title FROM sPayroll.tPayrollYearMaster WHERE OrgGroupId =" + OrgGroupId + " AND PayrollId = " + PayrollComboBox.SelectedValue + "";
                    dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                    LoadDropDownListValues(PayrollYearComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
                    if (PayrollYearComboBox.Items.Count > 1) PayrollYearComboBox.SelectedIndex = 1;
                    // Distinct year numbers from the payroll's month/year function serve as both
                    // value and display text, so SelectedValue is the year number itself.
                    sQuery = "SELECT YearNumber AS Id , YearNumber AS Title FROM (SELECT DISTINCT(YearNumber) FROM  sPayroll.fMonthYearForPayrollGet("+ PayrollComboBox.SelectedValue +")) AS A";
                    dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                    LoadDropDownListValues(ForYearComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
                }
                else
                {
                    var emptyResult = new ListItem("- Select -", "-1");
                    PayrollGroupComboBox.DataSource = null;
                    PayrollGroupComboBox.Items.Clear();
                    PayrollGroupComboBox.Items.Insert(0, emptyResult);
                    PayrollYearComboBox.DataSource = null;
                    PayrollYearComboBox.Items.Clear();
                    PayrollYearComboBox.Items.Insert(0, emptyResult);
                    PayrollDataGridView.DataSource = null;
                }
                PayrollDataGridView.DataSource = null;
                // Returns the year to its placeholder, which by way of
                // ForYearComboBox_SelectedIndexChanged empties the month list, so the user must
                // choose year and month again before the grid is filled.
                if (ForYearComboBox.Items.Count > 0) ForYearComboBox.SelectedIndex = 0;
                    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OrganizationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the placeholder; only a real organization loads its departments, and
                // the query sorts them by title.
                if (OrganizationComboBox.SelectedIndex > 0)//If organization selected
                {
                    DataTable dt = new DataTable();
                    sQuery = "SELECT Id,Title FROM sSetup.tDepartmentMaster WHERE IsObsolete = 0 AND OrgId=" + OrganizationComboBox.SelectedValue + " ORDER BY Title";
                    dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                    LoadDropDownListValues(DepartmentComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
                    if (DepartmentComboBox.Items.Count > 1) DepartmentComboBox.SelectedIndex = 1;
                }
                else
                {
                    var emptyResult = new ListItem("- Select -", "-1");
                    DepartmentComboBox.DataSource = null;
                    DepartmentComboBox.Items.Clear();
                    DepartmentComboBox.Items.Insert(0, emptyResult);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ForYearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Months depend on both the selected payroll and the selected year number, so both
                // SelectedValues go into the query.
                if (ForYearComboBox.SelectedIndex > 0)
                {
                    DataTable dt = new DataTable();
                    sQuery = "SELECT MonthNumber AS Id ,MonthTitle AS Title FROM  sPayroll.fMonthYearForPayrollGet(" + PayrollComboBox.SelectedValue + ") WHERE YearNumber=" + ForYearComboBox.SelectedValue + "";
                    dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                    LoadDropDownListValues(ForMonthComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
                }
                else
                {
                    var emptyResult = new ListItem("- Select -", "-1");
                    ForMonthComboBox.DataSource = null;
                    ForMonthComboBox.Items.Clear();
                    ForMonthComboBox.Items.Insert(0, emptyResult);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ForMonthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid loads only once a real month is chosen; FillGrid still checks every
                // other filter.
                if (ForMonthComboBox.SelectedIndex > 0)
                {
                    FillGrid();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FillGrid()
        {
            try
            {
                 // Turning off auto generation keeps the grid to the six designer columns, each
                 // bound through its DataPropertyName, such as TotalAmountC to "TotalAmount".
                 PayrollDataGridView.AutoGenerateColumns = false;
                // Filters are checked in a fixed order, and the first one left at index 0 clears
                // the grid, shows its message and stops. For example, with no department chosen,
                // the user sees "Select Department" even if the year and month are set.
                if(PayrollComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select Payroll");
                    return;
                }
                 if(PayrollGroupComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select PayrollGroup");
                    return;
                }
                 if(PayrollYearComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select PayrollYear");
                    return;
                }
                 if(DepartmentComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select Department");
                    return;
                }
                 if(ForYearComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select Year");
                    return;
                }
                 if(ForMonthComboBox.SelectedIndex <= 0)
                {
                    PayrollDataGridView.DataSource = null;
                    MessageBox.Show("Select Month");
                    return;
                }

                // Each SelectedValue is converted to text and parsed. A department value of "12"
                // becomes DepartmentId 12, while a value that does not parse throws and is shown
                // by the catch below.
                BeltaRia.TallySyncWebReference.PayrollTallyPosting sPayrollTallyPosting = new PayrollTallyPosting();
                sPayrollTallyPosting.OrgGroupId = OrgGroupId;
                sPayrollTallyPosting.DepartmentId = Int32.Parse(DepartmentComboBox.SelectedValue.ToString());
                sPayrollTallyPosting.ForYear = Int32.Parse(ForYearComboBox.SelectedValue.ToString());
                sPayrollTallyPosting.ForMonth = Int32.Parse(ForMonthComboBox.SelectedValue.ToString());
                sPayrollTallyPosting.PayrollId = Int32.Parse(PayrollComboBox.SelectedValue.ToString());
                sPayrollTallyPosting.PayrollGroupId = Int32.Parse(PayrollGroupComboBox.SelectedValue.ToString());
                sPayrollTallyPosting.PayrollYearId = Int32.Parse(PayrollYearComboBox.SelectedValue.ToString());
                // The service result is bound directly; the visible columns were chosen earlier by
                // the posting mode.
                PayrollDataGridView.DataSource = TallySyncWebServiceObject.GetPayrollTallyPostingList(sPayrollTallyPosting);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PayrollGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Changing the group invalidates the period chosen so far: the year goes back to
                // its placeholder, which empties the months, and the grid is cleared.
                if (ForYearComboBox.Items.Count > 0) ForYearComboBox.SelectedIndex = 0;
                PayrollDataGridView.DataSource = null;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void PayrollYearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same reset as for a group change, so a change of payroll year never leaves rows
                // from the old selection on screen.
                if (ForYearComboBox.Items.Count > 0) ForYearComboBox.SelectedIndex = 0;
                PayrollDataGridView.DataSource = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }  
        }

    }
}

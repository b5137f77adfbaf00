/*
 * The main multi-document window of the application. On load it decides which menus to show from
 * app settings and a permission check, then always opens DBSetting as the first child. Every menu
 * item funnels through ShowOrActivateForm, which closes whatever child is open and shows one
 * instance of the requested form maximized, so only one screen is active at a time. The hidden
 * login panel checks users against TBLUSERS, with a fallback to admin credentials from app
 * settings. A menu command compares the assembly version with a remote version file and hands over
 * to an external upgrade program.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;

namespace BeltaRia
{
    public partial class MDIParent1 : Form
    {
        public MDIParent1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the title from the assembly version, then hides or shows the two accounting menus.
        /// There are three branches: no TallyServiceURL, permission refused, and permission
        /// granted. All three end by opening DBSetting. Any exception not caught by the inner try
        /// is shown in full by the outer catch, and the menu states set up to that point stay as
        /// they are.
        /// </summary>
        private void MDIParent1_Load(object sender, EventArgs e)
        {
            try
            {
                Version appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                this.Text = "TimeTable Tally " + appVer;
                // The Time Table item is hidden in every case, so masterToolStripMenuItem_Click
                // can't be reached through the menu.
                masterToolStripMenuItem.Visible = false;
                menuStrip1.Enabled = true;
                bool tallyPermission = false;

                // A missing or empty TallyServiceURL setting counts as "not configured". Both
                // accounting menus are then hidden before the user is sent to DBSetting to fill it
                // in.
                string clientURL = Utils.checknullstring(DBSetting.GetSettingFromAppConfig("TallyServiceURL"));

                if (clientURL == "")
                {
                    this.tallyToolStripMenuItem.Visible = false;
                    this.tallyAccountToolStripMenuItem.Visible = false;

                    this.ShowOrActivateForm<DBSetting>();

                    MessageBox.Show("The Client URL is not set in the database settings.\r\nPlease set it to verify Tally permissions." ,
                        "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // OrgGroupId must be an integer in app settings. A missing or non-numeric
                        // value throws here, is reported, and leaves tallyPermission false, so
                        // control falls to the refused branch and its second message.
                        tallyPermission = CommonFunctionWin.GetTallyPermission(int.Parse(System.Configuration.ConfigurationManager.AppSettings["OrgGroupId"].ToString()));
                    }
                    catch (Exception ex)
                    {
                        tallyPermission = false;
                        MessageBox.Show(ex.ToString(), "Welnedor TimeTableTally", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (tallyPermission)
                    {
                        Utils.PlatForm = System.Configuration.ConfigurationManager.AppSettings["PlatForm"];

                        // Only the exact string "1" keeps the menu visible. For example, "true" or
                        // "01" hides tallyToolStripMenuItem.
                        if (!System.Configuration.ConfigurationManager.AppSettings["TallyEnable"].Equals("1"))
                        {
                            tallyToolStripMenuItem.Visible = false;
                        }
                        // When TallyCustomization is 1, the student-ledger and journal-posting
                        // items disappear from the tally menu while the other items stay.
                        if (Convert.ToInt64(System.Configuration.ConfigurationManager.AppSettings["TallyCustomization"]) == 1)
                        {
                            this.studentLedgerMappingToolStripMenuItem.Visible = false;
                            this.journalPostingToolStripMenuItem.Visible = false;
                        }
                        menuStrip1.Enabled = true;
                        Utils.PlatForm = System.Configuration.ConfigurationManager.AppSettings["PlatForm"];

                        if (!System.Configuration.ConfigurationManager.AppSettings["TallyAccountEnable"].Equals("1"))
                        {
                            tallyAccountToolStripMenuItem.Visible = false;
                        }

                        this.ShowOrActivateForm<DBSetting>();
                    }
                    else
                    {
                        this.tallyToolStripMenuItem.Visible = false;
                        this.tallyAccountToolStripMenuItem.Visible = false;

                        this.ShowOrActivateForm<DBSetting>();

                        MessageBox.Show("Access to the Tally Module is not granted.\r\nPlease enable the necessary permissions through your portal.",
                            "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every close request, including the window's close button. Answering No sets
        /// e.Cancel and keeps the application open.
        /// </summary>
        private void MDIParent1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do you want to Exit?", "Welnedor Tally", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// T must have a public parameterless constructor because Activator.CreateInstance builds
        /// it. All existing children are closed first, so unless a child cancels its own closing
        /// the search below finds nothing and a fresh instance is created each time. The form state
        /// is therefore reset on every menu click. Errors show only their message and leave the
        /// parent as it was.
        /// </summary>
        public void ShowOrActivateForm<T>() where T : Form
        {
            try
            {
                CloseallChildForm();

                var form = MdiChildren.Where(c => c.GetType() == typeof(T)).FirstOrDefault();
                if (form == null)
                {
                    form = (Form)Activator.CreateInstance(typeof(T));
                    form.MdiParent = this;
                    // Icon, control box and caption are removed so the maximized child looks like
                    // part of the parent window instead of a separate window.
                    form.ShowIcon = false;
                    form.ControlBox = false;
                    // Maximized fills the window; docking it as well resizes the screen without end under Mono.
                    form.Text = string.Empty;
                    this.WindowState = FormWindowState.Maximized;
                    form.WindowState = FormWindowState.Maximized;
                    form.Show();
                }
                else
                {
                    form.Activate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes every child form in turn, so each child's own closing logic runs, before
        /// ShowOrActivateForm opens the next one.
        /// </summary>
        private void CloseallChildForm()
        {
            foreach (Form childform in this.MdiChildren)
            {
                childform.Close();
            }
        }

        private void masterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<LoginMaster>();
        }

        private void receiptBookComapnyMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<ReceiptBookCompanyMapping>();
        }

        private void feeHeadLedgerMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<FeeHeadLedgerMapping>();
        }

        private void studentLedgerMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<StudentLedgerMappingForm>();
        }

        private void journalPostingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<JournalPosting>();
        }

        private void receiptPostingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<ReceiptPosting>();
        }

        private void bankReconciliationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<BankReconciliation>();
        }
        private void payrollTallyPostingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<PayrollPosting>();
        }

        private void dBSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowOrActivateForm<DBSetting>();
        }

        /// <summary>
        /// Uses the same Yes/No prompt as FormClosing, but here Yes disposes the form and No simply
        /// returns.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do you want to Exit?", "Welnedor Tally", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.Yes)
            {
                this.Dispose();
            }
        }

        
        private void UpdateVersionToolStripClick_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to Tally Version Update?", "Welnedor Tally", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.Yes)
                {
                    TimeTableTallyUpdateVersion();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Version Update, Please try again.", "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        public void TimeTableTallyUpdateVersion()
        {
            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                string ver = CommonFunction.Common.CheckNullString(asm.GetName().Version);
                string url = ConfigurationManager.AppSettings["UpdateVersionURL"];
                string remote = CommonFunction.Common.CheckNullString(CommonFunction.Common.RemoteVersion(url + "TimeTableTallyVersionNo.txt"));

                Version local1 = new Version(ver);
                Version remote1 = new Version(remote);

                int numVersi = remote1.CompareTo(local1);

                if (numVersi > 0)
                {
                    // With no internet connection the method returns silently, even when a newer
                    // version exists.
                    if (CommonFunction.Common.CheckForInternetConnection())
                    {
                        MessageBox.Show("Application version upgradation process started.\r\nIt will auto start after process completed.",
                       CommonFunction.Common.App_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // TimeTableTallyUpgradeVersion.exe is expected next to the running
                        // program. The current process is killed right after launching it, so
                        // FormClosing and its exit prompt don't run and the updater can replace
                        // the files.
                        System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\TimeTableTallyUpgradeVersion.exe");
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Version Update, Please try again.", "Welnedor Tally", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Both the typed values and the stored columns are upper-cased before comparing, so the
        /// match ignores case on both user name and password. For example, "admin"/"Secret" matches
        /// a row holding "ADMIN"/"secret". Values go in as parameters, not by string concatenation.
        /// </summary>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            string STR = string.Empty;

            STR = "SELECT 1 FROM TBLUSERS WHERE UPPER(MUserName) = @UserName " +
                  "AND UPPER(MPassword) = @Password";

            DataSet objDataSetCommon = new DataSet();
            Sapphire.Ohu.DataAccess.Framework.BaseDA.DataBase objDataBase = new Sapphire.Ohu.DataAccess.Framework.BaseDA.DataBase();
            System.Data.Common.DbCommand objCommand = objDataBase.GetSqlStringCommand(STR);
            objDataBase.AddInParameter(objCommand, "@UserName", DbType.String, UserNameTextBox.Text.ToUpper());
            objDataBase.AddInParameter(objCommand, "@Password", DbType.String, PasswordTextBox.Text.ToUpper());
            objDataSetCommon = objDataBase.ExecuteDataSet(objCommand);

            // If the query returns no dataset or no tables, the click does nothing and shows no
            // message.
            if (objDataSetCommon != null && objDataSetCommon.Tables.Count > 0)
            {
                if (objDataSetCommon.Tables[0].Rows.Count > 0)
                {
                    // A matching user hides the login panel and the DBSetting menu, then opens the
                    // schema-name form as the only child.
                    LogInPanel.Visible = false;
                    this.dBSettingToolStripMenuItem.Visible = false;
                    this.ShowOrActivateForm<TimeTableSchemaNameForm>();
                }
                else
                {
                    // The fallback compares the exact typed text, case-sensitive, with
                    // AdminUserName and AdminPassword from app settings. On success the panel and
                    // DBSetting menu are hidden, but no child form is opened.
                    if (UserNameTextBox.Text == ConfigurationManager.AppSettings["AdminUserName"] && PasswordTextBox.Text == ConfigurationManager.AppSettings["AdminPassword"])
                    {
                        LogInPanel.Visible = false;
                        this.dBSettingToolStripMenuItem.Visible = false;
                    }
                    else
                        MessageBox.Show("Invalid UserName or Password", "Welnedor RFID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Only clears the two text boxes; the login panel stays visible.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            UserNameTextBox.Text = string.Empty;
            PasswordTextBox.Text = string.Empty;
        }

        /// <summary>
        /// This handler and the next two wrap the call in their own try, but ShowOrActivateForm
        /// already catches and reports its own errors.
        /// </summary>
        private void accountCompanyMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowOrActivateForm<AccountCompanyMapping>();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void accountLedgerMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowOrActivateForm<AccountLedgerMapping>();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void accounttallypostingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowOrActivateForm<AccountTallyPosting>();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}

/*
 * Fills WinForms combo boxes with key/value pairs, exports DataTables to Excel or to a
 * tab-separated file, writes daily log files, and asks remote services for a permission flag and
 * an API host. Each combo path builds a List<DropDownManagerProperties> and binds it with
 * DisplayMember "Value" and ValueMember "Key". The list starts with optional "- Select -" and "-
 * ALL -" entries, followed by rows whose first column becomes Key and second becomes Value. Those
 * rows come from SQL generated out of table and field names, from caller-supplied SQL run on a
 * platform-specific connection, or from an existing DataTable. Static fields hold process-wide
 * values such as the logged-in user, and failures in logging, export and the HTTP lookups are
 * caught and turned into a default result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using System.Windows.Forms;
using Sapphire.Ohu.BaseFramework.Utilities;
using Sapphire.Ohu.BaseFramework.BusinessEntity;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;
using System.Configuration;

namespace BeltaRia
{
    /// <summary>
    /// Every field is static, so an instance carries no state of its own and any instance can be
    /// created just to call the helpers.
    /// </summary>
    public class CommonFunctionWin
    {
        #region "Static Variable"

        /// <summary>
        /// Static, so every form in the process reads and writes the same values; they start at 0
        /// or empty until a caller assigns them.
        /// </summary>
        public static int ReportSourceTypeId = 0;
        public static string ReportSourceId = string.Empty;
        public static int TimeTableSchemaId = 0;
        public static string SchemaName = string.Empty;
        public static int BatchId = 0;
        public static int TTOrgGroupBatchId = 0;

        #endregion

        #region "User Defined Identifier"

        /// <summary>
        /// Backing store for LoggInUserData; it is static and null until some caller sets it, so
        /// readers must allow for null.
        /// </summary>
        static Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoggedInUser loggedInUser = null;
        public static Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoggedInUser LoggInUserData
        {
            get
            {
                return loggedInUser;
            }
            set
            {
                loggedInUser = value;
            }
        }

        #endregion

        #region "Common Function"

        /// <summary>
        /// Binds the combo from LoadDropDownList. If TableName, KeyFieldName or FieldName is empty,
        /// the combo is left untouched and false is returned. The method returns true only when the
        /// built list has at least one entry, and the placeholder counts, so a table with no rows
        /// still yields true unless IsSelectNotRequired is set.
        /// </summary>
        public bool LoadComboBox(LoadDropDown LoadDropDownData)
        {
            bool Status = false;
            List<DropDownManagerProperties> lst = new List<DropDownManagerProperties>();
            ComboBox cbo = new ComboBox();

            cbo = LoadDropDownData.ComboBoxControlName;

            // The single & operators evaluate all three checks even when an earlier one already
            // failed.
            if (!string.IsNullOrEmpty(LoadDropDownData.TableName) & !string.IsNullOrEmpty(LoadDropDownData.KeyFieldName) & !string.IsNullOrEmpty(LoadDropDownData.FieldName))
            {
                lst.Clear();
                // DataSource is cleared before Items.Clear because WinForms does not allow
                // changing Items while the combo is bound.
                cbo.DataSource = null;
                cbo.Items.Clear();
                lst = LoadDropDownList(LoadDropDownData);
                if (!(lst.Count == 0) & cbo.Items.Count == 0)
                {
                    if (lst.Count > 0)
                    {
                        cbo.DataSource = null;
                        cbo.DataSource = lst;
                        cbo.DisplayMember = "Value";
                        cbo.ValueMember = "Key";
                        // Leaves nothing selected, not even the placeholder, so the caller sees no
                        // selection until the user picks one.
                        cbo.SelectedIndex = -1;
                        Status = true;
                    }
                }
            }
            return Status;
        }

        /// <summary>
        /// Builds a SELECT from the names in LoadDropDownData and turns each row into a Key/Value
        /// pair after the placeholder entries. With TableName T, KeyFieldName Id, FieldName Name,
        /// IncludeId 5 and the default sort, the text is SELECT Id , Name FROM ( SELECT CAST(T.Id
        /// ...) AS Id , CAST(T.Name ...) AS Name FROM T WHERE Id = 5 UNION SELECT DISTINCT ... FROM
        /// T WHERE 1 = 1 ) AS NewTable ORDER BY Name ASC. Names and Condition are placed into the
        /// text verbatim, so they must be valid SQL.
        /// </summary>
        public List<DropDownManagerProperties> LoadDropDownList(LoadDropDown LoadDropDownData)
        {

            string strQuery = string.Empty;
            List<DropDownManagerProperties> lst = new List<DropDownManagerProperties>();
            StringBuilder strBuilder = new StringBuilder();
            string eTableName = string.Empty;
            string Key = string.Empty;
            string FieldName = string.Empty;
            string DescriptionFieldName = string.Empty;
            string strDelemter = string.Empty;
            string Condition = string.Empty;
            bool DisplayDefaultTextAsAll = false;
            bool IsBothSelectAndAllRequired = false;
            bool IsBothRequired = false;
            string CustomSortField = string.Empty;
            SortOrder SorterOrder = SortOrder.Ascending_OnName;

            try
            {
                eTableName = LoadDropDownData.TableName;
                Key = LoadDropDownData.KeyFieldName;
                FieldName = LoadDropDownData.FieldName;
                DescriptionFieldName = LoadDropDownData.DescriptionFieldName;
                strDelemter = LoadDropDownData.DelimiterCharacter;
                Condition = LoadDropDownData.Condition;
                SorterOrder = LoadDropDownData.SortOrderObject;
                DisplayDefaultTextAsAll = LoadDropDownData.DisplayDefaultTextAsAll;
                IsBothSelectAndAllRequired = LoadDropDownData.IsBothSelectAndAllRequired;
                CustomSortField = LoadDropDownData.CustomSortField;

                // An empty delimiter falls back to "-", so a row with a description reads like
                // "Name - Description".
                if (string.IsNullOrEmpty(strDelemter))
                {
                    strDelemter = "-";
                }

                strBuilder = new StringBuilder();

                // The custom sort column is carried through both the inner query and the outer
                // SELECT, because the outer ORDER BY can only name columns of NewTable.
                if (SorterOrder == SortOrder.Ascending_OnCustomSortField || SorterOrder == SortOrder.Descending_OnCustomSortField)
                {
                    strBuilder.Append("SELECT " + Key + " , " + FieldName + " , " + CustomSortField + " FROM ");
                }
                else
                {
                    strBuilder.Append("SELECT " + Key + " , " + FieldName + " FROM ");
                }

                strBuilder.Append(" ( ");
                strBuilder.Append("SELECT ");
                // The key is cast to NVARCHAR so every row can be read with GetString(0); the ID
                // sorts cast it back to INT so that "10" orders after "9".
                strBuilder.Append("CAST(" + eTableName + "." + Key + " AS NVARCHAR(25)) AS " + Key + "");

                if (string.IsNullOrEmpty(DescriptionFieldName))
                {
                    strBuilder.Append(" , ");
                    strBuilder.Append("CAST(" + eTableName + "." + FieldName + " AS NVARCHAR(300)) AS " + FieldName + "");
                }
                else
                {
                    strBuilder.Append(" , ");
                    // Joins the field and its description, with spaces around the delimiter, into
                    // one NVARCHAR(500) column that keeps FieldName as its alias, so the display
                    // text is still column 1 of the result.
                    strBuilder.Append("CAST(" + eTableName + "." + FieldName + " +  ' " + strDelemter + " '  + " + eTableName + "." + DescriptionFieldName + " AS NVARCHAR(500)) AS " + FieldName + "");
                }

                if (SorterOrder == SortOrder.Ascending_OnCustomSortField || SorterOrder == SortOrder.Descending_OnCustomSortField)
                {
                    strBuilder.Append(" , ");
                    strBuilder.Append("CAST(" + eTableName + "." + CustomSortField + " AS NVARCHAR(300)) AS " + CustomSortField + "");
                }

                strBuilder.Append(" FROM " + eTableName);
                // This first branch fetches the row whose key equals IncludeId regardless of
                // Condition, so a current value that Condition filters out still appears. UNION
                // drops the duplicate when the second branch returns the same row.
                strBuilder.Append(" WHERE " + Key + " = " + LoadDropDownData.IncludeId + " ");
                strBuilder.Append(" UNION ");
                strBuilder.Append("SELECT DISTINCT ");
                strBuilder.Append("CAST(" + eTableName + "." + Key + " AS NVARCHAR(25)) AS " + Key + "");

                if (string.IsNullOrEmpty(DescriptionFieldName))
                {
                    strBuilder.Append(" , ");
                    strBuilder.Append("CAST(" + eTableName + "." + FieldName + " AS NVARCHAR(300)) AS " + FieldName + "");
                }
                else
                {
                    strBuilder.Append(" , ");
                    strBuilder.Append("CAST(" + eTableName + "." + FieldName + " +  ' " + strDelemter + " '  + " + eTableName + "." + DescriptionFieldName + " AS NVARCHAR(500)) AS " + FieldName + "");
                }

                if (SorterOrder == SortOrder.Ascending_OnCustomSortField || SorterOrder == SortOrder.Descending_OnCustomSortField)
                {
                    strBuilder.Append(" , ");
                    strBuilder.Append("CAST(" + eTableName + "." + CustomSortField + " AS NVARCHAR(300)) AS " + CustomSortField + "");
                }

                strBuilder.Append(" FROM " + eTableName);
                // 1 = 1 lets Condition be appended with a leading AND, whether or not a condition
                // is present.
                strBuilder.Append(" WHERE 1 = 1 ");

                if (!string.IsNullOrEmpty(Condition))
                {
                    strBuilder.Append(" AND " + Condition);
                }

                strBuilder.Append(" ) ");
                strBuilder.Append(" AS NewTable ");

                // Each sort option maps to an ORDER BY on the outer query. NoSort adds none,
                // leaving the order to the database, and any other value falls back to name
                // ascending.
                switch (SorterOrder)
                {
                    case SortOrder.Ascending_OnName:
                        strBuilder.Append(" ORDER BY " + FieldName + " ASC ");
                        break;
                    case SortOrder.Descending_OnName:
                        strBuilder.Append(" ORDER BY " + FieldName + " DESC ");
                        break;
                    case SortOrder.Ascending_OnID:
                        strBuilder.Append(" ORDER BY CAST(" + Key + " AS INT ) ASC ");
                        break;
                    case SortOrder.Descending_OnID:
                        strBuilder.Append(" ORDER BY CAST(" + Key + " AS INT ) DESC ");
                        break;
                    case SortOrder.NoSort:
                        break;
                    case SortOrder.Ascending_OnCustomSortField:
                        // Custom sort values are cast to INT here, so every value in that column
                        // must convert to an integer or the query fails.
                        strBuilder.Append(" ORDER BY CAST(" + CustomSortField + " AS INT ) ASC ");
                        break;
                    case SortOrder.Descending_OnCustomSortField:
                        strBuilder.Append(" ORDER BY CAST(" + CustomSortField + " AS INT ) DESC ");
                        break;
                    default:
                        strBuilder.Append(" ORDER BY " + FieldName + " ASC ");
                        break;
                }

                strQuery = strBuilder.ToString();

                IDataReader rdrResult = null;
                var mdlDataAccessLayer = new Sapphire.Ohu.DataAccess.Framework.BaseDA.DataBase();
                // Runs the text on the default DataBase connection; a null reader skips list
                // building and an empty list is returned.
                rdrResult = mdlDataAccessLayer.ExecuteReader(CommandType.Text, strQuery);

                if (rdrResult != null)
                {
                    lst.Clear();
                    DropDownManagerProperties dpm = new DropDownManagerProperties();

                    // The placeholder entry starts as Key "-1" with "- Select -".
                    // DisplayDefaultTextAsAll relabels it "- ALL -" but keeps Key "-1", and the
                    // entry is added only when IsSelectNotRequired is false.
                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        dpm.Key = "-1";
                        dpm.Value = "- Select -";
                    }

                    if (DisplayDefaultTextAsAll)
                    {
                        dpm.Value = "- ALL -";
                    }
                    if (IsBothRequired)
                    {
                        dpm.Value = "Both";
                    }

                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        lst.Add(dpm);
                    }

                    // Adds a second leading entry with Key "0" for "- ALL -", placed after the
                    // "-1" placeholder when both are present.
                    if (IsBothSelectAndAllRequired)
                    {
                        dpm = new DropDownManagerProperties();
                        dpm.Key = "0";
                        dpm.Value = "- ALL -";
                        lst.Add(dpm);
                    }

                    try
                    {
                        // A NULL in either column makes GetString throw, and that exception
                        // propagates to the caller.
                        while (rdrResult.Read())
                        {
                            dpm = new DropDownManagerProperties();
                            dpm.Key = rdrResult.GetString(0);
                            dpm.Value = rdrResult.GetString(1);
                            lst.Add(dpm);
                        }
                    }
                    finally
                    {
                        // Closing the reader in finally releases it even when a row fails to
                        // convert.
                        rdrResult.Close();
                    }
                }
            }
            catch
            {
                // Rethrows with the original stack, so any query or reader error reaches the
                // caller of LoadComboBox.
                throw;
            }
            return lst;
        }
        /// <summary>
        /// Builds a command from the text through GetStoredProcCommand and returns the filled
        /// DataSet. Any exception is written to the console and an empty DataSet is returned, so an
        /// empty result comes back on failure as well as when there is no data.
        /// </summary>
        public static DataSet GetDataSet(string SqlQuery)
        {
            DataBase mdlDAL = null;
            DataSet dsResult = new DataSet();
            try
            {

                mdlDAL = new DataBase();
                using (var dbCmd = mdlDAL.GetStoredProcCommand(SqlQuery))
                {
                    dsResult = mdlDAL.ExecuteDataSet(dbCmd);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            finally
            {
                mdlDAL = null;
            }
            return dsResult;
        }
        /// <summary>
        /// Packs an org id and a local id into one int: 12 and 345 give 1,200,345. Distinct pairs
        /// stay distinct only while id is below 100000, and the product leaves the int range once
        /// orgId reaches 21475.
        /// </summary>
        public static int GetIntIdForOrg(int orgId, int id)
        {
            return orgId * 100000 + id;
        }
        /// <summary>
        /// Same packing for Int64 with a factor of 1,000,000,000: 12 and 345 give 12,000,000,345.
        /// id must stay below that factor, and an orgId above 9,223,372,036 leaves the Int64 range.
        /// </summary>
        public static Int64 GetBigIntIdForOrg(Int64 orgId, Int64 id)
        {
            return orgId * 1000000000 + id;
        }
        /// <summary>
        /// Same binding as LoadComboBox, but the list comes from LoadDropDownListWithQuery.
        /// KeyFieldName and FieldName must still be non-empty for the combo to load, even though
        /// the query path reads only TableName.
        /// </summary>
        public bool LoadComboBoxWithQuery(LoadDropDown LoadDropDownData, string Platform)
        {
            bool Status = false;
            List<DropDownManagerProperties> lst = new List<DropDownManagerProperties>();
            ComboBox cbo = new ComboBox();

            cbo = LoadDropDownData.ComboBoxControlName;

            if (!string.IsNullOrEmpty(LoadDropDownData.TableName) & !string.IsNullOrEmpty(LoadDropDownData.KeyFieldName) & !string.IsNullOrEmpty(LoadDropDownData.FieldName))
            {
                lst.Clear();
                cbo.DataSource = null;
                cbo.Items.Clear();
                lst = LoadDropDownListWithQuery(LoadDropDownData, Platform);
                if (!(lst.Count == 0) & cbo.Items.Count == 0)
                {
                    if (lst.Count > 0)
                    {
                        cbo.DataSource = null;
                        cbo.DataSource = lst;
                        cbo.DisplayMember = "Value";
                        cbo.ValueMember = "Key";
                        cbo.SelectedIndex = -1;
                        Status = true;
                    }
                }
            }
            return Status;
        }
        /// <summary>
        /// Here TableName holds the complete SQL text rather than a table name. It is run as given,
        /// and its first two columns must be strings, which are read as Key and Value.
        /// </summary>
        public List<DropDownManagerProperties> LoadDropDownListWithQuery(LoadDropDown LoadDropDownData, string Platform)
        {

            string strQuery = string.Empty;
            List<DropDownManagerProperties> lst = new List<DropDownManagerProperties>();
            string eTableName = string.Empty;
            bool DisplayDefaultTextAsAll = false;
            bool IsBothSelectAndAllRequired = false;
            bool IsBothRequired = false;

            try
            {
                eTableName = LoadDropDownData.TableName;
                DisplayDefaultTextAsAll = LoadDropDownData.DisplayDefaultTextAsAll;
                IsBothSelectAndAllRequired = LoadDropDownData.IsBothSelectAndAllRequired;

                strQuery = eTableName.ToString();

                IDataReader rdrResult = null;
                Sapphire.Ohu.DataAccess.Framework.BaseDA.DataBase mdlDataAccessLayer;
                // Platform picks how DataBase is constructed: "Web" passes "NetWelnedorWeb" and
                // true, "Window" passes "WelnedorWin", and anything else uses the default. The
                // match is case-sensitive, and a null Platform throws.
                if (Platform.Equals("Web"))
                {
                    mdlDataAccessLayer = new DataBase("NetWelnedorWeb", true);
                    rdrResult = mdlDataAccessLayer.ExecuteReader(CommandType.Text, strQuery);
                }
                else if (Platform.Equals("Window"))
                {
                    mdlDataAccessLayer = new DataBase("WelnedorWin");
                    rdrResult = mdlDataAccessLayer.ExecuteReader(CommandType.Text, strQuery);
                }
                else
                {
                    mdlDataAccessLayer = new DataBase();
                    rdrResult = mdlDataAccessLayer.ExecuteReader(CommandType.Text, strQuery);
                }
                // The placeholder and "- ALL -" entries follow the same rules as in
                // LoadDropDownList and come before the query rows.
                if (rdrResult != null)
                {
                    lst.Clear();
                    DropDownManagerProperties dpm = new DropDownManagerProperties();

                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        dpm.Key = "-1";
                        dpm.Value = "- Select -";
                    }

                    if (DisplayDefaultTextAsAll)
                    {
                        dpm.Value = "- ALL -";
                    }
                    if (IsBothRequired)
                    {
                        dpm.Value = "Both";
                    }

                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        lst.Add(dpm);
                    }

                    if (IsBothSelectAndAllRequired)
                    {
                        dpm = new DropDownManagerProperties();
                        dpm.Key = "0";
                        dpm.Value = "- ALL -";
                        lst.Add(dpm);
                    }

                    try
                    {
                        while (rdrResult.Read())
                        {
                            dpm = new DropDownManagerProperties();
                            dpm.Key = rdrResult.GetString(0);
                            dpm.Value = rdrResult.GetString(1);
                            lst.Add(dpm);
                        }
                    }
                    finally
                    {
                        rdrResult.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
            return lst;
        }
        /// <summary>
        /// Builds the same list from a DataTable that is already loaded, reading columns 0 and 1 of
        /// each row through ToString. Keys and values therefore need not be strings, and DBNull
        /// becomes an empty string. A null table gives an empty list, which clears the combo's
        /// DataSource and returns false.
        /// </summary>
        public bool LoadComboBoxWithDataSet(LoadDropDown LoadDropDownData, DataTable ds)
        {
            List<DropDownManagerProperties> lst = new List<DropDownManagerProperties>();
            bool Status = false;
            bool DisplayDefaultTextAsAll = false;
            bool IsBothSelectAndAllRequired = false;
            bool IsBothRequired = false;

            try
            {
                DisplayDefaultTextAsAll = LoadDropDownData.DisplayDefaultTextAsAll;
                IsBothSelectAndAllRequired = LoadDropDownData.IsBothSelectAndAllRequired;

                if (ds != null)
                {
                    lst.Clear();

                    DropDownManagerProperties dpm = new DropDownManagerProperties();

                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        dpm.Key = "-1";
                        dpm.Value = "- Select -";
                    }

                    if (DisplayDefaultTextAsAll)
                    {
                        dpm.Value = "- ALL -";
                    }
                    if (IsBothRequired)
                    {
                        dpm.Value = "Both";
                    }

                    if (!LoadDropDownData.IsSelectNotRequired)
                    {
                        lst.Add(dpm);
                    }

                    if (IsBothSelectAndAllRequired)
                    {
                        dpm = new DropDownManagerProperties();
                        dpm.Key = "0";
                        dpm.Value = "- ALL -";
                        lst.Add(dpm);
                    }
                    for (int i = 0; i < ds.Rows.Count; i++)
                    {
                        dpm = new DropDownManagerProperties();
                        dpm.Key = ds.Rows[i][0].ToString();
                        dpm.Value = ds.Rows[i][1].ToString();
                        lst.Add(dpm);
                    }
                }
            }
            catch
            {
                throw;
            }
            ComboBox cbo = new ComboBox();
            cbo = LoadDropDownData.ComboBoxControlName;
            // Items are not cleared here. Items added directly rather than through DataSource keep
            // Items.Count above zero, and in that case the new list is not bound.
            cbo.DataSource = null;
            if (!(lst.Count == 0) & cbo.Items.Count == 0)
            {
                if (lst.Count > 0)
                {
                    cbo.DataSource = null;
                    cbo.DataSource = lst;
                    cbo.DisplayMember = "Value";
                    cbo.ValueMember = "Key";
                    cbo.SelectedIndex = -1;
                    Status = true;
                }
            }
            return Status;
        }
        /// <summary>
        /// Appends one entry to Log\&lt;FileType&gt;_yyyyMMdd.txt under the application's startup
        /// folder, so each file type gets one file per day. Logging happens only when the Log app
        /// setting is exactly "1". A missing setting throws, which is caught like every other error
        /// here and only written to the console.
        /// </summary>
        public void LogWrite(string logMessages, string FileType)
        {
            try
            {
                if (!ConfigurationManager.AppSettings["Log"].Equals("1"))
                {
                    return;
                }
                string strLogFileName = string.Empty;
                StreamWriter sw;

                if (!Directory.Exists(Application.StartupPath + "\\Log"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Log");
                }
                strLogFileName = "\\Log\\" + FileType + "_" + DateTime.Now.Date.ToString("yyyyMMdd") + ".txt";

                if (!File.Exists(Application.StartupPath + strLogFileName))
                {

                    // Both branches open the file for appending; the writer is handed to Log,
                    // which closes it.
                    sw = new StreamWriter(Application.StartupPath + strLogFileName, true);
                }
                else
                {

                    sw = File.AppendText(Application.StartupPath + strLogFileName);
                }
                Log(logMessages, sw);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }
        /// <summary>
        /// Writes a header with the current long time and date, two ":" lines carrying the message,
        /// and a dashed separator. It then closes txtWriter, so the writer cannot be used again
        /// after this call.
        /// </summary>
        public void Log(string logMessage, TextWriter txtWriter)
        {
            try
            {

                txtWriter.Write("\r\nLog Entry : ");
                txtWriter.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
                txtWriter.WriteLine("  :");
                txtWriter.WriteLine("  :{0}", logMessage);
                txtWriter.WriteLine("-------------------------------");
                txtWriter.Close();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Opens a new Excel workbook through interop, fills its active sheet with dt's values and
        /// shows Excel to the user without saving. If any step throws, the user is offered a save
        /// dialog instead. The data is then written as a tab-separated file by
        /// ToCreateReportForLibre and opened with the shell's default program.
        /// </summary>
        public void ExcelExport(DataTable dt, string Title)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Excel._Application app = new Excel.Application();
                Cursor.Current = Cursors.WaitCursor;

                Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Excel._Worksheet worksheet = null;
                worksheet = workbook.Sheets["Sheet1"];
                worksheet = workbook.ActiveSheet;
                // Excel limits worksheet names to 31 characters, so longer titles are cut to their
                // first 31.
                if (Title.Length > 31)
                { worksheet.Name = Title.Trim().Substring(0, 31); }
                else
                { worksheet.Name = Title.Trim(); }

                // Data starts at sheet row RowOffset + 2 = 5 and column 1, so dt row 0 lands in
                // row 5. Only data values are written; column headers and rows 1 to 4 stay empty.
                int RowOffset = 3;
                int k = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    k = 1;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // The leading apostrophe makes Excel store each value as text, so a value
                        // like 007 keeps its zeros and text that looks like a date is not
                        // converted.
                        worksheet.Cells[RowOffset + 2 + i, k] = "'" + dt.Rows[i][j].ToString();
                        k = k + 1;
                    }
                }
                worksheet.Columns.AutoFit();
                app.Visible = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel 97-2003 WorkBook|*.xls|Excel WorkBook|*.xlsx|All Excel Files|*.xls;*.xlsx|All Files|*.*";
                dlg.FileName = Title;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ToCreateReportForLibre(dt, Title, dlg.FileName);
                    // Process.Start runs even if ToCreateReportForLibre failed, since that method
                    // swallows its own errors.
                    Process.Start(dlg.FileName);
                }
            }
        }
        /// <summary>
        /// Writes dt as tab-separated text: a header of column names, then one line per row, with
        /// each field followed by a tab and each line ending in CRLF. A row with the values 1 and
        /// "x\r\ny" becomes "1\txy\t\r\n", because CRLF pairs inside values are removed; lone LF
        /// characters remain. Any error is swallowed, which can leave the file partial or absent.
        /// </summary>
        public void ToCreateReportForLibre(DataTable dt, string Title, string FileName)
        {
            try
            {
                string tab = "";
                string head = "";
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    head = head + dt.Columns[i].ToString() + "\t";
                }

                tab = tab + head + "\r\n";

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string row = "";
                    for (int k = 0; k < dt.Columns.Count; k++)
                        row = row + dt.Rows[j][k].ToString().Replace("\r\n", "") + "\t";

                    tab = tab + row + "\r\n";
                }
                // The text is encoded with code page 1254 and written as raw bytes, with no
                // byte-order mark.
                System.Text.Encoding MyEncode = System.Text.Encoding.GetEncoding(1254);
                byte[] data = MyEncode.GetBytes(tab);
                FileStream fs = new FileStream(FileName, FileMode.Create);
                BinaryWriter bwriter = new BinaryWriter(fs);
                bwriter.Write(data, 0, data.Length);
                bwriter.Flush();
                bwriter.Close();
                fs.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when all of these hold: the TallyServiceURL setting is non-empty, the
        /// POST to its /api/common/TallyPermission endpoint succeeds, and the reply has StatusCode
        /// 1 and a non-empty TallyPermissionList. The list entry with ModuleId 227 must also be
        /// Selected. Every failure ends in false, including a list with no entry for that module,
        /// because Find then returns null and the resulting exception is caught.
        /// </summary>
        public static bool GetTallyPermission(int OrgGroupId)
        {
            bool status = false;
            try
            {
                string url = Utils.checknullstring(DBSetting.GetSettingFromAppConfig("TallyServiceURL"));
                if (CommonFunction.Common.CheckNullString(url) != "")
                {
                    string apiurl = url + "/api/common/TallyPermission";
                    try
                    {
                        // The body is OrgGroupId wrapped in ValueEntity<int> and serialized to
                        // JSON. It is sent with a version header of 1.0 and an AuthenticationKey
                        // header.
                        var objjson = Newtonsoft.Json.JsonConvert.SerializeObject(new ValueEntity<int>(OrgGroupId));
                        using (var httpWebRequest = new System.Net.WebClient())
                        {
                            httpWebRequest.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                            httpWebRequest.Headers["version"] = "1.0";
                            httpWebRequest.Headers["AuthenticationKey"] = "YOUR_AUTHENTICATION_KEY";
                            httpWebRequest.Encoding = Encoding.UTF8;
                            var response = httpWebRequest.UploadString(apiurl, "POST", objjson);
                            // The reply is read with JavaScriptSerializer, so its property names
                            // must match those of TallyPermissionEntity.
                            TallyPermissionEntity objEntity = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<TallyPermissionEntity>(response);
                            if (objEntity != null && objEntity.StatusCode == 1 && objEntity.TallyPermissionList != null && objEntity.TallyPermissionList.Count > 0)
                            {
                                if (objEntity.TallyPermissionList.Find(item => item.ModuleId == 227).Selected == true)
                                {
                                    status = true;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {

            }
            return status;
        }

        /// <summary>
        /// Posts OrgGroupId as JSON to a fixed setup endpoint and returns the reply's apihosturl
        /// value. Any failure returns an empty string, including an unreachable service, a null
        /// reply or a missing apihosturl key.
        /// </summary>
        public static string GetAPIURL(int OrgGroupId)
        {
            string apihosturl = string.Empty;
            try
            {
                string url = "https://setup-service.example/api/setup/apiget";
                try
                {
                    var objjson = Newtonsoft.Json.JsonConvert.SerializeObject(new ValueEntity<int>(OrgGroupId));
                    using (var httpWebRequest = new System.Net.WebClient())
                    {
                        httpWebRequest.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                        httpWebRequest.Headers["version"] = "1.0";
                        httpWebRequest.Encoding = Encoding.UTF8;
                        var response = httpWebRequest.UploadString(url, "POST", objjson);
                        dynamic objJsonOut = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<dynamic>(response);
                        if (objJsonOut != null)
                        {
                            // The dynamic result is indexed like a dictionary, so apihosturl must
                            // be a top-level key of the JSON object.
                            apihosturl = CommonFunction.Common.CheckNullString(objJsonOut["apihosturl"]);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }
            return apihosturl;
        }
    }
}

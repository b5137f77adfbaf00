// STAND-IN for the Tally accounting program's HTTP server (XML "Import Data" requests on the Tally port).
// It imports the LEDGER and VOUCHER messages it is sent into the MariaDB database behind the ODBC data source
// that the program reads (TallyODBCDSN + TallyODBCPort), and answers as Tally does: a RESPONSE with the
// CREATED/ALTERED/ERRORS counts and a LINEERROR for each message it rejects.
// Usage: mono TallyServer.exe <path of the program's App.config>   (reads TallyODBCServer, TallyODBCPort, TallyODBCDSN)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace TallyServer
{
    public static class Program
    {
        static string Dsn;

        public static void Main(string[] args)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = args[0] };
            var settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
            string port = settings["TallyODBCPort"].Value;
            Dsn = settings["TallyODBCDSN"].Value + port;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + settings["TallyODBCServer"].Value + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Tally stand-in listening on port " + port + ", data source " + Dsn);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = Import(body);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    answer = "<RESPONSE>" + Escape(ex.Message) + "</RESPONSE>";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        class Counts { public int Created, Altered, Errors, LastVchId; public List<string> LineErrors = new List<string>(); }

        static string Import(string body)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(body); } catch (XmlException) { return "<RESPONSE>Unknown Request, cannot be processed</RESPONSE>"; }
            if (Text(doc.DocumentElement, "HEADER/TALLYREQUEST") != "Import Data")
                return "<RESPONSE>Unknown Request, cannot be processed</RESPONSE>";
            string company = Text(doc.DocumentElement, "BODY/IMPORTDATA/REQUESTDESC/STATICVARIABLES/SVCURRENTCOMPANY");
            var counts = new Counts();
            using (var con = new OdbcConnection("DSN=" + Dsn))
            {
                con.Open();
                XmlNodeList messages = doc.SelectNodes("/ENVELOPE/BODY/IMPORTDATA/REQUESTDATA/TALLYMESSAGE/*");
                if (Scalar(con, "SELECT COUNT(*) FROM Company WHERE `$Name` = ?", company) == 0)
                {
                    counts.LineErrors.Add("Could not set 'SVCurrentCompany' to '" + company + "'");
                    counts.Errors = messages.Count;
                }
                else
                {
                    foreach (XmlElement message in messages)
                    {
                        if (message.Name == "LEDGER") ImportLedger(con, company, message, counts);
                        else if (message.Name == "VOUCHER") ImportVoucher(con, company, message, counts);
                    }
                }
            }
            var sb = new StringBuilder("<RESPONSE>\r\n");
            foreach (string error in counts.LineErrors) sb.Append(" <LINEERROR>" + Escape(error) + "</LINEERROR>\r\n");
            // DELETED, LASTMID, COMBINED, IGNORED and CANCELLED are always 0 in this stub, and no
            // ACTION attribute is ever read, so a LEDGER sent for deletion is altered or created
            // and counted that way; Tally itself honours ACTION="Delete" and reports the removal
            // under DELETED.
            sb.Append(" <CREATED>" + counts.Created + "</CREATED>\r\n <ALTERED>" + counts.Altered + "</ALTERED>\r\n <DELETED>0</DELETED>\r\n");
            sb.Append(" <LASTVCHID>" + counts.LastVchId + "</LASTVCHID>\r\n <LASTMID>0</LASTMID>\r\n <COMBINED>0</COMBINED>\r\n <IGNORED>0</IGNORED>\r\n");
            sb.Append(" <ERRORS>" + counts.Errors + "</ERRORS>\r\n <CANCELLED>0</CANCELLED>\r\n</RESPONSE>");
            return sb.ToString();
        }

        // A ledger that exists in the company is altered (parent, cost centres), otherwise created.
        static void ImportLedger(OdbcConnection con, string company, XmlElement ledger, Counts counts)
        {
            string name = ledger.GetAttribute("NAME");
            if (name == string.Empty) name = Text(ledger, "NAME.LIST/NAME");
            string parent = Text(ledger, "PARENT");
            int costCentres = Text(ledger, "ISCOSTCENTRESON") == "Yes" ? 1 : 0;
            if (name.Trim() == string.Empty)
            {
                counts.LineErrors.Add("Ledger has no name!");
                counts.Errors++;
                return;
            }
            if (Scalar(con, "SELECT COUNT(*) FROM Ledger WHERE `$CompanyName` = ? AND `$Name` = ?", company, name) > 0)
            {
                Execute(con, "UPDATE Ledger SET `$Parent` = ?, `$IsCostCentresOn` = ? WHERE `$CompanyName` = ? AND `$Name` = ?", parent, costCentres, company, name);
                counts.Altered++;
            }
            else
            {
                Execute(con, "INSERT INTO Ledger (`$CompanyName`, `$Name`, `$Parent`, `$IsCostCentresOn`) VALUES (?, ?, ?, ?)", company, name, parent, costCentres);
                counts.Created++;
            }
        }

        // A voucher is created when every ledger it names exists in the company and its lines balance.
        static void ImportVoucher(OdbcConnection con, string company, XmlElement voucher, Counts counts)
        {
            XmlNodeList entries = voucher.SelectNodes("ALLLEDGERENTRIES.LIST|LEDGERENTRIES.LIST");
            decimal total = 0;
            foreach (XmlElement entry in entries)
            {
                string ledger = Text(entry, "LEDGERNAME");
                if (Scalar(con, "SELECT COUNT(*) FROM Ledger WHERE `$CompanyName` = ? AND `$Name` = ?", company, ledger) == 0)
                {
                    counts.LineErrors.Add("Ledger '" + ledger + "' does not exist!");
                    counts.Errors++;
                    return;
                }
                total += decimal.Parse(Text(entry, "AMOUNT"), CultureInfo.InvariantCulture);
            }
            if (total != 0)
            {
                counts.LineErrors.Add("Voucher totals do not match!");
                counts.Errors++;
                return;
            }
            string type = Text(voucher, "VOUCHERTYPENAME");
            if (type == string.Empty) type = voucher.GetAttribute("VCHTYPE");
            using (OdbcTransaction tx = con.BeginTransaction())
            {
                Execute(con, tx, "INSERT INTO Voucher (`$CompanyName`, `$VoucherTypeName`, `$VoucherNumber`, `$Date`, `$EffectiveDate`, `$Narration`, `$PartyLedgerName`, `$IsCostCentre`) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    company, type, Text(voucher, "VOUCHERNUMBER"), Date(Text(voucher, "DATE")), Date(Text(voucher, "EFFECTIVEDATE")),
                    Text(voucher, "NARRATION"), Text(voucher, "PARTYLEDGERNAME"), Text(voucher, "ISCOSTCENTRE") == "Yes" ? 1 : 0);
                int id = (int)Scalar(con, tx, "SELECT LAST_INSERT_ID()");
                foreach (XmlElement entry in entries)
                {
                    Execute(con, tx, "INSERT INTO LedgerEntries (`$MasterId`, `$LedgerName`, `$IsDeemedPositive`, `$Amount`, `$TransactionType`, `$InstrumentNumber`, `$InstrumentDate`, `$PaymentFavouring`, `$CostCentre`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                        id, Text(entry, "LEDGERNAME"), Text(entry, "ISDEEMEDPOSITIVE") == "Yes" ? 1 : 0, decimal.Parse(Text(entry, "AMOUNT"), CultureInfo.InvariantCulture),
                        Text(entry, "BANKALLOCATIONS.LIST/TRANSACTIONTYPE"), Text(entry, "BANKALLOCATIONS.LIST/INSTRUMENTNUMBER"), Date(Text(entry, "BANKALLOCATIONS.LIST/INSTRUMENTDATE")),
                        Text(entry, "BANKALLOCATIONS.LIST/PAYMENTFAVOURING"), Text(entry, "CATEGORYALLOCATIONS.LIST/COSTCENTREALLOCATIONS.LIST/NAME"));
                }
                tx.Commit();
                counts.Created++;
                counts.LastVchId = id;
            }
        }

        static string Text(XmlNode node, string path)
        {
            XmlNode found = node.SelectSingleNode(path);
            return found == null ? string.Empty : found.InnerText;
        }

        static object Date(string yyyyMMdd)
        {
            DateTime date;
            return DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : DBNull.Value;
        }

        static string Escape(string text) { return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"); }

        static OdbcCommand Command(OdbcConnection con, OdbcTransaction tx, string sql, object[] values)
        {
            var cmd = new OdbcCommand(sql, con, tx);
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
            return cmd;
        }

        static void Execute(OdbcConnection con, string sql, params object[] values) { Execute(con, null, sql, values); }
        static void Execute(OdbcConnection con, OdbcTransaction tx, string sql, params object[] values)
        {
            using (OdbcCommand cmd = Command(con, tx, sql, values)) cmd.ExecuteNonQuery();
        }

        static long Scalar(OdbcConnection con, string sql, params object[] values) { return Scalar(con, null, sql, values); }
        static long Scalar(OdbcConnection con, OdbcTransaction tx, string sql, params object[] values)
        {
            using (OdbcCommand cmd = Command(con, tx, sql, values)) return Convert.ToInt64(cmd.ExecuteScalar());
        }
    }
}

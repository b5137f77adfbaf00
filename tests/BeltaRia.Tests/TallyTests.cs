/*
 * Checks the TallySapphire client directly. One test sends to a port with no listener; the other
 * creates a ledger over HTTP and reads it back through the data source. Server, port and DSN come
 * from app settings through Setting.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BeltaRia.Tests
{
    // Needs the Tally stand-in running (stubs/TallyServer/setup.sh).
    public class TallyTests
    {
        private static string Setting(string key) { return ConfigurationManager.AppSettings[key]; }

        [Fact]
        public void SentDataToTallyAnswersZeroWhenTallyIsNotListening()
        {
            // Binding port 0 lets the OS choose a free port. Stopping the listener leaves that
            // port with nothing listening.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var tally = new TallySapphire.TallySapphire();

            string response = tally.SentDataToTally(tally.CreateLedger("Any", "Cash-in-hand", "Create", "Demo School", false), "http://localhost:" + freePort);

            // An unreachable server comes back as the string "0", not as an exception.
            Assert.Equal("0", response);
        }

        [Fact]
        public void LedgerSentToTallyIsReadBackThroughTheDataSource()
        {
            var tally = new TallySapphire.TallySapphire();
            // An 8-character hex suffix makes the name new on each run, so Create succeeds even
            // with earlier test ledgers still in Tally.
            string name = "Test Ledger " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string url = "http://" + Setting("TallyODBCServer") + ":" + Setting("TallyODBCPort");

            string response = tally.SentDataToTally(tally.CreateLedger(name, "Sundry Debtors", "Create", "Demo School", false), url);
            // The data source name is the DSN setting with the port appended.
            DataSet ds = tally.TallyRequest(Setting("TallyODBCDSN") + Setting("TallyODBCPort"),
                "SELECT $Name FROM  Ledger WHERE $Name = '" + name + "'");

            Assert.Contains("<CREATED>1</CREATED>", response);
            // Single fails on no match or on a duplicate, so exactly one ledger must have the
            // name.
            Assert.Equal(name, ds.Tables[0].Rows.Cast<DataRow>().Single()["$Name"]);
        }
    }
}

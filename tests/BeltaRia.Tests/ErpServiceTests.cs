using System.Web.Services.Protocols;
using BeltaRia.TallySyncWebReference;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// The error paths the screens' client code rests on, through the program's own proxy against the ERP stand-in
    /// (App.config's TallyServiceURL; the stand-in must be running).
    /// </summary>
    public class ErpServiceTests
    {
        private static TallySyncWebService Service()
        {
            // A hang would end in a WebException (timeout), not in the SoapException the tests expect.
            return new TallySyncWebService { Timeout = 30000 };
        }

        [Fact]
        public void AMappingTheServiceCannotReadComesBackAsASoapException()
        {
            var ex = Assert.Throws<SoapException>(() => Service().CreateFeeLedgerMapping("<Table>\r\n<FeeLedgerMapping FeeId = '' LedgerName = 'Tuition Fee' />\r\n</Table>"));

            Assert.Contains("Input string", ex.Message);
        }

        [Fact]
        public void ARawQueryTheEngineRejectsComesBackAsAFaultNotAHang()
        {
            // The shape of ReceiptPosting's discount batch: a temp table filled and walked by a WHILE loop.
            const string batch = "IF OBJECT_ID(N'tempdb..#TempVoucherData') IS NOT NULL BEGIN DROP TABLE #TempVoucherData END "
                + "SELECT 1 AS RowNo INTO #TempVoucherData DECLARE @li int = 1 WHILE @li <= 1 BEGIN SET @li = @li + 1 END SELECT RowNo FROM #TempVoucherData";

            Assert.Throws<SoapException>(() => Service().GetFeeReceiptList(batch));
        }
    }
}

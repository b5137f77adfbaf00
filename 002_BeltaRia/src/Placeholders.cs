using System.Windows.Forms;

namespace BeltaRia
{
    // PLACEHOLDERS (compile only) — each is replaced by its issue's work.
    public class TimeTableSchemaNameForm : Form
    {
        public void GetDataset(int schemaId, string schemaName) { throw new System.NotImplementedException(); }
    }
    public partial class TimeTable
    {
        private void InitializeComponent() { }
        private ComboBox ClassTimeTableReportComboBox;
    }
}

using System.Windows.Forms;

namespace BeltaRia
{
    // PLACEHOLDERS (compile only) — each is replaced by its issue's work.
    public class StudentLedgerMappingForm : Form { }
    public class JournalPosting : Form { }
}

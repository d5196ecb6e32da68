using System.Windows.Forms;

namespace Liabrary
{
    // Screens that are not in this source but that screens create directly (not by name through
    // BaseClass.OpenChildForm, which reports a missing screen itself): each says so, as
    // OpenChildForm does, and closes.
    public class frmMissingScreen : Form
    {
        public frmMissingScreen(string cName, string cText)
        {
            Name = cName;
            Text = cText;
            Load += (sender, e) =>
            {
                MessageBox.Show(this, "The screen Liabrary." + Name + " is not in this build.", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            };
        }
    }

    // The masters import screen (frmCompMst opens it for a sister concern; frmMDI's menu by name).
    public class frmImportMasters : frmMissingScreen
    {
        public frmImportMasters(string cMastersOnly) : base("frmImportMasters", "Import Masters") { }
    }

    // The document attachment screen (the purchase challan opens it after a save and on F10).
    public class frmAttachDocs : frmMissingScreen
    {
        public frmAttachDocs(string cEntry, string cCode, int nAccId, int nTransId, string cFileName = "", string cRemarks = "") : base("frmAttachDocs", "Attach Documents") { }
    }
}

using System.Windows.Forms;

// LiabScreens.Pending.cs: pieces the Liabrary screens (frmCompMst, frmBankEntry,
// frmTransferMobileAppData) need and that no area's file holds yet. For the lead to fold in.
namespace Liabrary
{
    // The masters import screen is not in this source; frmCompMst opens it for a sister concern.
    // Until it is, it says so, as BaseClass.OpenChildForm does for the screens it cannot find.
    public class frmImportMasters : Form
    {
        public frmImportMasters(string cMastersOnly)
        {
            Name = "frmImportMasters";
            Text = "Import Masters";
            Load += (sender, e) =>
            {
                MessageBox.Show(this, "The screen Liabrary.frmImportMasters is not in this build.", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            };
        }
    }
}

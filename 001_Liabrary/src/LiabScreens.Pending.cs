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

namespace Liabrary
{
    // Binds an entry control to a field of the screen's bindingSource the way these screens read
    // it back: written when the control is left (validated), empty text or no choice for a null
    // field, and a date mask ("  /  /") left empty for a null date. (For the framework's
    // BaseClass.Screen, if other screens want it too.)
    public static class ScreenBinding
    {
        public static void Bind(Control ctrl, string cProperty, BindingSource bindingSource, string cField, string cFormat = "")
        {
            Binding binding = new Binding(cProperty, bindingSource, cField, true, DataSourceUpdateMode.OnValidation, cProperty == "Text" ? (object)"" : null, cFormat);
            binding.DataSourceNullValue = null;
            if (ctrl is MaskedTextBox)
            {
                binding.Parse += (sender, e) =>
                {
                    if (Extension.Tostring(e.Value).Replace("/", "").Trim() == "")
                        e.Value = null;
                };
            }
            ctrl.DataBindings.Add(binding);
        }
    }
}

namespace Liabrary
{
    // The rows of a query whose values come as parameters (as BaseClass.Screen's private
    // FillTable(cSQL, params) gives them; for the lead to join with it).
    public static class LiabScreenSql
    {
        public static System.Data.DataTable Fill(string cSQL, params System.Data.SqlClient.SqlParameter[] aParams)
        {
            System.Data.DataTable tbl = new System.Data.DataTable();
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(GlobalVars.connectionString))
            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cSQL, cn))
            {
                da.SelectCommand.Parameters.AddRange(aParams);
                da.Fill(tbl);
            }
            return tbl;
        }
    }
}

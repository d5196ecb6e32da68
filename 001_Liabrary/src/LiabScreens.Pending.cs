using System.Configuration;
using System.Windows.Forms;

// LiabScreens.Pending.cs: pieces the Liabrary screens (frmCompMst, frmBankEntry,
// frmTransferMobileAppData) need and that no area's file holds yet. For the lead to fold in.
namespace Liabrary
{
    // needs (core): GlobalVars.gMySqlConnString, the mobile app's MySQL connection string, read
    // by the start from App.config. Until then it is read here from the same setting.
    public static class LiabScreensPending
    {
        public static string gMySqlConnString = ConfigurationManager.AppSettings["MySqlConnString"] ?? "";
    }

    // The plain base form of the tool windows (frmTransferMobileAppData); it adds nothing to Form.
    public class BaseForm : Form
    {
    }
}

using System.Windows.Forms;

// LiabScreens.BankEntry.Pending.cs: what frmBankEntry calls that no area's file in Liabrary holds
// yet (joins the build with frmBankEntry). For the lead to fold in.
namespace Liabrary
{
    using System.Threading.Tasks;

    public partial class frmBankEntry
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent. Remove this nested class when Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cX, int nAccId, string cEntry, string cCode, int nRecordId, string cAddEdit, string cTemplate)
            {
                return Task.CompletedTask;
            }
        }

        // PENDING (TaxPro, the WhatsApp sender, has a stand-in only in Transaction's
        // SaleInv.Pending.cs, which Liabrary cannot see): the provider's service cannot be reached
        // here, so it says so. Remove when Liabrary has TaxPro.
        private static class TaxPro
        {
            public static void SendWaMsgOnly(string cMobNo, string cMsg)
            {
                MessageBox.Show("WhatsApp service is not reachable; message to " + cMobNo + " not sent.", "WhatsApp");
            }
        }
    }
}

// SaleOrder.Pending.cs: what the sale challan (frmSaleChlnMst) calls and no area's file holds yet.
// For the lead to fold in.
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmSaleChlnMst
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent (frmSaleChlnMst.5.cs, after a save). Remove this nested class when
        // Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nTransId, string cMode, string cTemplate, string cExtra = "")
            {
                return Task.CompletedTask;
            }
        }
    }
}

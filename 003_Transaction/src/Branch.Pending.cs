// Branch.Pending.cs: pieces the branch, production, insurance and clearing screens call and that
// no area's file holds yet. For the lead to fold in; each says where it belongs.
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmClearingJob
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent. Remove this nested class when Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nTransId, string cMode, string cTemplate, string cExtra = "")
            {
                return Task.CompletedTask;
            }
        }
    }

    public partial class frmBranchIssue
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent. Remove this nested class when Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nTransId, string cMode, string cTemplate, string cExtra = "")
            {
                return Task.CompletedTask;
            }
        }
    }

    public partial class frmBranchRec
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent. Remove this nested class when Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nTransId, string cMode, string cTemplate, string cExtra = "")
            {
                return Task.CompletedTask;
            }
        }
    }
}

namespace Liabrary
{
    // PENDING (framework, frmNavigation.Modes.cs, beside the other names of nAddEditMode's values):
    // frmBranchRec.2.cs leaves a line's values alone while the screen is filling rows, not editing
    // them; that is the browse value 0.
    public enum EnumTransMode { Fill = 0 }
}

namespace Liabrary
{
    // PENDING (framework, frmNavigation.Modes.cs): frmClearingInvoice.5.cs compares nAddEditMode
    // with these names, without a cast. frmNavigation has no state before Add other than browsing,
    // so BeforeAdd_mode is the browse value.
    public static class enmFormMode
    {
        public const int Browse_mode = 0;
        public const int BeforeAdd_mode = 0;
        public const int Add_mode = 1;
        public const int Edit_mode = 2;
    }
}

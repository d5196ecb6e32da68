// SaleInv.Pending.cs: pieces the sale screens need and no area's file holds yet. For the lead to
// fold in (the mode names belong with frmNavigation, framework; TaxPro with the outside services).
//
// Members of other areas' classes that the sale screens call, held here as members of the
// screens themselves until those classes have them (then remove them here):
//   core:      OnlineFunc.SendSMS(cMsg, cMobNo, cX, nAccId, cEntry, cCode, nRecordId, cAddEdit,
//              cTemplate), awaited after a save (frmSaleMst.7.cs, frmSaleBrcdMst.8.cs,
//              frmGenSaleMst.cs:782); no SMS gateway can be reached here, so nothing is sent.
//   framework: frmNavigation.lPackRevCal (frmSaleMSt.6.cs:464) and lBarcodeProdSr
//              (frmSaleBrcdMst.5.cs:99), screen settings like lPcsDefault1.
//   schema:    AddToAdjBillMst with one more optional double after nCheese: frmSaleMst.7.cs:379
//              and :400 pass 28 arguments (..., nWt 0, TAmt, 0, 0, 0, 0).
//
// The sale screens compare frmNavigation.nAddEditMode (0 browse, 1 add, 2 edit) with constants
// under several names; one set of values serves them all:
//   EnumData.enumAddEditMode.AddMode/EditMode (frmSaleMst.4.cs), EnumNavigation.EnumButtonMode
//   (frmSaleMst.14.cs, cast to int), eFormStatus.View (frmSaleMst.16.cs), EnumModes.AddNewModeFlags
//   (frmSaleRtnMst.3.cs), EditMode.Off/kNoEdit (frmSaleBrcdMst.11.cs, frmSaleRtnMst.6.cs),
//   EnumPubItemType (frmSaleRtnMst.7.cs, cast to int).
namespace Transaction
{
    using System.Threading.Tasks;

    public partial class frmSaleMst
    {
        public bool lPackRevCal;

        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cX, int nAccId, string cEntry, string cCode, int nRecordId, string cAddEdit, string cTemplate)
            {
                return Task.CompletedTask;
            }
        }

        private static void AddToAdjBillMst(int nRecordId, string cEntry, string cCode, string cMode, int nVouNo, string cVouChr, System.DateTime dDate,
            int nDrAcId, int nCrAcId, double nAmount, string cRemarks, string cStatus, string cTaxType, string cBillNoChr, string cFormName, string cNarration,
            int nItemId, double nPcs, double nBox, double nPCase, double nNetPcs, double nFCase, double nWt, double nTaxableAmt, double nQty, double nMtr, double nCheese, double nExtra)
        {
            Liabrary.BaseClass.AddToAdjBillMst(nRecordId, cEntry, cCode, cMode, nVouNo, cVouChr, dDate, nDrAcId, nCrAcId, nAmount, cRemarks, cStatus, cTaxType, cBillNoChr, cFormName, cNarration,
                nItemId, nPcs, nBox, nPCase, nNetPcs, nFCase, nWt, nTaxableAmt, nQty, nMtr, nCheese);
        }
    }

    public partial class frmSaleBrcdMst
    {
        public bool lBarcodeProdSr;

        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cX, int nAccId, string cEntry, string cCode, int nRecordId, string cAddEdit, string cTemplate)
            {
                return Task.CompletedTask;
            }
        }
    }

    public partial class frmGenSaleMst
    {
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cX, int nAccId, string cEntry, string cCode, int nRecordId, string cAddEdit, string cTemplate)
            {
                return Task.CompletedTask;
            }
        }
    }
}

namespace Liabrary
{
    // The WhatsApp sender the sale screens (and frmBankEntry) call after a save, behind the
    // WhatsApp licence check and a Yes from the user. The provider's service cannot be reached
    // here, so it says so.
    public static class TaxPro
    {
        public static void SendWaMsgOnly(string cMobNo, string cMsg)
        {
            System.Windows.Forms.MessageBox.Show("WhatsApp service is not reachable; message to " + cMobNo + " not sent.", "WhatsApp");
        }
    }

    public static class EnumData
    {
        public static class enumAddEditMode
        {
            public const int View = 0, AddMode = 1, EditMode = 2;
        }
    }

    public static class EnumNavigation
    {
        public enum EnumButtonMode { None = 0, Add = 1, Modify = 2, Save = 3 }
    }

    public static class eFormStatus
    {
        public const int View = 0, Add = 1, Edit = 2;
    }

    public static class EnumModes
    {
        public static class AddNewModeFlags
        {
            public const int None = 0, Add = 1, Edit = 2;
        }
    }

    public static class EditMode
    {
        public const int Off = 0, kNoEdit = 0, Add = 1, Edit = 2;
    }

    public enum EnumPubItemType { None = 0, AddMode = 1, EditMode = 2 }
}

// SaleInv.Pending.cs: pieces the sale screens need and no area's file holds yet. For the lead to
// fold in.
//
// Members of other areas' classes that the sale screens call, held here as members of the
// screens themselves until those classes have them (then remove them here):
//   schema:    AddToAdjBillMst with one more optional double after nCheese: frmSaleMst.7.cs:379
//              and :400 pass 28 arguments (..., nWt 0, TAmt, 0, 0, 0, 0).
namespace Transaction
{
    public partial class frmSaleMst
    {
        private static void AddToAdjBillMst(int nRecordId, string cEntry, string cCode, string cMode, int nVouNo, string cVouChr, System.DateTime dDate,
            int nDrAcId, int nCrAcId, double nAmount, string cRemarks, string cStatus, string cTaxType, string cBillNoChr, string cFormName, string cNarration,
            int nItemId, double nPcs, double nBox, double nPCase, double nNetPcs, double nFCase, double nWt, double nTaxableAmt, double nQty, double nMtr, double nCheese, double nExtra)
        {
            Liabrary.BaseClass.AddToAdjBillMst(nRecordId, cEntry, cCode, cMode, nVouNo, cVouChr, dDate, nDrAcId, nCrAcId, nAmount, cRemarks, cStatus, cTaxType, cBillNoChr, cFormName, cNarration,
                nItemId, nPcs, nBox, nPCase, nNetPcs, nFCase, nWt, nTaxableAmt, nQty, nMtr, nCheese);
        }
    }
}

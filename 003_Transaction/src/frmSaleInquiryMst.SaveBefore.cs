/*
 * Validates and completes a sales inquiry just before it is saved, then totals grid columns and
 * converts the amount to a foreign currency. The save handler rejects mixed GST types and checks
 * for a duplicate number. It then assigns a number when needed, renumbers detail rows and stamps
 * currency, Entry, Code and branch. Finally it builds OrdNoStr from the company symbol, order date
 * and order number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using Liabrary;
using Transaction.Models;
using static Liabrary.GlobalVars;

namespace Transaction
{
    public partial class frmSaleInquiryMst : Liabrary.frmNavigation
    {
        private void frmSaleInquiryMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // SGST or CGST may appear together, but either one alongside IGST cancels the
                // save, e.g. CGST 9 with IGST 18.
                if (((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details" + "\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            bool bNewNo = false;
            if (txtOrdNo.Text.ToInt32() > 0)
            {
                // The inquiry's own SaleInqId is excluded, so editing a saved inquiry does not
                // match itself as a duplicate.
                string substr = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdNo,0) = " + txtOrdNo.Text.ToInt32().ToString() + " And isnull(OrdChr,'') = " + BaseClass.v2c(txtOrdChr.Text.Tostring().Trim(), "C") + " And isnull(SaleInqId,0) <> " + ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).SaleInqId.ToInt32().ToString();
                var ansFindS = BaseClass.FindByPrimKey("SaleInqMst", "OrdNo",  txtOrdNo.Text.ToInt32(), gCurDatabase, substr);
                if (ansFindS != null)
                {
                    // Yes clears the typed number, and No keeps it while the save continues.
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtOrdNo.Text = "";
                        bNewNo = true;
                    }
                }
            }
            // The value from GetMaxNumber is written to OrdNo only in mode 1 or when a new number
            // was requested, within the same Entry and Code scope used by the duplicate check.
            if ((nAddEditMode == 1 || bNewNo) && txtOrdNo.Text.ToInt32() == 0)
            {
                string substr = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int maxValue = BaseClass.GetMaxNumber("SaleInqMst", "OrdNo", substr);
                ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).OrdNo = maxValue;
            }
            foreach (DataGridViewRow row in grdPurc.Rows)
            {
                // Rows whose SrNo is zero or empty are skipped, so gaps are kept: with a zero-SrNo
                // row between two others, the rows at indexes 0 and 2 become 1 and 3.
                if (!row.IsNewRow && row.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    // The row is made current first because SrNo is written through
                    // bindingSourceDet.Current rather than through the row itself.
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, row.Index];
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }
            }
            // A currency or branch id is copied only when positive, so any existing value is
            // otherwise kept.
            if (gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).CurrencyId = gCurrRateCurrencyId.ToInt32();
            }
            ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).Entry = Entry;
            ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).Code = Code;
            if (gnBranchId.ToInt32() > 0)
            {
                ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).BranchId = gnBranchId;
            }

            string strCompSymbol = "";
            using (DataTable dt = new DataTable())
            {
                string strSql = "Select isnull(CompSymbol,'') CompSymbol from " + gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + gnCompId.ToString();
                BaseClass.FillTable(dt, strSql);
                // If no CompMst row matches, the symbol stays empty and the reference has no
                // prefix.
                if (dt.Rows.Count > 0)
                {
                    strCompSymbol = dt.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }

            var dateym1 = txtOrdDt.Text.ToDateTime().ToString("MMM");
            var year1 = txtOrdDt.Text.ToDateTime().AddMonths(-3).Year.Tostring().Trim();
            // The year span is the April-to-March financial year that holds the order date,
            // e.g. YYYY-(YYYY+1).
            var fullyear = year1 + "-" + txtOrdDt.Text.ToDateTime().AddMonths(-3).AddYears(1).Year.Tostring().Trim();
            string num = "";
            // Numbers shorter than five characters are zero-padded, so 42 becomes 00042, while
            // 123456 is kept as is.
            if (((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).OrdNo.Tostring().Trim().Length < 5)
            {
                num = ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).OrdNo.ToInt32().Tostring().PadLeft(5, '0');
            }
            else
            {
                num = ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).OrdNo.ToInt32().Tostring().Trim();
            }
            string adddneyBillNoName1 = strCompSymbol;
            if (adddneyBillNoName1 != "")
            {
                adddneyBillNoName1 = adddneyBillNoName1 + "/";
            }

            // The result has the form symbol/Mon/00042/YYYY-YYYY, with the symbol and its slash
            // left out when the symbol is empty.
            adddneyBillNoName1 = adddneyBillNoName1 + dateym1 + "/" + num + "/" + fullyear;
            ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).OrdNoStr = adddneyBillNoName1;
        }
        private void CallFooterTotal()
        {
            // These quantity columns are passed to UpdateFooterTotalNew for the grid's footer
            // totals.
            string[] sumColumns = { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name };
            BaseClass.UpdateFooterTotalNew(grdPurc, sumColumns);
        }
        private void CalcCurrAmt()
        {
            // The amount column is summed and rounded to whole units, e.g. 1000.4 + 499.7 =
            // 1500.1, which rounds to 1500.
            double amt = Math.Round(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble()).ToDouble(), 0, MidpointRounding.AwayFromZero);
            double CurrencyAmt = 0;
            // A zero or missing rate leaves the currency amount at 0, which also avoids dividing
            // by zero.
            if (amt > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                // With a rate of 75, 1500 / 75 gives 20.00.
                CurrencyAmt = Math.Round(amt / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }
            // The model and the text box are updated only when the value has changed.
            if (((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).CurrencyAmt.ToDouble() != CurrencyAmt)
            {
                ((Transaction.Models.SaleInqMst.SaleInqMst)bindingSource.Current).CurrencyAmt = CurrencyAmt;
                txtCurrencyAmt.Text = CurrencyAmt.ToDouble().ToString("0.00");
            }
        }
        private void UpdateValues()
        {
        }
    }
}

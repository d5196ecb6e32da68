/*
 * Before a purchase order is saved, the form checks that the GST amounts are consistent and
 * assigns an order number if there is none. It then builds a reference code from that number and
 * stamps the header and detail records with line numbers, currency, branch, Entry and Code. The
 * order matters: the reference code reads OrdNo, so the number must be assigned first. The helper
 * methods re-sum the grid columns into the footer, the header totals and the converted currency
 * amount.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using System.Data.SqlClient;

namespace Transaction
{
    public partial class frmPurcOrdMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Setting e.Cancel stops the save, and the return skips every later step.
        /// </summary>
        private void frmPurcOrdMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // The save is rejected only when SGST or CGST is positive and IGST is also
                // positive. Nothing is checked when there is no current record.
                if (((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // A number is assigned only when the box reads zero. The lookup is filtered by Entry
            // and Code, so each series is numbered on its own.
            if (txtOrdNo.Text.ToInt32() == 0)
            {
                string cwhere = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int nMaxNo = BaseClass.GetMaxNumber("PurcOrdMst", "OrdNo", cwhere);
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).OrdNo = nMaxNo;
            }
            string symbol = "";
            using (DataTable dtCompSymbol = new System.Data.DataTable())
            {
                // The symbol is read from the company database and stays empty when no row
                // matches.
                string cSql = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId;
                BaseClass.FillTable(dtCompSymbol, cSql);
                if (dtCompSymbol.Rows.Count > 0)
                {
                    symbol = dtCompSymbol.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }
            {
                string monthCode = txtOrdDt.Text.ToDateTime().ToString("MMM");
                // The financial year starts in April: an order dated April to December of year N
                // gives "N-(N+1)", and one dated January to March gives "(N-1)-N".
                string finYear = txtOrdDt.Text.ToDateTime().AddMonths(-3).Year.Tostring().Trim() + "-" + txtOrdDt.Text.ToDateTime().AddMonths(-3).AddYears(1).Year.Tostring().Trim();
                string xNo = "";
                // Numbers shorter than five digits are zero-padded, so 42 becomes "00042". Longer
                // numbers are kept as they are.
                if (((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).OrdNo.Tostring().Trim().Length < 5)
                {
                    xNo = ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).OrdNo.ToInt32().Tostring().PadLeft(5, '0');
                }
                else
                {
                    xNo = ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).OrdNo.ToInt32().Tostring().Trim();
                }
                string idno = symbol;
                if (idno != "") idno = idno + "/";
                // With symbol "AB", an April order and number 42, this gives
                // "AB/Apr/00042/N-(N+1)". With no symbol, the leading part and its slash are
                // dropped.
                idno = idno + monthCode + "/" + xNo + "/" + finYear;
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).PtyRefNo = idno;
                foreach (DataGridViewRow dr in grdPurc.Rows)
                {
                    // The grid's new row and rows with SrNo zero keep their value.
                    if (dr.IsNewRow == false && dr.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                    {
                        // Setting CurrentCell moves to that row, and the code relies on
                        // bindingSourceDet.Current then being the matching detail. SrNo becomes
                        // the row index plus one, which closes any gaps.
                        grdPurc.CurrentCell = grdPurc[ColSrNo.Name, dr.Index];
                        ((Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    }
                }
                // The currency and branch are overwritten only when the global values are
                // positive.
                if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
                {
                    ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
                }
                if (GlobalVars.gnBranchId.ToInt32() > 0)
                {
                    ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
                }
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).Entry = Entry;
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).Code = Code;
            }
        }
        private void CallFooterTotal()
        {
            string[] strCols = { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name, ColSGstAmt.Name, ColCGstAmt.Name, ColIGstAmt.Name, colAmount.Name, ColGAmt.Name };
            // Only these columns are totalled into the grid footer.
            BaseClass.UpdateFooterTotalNew(grdPurc, strCols);
        }
        private void UpdateValues()
        {
            double Amount = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble()).ToDouble();
            double GAmount = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble()).ToDouble();

            if (bindingSource.Current != null)
            {
                txtTGAmt.Text = GAmount.ToString("0.00");
                // Net amount is always set equal to gross, because no deductions are applied here.
                txtNetAmt.Text = GAmount.ToString("0.00");

                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).TAmt = Amount;
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).TGAmt = GAmount;
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).NetAmt = GAmount;
            }
         }
        private void CalcCurrAmt()
        {
            // The amount is first rounded to a whole number, away from zero. For example, 1234.5
            // becomes 1235, and at rate 82.5 it converts to 14.97.
            double Amt = Math.Round(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble()).ToDouble(), 0, MidpointRounding.AwayFromZero);
            double CurrAmt = 0;
            // A rate of zero or less, or an amount of zero or less, leaves the converted amount at
            // 0.
            if (Amt > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                CurrAmt = Math.Round(Amt / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }

            // The model and the text box are written only when the value has changed.
            if (((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).CurrencyAmt.ToDouble() != CurrAmt)
            {
                ((Models.PurcOrdMst.PurcOrdMst)bindingSource.Current).CurrencyAmt = CurrAmt;
                txtCurrencyAmt.Text = CurrAmt.ToDouble().ToString("0.00");
            }
        }
    }
}

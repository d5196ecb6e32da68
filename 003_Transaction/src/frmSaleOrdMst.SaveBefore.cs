/*
 * Runs the checks and fill-ins that come just before a sale order is saved, and recomputes the
 * grid footer and the currency amount. The save-before handler works in a fixed order on
 * bindingSource.Current. The order number is settled first because the final step builds OrdNoStr
 * from OrdNo. The order date, currency rate and grid amounts come from the form's controls, while
 * currency, branch and company come from GlobalVars.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleOrdMst;

namespace Transaction
{
    public partial class frmSaleOrdMst : frmNavigation
	{
		#region EventHandles
		void frmSaleOrdMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // A save is refused only when SGST or CGST appears together with IGST; SGST with
                // CGST alone, or IGST alone, passes.
                if (((SaleOrdMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((SaleOrdMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((SaleOrdMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        // Setting Cancel stops the save, and return skips every later step.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            bool llNewOrdNo = false;
            if (txtOrdNo.Text.ToInt32() > 0)
            {
                // Excluding the current SaleOrdId keeps an order being edited from matching
                // itself. OrdChr is part of the match, so the same number with a different OrdChr
                // is not a clash.
                string lcWhere = " And isnull(Entry,'') = " + Entry.v2c( "C") + " And isnull(Code,'') = " + Code.v2c("C") + " And isnull(OrdNo,0) = " + txtOrdNo.Text.ToInt32().ToString() + " And isnull(OrdChr,'') = " + txtOrdChr.Text.Tostring().Trim().v2c("C") + " And isnull(SaleOrdId,0) <> " + ((SaleOrdMst)bindingSource.Current).SaleOrdId.ToInt32().ToString();

                object loObj = BaseClass.FindByPrimKey("SaleOrdMst", "OrdNo", txtOrdNo.Text.ToInt32(), GlobalVars.gCurDatabase, lcWhere);
                if (loObj != null)
                {
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Clearing the number lets the next block assign one, in add or edit mode.
                        // Answering No lets the save go on with the number as it stands.
                        txtOrdNo.Text = "";
                        llNewOrdNo = true;
                    }
                }
            }

            if ((nAddEditMode == 1 || llNewOrdNo) && txtOrdNo.Text.ToInt32() == 0)
            {
                string lcWhere = " Where isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C");
                // The GetMaxNumber result is written straight to OrdNo, within the same Entry and
                // Code scope as the duplicate check.
                int lnMaxNumber = BaseClass.GetMaxNumber("SaleOrdMst", "OrdNo", lcWhere);
                ((SaleOrdMst)bindingSource.Current).OrdNo = lnMaxNumber;
            }

            foreach (DataGridViewRow loRow in grdPurc.Rows)
            {
                if (!loRow.IsNewRow)
                {
                    // Only rows with a serial above zero are renumbered, to their grid position
                    // plus one. For example, the third row gets 3. The row is made current first
                    // because the value is written through bindingSourceDet.Current.
                    if (loRow.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                    {
                        grdPurc.CurrentCell = grdPurc[ColSrNo.Name, loRow.Index];
                        ((SaleOrdDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    }
                }
            }

            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((SaleOrdMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }

            ((SaleOrdMst)bindingSource.Current).Entry = this.Entry;
            ((SaleOrdMst)bindingSource.Current).Code = this.Code;

            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                ((SaleOrdMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }

            string lcCompSymbol = "";
            using (DataTable dtTemp = new DataTable())
            {
                // The symbol is read from CompMst in the common database; with no matching row it
                // stays empty.
                string lcQry = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId;
                BaseClass.FillTable(dtTemp, lcQry);

                if (dtTemp.Rows.Count > 0)
                {
                    lcCompSymbol = dtTemp.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }
            //compsymbol/month/ordno/finyear

            string lcMonth = txtOrdDt.Text.ToDateTime().ToString("MMM");

            // The year part is the financial year starting in April of the order date, joined by a
            // dash to the next year.
            string lcFinYear = txtOrdDt.Text.ToDateTime().AddMonths(-3).Year.Tostring().Trim() + "-" + txtOrdDt.Text.ToDateTime().AddMonths(-3).AddYears(1).Year.Tostring().Trim();

            string lcOrdNo = "";
            // Numbers shorter than five characters are zero-padded, so 42 becomes "00042"; longer
            // numbers are used as they are.
            if (((SaleOrdMst)bindingSource.Current).OrdNo.Tostring().Trim().Length < 5)
            {
                lcOrdNo = ((SaleOrdMst)bindingSource.Current).OrdNo.ToInt32().Tostring().PadLeft(5, '0');
            }
            else
            {
                lcOrdNo = ((SaleOrdMst)bindingSource.Current).OrdNo.ToInt32().Tostring().Trim();
            }
            string lcOrdNoStr = lcCompSymbol;
            // The slash is added only when a symbol was found, so without one the reference starts
            // with the month.
            if (lcOrdNoStr != "")
            {
                lcOrdNoStr = lcOrdNoStr + "/";
            }
            ((SaleOrdMst)bindingSource.Current).OrdNoStr = lcOrdNoStr + lcMonth + "/" + lcOrdNo + "/" + lcFinYear;

        }

        #endregion

        /// <summary>
        /// Update the footer totals of the grid
        /// </summary>
        void CallFooterTotal()
        {
            // Column names whose values are summed into the grid footer.
            string[] lColSize = { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name,  colAmount.Name, ColGAmt.Name, ColSGstAmt.Name, ColCGstAmt.Name, ColIGstAmt.Name, ColGstGAmt.Name, ColDisc1Amt.Name, ColDiscAmt.Name, ColGstGAmt.Name,ColNetPcs.Name };
            grdPurc.UpdateFooterTotalNew(lColSize);
        }

        void CalcCurrAmt()
        {
            // The base total is the sum of the amount column, rounded to a whole number with
            // midpoints away from zero.
            double lnTAmt = Math.Round(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble()), 0, MidpointRounding.AwayFromZero);
            double lnCurrAmt = 0;
            if (lnTAmt > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                // The total is divided by the rate to give a foreign amount. For example, 1000 at
                // rate 75 gives 13.33. With a zero total or rate it stays 0.
                lnCurrAmt = Math.Round(lnTAmt / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }

            // The model and text box are written only when the amount changes, keeping them in
            // step.
            if (((SaleOrdMst)bindingSource.Current).CurrencyAmt.ToDouble() != lnCurrAmt)
            {
                ((SaleOrdMst)bindingSource.Current).CurrencyAmt = lnCurrAmt;
                txtCurrencyAmt.Text = lnCurrAmt.ToDouble().ToString("0.00");
            }
        }

        void UpdateValues()
        {
        }
    }
}

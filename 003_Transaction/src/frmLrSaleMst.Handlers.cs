/*
 * Handlers of the LR sale invoice that its navigator and pieces call but no other piece
 * holds, written as the sale invoice (frmSaleMst) has them: View finds an invoice (the selection
 * list of TblSaleMst, or the navigator's where clause) and loads it; SaveAfter stores the invoice
 * through SalemstService and posts it again to the journal (party debited, book credited, a cash
 * invoice to the cash account) and to its bill in AdjBillMst; DeleteBefore refuses an invoice that
 * other documents use; DeleteAfter removes it with its journal and bill rows. AdLsTableToGrid
 * shows the stored add/less fields in the add/less grid; CalcCurrAmt keeps the currency amount.
 * Leaving the source box on "Order" fills the lines from the customer's open order lines
 * (ListFromOrder), as the sale invoice's source box does: the add step leaves the line grid
 * disabled, so the order list is where this screen's lines come from.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmLrSaleMst
    {
        private async void frmLrSaleMst_View_Click(object sender, CancelEventArgs e)
        {
            string whereClause = Extension.Tostring(((ToolStripButton)(bindingNavigator.Items["btnView"])).Tag).Trim();
            if (sender != null && whereClause == "")
            {
                frmSelectionList frm = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, (char)0, default(Point), null, this.TblSaleMst, null, "", null, true);
                frm.ShowDialog();
                if (frm.Result != null && frm.Result.Count > 0)
                {
                    nSearchId = Extension.ToInt32(frm.Result[0]["SaleId"]);
                }
                frm.Dispose();
            }
            else if (ParamCombo != null)
            {
                nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
            }
            else
            {
                // The record buttons' sub-query gets the invoice's Code inside its closing ")".
                if (whereClause != "" && whereClause.Substring(whereClause.Trim().Length - 1) == ")")
                    whereClause = whereClause.Remove(whereClause.Trim().Length - 1) + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                using (DataTable TmpTbl = new DataTable())
                {
                    string lBrh = GlobalVars.gnBranchId > 0 ? " And isnull(SaleMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId) : "";
                    BaseClass.FillTable(TmpTbl, "Select isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
                        " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + lBrh + whereClause + " Order By isnull(SaleMst.InvNo,0)");
                    if (TmpTbl.Rows.Count > 0)
                    {
                        nSearchId = Extension.ToInt32(TmpTbl.Rows[0]["SaleId"]);
                    }
                }
            }

            await FilterSaleMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            if (bindingSource.Current != null)
            {
                AdLsGridSetup();
                AdLsTableToGrid();
            }
            CallFooterTotal();
        }

        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (nAddEditMode == 0) return;
            if (cboAccId.SelectedValue.ToInt32() == 0) { cboAccId.Focus(); return; }
            if (cboFromOrdChl.Text.Trim().ToUpper() == "ORDER")
            {
                ((SaleMst)bindingSource.Current).FromOrdChl = "ORDER";
                ListFromOrder();
            }
        }

        private void AdLsTableToGrid()
        {
            if (bindingSource.Current == null)
            {
                return;
            }
            foreach (DataGridViewRow GrdRow in grdAdLs.Rows)
            {
                // The row's Tag names its fields, e.g. ADLSFLD1AMT for AdLsFld1Caption/Sign/Perc/Amt.
                string cFld = Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper();
                if (!cFld.StartsWith("ADLSFLD") || !cFld.EndsWith("AMT"))
                {
                    continue;
                }
                string cPrefix = "AdLsFld" + cFld.Substring(7, cFld.Length - 10);
                Type t = typeof(SaleMst);
                GrdRow.Cells["ColCaption"].Value = Extension.Tostring(t.GetProperty(cPrefix + "Caption")?.GetValue(bindingSource.Current)).Trim();
                GrdRow.Cells["ColSign"].Value = Extension.Tostring(t.GetProperty(cPrefix + "Sign")?.GetValue(bindingSource.Current)).Trim();
                GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(t.GetProperty(cPrefix + "Perc")?.GetValue(bindingSource.Current));
                GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(t.GetProperty(cPrefix + "Amt")?.GetValue(bindingSource.Current));
            }
        }

        private void CalcCurrAmt()
        {
            SaleMst mst = (SaleMst)bindingSource.Current;
            double dCurrAmt = 0;
            if (mst.NetAmt.ToDouble() > 0 && mst.CurrencyRate.ToDouble() > 0)
            {
                dCurrAmt = Math.Round(mst.NetAmt.ToDouble() / mst.CurrencyRate.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }
            mst.CurrencyAmt = dCurrAmt;
        }

        private void frmLrSaleMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            UpdateValues();
            if (Salemst != null && nAddEditMode == 1)
            {
                Salemst.CrtBy = GlobalVars.gnUserID;
                Salemst.CrtDate = DateTime.Now;
            }
            else if (Salemst != null && nAddEditMode == 2)
            {
                Salemst.MdfBy = GlobalVars.gnUserID;
                Salemst.MdfDate = DateTime.Now;
            }
            if (Salemst.SaleId != 0)
            {
                SalemstService.Edit(Salemst);
            }
            else
            {
                SalemstService.Create(Salemst);
                nSearchId = Salemst.SaleId.ToInt32();
            }

            SaleMst mst = (SaleMst)bindingSource.Current;
            BaseClass.DeleFromJournal(mst.SaleId.ToInt32(), Entry);
            string invoiceNo = mst.InvChr.Tostring().Trim();
            invoiceNo = invoiceNo + (invoiceNo != "" ? "-" : "") + mst.InvNo.ToInt32().ToString();
            string narration = "B.No:" + invoiceNo;
            int nPartyAccId = mst.AccId.ToInt32();
            if (mst.Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                nPartyAccId = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                narration = narration + "-" + cboAccId.Text.Tostring().Trim();
            }
            BaseClass.AddToJournal(mst.SaleId.ToInt32(), 0, Entry, Code, mst.InvNo.ToInt32(), mst.InvChr.Tostring().Trim(), mst.InvDt.ToDateTime(),
                nPartyAccId, mst.BookId.ToInt32(), mst.NetAmt.ToDouble(), txtRemarks.Text.Trim(), "", "Transaction.frmLrSaleMst", narration);
            BaseClass.AddToAdjBillMst(mst.SaleId.ToInt32(), Entry, Code, "RCPT", mst.InvNo.ToInt32(), mst.InvChr.Tostring().Trim(), mst.InvDt.ToDateTime(),
                nPartyAccId, mst.BookId.ToInt32(), mst.NetAmt.ToDouble(), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), "", "", "Transaction.frmLrSaleMst", "",
                0, 0, 0, 0, 0, 0, 0, mst.TAmt.ToDouble());
            FillViewTable();
            // The controls show the document again, with the number and totals the save gave it.
            bindingSource.ResetBindings(false);
        }

        private void frmLrSaleMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null && BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        private void frmLrSaleMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            int nSaleId = Salemst.SaleId.ToInt32();
            // The invoice goes with its journal and bill.
            SalemstService.Delete(nSaleId);
            FillViewTable();
        }
    }
}

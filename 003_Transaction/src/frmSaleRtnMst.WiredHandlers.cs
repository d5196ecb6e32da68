/*
 * Handlers that the sales-return designer wires but no other piece holds, written as the
 * sale invoice and purchase return screens have them. The grid's deleting-row handler deletes the
 * line through the service and recomputes the totals. The save handler stores the return through
 * the service, links the adjusted sale bills to it and sets each bill's ReturnAmt and balance (as
 * the delete handler resets them), rewrites the return's journal as the mirror of a sale's (the
 * sales book is debited and the party, or cash, credited; each tax is debited to its ledger
 * against the book), then offers printing and reloads the list.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /// <summary>
        /// The return is stored before anything below runs, because the bill updates and journal
        /// calls all key on the stored return's id; for a new return, nSearchId takes SaleRtnId as
        /// read back from the object after Create.
        /// </summary>
        private void frmSaleRtnMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            UpdateValues();
            // Stamps follow nAddEditMode: 1 sets the creator and time, 2 sets the modifier and
            // time, and any other mode stamps neither.
            if (SaleRtnmst != null && nAddEditMode == 1)
            {
                SaleRtnmst.CrtBy = GlobalVars.gnUserID;
                SaleRtnmst.CrtDate = DateTime.Now;
            }
            else if (SaleRtnmst != null && nAddEditMode == 2)
            {
                SaleRtnmst.MdfBy = GlobalVars.gnUserID;
                SaleRtnmst.MdfDate = DateTime.Now;
            }
            // A non-zero SaleRtnId means the return already exists and is edited in place; zero
            // creates it.
            if (SaleRtnmst.SaleRtnId != 0)
            {
                SaleRtnmstService.Edit(SaleRtnmst);
            }
            else
            {
                SaleRtnmstService.Create(SaleRtnmst);
                nSearchId = SaleRtnmst.SaleRtnId.ToInt32();
            }

            // From here on, the return is read from bindingSource.Current, not from SaleRtnmst.
            SaleRtnMst rtn = (SaleRtnMst)bindingSource.Current;
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            {
                cn.Open();
                // Each adjustment line sends three statements in one command. First, the sale
                // bill's ReturnAmt becomes the sum of every AdjAmt in SaleRtnAdjDet for that
                // SaleId, across all returns and not just this one. Second, the AdjBillMst row's
                // ReturnAmt is summed the same way by AdjBillId. Third, BalAmt = Amount −
                // (PrevRecAmt + RecAmt + PrevReturnAmt + ReturnAmt); for example, 1000 − (0 + 300
                // + 0 + 200) = 500. The balance statement has to come after the ReturnAmt one that
                // it reads.
                foreach (SaleRtnAdjDet adjDet in rtn.SaleRtnAdjDet)
                {
                    SqlCommand cmd = new SqlCommand("Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst Set ReturnAmt = (Select isnull(sum(AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet Where isnull(SaleRtnAdjDet.SaleId,0) = @SaleId) Where isnull(SaleMst.SaleId,0) = @SaleId;" +
                                                    " Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set ReturnAmt = (Select isnull(sum(AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet Where isnull(SaleRtnAdjDet.AdjBillId,0) = @AdjBillId) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId;" +
                                                    " Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set BalAmt = isnull(Amount,0) - (isnull(PrevRecAmt,0) + isnull(RecAmt,0) + isnull(PrevReturnAmt,0) + isnull(ReturnAmt,0)) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId", cn);
                    cmd.Parameters.AddWithValue("@SaleId", adjDet.SaleId.ToInt32());
                    cmd.Parameters.AddWithValue("@AdjBillId", adjDet.AdjBillId.ToInt32());
                    cmd.ExecuteNonQuery();
                }
            }

            // DeleFromJournal runs with this return's id and Entry before any AddToJournal, so
            // each save rewrites the entries that follow.
            BaseClass.DeleFromJournal(rtn.SaleRtnId, Entry);
            int nBookId = rtn.BookId.ToInt32();
            int nSerialNo = rtn.SerialNo.ToInt32();
            DateTime dSerialDt = rtn.SerialDt.ToDateTime();
            string Narration = "S.No:" + nSerialNo.ToString();
            int nPartyAccId = rtn.AccId.ToInt32();
            // On a cash return, the party side of the entry goes to the CASH A/C ledger from
            // AddNewAccount, and the picked party's name is appended to the narration instead,
            // e.g. "S.No:12-" followed by the cboAccId text.
            if (rtn.Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                nPartyAccId = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                Narration = Narration + "-" + cboAccId.Text.Trim();
            }
            // The main entry passes nBookId, then the party, with FinalAmt. The tax and TCS
            // entries below pass their ledger first and nBookId second, the reverse order.
            BaseClass.AddToJournal(rtn.SaleRtnId, 0, Entry, Code, nSerialNo, "", dSerialDt, nBookId, nPartyAccId, rtn.FinalAmt.ToDouble(), txtRemarks.Text.Trim(), "", "Transaction.frmSaleRtnMst", Narration);

            // An IsRcm value of "Y" (trimmed, any case) makes lGst false, so the S-GST, C-GST and
            // I-GST entries are skipped. VAT and additional VAT do not depend on it. A tax is
            // posted only when its amount is above zero and lVatAcEffect is set, and only if
            // AddNewAccount returns a positive ledger id.
            bool lGst = rtn.IsRcm.Tostring().Trim().ToUpper() != "Y";
            Tuple<double, string, bool>[] aTaxes =
            {
                Tuple.Create(rtn.TVatAmt.ToDouble(), "VAT A/C", true),
                Tuple.Create(rtn.TCessAmt.ToDouble(), "ADDITIONAL VAT A/C", true),
                Tuple.Create(rtn.TSGstAmt.ToDouble(), "S-GST A/C", lGst),
                Tuple.Create(rtn.TCGstAmt.ToDouble(), "C-GST A/C", lGst),
                Tuple.Create(rtn.TIGstAmt.ToDouble(), "I-GST A/C", lGst),
            };
            foreach (var tax in aTaxes)
            {
                if (tax.Item1 > 0 && lVatAcEffect && tax.Item3)
                {
                    int nLedId = BaseClass.AddNewAccount(tax.Item2, "EXPENSE", "P & L EXPENSE", "");
                    if (nLedId > 0)
                        BaseClass.AddToJournal(rtn.SaleRtnId, 0, Entry, Code, nSerialNo, "", dSerialDt, nLedId, nBookId, tax.Item1, "", "", "Transaction.frmSaleRtnMst");
                }
            }
            // TCS is posted whenever TCSAmt is above zero, whatever lVatAcEffect and IsRcm hold.
            if (rtn.TCSAmt.ToDouble() > 0)
            {
                int nLedId = BaseClass.AddNewAccount("TCS PAYABLE A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS", "");
                if (nLedId > 0)
                    BaseClass.AddToJournal(rtn.SaleRtnId, 0, Entry, Code, nSerialNo, "", dSerialDt, nLedId, nBookId, rtn.TCSAmt.ToDouble(), "", "", "Transaction.frmSaleRtnMst");
            }

            // The print question is asked only when lPrintAlert is set; FillViewTable runs either
            // way.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }
            FillViewTable();
        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The default button is No, so pressing Enter keeps the row.
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (this.bindingSourceDet.Current != null)
                {
                    // Cancelling stops the grid from removing the row itself. The service deletes
                    // the line, and then RemoveCurrent takes it out through the binding source, so
                    // the row leaves the grid once.
                    e.Cancel = true;
                    SaleRtnmstService.DeleteSaleRtnDet((Models.SaleRtnMst.SaleRtnDet)this.bindingSourceDet.Current);
                    this.bindingSourceDet.RemoveCurrent();
                    // Totals are recomputed only while rows remain. When the last row has gone,
                    // UpdateValues and CallFooterTotal are not called.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                // Answering No cancels the grid's delete and keeps the row.
                e.Cancel = true;
            }
        }
    }
}

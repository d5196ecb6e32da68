/*
 * Saves and reloads purchase returns on an entry screen. Saving stores the return through
 * PurcRtnmstService, links its bill adjustments and sets each bill's ReturnAmt, rebuilds its
 * journal lines, settles bills, and moves the party's last entry date forward. Viewing gets a return id from ParamCombo, from the
 * View button's filter tag or from a selection dialog, then loads that record through
 * FilterPurcRtnMst. The handlers share the form's state: bindingSource.Current holds the return
 * being saved or shown, nSearchId is the id to load, and Entry and Code key every posting and
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
using static Liabrary.BaseClass;
using Transaction.Models.Services;
using Transaction.Models.PurcRtnMst;
using Transaction.Models;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        // The bill's ReturnAmt (PurcMst and AdjBillMst) becomes the sum of the adjustments stored
        // against it, and its balance follows; save and delete call it for each adjusted bill.
        private void UpdateBillReturnAmt(int PurcId, int AdjBillId)
        {
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlCommand cmd = new SqlCommand("Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst Set ReturnAmt = (Select isnull(sum(AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet Where isnull(PurcRtnAdjDet.PurcId,0) = @PurcId) Where isnull(PurcMst.PurcId,0) = @PurcId;" +
                                                   " Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set ReturnAmt = (Select isnull(sum(AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet Where isnull(PurcRtnAdjDet.AdjBillId,0) = @AdjBillId) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId;" +
                                                   " Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set BalAmt = isnull(Amount,0) - (isnull(PrevRecAmt,0) + isnull(RecAmt,0) + isnull(PrevReturnAmt,0) + isnull(ReturnAmt,0)) Where isnull(AdjBillMst.AdjBillId,0) = @AdjBillId", cn))
            {
                cmd.Parameters.AddWithValue("@PurcId", PurcId);
                cmd.Parameters.AddWithValue("@AdjBillId", AdjBillId);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private void frmPurcRtnMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // UpdateValues runs first so the audit fields and every posting below read the values
            // now on screen.
            UpdateValues();
            // nAddEditMode 1 stamps the creator and 2 stamps the modifier; any other mode leaves
            // both pairs of audit fields as they are.
            if (PurcRtnmst != null && (nAddEditMode == 1))
            {
                PurcRtnmst.CrtBy = GlobalVars.gnUserID;
                PurcRtnmst.CrtDate = DateTime.Now;
            }
            else if (PurcRtnmst != null && (nAddEditMode == 2))
            {
                PurcRtnmst.MdfBy = GlobalVars.gnUserID;
                PurcRtnmst.MdfDate = DateTime.Now;
            }

            // A PurcRtnId of 0 marks a return that has not been stored yet, so it goes to Create;
            // any other id goes to Edit.
            if (PurcRtnmst.PurcRtnId != 0)
            {
                PurcRtnmstService.Edit(PurcRtnmst);
            }
            else
            {
                PurcRtnmstService.Create(PurcRtnmst);
                // The id is read after Create, so nSearchId points at the new row when the view is
                // reloaded.
                nSearchId = BaseClass.Toint(PurcRtnmst.PurcRtnId);
            }


            // Only adjustment rows with a positive AdjAmt are linked here; rows at zero are
            // deleted further down, after the bill adjustment is posted. Each row's bill then
            // gets its ReturnAmt summed again.
            foreach (Models.PurcRtnMst.PurcRtnAdjDet adjDet in PurcRtnmst.PurcRtnAdjDet)
            {
                if (adjDet.AdjAmt.ToDouble() > 0)
                {
                    int PurcRtnId  = adjDet.PurcRtnId.ToInt32();
                    int PurcRtnDetId = adjDet.PurcRtnAdjDetId.ToInt32();

                    // Writes the return's id onto the adjustment row, matched by its
                    // PurcRtnAdjDetId.
                    string sSQL = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet Set PurcRtnId = " + PurcRtnId.ToString() + " Where isnull(PurcRtnAdjDetId,0) = " + PurcRtnDetId.ToString() ;
                    ExecuteSQL(sSQL);

                    int PurcId = adjDet.Purc.PurcId.ToInt32();
                    string Remarks = adjDet.Purc.Remarks.Tostring().Trim();
                    // Copies the Remarks held on the adjusted purchase bill back to its PurcMst
                    // row.
                    string sSQLUpd = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst Set Remarks = " + BaseClass.v2c(Remarks,"C") + " Where isnull(PurcId,0) = " + PurcId.ToString();
                    ExecuteSQL(sSQLUpd);
                }
                UpdateBillReturnAmt(adjDet.PurcId.ToInt32(), adjDet.AdjBillId.ToInt32());
            }

            // Must run before the AddToJournal calls below, because it takes the same return id
            // and Entry that they post under.
            DeleFromJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, Entry);
            // SerialNo 12 with SerialChr "A" gives BillNo "12-A" and Narration "B.No:12-A".
            string BillNo = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo.Tostring().Trim() + "-" + ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim();
            string Narration = "B.No:" + BillNo;
            int nAccId = BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AccId);
            // For a cash return the party line is posted to the CASH A/C ledger, and the selected
            // party's name is added to the narration, for example "B.No:12-A-" followed by the
            // combo text.
            if (((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                nAccId = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                Narration = Narration + "-" + cboAccId.Text.Trim();
            }
            // Party line for FinalAmt, with the party or cash ledger passed before BookId. The
            // tax, round-off and addition lines below pass the same pair of accounts in a set
            // order for each kind.
            AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0,Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), nAccId, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).FinalAmt), txtRemarks.Text.Trim(), "", "Transaction.frmPurcRtnMst", Narration);

            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TDSAmt) > 0)
            {
                string AccName = "TDS RECEIVABLE A/C";
                // With TdsName set to X, the ledger becomes "TDS RECEIVABLE A/C(X)"; with an empty
                // TdsName the plain name is used.
                if (TdsName != "")
                {
                    AccName = AccName + "(" + TdsName + ")";
                }
                int nLedId = BaseClass.AddNewAccount(AccName, "EXPENSE", "P & L EXPENSE", "");
                // Here the TDS ledger comes first and the party AccId second, so this line pairs
                // TDS with the party and not with the book.
                AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), "", BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), nLedId, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AccId), BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TDSAmt), ("Sr No " + ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo.Tostring() + ", " + ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo.Tostring()), "", "Transaction.frmPurcRtnMst", Narration);
            }

            // VAT and additional VAT are posted only when lVatAcEffect is set; BookId comes before
            // the tax ledger, and a ledger id of 0 or less skips the posting.
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TVatAmt) > 0 && lVatAcEffect)
            {
                int nLedId = BaseClass.AddNewAccount("VAT RECEIVABLE A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TVatAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCessAmt) > 0 && lVatAcEffect)
            {
                int nLedId = BaseClass.AddNewAccount("ADDITIONAL VAT RECEIVATBLE A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCessAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }
            // The GST lines also need IsRcm to be "N" after trimming and upper-casing, so a return
            // flagged with any other IsRcm value posts no S-GST, C-GST or I-GST.
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TSGstAmt) > 0 && lVatAcEffect && ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")//GST
            {
                int nLedId = BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TSGstAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCGstAmt) > 0 && lVatAcEffect && ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")//GST
            {
                int nLedId = BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCGstAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TIGstAmt) > 0 && lVatAcEffect && ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")//GST
            {
                int nLedId = BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TIGstAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }
            // Round off is the gap between FinalAmt and NetAmt plus TCSAmt. For example, 1000.00 -
            // (999.62 + 0) = 0.38.
            if (lNetAmtRndOff)
            {
                int nLedId = BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
                if (nLedId > 0)
                {
                    double RndOffAmt = BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).FinalAmt) - (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).NetAmt) + BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCSAmt));
                    if (lNetAmtRndOff)
                    {
                        RndOffAmt = Math.Round(RndOffAmt, 2);
                        // The rounded difference is stored on the return's own row, so the saved
                        // record matches the amount posted.
                        string sSQL = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst set RndOffAmt = " + RndOffAmt.ToString() + " where isnull(PurcRtnId,0) = " + BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId).ToString();
                        ExecuteSQL(sSQL);
                    }
                    // A positive difference is posted with BookId first and the round-off ledger
                    // second.
                    if (RndOffAmt > 0)
                    {
                        AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, RndOffAmt, "", "", "Transaction.frmPurcRtnMst");
                    }
                    else if (RndOffAmt < 0)
                    {
                        // A negative difference, say -0.40, is posted as 0.40 with the two
                        // accounts in the opposite order. A difference of exactly 0 also takes
                        // this branch and posts 0.
                        RndOffAmt = Math.Abs(RndOffAmt);
                        AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), nLedId, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), RndOffAmt, "", "", "Transaction.frmPurcRtnMst");
                    }
                }
            }
            if (BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCSAmt) > 0)
            {
                // TCS goes to a ledger created under LIABILITIES, where the other tax ledgers go
                // under EXPENSE.
                int nLedId = BaseClass.AddNewAccount("TCS PAYABLE A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS", "");
                if (nLedId > 0)
                {
                    AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nLedId, BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TCSAmt), "", "", "Transaction.frmPurcRtnMst");
                }
            }

            // Each addition or deduction row needs both an account and a positive amount, or it is
            // skipped.
            foreach (DataGridViewRow dRow in grdAdLs.Rows)
            {
                double nAdjAmount = BaseClass.Todouble(dRow.Cells["ColAmount"].Value);
                int nAccIdDet = BaseClass.Toint(dRow.Cells["ColAccId"].Value);
                string AdjSign = BaseClass.Tostring(dRow.Cells["ColSign"].Value).Trim();
                if (nAccIdDet > 0 && nAdjAmount > 0)
                {
                    // Only "+" puts BookId first. Any other sign, blank included, puts the row's
                    // account first.
                    if (AdjSign == "+")
                    {
                        AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nAccIdDet, nAdjAmount, "", "", "Transaction.frmPurcRtnMst");
                    }
                    else
                    {
                        AddToJournal(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId, 0, Entry, Code, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), nAccIdDet, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), nAdjAmount, "", "", "Transaction.frmPurcRtnMst");
                    }
                }
            }
            //AddToBillAdjustment

            AddToAdjBillMst(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PurcRtnId,Entry, Code, "RCPT", BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo), ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialChr.Tostring().Trim(), BaseClass.ToDateTime(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialDt), nAccId, BaseClass.Toint(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId), BaseClass.Todouble(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).PaybleAmt), txtRemarks.Text.Trim(), "P", cboTaxType.Text.Trim().ToUpper(), "", "Transaction.frmPurcRtnMst");
            // Deletes every zero or null AdjAmt row in the table, not only this return's. These
            // are the rows the linking loop above passed over.
            string sSQLQry = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet Where isnull(AdjAmt,0) = 0";
            ExecuteSQL(sSQLQry);

            // The print prompt comes after all postings, so a printed copy reflects the saved
            // journal and adjustments.
            if (lPrintAlert)
            {
                if (MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CallPrint(sender);
                }
            }

            using (DataTable dtAcc = new DataTable())
            {
                // The date update uses the account chosen in the combo, not the cash ledger used
                // for cash postings.
                int nSelAccId = Toint(cboAccId.SelectedValue);
                string sSQL = "Select LastEntryDt from " + GlobalVars.gComDatabase + ".dbo.AccMst Where isnull(AccId,0) = " + nSelAccId.ToString();
                FillTable(dtAcc, sSQL);
                // LastEntryDt only moves forward: it is updated only when the stored date is
                // earlier than this return's date. If no AccMst row is found, nothing changes.
                if (dtAcc.Rows.Count > 0 && dtAcc.Rows[0]["LastEntryDt"].ToDateTime() < txtSerialDt.Text.ToDateTime())
                {
                    string sSQLUpd = "Update " + GlobalVars.gComDatabase + ".dbo.AccMst set LastEntryDt = " + v2c(txtSerialDt.Text.Tostring(), "D") + " Where isnull(AccId,0) = " + nSelAccId.ToString();
                    ExecuteSQL(sSQLUpd);
                }
            }

            FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFBox, ColFCase, ColFPcs, ColMstRate);
            UpdateRateAppOnField(ColRateApp, grdPurc, "PurcRtnDet", "PurcRtnDetId");

            // Runs last, after the save, postings and rate updates are done.
            FillViewTable();

        }

        private async void frmPurcRtnMst_View_Click(object sender, CancelEventArgs e)
        {
            // A non-empty Tag on the View button carries an SQL condition set by the caller. It
            // switches viewing from the dialog to a direct query.
            string sTranFilter = Tostring(bindingNavigator.Items["btnView"].Tag).Trim();
            if (sender == null || sTranFilter != "")
            {
                // When ParamCombo is set, its third item is taken as the return id and any filter
                // tag is ignored.
                if (ParamCombo != null)
                {
                    nSearchId = Toint(ParamCombo.Items[2]);
                }
                else
                {
                    // A filter that ends in ")" is reopened so the Code condition falls inside its
                    // parentheses. For example, " And (SerialNo = 5)" becomes " And (SerialNo = 5
                    // And isnull(PurcRtnMst.Code,'') = " plus the quoted Code plus ")".
                    if (sTranFilter != "" && sTranFilter.Substring(sTranFilter.Trim().Length - 1) == ")")
                    {
                        sTranFilter = sTranFilter.Remove(sTranFilter.Trim().Length - 1);
                        sTranFilter = sTranFilter + " And isnull(PurcRtnMst.Code,'') = " + v2c(Code, "C") + ")";
                    }

                    using (DataTable dtTable = new DataTable())
                    {
                        string BranchFilter = "";
                        // A branch id of 0 or less adds no branch condition, so returns from all
                        // branches match.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            BranchFilter = BranchFilter + " And isnull(PurcRtnMst.BranchId,0) = " + Toint(GlobalVars.gnBranchId).ToString();
                        }
                        string sSql = "Select isnull(PurcRtnMst.PurcRtnId,0) PurcRtnId From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst Where 1 = 1 "  + " And isnull(PurcRtnMst.Code,'') = " + v2c(Code, "C") + BranchFilter + sTranFilter + " Order By isnull(PurcRtnMst.SerialNo,0)";
                        FillTable(dtTable, sSql);
                        // Rows are ordered by SerialNo, so the match with the lowest serial number
                        // is loaded. With no match, nSearchId keeps its previous value.
                        if (dtTable.Rows.Count > 0)
                        {
                            nSearchId = Toint(dtTable.Rows[0]["PurcRtnId"]);
                        }
                    }
                }
            }
            else
            {
                // A click from the toolbar opens a selection list over TblPurcRtnMst; the chosen
                // row's PurcRtnId becomes the id to load.
                frmSelectionList frm = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', default, null, this.TblPurcRtnMst, null, "", null, true);
                frm.ShowDialog();
                if (frm.Result != null && frm.Result.Count > 0)
                {
                    nSearchId = Toint(frm.Result[0]["PurcRtnId"]);
                }
            }

            // Awaited so the focus moves and grid settings below act on the loaded record, not on
            // the previous one.
            await FilterPurcRtnMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();

            grdPurc.Enabled = true;
            // The item grid is left enabled so it can scroll, but read-only so a viewed return
            // cannot be typed over until Edit.
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            // The additions and deductions grid is set up only when a return was actually loaded.
            if(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current) != null)
            {
                AdLsGridSetup();
            }
            CallFooterTotal();

        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The default button is No, so pressing Enter keeps the row.
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (this.bindingSourceDet.Current != null)
                {
                    // Cancelling the grid's own removal leaves deletion to the service and the
                    // binding source, which keeps the store and the bound list in step.
                    e.Cancel = true;
                    e.Cancel = true;
                    PurcRtnmstService.DeletePurcRtnDet((PurcRtnDet)this.bindingSourceDet.Current);
                    this.bindingSourceDet.RemoveCurrent();
                    // Totals are recalculated only while rows remain; deleting the last row leaves
                    // the old footer in place.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both fields are cleared first, so they stay blank when the combo has no selection.
            TextAddress.Text = "";
            TextCurBal.Text = "";
            DataRowView view = (DataRowView)cboAccId.SelectedItem;
            if (view != null)
            {
                // The address parts are joined with no separators between them.
                TextAddress.Text = BaseClass.Tostring(view["CityName"]) + BaseClass.Tostring(view["BlockNo"]) + BaseClass.Tostring(view["Street"]) + BaseClass.Tostring(view["LandMark"]);
                // A balance of 1500.5 with CurCrDr "Dr" shows as "1500.50 Dr".
                TextCurBal.Text = BaseClass.Todouble(view["CurBal"]).ToString("0.00") + " " + BaseClass.Tostring(view["CurCrDr"]).Trim();
            }
        }

        private void frmPurcRtnMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            // Item lists are reloaded before insert only when lRefreshAllList is set. The
            // item-code column is refilled only when it is visible, and the item column is always
            // refilled.
            if (lRefreshAllList)
            {
                Liabrary.UnitOfWork oUnitofWork = new Liabrary.UnitOfWork();
                if (ColItemCode.Visible)
                {
                    oUnitofWork.FillCombo(null, ColItemCode);
                }
                oUnitofWork.FillCombo(null, ColItemId);
            }
        }
    }
}

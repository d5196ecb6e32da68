/*
 * Validates and posts a bank or cash voucher, loads a voucher for viewing, and handles the voucher
 * form's field and grid events. The validation handler checks dates, amounts, bill adjustments and
 * voucher numbers, and cancels the save through e.Cancel. It also writes Entry, Mode, AdjBills and
 * the number onto the BankMst in bindingSource.Current, and the post-save handler then reads them.
 * After the master is stored, the journal rows for the voucher are deleted and rebuilt in one
 * multi-row INSERT, and the optional print, SMS and WhatsApp steps follow. Detail lines are read
 * through bindingSourceDet.Current, which is positioned by moving the grid's CurrentCell to each
 * row. Several handlers return at once while the btnSave or btnCancel button is Checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Liabrary.BaseClass;

namespace Liabrary
{
    public partial class frmBankEntry : Liabrary.frmNavigation
    {

        /// <summary>
        /// Runs the checks in order and returns after the first hard failure. The later checks for
        /// book, account, voucher, amount, date and cheque only collect a message, so if several
        /// fail, only the last message in code order is shown. Once everything passes, it fills the
        /// master's branch, currency, entry, mode and AdjBills fields.
        /// </summary>
        private void frmBankEntry_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The financial-year range check is applied only when the entered date converts to a
            // year after 1911. Other text skips this check, and the IsDate test further down
            // decides whether the date is valid.
            if (Extension.ToDateTime(txtDate.Text).Year > 1911)
            {
                if ((Extension.ToDateTime(txtDate.Text) < GlobalVars.FyStartDate) || (Extension.ToDateTime(txtDate.Text) > GlobalVars.FyEndDate))
                {
                    MessageBox.Show("Date Must be With in Financial Year Date Range" + "\n" + " Between " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString() + "\n" + "\n" + "Saving not possible.....", "Contoso : Alert box");
                    e.Cancel = true;
                    txtDate.Focus();
                    return;
                }
            }

            // A zero amount is refused here only while the USD amount box is visible. The general
            // missing-amount check below covers the other case.
            if (txtAmountUSD.Visible == true & Extension.ToDouble(txtAmount.Text) == 0d)
            {
                MessageBox.Show("Amount Cannot be zero", "Alert Message!");
                e.Cancel = true;
                txtExRate.Focus();
                return;
            }
            bool LDetMiss = false;
            foreach (DataGridViewRow dr in grdBankDet.Rows)
            {
                // A row blocks the save when it names a bill (AdjBillId above 0) but has zero in
                // its adjust amount and in both of its first two add/less amount columns.
                if (!dr.IsNewRow && Extension.ToInt32(dr.Cells[ColAdjBillId.Name].Value) > 0 && Extension.ToDouble(dr.Cells[ColAdjAmt.Name].Value) == 0d && Extension.ToDouble(dr.Cells[ColFld1Amount.Name].Value) == 0d & Extension.ToDouble(dr.Cells[ColFld2Amount.Name].Value) == 0d)
                {
                    LDetMiss = true;
                    break;
                }
            }
            if (LDetMiss == true)
            {
                MessageBox.Show("Adjust amount not found for selected bill" + "\n" + "Saving not possible", "Alert Message!");
                e.Cancel = true;
                txtAdjBill.Focus();
                return;
            }

            bool lOk = true;
            string cMsg = "";
            // The duplicate test looks for another BankMst row with the same entry, mode and
            // VoucherChr but a different BankId, so the record being edited never matches itself.
            // With BookWise_InvNo "Y", the test also stays within the selected book.
            if (Extension.ToInt32(txtVoucher.Text) > 0)
            {
                string strExtraFilter = " And isnull(Entry,'') = " + BaseClass.v2c(cEntry, "C") + " And isnull(Mode,'') = " + BaseClass.v2c(cMode, "C") + " And isnull(VoucherChr,'') = " + BaseClass.v2c(Extension.Tostring(txtVoucherChr.Text), "C") + " And isnull(BankId,0) <> " + Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BankId);
                if (BookWise_InvNo == "Y")
                {
                    strExtraFilter = strExtraFilter + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                var oResult = BaseClass.FindByPrimKey("BankMst", "Voucher", Extension.ToInt32(txtVoucher.Text), GlobalVars.gCurDatabase, strExtraFilter);
                if (oResult is not null)
                {
                    // Answering Yes clears the number. For a new record, the next block then
                    // assigns a fresh one. For a modified record, the zero voucher makes the
                    // missing-value check fail. Answering No keeps the duplicate number and the
                    // save continues.
                    if (MessageBox.Show(this, "This number alreay Exists. " + "\n" + " Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtVoucher.Text = "";
                    }
                }
            }

            // For a new record with no number, the voucher comes from GetMaxNumber over non-Multi
            // rows of the same entry and mode. It is narrowed by VoucherChr only for the receipt
            // modes BVR and CVR, and by book when BookWise_InvNo is "Y". This is the same filter
            // that txtVoucher_Enter builds.
            if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew && Extension.ToInt32(txtVoucher.Text) == 0)
            {
                string strExtraFilter = " Where isnull(Entry,'') = " + BaseClass.v2c(cEntry, "C") + " And isnull(Mode,'') = " + BaseClass.v2c(cMode, "C") + " And isnull(BankMst.Multi,'') <> 'Y' ";
                if (cMode == "BVR" | cMode == "CVR")
                {
                    strExtraFilter = strExtraFilter + " And isnull(VoucherChr,'') = " + BaseClass.v2c(Extension.Tostring(txtVoucherChr.Text), "C");
                }

                if (BookWise_InvNo == "Y")
                {
                    strExtraFilter = strExtraFilter + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                int Voucher = BaseClass.GetMaxNumber("BankMst", "Voucher", strExtraFilter);
                ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Voucher = Voucher;
                txtVoucher.Text = Extension.Tostring(Voucher);
            }

            // The non-short-circuit | evaluates every conversion. A zero book id, account id,
            // voucher number or amount each counts as missing.
            if (Extension.ToInt32(cboBookId.SelectedValue) == 0 | Extension.ToInt32(cboAccId.SelectedValue) == 0 | Extension.ToInt32(txtVoucher.Text) == 0 | Extension.ToDouble(txtAmount.Text) == 0d)
            {
                cMsg = "Cash / Bank Book, Account, Voucher or Amount is Missing....Saving not possible";
                lOk = false;
            }

            if (Extension.IsDate(txtDate.Text) == false)
            {
                cMsg = "Invalid Date....Saving not possible";
                lOk = false;
            }

            // Only BANK entries need a cheque, and a blank cheque number or an invalid cheque date
            // fails the save.
            if (cEntry == "BANK")
            {
                if (!Extension.IsDate(txtChqDate.Text) | Extension.Tostring(txtChqNo.Text).Trim() == "")
                {
                    cMsg = "Cheque number or Date is missing.....Saving not possible";
                    lOk = false;
                }
            }

            // The handlers in this file test btnSave's Checked state to skip their work during a
            // save, so the state is cleared when the save is refused.
            if (lOk == false)
            {
                ((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked = false;
                txtVoucher.Focus();
                e.Cancel = true;
                MessageBox.Show(cMsg, "Alert Message!");
                return;
            }

            if (Extension.ToInt32(GlobalVars.gCurrRateCurrencyId) > 0)
            {
                ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).CurrencyId = Extension.ToInt32(GlobalVars.gCurrRateCurrencyId);
            }

            ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BranchId = Extension.ToInt32(GlobalVars.gnBranchId);
            ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Entry = cEntry;
            ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Mode = cMode;
            // Builds a comma-separated list of the BillNoChr values of the bills that have a
            // positive adjust amount. For example, rows adjusting bills "A12" and "B7" give "A12,
            // B7".
            string strAdjBill = "";
            foreach (DataGridViewRow dr in grdBankDet.Rows)
            {
                if (Extension.ToDouble(dr.Cells[ColAdjAmt.Name].Value) > 0d)
                {
                    // Moving the grid's CurrentCell to the row is what makes
                    // bindingSourceDet.Current the BankDet of that row, and the lines below read
                    // it through that property.
                    grdBankDet.CurrentCell = grdBankDet[ColAdjAmt.Name, dr.Index];
                    // When the line holds a bill id but its loaded AdjBill is missing or belongs
                    // to another id, BankmstService.Reference is called for the line before
                    // AdjBill is read.
                    if (Extension.ToInt32(((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBillId) > 0 & ((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBill?.AdjBillId != ((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBillId)
                    {
                        BankmstService.Reference(((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current));
                    }

                    if (((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBill is not null)
                    {
                        if (strAdjBill.Trim() != "")
                        {
                            strAdjBill = strAdjBill + ", ";
                        }

                        strAdjBill = strAdjBill + Extension.Tostring(((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBill.BillNoChr).Trim();
                    }
                }
            }

            // The bill list is cut to its first 200 characters before it is stored in AdjBills and
            // shown in TextAdjBills.
            if (strAdjBill.Length > 200)
            {
                strAdjBill = Extension.Left(strAdjBill, 200);
            }

            ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AdjBills = strAdjBill;
            TextAdjBills.Text = strAdjBill;
            // Copies this voucher's book, date and AdjBill value into the form fields nLastBookId,
            // LastDate and LastAdjBill.
            nLastBookId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BookId);
            LastDate = Extension.ToDateTime(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Date);
            LastAdjBill = Extension.Tostring(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AdjBill).Trim();
        }

        /// <summary>
        /// Stamps the creating or modifying user and time, and stores the BankMst through
        /// BankmstService, using Edit for a nonzero BankId and Create otherwise. It then refreshes
        /// the bill amounts and rewrites the journal for the voucher. After a successful posting it
        /// updates balances, offers print, SMS and WhatsApp, and refreshes the view table. A failed
        /// journal insert cancels the save. For a new voucher it also deletes the master row.
        /// </summary>
        private async void frmBankEntry_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Bankmst is not null && nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew)
            {
                Bankmst.CrtBy = GlobalVars.gnUserID;
                Bankmst.CrtDate = DateTime.Now;
            }
            else if (Bankmst is not null && nAddEditMode == (int)ConstantVars.enumAddEditMode.Modify)
            {
                Bankmst.MdfBy = GlobalVars.gnUserID;
                Bankmst.MdfDate = DateTime.Now;
            }

            // The bills the voucher adjusted before this save, and those it adjusts now, take
            // their received amounts from the saved lines.
            var aAdjBills = VoucherBills(Bankmst.BankId);
            // BankId 0 means the record has never been stored. After Create, the new BankId is
            // kept in nSearchId.
            if (Bankmst.BankId != 0)
            {
                BankmstService.Edit(Bankmst);
            }
            else
            {
                BankmstService.Create(Bankmst);
                nSearchId = Extension.ToInt32(Bankmst.BankId);
            }

            // For each detail line, one UPDATE writes the line's BankId value onto its stored
            // BankDet row, matched by BankDetId.
            foreach (Liabrary.Models.BankMst.BankDet dr in Bankmst.BankDet)
            {
                int nDetId = Extension.ToInt32(dr.BankDetId);
                int nMainId = Extension.ToInt32(dr.BankId);
                string strSql = "Update " + GlobalVars.gCurDatabase + ".dbo.BankDet set BankId = " + nMainId.ToString() + " where isnull(BankDetId,0) = " + nDetId.ToString();
                BaseClass.ExecuteSQL(strSql);
            }
            // Passes both the bills read before the save and the bills the saved lines now
            // reference. A bill dropped from the voucher therefore has its amounts recomputed as
            // well.
            UpdateAdjBills(aAdjBills.Concat(VoucherBills(Bankmst.BankId)));

            // Payment modes (CVP, BVP) debit the party account and credit the cash or bank book.
            // Receipt modes (CVR, BVR) reverse this. For example, a BVR voucher with book 5 and
            // account 12 posts Dr 5 and Cr 12. Any other mode leaves both ids at 0.
            int DrAcId = default;
            int CrAcId = default;
            if (cMode == "CVP" | cMode == "BVP")
            {
                DrAcId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AccId);
                CrAcId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BookId);
            }
            else if (cMode == "CVR" | cMode == "BVR")
            {
                DrAcId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BookId);
                CrAcId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AccId);
            }

            string strAdjBill = Extension.Tostring(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AdjBills).Trim();
            // The voucher code joins the number and its character suffix, so voucher 27 with
            // suffix "A" gives "27-A". Together with the cheque bank, slip number and bill list,
            // this forms narration text such as "V.No:27-A Bank:X SlipNo:3 B.No:A12".
            string strCkCode = Extension.Tostring(Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Voucher)).Trim() + "-" + Extension.Tostring(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).VoucherChr).Trim();
            string strCkSlip = Extension.Tostring(Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).SlipNo)).Trim();
            string strChqBank = "";
            int nChqBankAcId = 0;
            if (Extension.Tostring(cboChqBankId.Text).Trim() != "")
            {
                strChqBank = " Bank:" + Extension.Tostring(cboChqBankId.Text).Trim();
                nChqBankAcId = Extension.ToInt32(cboChqBankId.SelectedValue);
            }

            string strCK = "V.No:" + strCkCode + strChqBank + " SlipNo:" + strCkSlip;
            if (strAdjBill != "")
            {
                strCK = strCK + " B.No:" + strAdjBill;
            }

            string strCheque = Extension.Tostring(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).ChqNo).Trim();
            DateTime ChqDate = Extension.ToDateTime(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).ChqDate);
            DateTime ClrDate = Extension.ToDateTime(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).ClrDate);
            
            // The journal rows already posted for this record and entry are deleted first, so an
            // edited voucher's rows are replaced rather than duplicated.
            BaseClass.DeleFromJournal(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BankId, cEntry);

            int nRecordId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BankId);
            int nDetRecordId = 0;
            int nVou = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Voucher);
            string CVoucherChr = Extension.Tostring(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).VoucherChr).Trim();
            DateTime dDate = Extension.ToDateTime(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Date);
            // DrAcId and CrAcId are reused for each add/less column in the loop below, so the main
            // posting's accounts are copied out first.
            int DrAccId = DrAcId;
            int CrAccId = CrAcId;
            double Amt = Extension.ToDouble(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Amount);
            string remarks = Extension.Tostring(this.txtRemarks.Text).Trim();
            string strNarr = strCK;
            string strForm = "Liabrary.frmBankEntry";
            double AmtBase = Extension.ToDouble(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AmountUSD);
            int nCostProId = 0;
            if (Extension.ToInt32(this.cboCostProId.SelectedValue) > 0)
            {
                nCostProId = Extension.ToInt32(this.cboCostProId.SelectedValue);
            }

            int nCurrencyId = 0;
            if (Extension.ToInt32(GlobalVars.gCurrRateCurrencyId) > 0)
            {
                nCurrencyId = Extension.ToInt32(GlobalVars.gCurrRateCurrencyId);
            }

            // Don't Remove
            string strJournalSql = " Insert into  " + GlobalVars.gCurDatabase + ".dbo.JournalMst ( RecordId,EntryAdLsDetId,Entry,Code,VouNo,VouChr,Date,DrAcId,CrAcId,Amount, Remarks,BillNoChr,FormName,Narration,Cheque,ChqDate,ChqBankId,AmountUSD,BranchId,CurrencyId,CostProId,ClrDate) values(" +  nRecordId + "," + nDetRecordId + "," +  BaseClass.v2c(cEntry, "C") + "," + BaseClass.v2c(cMode, "C") + "," + nVou + "," + BaseClass.v2c(CVoucherChr, "C") + "," +  BaseClass.v2c(Extension.Tostring(dDate), "D") + ","  + DrAccId + "," + CrAccId + "," + Amt + ","  + BaseClass.v2c(remarks, "C") + "," + BaseClass.v2c(strAdjBill,"C") + "," +  BaseClass.v2c(strForm, "C") + "," + BaseClass.v2c(strNarr, "C") + "," + BaseClass.v2c(strCheque, "C") +  "," + BaseClass.v2c(Extension.Tostring(ChqDate), "D") + "," + BaseClass.v2c(Extension.Tostring(nChqBankAcId), "N") + "," + AmtBase + " , " + GlobalVars.gnBranchId + "," + BaseClass.v2c(Extension.Tostring(nCurrencyId), "N") + "," +  BaseClass.v2c(Extension.Tostring(nCostProId), "N") + "," + BaseClass.v2c(Extension.Tostring(ClrDate), "D") + " )";
            // Each add/less amount on a detail row appends another VALUES tuple to the same
            // INSERT. The main posting and all the extra rows are therefore sent in one ExecuteSQL
            // call.
            foreach (DataGridViewRow dr in grdBankDet.Rows)
            {
                if (!dr.IsNewRow)
                {
                    // Selecting a cell on the row moves bindingSourceDet to that line, which the
                    // narration's bill number below reads.
                    grdBankDet.CurrentCell = grdBankDet[ColEntry.Name, dr.Index];
                    string[] tag = ColFld1Amount.Tag as string[];
                    // Checks the columns ColFld1Amount to ColFld5Amount. A column whose Tag is not
                    // a string array is skipped. In the Tag, element 2 holds the "+" sign and
                    // element 3 holds the linked account id.
                    for (int I = 1; I <= 5; I++)
                    {
                        // Resetting both ids means that a mode outside the four known ones leaves
                        // them at 0, and the DrAcId > 0 & CrAcId > 0 test then skips the column.
                        DrAcId = CrAcId = 0;
                        double Amt2 = 0;
                        tag = grdBankDet.Columns["ColFld" + I.ToString() + "Amount"].Tag as string[];
                        if (tag != null)
                        {
                            string strNearByType = Extension.Tostring(tag[2]).Trim();
                            // In a payment, a "+" column debits the column's account and credits
                            // the party. For example, with tag account 45 and party 12, the row
                            // posts Dr 45 and Cr 12, and any other sign reverses this. Receipts
                            // mirror the rule, so "+" gives Dr 12 and Cr 45.
                            if (cMode == "CVP" | cMode == "BVP")
                            {
                                if (strNearByType == "+")
                                {
                                    DrAcId = Extension.ToInt32(tag[3]);
                                    CrAcId = Extension.ToInt32(cboAccId.SelectedValue);
                                }
                                else
                                {
                                    DrAcId = Extension.ToInt32(cboAccId.SelectedValue);
                                    CrAcId = Extension.ToInt32(tag[3]);
                                }
                            }
                            else if (cMode == "CVR" | cMode == "BVR")
                            {
                                if (strNearByType == "+")
                                {
                                    DrAcId = Extension.ToInt32(cboAccId.SelectedValue);
                                    CrAcId = Extension.ToInt32(tag[3]);
                                }
                                else
                                {
                                    DrAcId = Extension.ToInt32(tag[3]);
                                    CrAcId = Extension.ToInt32(cboAccId.SelectedValue);
                                }
                            }

                            Amt2 = Extension.ToDouble(dr.Cells["ColFld" + I.ToString() + "Amount"].Value);
                            if (DrAcId > 0 & CrAcId > 0)
                            {
                                string strNarr2 = "V.No:" + strCkCode + strChqBank;
                                if (((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBill is not null)
                                {
                                    strNarr2 = strNarr2 + "B.No." + Extension.Tostring(((Liabrary.Models.BankMst.BankDet)this.bindingSourceDet.Current).AdjBill.BillNoChr).Trim();
                                }

                                // A row is added only for a positive amount in a visible cell.
                                // Every added row carries the voucher-level AmtBase, cheque
                                // details and bill list.
                                if (Amt2 > 0d & dr.Cells["ColFld" + I.ToString() + "Amount"].Visible)
                                {
                                    strJournalSql = strJournalSql + ",(" + nRecordId + "," + nDetRecordId + "," + BaseClass.v2c(cEntry, "C") + "," + BaseClass.v2c(cMode, "C") + "," + nVou + "," + BaseClass.v2c(CVoucherChr, "C") + "," + BaseClass.v2c(Extension.Tostring(dDate), "D") + "," + DrAcId + "," + CrAcId + "," + Amt2 + "," + BaseClass.v2c(remarks, "C") + "," + BaseClass.v2c(strAdjBill, "C") + "," + BaseClass.v2c(strForm, "C") + "," + BaseClass.v2c(strNarr2, "C") + "," + BaseClass.v2c(strCheque, "C") + "," + BaseClass.v2c(Extension.Tostring(ChqDate), "D") + "," + BaseClass.v2c(Extension.Tostring(nChqBankAcId), "N") + "," + AmtBase + " , " + GlobalVars.gnBranchId + "," + BaseClass.v2c(Extension.Tostring(nCurrencyId), "N") + "," + BaseClass.v2c(Extension.Tostring(nCostProId), "N") + "," + BaseClass.v2c(Extension.Tostring(ClrDate), "D") + " )";
                                }
                            }
                        }
                    }
                }
            }

            // If the posting fails, a newly added BankMst row is deleted and the save is
            // cancelled. An existing voucher being modified keeps its row, though its journal
            // rows were already removed above.
            try
            {
                // All the journal rows go in through this single statement, so the whole INSERT
                // either runs or fails as one call.
                BaseClass.ExecuteSQL(strJournalSql);
            }
            catch (Exception)
            {
                MessageBox.Show("Some Problem found in Transaction" + "\n" + " Transaction will not save", "Alert Message!");
                if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew)
                {
                    string strBankSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.BankMst Where isnull(BankMst.BankId,0) = " + nRecordId;
                    BaseClass.ExecuteSQL(strBankSql);
                }
                e.Cancel = true;
                return;
            }
            // UpdateCurBal runs only after the journal insert succeeded.
            BaseClass.UpdateCurBal(nRecordId, cEntry);

            // End Don't Remove
            
            // Printing
            string PrintMsg = "Print";
            // When several alerts are on, the prompt word follows the order Preview, then EMail,
            // then Print. A Yes answer calls CallPrint with the original sender.
            if (lPreviewAlert)
            {
                PrintMsg = "Preview";
            }
            else if (lEMailAlert)
            {
                PrintMsg = "EMail";
            }

            if (lPrintAlert | lPreviewAlert | lEMailAlert)
            {
                if (MessageBox.Show(this, PrintMsg + " this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    CallPrint(sender);
                }
            }

            // GetSMSMsg picks the add or modify message for the current mode. With the WhatsApp
            // alert on, an empty message raises a notice, and a non-empty one gets the company
            // name appended.
            string Msg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);
            if (lWhatsAppAlert & Msg == "")
            {
                MessageBox.Show("Message Text not Found. Please add in Ctrl + F5.");
            }

            if (lWhatsAppAlert & Msg != "")
            {
                Msg = Msg + " From : " + GlobalVars.gcCompName;
            }

            // The account combo's selected item is a DataRowView, and its IsDnd and MobNo columns
            // gate the messages below.
            var oDataRow = (DataRowView)this.cboAccId.SelectedItem;
            int AcId = Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).AccId);
            // An SMS goes out only when an account row and message text exist, the account's IsDnd
            // is not "Y", the SMS alert is on, and the user answers Yes. The send is awaited and
            // tagged Add or Edit from nAddEditMode.
            if (oDataRow is not null & Msg.Trim() != "")
            {
                if (Extension.Tostring(oDataRow["IsDnd"]).Trim() != "Y")
                {
                    string strMobNo = Extension.Tostring(oDataRow["MobNo"]).Trim();
                    if (lSMSAlert == true)
                    {
                        if (MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            await OnlineFunc.SendSMS(Msg, strMobNo, "", AcId, cEntry, cMode, Extension.ToInt32(((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).BankId), nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew ? "Add" : "Edit", nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew ? SmsTemplateAdd : SmsTemplateModify);
                        }
                    }
                }
            }

            if (oDataRow is not null & Msg.Trim() != "")
            {
                string strMobno = Extension.Tostring(oDataRow["MobNo"]).Trim();
                // With no WhatsApp licence the handler returns here, which also skips the
                // FillViewTable call at its end.
                if (GlobalVars.IsWhatsAppLicense == "N")
                {
                    return;
                }

                if (lWhatsAppAlert & strMobno == "")
                {
                    MessageBox.Show("Mobile Number not found. ");
                }

                if (lWhatsAppAlert & strMobno != "")
                {
                    if (MessageBox.Show(this, "Send WhatsApp Message ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // A 10-digit mobile number gets "91" put in front, making 12 digits.
                        // Numbers of any other length are sent unchanged.
                        if (Extension.ToInt32(strMobno.Length) == 10)
                        {
                            strMobno = "91" + strMobno;
                        }
                        TaxPro.SendWaMsgOnly(strMobno, Msg);
                    }
                }
            }
            
            // End Printing

            FillViewTable();
        }

        /// <summary>
        /// When the "next slip" flag reads "Y" on a new record, it sets the slip number to one more
        /// than the highest SlipNo stored for this entry and mode, ignoring Multi rows. For
        /// example, a stored maximum of 14 gives 15. The isnull(max(...),0) makes the first slip 1.
        /// </summary>
        private void TextNextSlip_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked | ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (TextNextSlip.Text.Trim() == "Y" && TextNextSlip.Focused && nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew)
            {
                using (DataTable dtTableBank = new DataTable())
                {
                    int nSlipNo = 1;
                    string strSql = "Select isnull(max(SlipNo),0) SlipNo from " + GlobalVars.gCurDatabase + ".dbo.BankMst where isnull(BankMst.Entry,'') = " + BaseClass.v2c(cEntry, "C") + " And isnull(BankMst.Mode,'') = " + BaseClass.v2c(cMode, "C") + " And isnull(BankMst.Multi,'') <> 'Y' ";
                    BaseClass.FillTable(dtTableBank, strSql);
                    if (dtTableBank.Rows.Count > 0)
                    {
                        nSlipNo = Extension.ToInt32(dtTableBank.Rows[0]["SlipNo"]) + 1;
                    }

                    ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).SlipNo = nSlipNo;
                    txtSlipNo.Text = Extension.Tostring(nSlipNo);
                    txtSlipNo.Tag = Extension.ToInt32(nSlipNo);
                    TextNextSlip.Text = "Y";
                }
            }
        }

        /// <summary>
        /// Re-derives the voucher number each time the field is entered on a new record, using the
        /// same filter as the save handler. The number then reflects the VoucherChr and book
        /// selected so far.
        /// </summary>
        private void txtVoucher_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked | ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (bindingSource.Current is null)
            {
                return;
            }

            if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew)
            {
                string strExtraFilter = " Where isnull(Entry,'') = " + BaseClass.v2c(cEntry, "C") + " And isnull(Mode,'') = " + BaseClass.v2c(cMode, "C") + " And isnull(BankMst.Multi,'') <> 'Y' ";
                if (cMode == "BVR" | cMode == "CVR")
                {
                    strExtraFilter = strExtraFilter + " And isnull(VoucherChr,'') = " + BaseClass.v2c(Extension.Tostring(txtVoucherChr.Text), "C");
                }

                if (BookWise_InvNo == "Y")
                {
                    strExtraFilter = strExtraFilter + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                int Voucher = BaseClass.GetMaxNumber("BankMst", "Voucher", strExtraFilter);
                ((Liabrary.Models.BankMst.BankMst)this.bindingSource.Current).Voucher = Voucher;
                txtVoucher.Text = Extension.Tostring(Voucher);
            }
        }

        /// <summary>
        /// The navigator stays disabled while the bill-adjustment flag is being edited.
        /// TextAdjBill_Validated enables it again.
        /// </summary>
        private void txtAdjBill_Enter(object sender, EventArgs e)
        {
            bindingNavigator.Enabled = false;
        }

        /// <summary>
        /// Re-enables the navigator that txtAdjBill_Enter disabled. The answer in the field, while
        /// it still has focus, then decides the detail grid: "N" disables the grid and moves to
        /// remarks, and "Y" enables the grid and moves into it.
        /// </summary>
        private void TextAdjBill_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked | ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            bindingNavigator.Enabled = true;
            if (this.txtAdjBill.Text.Trim() == "N" && this.txtAdjBill.Focused)
            {
                if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew | nAddEditMode == (int)ConstantVars.enumAddEditMode.Modify)
                {
                    grdBankDet.Enabled = false;
                    txtRemarks.Focus();
                }
            }

            if (this.txtAdjBill.Text.Trim() == "Y" && this.txtAdjBill.Focused)
            {
                if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew | nAddEditMode == (int)ConstantVars.enumAddEditMode.Modify)
                {
                    grdBankDet.Enabled = true;
                    grdBankDet.Focus();
                }
            }
        }

        private void frmBankEntry_CancelBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Before a new record is added, it reloads the account combo when lRefreshAllList is set.
        /// It then refills the books, selects the first book if there is one, and hides ColAccId
        /// and the add/less columns.
        /// </summary>
        private void frmBankEntry_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork oUnitOfWork = new UnitOfWork();
                oUnitOfWork.FillCombo(null, null, null, cboAccId, null);
            }

            ColAccId.Visible = false;
            FillBook();
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
            }

            SetAddLessColumns(false);
        }

        /// <summary>
        /// A null sender or a non-empty btnView Tag marks a programmatic view. In that case the
        /// record id comes from ParamCombo item 2, or else from the lowest-numbered voucher of this
        /// mode that matches the branch and the Tag filter. A button click instead opens the
        /// selection list over TblBankMst. After FilterBankMst loads the record, lines whose bill
        /// Status is "C" are shaded light pink.
        /// </summary>
        private async void frmBankEntry_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FillBook();
            string strViewTag = Extension.Tostring(((ToolStripButton)bindingNavigator.Items["btnView"]).Tag).Trim();
            bool lNullClickType = false;
            if (sender is null)
            {
                lNullClickType = true;
            }

            if (strViewTag != "")
            {
                lNullClickType = true;
            }

            if (lNullClickType == true)
            {
                if (this.ParamCombo is not null)
                {
                    this.nSearchId = Extension.ToInt32(this.ParamCombo.Items[2]);
                }
                else
                {
                    using (DataTable dtListViewTable = new DataTable())
                    {
                        string strBranchFilter = "";
                        if (GlobalVars.gnBranchId > 0)
                        {
                            strBranchFilter = strBranchFilter + " And isnull(BankMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId);
                        }

                        // The record buttons' sub-query gets the voucher's Mode inside its closing ")".
                        if (strViewTag != "" && strViewTag.Substring(strViewTag.Length - 1) == ")")
                            strViewTag = strViewTag.Remove(strViewTag.Length - 1) + " And isnull(BankMst.Mode,'') = " + BaseClass.v2c(cMode, "C") + ")";

                        // The btnView Tag text is appended directly to the WHERE clause, so it
                        // must begin with its own "And" condition. Ordering by Voucher makes row 0
                        // the lowest voucher number.
                        string strSql = "Select isnull(BankMst.BankId,0) BankId " + "From " + GlobalVars.gCurDatabase + ".dbo.BankMst " + "Where 1 = 1 " + " And isnull(BankMst.Mode,'') = " + BaseClass.v2c(cMode, "C") + strBranchFilter + strViewTag + " " + "Order By isnull(BankMst.Voucher,0)";
                        BaseClass.FillTable(dtListViewTable, strSql);
                        if (dtListViewTable.Rows.Count > 0)
                        {
                            this.nSearchId = Extension.ToInt32(dtListViewTable.Rows[0]["BankId"]);
                        }
                    }
                }
            }
            else
            {
                var oSelectionList = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', default(Point), null, TblBankMst, null, "", null, true);
                oSelectionList.ShowDialog();
                if (oSelectionList.Result is not null)
                {
                    if (oSelectionList.Result.Count > 0)
                    {
                        this.nSearchId = Extension.ToInt32(oSelectionList.Result[0]["BankId"]);
                    }
                }
            }

            await FilterBankMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            CallFooterTotal();
            if (bindingSource.Current is not null)
            {
                TextAdjBills.Text = Extension.Tostring(((Liabrary.Models.BankMst.BankMst)bindingSource.Current).AdjBills).Trim();
                txtAmount.Tag = Extension.ToDouble(this.txtAmount.Text);
            }

            SetAddLessColumns(true);
            TextCurBal.Enabled = TextBookCurBal.Enabled = TextAddress.Enabled = false;
            cboAccId_SelectedIndexChanged(null, null);
            ColAcEfctTotAdd.Visible = false;
            foreach (DataGridViewRow rowBankDet in grdBankDet.Rows)
            {
                // Setting bindingSourceDet.Position to each grid row index lets the line's
                // BankDet, and its bill status, be read for that row.
                bindingSourceDet.Position = rowBankDet.Index;
                if ((bindingSourceDet.Current is not null) && !rowBankDet.IsNewRow)
                {
                    if (((Liabrary.Models.BankMst.BankDet)bindingSourceDet.Current).AdjBill is not null && Extension.Tostring(((Liabrary.Models.BankMst.BankDet)bindingSourceDet.Current).AdjBill.Status).Trim().ToUpper() == "C")
                    {
                        rowBankDet.DefaultCellStyle.BackColor = Color.LightPink;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the RepHeaders bands over the grid header. Each tuple gives a band row, start and
        /// end columns (-1 meaning 0 or 8), text, style, size, font and the Rest alignment, back
        /// colour and fore colour. A band spans the start cell's width plus the widths of the
        /// following cells up to the end column. Each new band row is shifted down by the height of
        /// the last band drawn. For example, row ids 1, 1, 2 draw two bands at the top and the
        /// third one band-height lower. Out-of-range columns are clamped, with a warning only while
        /// lLoadCompete is false.
        /// </summary>
        [DebuggerNonUserCode()]
        [System.ComponentModel.DefaultValue((string)null)]
        [System.ComponentModel.Category("grdBankDet_Paint")]
        [Description("Paint Method")]
        private void grdBankDet_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (grdBankDet.Columns.Count == 0)
            {
                return;
            }

            bool lCellVisibleAfterPreviousCell = true;
            int nIncY = 0;
            int nRowId = 0;
            int nRowHigh = 0;
            foreach (Tuple<int, int, int, string, enumFontStyle, int, string, Tuple<enumAlign, Color, Color>> item in RepHeaders)
            {
                if (item.Item1 > nRowId && lCellVisibleAfterPreviousCell == false)
                {
                    nIncY += nRowHigh;
                }

                nRowId = item.Item1;
                lCellVisibleAfterPreviousCell = false;
                int nMaxCell = 8;
                int nStartCell = item.Item2;
                int nEndCell = item.Item3;
                if (nStartCell == -1)
                {
                    nStartCell = 0;
                }

                if (nEndCell == -1)
                {
                    nEndCell = nMaxCell;
                }

                if (nStartCell > nMaxCell && lLoadCompete == false)
                {
                    MessageBox.Show("Report Header Start Column out of range." + "\n" + "Starting column is change from " + nStartCell + " To " + 0, "Alert Message!");
                    nStartCell = 0;
                }

                if (nEndCell > nMaxCell && lLoadCompete == false)
                {
                    MessageBox.Show("Report Header End Column out of range." + "\n" + "End column is change from " + nEndCell + " To " + nMaxCell, "Alert Message!");
                    nEndCell = nMaxCell;
                }

                string strHead = item.Item4;

                Rectangle rect = grdBankDet.GetCellDisplayRectangle(nStartCell, -1, false);
                var newStyle = new DataGridViewCellStyle();
                int size = item.Item6;
                string fontName = item.Item7;
                if (item.Item5 == enumFontStyle.Bold)
                {
                    newStyle.Font = new Font(fontName, size, FontStyle.Bold);
                }
                else if (item.Item5 == enumFontStyle.Italics)
                {
                    newStyle.Font = new Font(fontName, size, FontStyle.Italic);
                }
                else
                {
                    newStyle.Font = new Font(fontName, size, FontStyle.Regular);
                }

                int nHeaderHigh = (int)e.Graphics.MeasureString(strHead, newStyle.Font, 0).Height + 5;
                rect.Height = nHeaderHigh;
                int nRectMoreWidth = 0;
                for (int I = nStartCell + 1, loopTo = nEndCell; I <= loopTo; I++)
                    nRectMoreWidth = nRectMoreWidth + grdBankDet.GetCellDisplayRectangle(I, -1, false).Width;
                rect.X = rect.X + 1;
                rect.Y = rect.Y + nIncY + 1;
                rect.Width = rect.Width + nRectMoreWidth - 2;
                nRowHigh = rect.Height;
                using (var backBrush = new SolidBrush(item.Rest.Item2))
                    e.Graphics.FillRectangle(backBrush, rect);
                var sf = BaseClass.SetFormat(item.Rest.Item1);
                using (var foreBrush = new SolidBrush(item.Rest.Item3))
                    e.Graphics.DrawString(strHead, newStyle.Font, foreBrush, rect, sf);
                newStyle.Font.Dispose();
            }
        }

        /// <summary>
        /// On entering an empty ColEntry cell while bills are being adjusted in add or modify mode,
        /// it fills in "Purc" for the payment modes CVP and BVP, and "Sale" for every other mode.
        /// </summary>
        private void grdBankDet_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked | ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (this.txtAdjBill.Text.Trim() == "Y")
            {
                if (nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew | nAddEditMode == (int)ConstantVars.enumAddEditMode.Modify)
                {
                    if (this.grdBankDet.CurrentRow is not null && this.grdBankDet.Columns[e.ColumnIndex].Name == this.ColEntry.Name && Extension.Tostring(this.grdBankDet.CurrentCell.Value).Trim() == "")
                    {
                        if (cMode == "CVP" | cMode == "BVP")
                        {
                            this.grdBankDet.CurrentCell.Value = "Purc";
                        }
                        else
                        {
                            this.grdBankDet.CurrentCell.Value = "Sale";
                        }
                    }
                }
            }
        }
    }
}

/*
 * Handles printing and field checks for the sale invoice form. CallPrint takes each print layout
 * for the form through a print-option dialog. It then sends the chosen invoice range to mail,
 * e-way bill, e-invoice, PDF, WhatsApp or the printer. The before-edit and before-delete handlers
 * read the stored SaleMst row to warn about generated e-invoices and linked records; a confirmed
 * delete of a registered bill is logged in SaleMst_EInvDel. Field handlers check invoice number
 * uniqueness and the customer's black list, debit limit and overdue days, set status from the
 * payment mode, reload customers by area and derive the currency amount. Most handlers return
 * first when the Save or Cancel navigator button is checked.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Transaction.Models.SaleMst;
using Liabrary;
using System.Collections.Generic;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        /// <summary>
        /// Handles each print file name in turn. It reads the default copies and printer from that
        /// layout's row, shows the print-option dialog, builds the print table for the range picked
        /// there, and acts on the dialog's Tag text. An empty file name or a blank or Cancel Tag
        /// returns from the method, so the file names after it are skipped too.
        /// </summary>
        private void CallPrint(object sender)
        {
            // The list can hold several layouts, and each one gets its own dialog and output pass.
            List<string> listfilename = BaseClass.GetPrintFileName(sender, this.Name, base.MenuName, 0, 0);
            foreach (string filename in listfilename)
            {
                DataRow dr = BaseClass.GetFormExcelRow(this.Name, base.MenuName, filename);
                string strdefaultPrinter = "";
                int ncopy = 1;
                // DefPrinter is taken only when DefCopy is positive. A row with DefCopy 0 keeps
                // one copy and an empty printer even when DefPrinter is filled.
                if (dr != null && dr["DefCopy"].ToInt32() > 0)
                {
                    ncopy = dr["DefCopy"].ToInt32();
                    strdefaultPrinter = dr["DefPrinter"].Tostring().Trim();
                }
                if (filename.Equals(""))
                {
                    return;
                }
                int invno = ((SaleMst)bindingSource.Current).InvNo.ToInt32();
                string Invchr = ((SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
                int nbookId = ((SaleMst)bindingSource.Current).BookId.ToInt32();
                string taxtype = cboTaxType.Text.Tostring().Trim();

                // The dialog starts with the form's invoice number as both the from and the to
                // number, so it covers one invoice. Everything after this reads the range, book,
                // agent, group and dates back from the dialog's fields.
                frmPrintOption objfrmPrintOption = new frmPrintOption(sender, txtInvNo.Text.ToInt32(), txtInvNo.Text.ToInt32(), txtInvChr.Text.Trim(), taxtype, ncopy, cboBookId.SelectedValue.ToInt32());
                objfrmPrintOption.ShowDialog();
                // The dialog reports the user's choice as text in Tag, and every later branch
                // compares against that text.
                if (objfrmPrintOption.Tag.Tostring().Trim() == "" || objfrmPrintOption.Tag.Tostring().Trim() == "Cancel")
                {
                    objfrmPrintOption.Dispose();
                    return;
                }
                bool pdf = false;
               
                // Only the Preview choice sets the pdf argument passed to OpenExcelPrint; PDF and
                // the WhatsApp choices leave it false.
                if (objfrmPrintOption.Tag.Tostring().Trim() == "Preview")
                    pdf = true;
                // Printing uses the copy count from the dialog. The layout's DefCopy only seeds
                // the dialog's starting value.
                int ncopy1 = objfrmPrintOption.nCopy;
                int InvNo = objfrmPrintOption.nFInvNo;
                // The table is built for every choice. The Mail branch and the print branch use
                // it; the e-way bill and e-invoice dialogs get the range values directly instead.
                DataTable dt = GetPrintTable(objfrmPrintOption.nFInvNo, objfrmPrintOption.nTInvNo, objfrmPrintOption.cInvChr, objfrmPrintOption.cTaxType, objfrmPrintOption.nAccId, objfrmPrintOption.BillNoStr, objfrmPrintOption.DelvLoadNo, objfrmPrintOption.nBookId, objfrmPrintOption.nAgentId, objfrmPrintOption.nAcGrpId, objfrmPrintOption.FDate, objfrmPrintOption.TDate);
                if (objfrmPrintOption.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus objfrm = new frmeMailStatus(dt, filename,"SaleId");
                    objfrm.ShowDialog();
                    objfrm.Dispose();
                }
                else if (objfrmPrintOption.Tag.Tostring().Trim() == "eWayBill")
                {
                    // After this status dialog closes, the Edit button is disabled whatever the
                    // outcome was.
                    frmeWayBillStatus objfrm = new frmeWayBillStatus(objfrmPrintOption.nFInvNo, objfrmPrintOption.nTInvNo, objfrmPrintOption.cInvChr, objfrmPrintOption.nBookId, filename, "SaleId",this.Code);
                    objfrm.ShowDialog();
                    objfrm.Dispose();
                    // The screen's invoice holds the e-way bill the step stored, so a later save keeps it.
                    SaleMst mstEwb = (SaleMst)bindingSource.Current;
                    foreach (DataRow drEwb in BaseClass.FillTable("Select eBillNo, eBillDt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = @SaleId",
                                 new System.Data.SqlClient.SqlParameter("@SaleId", mstEwb.SaleId.ToInt32())).Rows)
                    {
                        mstEwb.eBillNo = drEwb["eBillNo"].Tostring();
                        mstEwb.eBillDt = drEwb["eBillDt"] as DateTime?;
                    }
                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                }
                else if (objfrmPrintOption.Tag.Tostring().Trim() == "eInvoice")
                {
                    frmeInvoiceBillStatus objfrm = new frmeInvoiceBillStatus(objfrmPrintOption.nFInvNo, objfrmPrintOption.nTInvNo, objfrmPrintOption.cInvChr, objfrmPrintOption.nBookId, filename, "SaleId",this.Code);
                    objfrm.ShowDialog();
                    objfrm.Dispose();
                    // The screen's invoice holds the IRN and acknowledgement the e-invoice step stored.
                    SaleMst mstEInv = (SaleMst)bindingSource.Current;
                    foreach (DataRow drEInv in BaseClass.FillTable("Select eInvoiceIrn, eInvoiceAckNo, eInvoiceAckDt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where SaleId = @SaleId",
                                 new System.Data.SqlClient.SqlParameter("@SaleId", mstEInv.SaleId.ToInt32())).Rows)
                    {
                        mstEInv.eInvoiceIrn = drEInv["eInvoiceIrn"].Tostring();
                        mstEInv.eInvoiceAckNo = drEInv["eInvoiceAckNo"].Tostring();
                        mstEInv.eInvoiceAckDt = drEInv["eInvoiceAckDt"] as DateTime?;
                    }
                    // In add mode (nAddEditMode 1), IsEInvGenrated is set once the e-invoice
                    // dialog has been shown.
                    if (nAddEditMode == 1)
                    {
                         IsEInvGenrated = true;
                    }
                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                }
                else if (dt.Rows.Count > 0)
                {
                    string  BillNoChr = "";
                    // BillNoChr is built from the entry, invoice number and suffix, and is passed
                    // as the last argument of every OpenExcelPrint call below.
                    BillNoChr = BaseClass.PDF_BillNoChr(((SaleMst)bindingSource.Current).Entry.Tostring(), txtInvNo.Text.Tostring().Trim(), txtInvChr.Text.Tostring().Trim());
                    bool isWhatsappInv = false;
                    bool isWhatsappInvSign = false;
                    bool isPdfOrPdfSign = false;
                    bool isPdfWaOrPdfSignFa = false;
                    string MobNo = "";
                    // This test is case-sensitive, while the WA tags below are upper-cased first.
                    // Each tag sets exactly one flag: PDF sets isPdfOrPdfSign, PDFSign sets
                    // isWhatsappInvSign, PDFWA sets isWhatsappInv and PDFSIGNWA sets
                    // isPdfWaOrPdfSignFa.
                    if (objfrmPrintOption.Tag.Tostring().Trim() == "PDF")
                    {
                        isPdfOrPdfSign = true;
                    }
                    if (objfrmPrintOption.Tag.Tostring().Trim() == "PDFSign")
                    {
                        isWhatsappInvSign = true;
                    }
                    else if (objfrmPrintOption.Tag.Tostring().Trim().ToUpper() == "PDFWA" || objfrmPrintOption.Tag.Tostring().Trim().ToUpper() == "PDFSIGNWA")
                    {
                        if (objfrmPrintOption.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                        {
                            isWhatsappInv = true;
                        }
                        else if (objfrmPrintOption.Tag.Tostring().Trim().ToUpper() == "PDFSIGNWA")
                        {
                            isPdfWaOrPdfSignFa = true;
                        }
                        // Only the two WA choices need a number. It comes from the selected
                        // customer row; with no customer selected, a message is shown and the
                        // whole method returns.
                        DataRowView drv = (DataRowView)cboAccId.SelectedItem;
                        if (drv != null)
                        {
                            MobNo = drv["MobNo"].ToString().Trim();
                        }
                        else
                        {
                            MessageBox.Show("Mobile Number not found. ");
                            objfrmPrintOption.Dispose();
                            return;
                        }
                        // A 10-character number gets 91 put in front of it, making 12 characters.
                        // Numbers of any other length are passed on as they are.
                        if (MobNo.Length == 10)
                        {
                            MobNo = "91" + MobNo;
                        }

                        // The agent gets a copy only when lWhatsAppAlert is on, an agent is
                        // selected, that agent has a mobile number and the user answers Yes (No is
                        // the default). That send is a separate OpenExcelPrint call made before
                        // the customer's.
                        DataRowView drv1 = (DataRowView)cboAgentId.SelectedItem;
                        if (lWhatsAppAlert && drv1 != null)
                        {
                            string MobNoAgent = drv1["MobNo"].ToString().Trim();
                            if ((lWhatsAppAlert && MobNoAgent != "") && MessageBox.Show(this, "Send WhatsApp PDF To Agent ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                if (MobNoAgent.Length == 10)
                                {
                                    MobNoAgent = "91" + MobNoAgent;
                                }
                                PrintExcelFile.OpenExcelPrint(dt, filename, "SaleId", pdf, ncopy1, false, "", strdefaultPrinter, true, isPdfOrPdfSign, isWhatsappInv, isWhatsappInvSign,isPdfWaOrPdfSignFa, MobNoAgent, BillNoChr);
                            }
                        }
                    }
                    // The customer output is always produced in this branch, including after an
                    // agent send. For plain print, Preview, PDF and PDFSign, MobNo stays empty.
                    PrintExcelFile.OpenExcelPrint(dt, filename, "SaleId", pdf, ncopy1, false, "", strdefaultPrinter, true, isPdfOrPdfSign, isWhatsappInv, isWhatsappInvSign,isPdfWaOrPdfSignFa, MobNo, BillNoChr);
                }
                else
                {
                    MessageBox.Show("Record Not Found", "Alert Message!");
                }
                objfrmPrintOption.Dispose();
            }
        }
        /// <summary>
        /// Setting e.Cancel stops the form from entering edit mode. The query returns the bill
        /// number as InvNo joined to InvChr with a dash: 125 with suffix A gives 125-A, and a blank
        /// suffix gives 125. It also returns the e-invoice acknowledgement number, blank when none
        /// is stored.
        /// </summary>
        private void frmSaleMst_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (DataTable dtInvNo = new DataTable())
            {
                string strSql = " Select top 1  ltrim(convert(nvarChar(20), SaleMst.InvNo)) + case when ltrim(isnull(SaleMst.InvChr,'')) <> '' then '-' + ltrim(isnull(SaleMst.InvChr, '')) else '' end InvNoChr, isnull(SaleMst.eInvoiceAckNo, '') eInvoiceAckNo " +
                                  " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(SaleMst.SaleId,0) = " + nSearchId.ToString();
                BaseClass.FillTable(dtInvNo, strSql);
                if (nSearchId > 0 && dtInvNo.Rows.Count > 0 && dtInvNo.Rows[0]["eInvoiceAckNo"].Tostring() != "")
                {
                    string qrstrInvNo = dtInvNo.Rows[0]["InvNoChr"].Tostring();
                    // The default button is No, so pressing Enter keeps the form out of edit mode.
                    if (MessageBox.Show(this, "Already generated eInvoice for Bill Number : " + qrstrInvNo + "\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // The item group column is hidden whenever editing starts, even when a later prompt
            // cancels the edit.
            ColItemGrpId.Visible = false;
            if ((bindingSource.Current != null))
            {
                // When other records refer to this sale, the user must confirm. The customer and
                // book combos are then disabled so the linked invoice keeps its account and book.
                if (BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
                {
                    if (MessageBox.Show(this, "Are you sure modify this Invoice ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    cboAccId.Enabled = cboBookId.Enabled = false;
                }
                else
                {
                    if ((!e.Cancel && bindingSource.Current != null))
                    {
                        // With no linked records, only invoices whose mode reads CASH get the
                        // closed-invoice prompt; other modes go straight into editing.
                        if (((cboMode.Text.Tostring().Trim().ToUpper() == "CASH")) && (MessageBox.Show(this, "This invoice has been closed. Modify this ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while the mode combo has focus and the form is in add mode. It writes the
        /// status to both the status combo and the bound SaleMst so the two stay in step: CASH maps
        /// to C, and other cases map to P.
        /// </summary>
        private void cboCashCredit_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboMode.Focused)
            {
                if ((nAddEditMode == 1 && cboMode.Text.Tostring().Trim().ToUpper() == "CASH" && ((SaleMst)bindingSource.Current).Status.Tostring().Trim().ToUpper() != "C"))
                {
                    cboStatus.Text = "C";
                    ((SaleMst)bindingSource.Current).Status = "C";
                }
                else if ((nAddEditMode == 1 && ((SaleMst)bindingSource.Current).Status.Tostring().Trim().ToUpper() != "P"))
                {
                    cboStatus.Text = "P";
                    ((SaleMst)bindingSource.Current).Status = "P";
                }
            }
        }

        /// <summary>
        /// Checks for a duplicate number only when the suffix box has focus and the invoice number
        /// is positive. A match needs the same Entry, Code, InvNo and InvChr on a row with a
        /// different SaleId, so the record being edited never matches itself.
        /// </summary>
        private void txtInvChr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            string strInvChr = ((ZalverioTextBox)sender).Text.Tostring().Trim();
            if ((txtInvChr.Focused && txtInvNo.Text.ToInt32() > 0))
            {
                string strCheck = " And isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C") + " And isnull(InvNo,0) = " + txtInvNo.Text.ToInt32().ToString() + " And isnull(InvChr,'') = " + strInvChr.v2c("C") + " And isnull(SaleId,0) <> " + ((SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                // A blank TaxWise_InvNo counts the same as Y, which makes numbers unique per tax
                // type. For example, number 12 with tax type X does not block number 12 with tax
                // type Y. BookWise_InvNo Y narrows the check further, to the selected book.
                if ((TaxWise_InvNo == "Y" || TaxWise_InvNo.Tostring().Trim() == ""))
                {
                    strCheck += " And isnull(TaxType,'') = " + cboTaxType.Text.Trim().v2c("C");
                }
                if ((BookWise_InvNo == "Y"))
                {
                    strCheck += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                // A non-null result is treated as an existing row. Cancelling the event then keeps
                // focus in the suffix box.
                object valExist = BaseClass.FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(), GlobalVars.gCurDatabase, strCheck);
                if (valExist != null)
                {
                    MessageBox.Show("This number alreay Exists", "Brightline Systems : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Enter or Escape both copy the trimmed remarks into the bound record and move focus to
        /// the Save button, so Escape does not discard the text.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                ((SaleMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void cboDAccId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        private void cboCreditAccId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
        /// <summary>
        /// Currency amount is net amount divided by currency rate, rounded to 2 decimals with
        /// midpoints away from zero. For example, net 1000 at rate 83 gives 12.048… and is stored
        /// as 12.05. A net amount or rate of zero or less gives 0. The record and text box are
        /// written only when the value changes.
        /// </summary>
        private void CalcCurrAmt()
        {
            double dCurrAmt = 0;
            if ((txtNetAmt.Text.ToDouble() > 0 && txtCurrencyRate.Text.ToDouble() > 0))
            {
                dCurrAmt = Math.Round(txtNetAmt.Text.ToDouble() / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }
            if ((((SaleMst)bindingSource.Current).CurrencyAmt.ToDouble() != dCurrAmt))
            {
                ((SaleMst)bindingSource.Current).CurrencyAmt = dCurrAmt;
                txtCurrencyAmt.Text = dCurrAmt.ToDouble().ToString("0.00");
            }
        }
        /// <summary>
        /// Only a change of rate triggers the recalculation here.
        /// </summary>
        private void txtCurrencyRate_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            CalcCurrAmt();
        }
        /// <summary>
        /// Runs only while the customer combo has focus. The checks go in a fixed order: black
        /// list, debit limit, overdue days, then blank name. The first one that cancels stops the
        /// rest. Admin users get Yes/No prompts where other users are blocked outright.
        /// </summary>
        private void cboAccId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboAccId.Focused)
            {
                DataRowView drv = (DataRowView)cboAccId.SelectedItem;
                // The black-list prompt defaults to No, so pressing Enter rejects the customer.
                if (drv != null && (drv["BlackList"].Tostring().Trim().ToUpper() == "Y"))
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }

                }

                // A DrLimit of 0 turns the check off. It compares CurBal as a raw number: with a
                // limit of 50000 and a balance of 62000, non-admins are blocked and admins are
                // asked, with Yes as the default.
                if ((drv != null) && (drv["DrLimit"].ToDouble() > 0 && drv["DrLimit"].ToDouble() < drv["CurBal"].ToDouble()))
                {
                    if (!GlobalVars.IsAdminUser)
                    {
                        MessageBox.Show("Transaction Limit for " + drv["AccName"].Tostring().Trim() + " is " + drv["DrLimit"].ToDouble().ToString("0.00") + "\nPlease Contact your Administrator.", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }

                    if (MessageBox.Show(this, "Transaction Limit for " + drv["AccName"].Tostring().Trim() + " is " + drv["DrLimit"].ToDouble().ToString("0.00") + "\nDo you want to continue ?", "Brightline Systems", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }

                }

                // Takes the customer's pending bills with a positive balance, ordered by date
                // ascending, so row 0 is the oldest. The whole days from that bill to the invoice
                // date are compared with DrLimitDays. A bill exactly 30 days old against a limit
                // of 30 already triggers the check, because the test is less-than-or-equal.
                if ((drv != null) && (drv["DrLimitDays"].ToInt32() > 0))
                {
                    using (DataTable dtTrail = new DataTable())
                    {
                        string strSql = " Select DrAcId,Date,Status,BalAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where isnull(AdjBillMst.Status,'') = 'P'  and isnull(AdjBillMst.BalAmt,0) > 0 "
                                        + " and DrAcId = " + cboAccId.SelectedValue.ToInt32().ToString() + " order by AdjBillMst.Date Asc";
                        BaseClass.FillTable(dtTrail, strSql);
                        if ((dtTrail.Rows.Count > 0))
                        {
                            DateTime invDate = dtTrail.Rows[0]["Date"].ToDateTime();
                            DateTime CurDate = txtInvDt.Text.ToDateTime();
                            TimeSpan tsTotTime = CurDate - invDate;
                            if (drv["DrLimitDays"].ToInt32() <= tsTotTime.Days)
                            {
                                if (!GlobalVars.IsAdminUser)
                                {
                                    MessageBox.Show("Outstanding Invoice is more than " + drv["DrLimitDays"].ToDouble().ToString() + " Days of " + drv["AccName"].Tostring().Trim() + "\nPlease Contact your Administrator.", "Alert Message!");
                                    e.Cancel = true;
                                    return;
                                }

                                if (MessageBox.Show(this, "Outstanding Invoice is more than " + drv["DrLimitDays"].Tostring().Trim() + " Days of " + drv["AccName"].Tostring().Trim() + "\nDo you want to continue ?", "Brightline Systems", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                            }
                        }
                    }
                }

                // This test comes last. An empty selection has already skipped the row-based
                // checks above, since they all need a non-null row.
                if (cboAccId.Text.Tostring() == "")
                {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Reloads the customer combo when the area changes. It keeps only active accounts of the
        /// four listed types, sorted by name, and an area id of 0 lists every area. The query must
        /// keep MobNo, BlackList, DrLimit, DrLimitDays, CurBal and AccName, because CallPrint and
        /// cboAccId_Validating read those columns from the selected row.
        /// </summary>
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboAreaId.Focused)
            {
                int areaId = cboAreaId.SelectedValue.ToInt32();
                int AccId = cboAccId.SelectedValue.ToInt32();
                string strWhere1 = "";
                if (areaId > 0){
                    strWhere1 = " And isnull(AM.AreaId,0) = " + cboAreaId.SelectedValue.ToInt32().ToString();
                }
                DataTable dtAcCode = new DataTable();
                string strSql4 = "select  AM.AccName,AM.AccCode,AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,'') AreaName,CM.CityName, " +
                             "isnull(AgentMst.AccName, '') AgentName," +
                             "isnull(CategoryMst.CategoryName, '') Category, " +
                             "isnull(TransportMst.TransportName, '') TransportName," +
                             "isnull(StationMst.CityName, '') Station, " +
                             "isnull(AcGrpMst.AcGrpName,'') AcGrpName," +
                             "AM.AgentId,isnull(AM.DiscPer,0) DiscPer,isnull(AM.DiscPer1,0) DiscPer1, " +
                             "AM.AccId,isnull(AM.CategoryId,0) CategoryId,isnull(AM.GstNo,'') GstNo,isnull(AM.DueDays,0) DueDays, " +
                             "isnull(AM.NewGstNo,'') NewGstNo,isnull(AM.AcGrpId,0) AcGrpId,isnull(AM.ApplyTcs,'') ApplyTcs,"+
                             "isnull(AM.CurBal,0) CurBal, "+
                             "isnull(Am.CurCrDr,'') CurCrDr, "+
                             "isnull(AM.MobNo,'') MobNo, isnull(AM.IsDnd,'') IsDnd,"+
                             "isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId, " +
                             "isnull(AM.AdharNo,'') AdharNo,AM.PAN as PAN,isnull(AM.AccType,'') AccType, "+
                             "isnull(AM.DrLimit,0) DrLimit,isnull(AM.DrLimitDays,0) DrLimitDays,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, " +
                             "isnull(AM.AccType,'') AccType,isnull(AM.CategoryType,'') CategoryType, " +
                             "isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range " +
                             "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " +
                              " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId " +
                          " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AM.AreaId " +
                              " where AM.AccType in ('COMMON','PURCHASE','SALES','CASH') And isnull(AM.IsActive,'') <> 'N' " + strWhere1 +
                             " order by AM.AccName";

                BaseClass.FillTable(dtAcCode, strSql4);
                cboAccId.DataSource = dtAcCode;
                cboAccId.DisplayMember = "AccName";
                cboAccId.ValueMember = "AccId";
                // The previous AccId is chosen again only when it was positive and the combo's
                // current text is found in the reloaded list.
                if (AccId > 0 && cboAccId.FindString(cboAccId.Text.Trim(), 0) > -1)
                {
                    cboAccId.SelectedValue = AccId;
                }
            }
        }

        /// <summary>
        /// Reads the stored sale row again instead of trusting the bound object. A bill counts as
        /// registered when its invoice and acknowledgement date years are above 1911 and its
        /// acknowledgement number and IRN are both non-empty.
        /// </summary>
        private void frmSaleMst_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if ((bindingSource.Current != null))
            {
                using (DataTable dt = new DataTable())
                {

                    string strSql = "Select * From " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(SaleMst.SaleId,'') = " + ((SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                    BaseClass.FillTable(dt, strSql);
                    if ((dt.Rows.Count > 0))
                    {
                        int SaleId = dt.Rows[0]["SaleId"].ToInt32();
                        string InvChr = dt.Rows[0]["InvChr"].Tostring();
                        int InvNo = dt.Rows[0]["InvNo"].ToInt32();
                        DateTime InvDt = dt.Rows[0]["InvDt"].ToDateTime();
                        string eInvAckNo = dt.Rows[0]["eInvoiceAckNo"].Tostring();
                        DateTime eInvAckDt = dt.Rows[0]["eInvoiceAckDt"].ToDateTime();
                        string eInvIrnNo = dt.Rows[0]["eInvoiceIrn"].Tostring();
                        if (SaleId > 0)
                        {
                            if ((InvChr != "") || (InvNo > 0))
                            {
                                if (InvDt.Year > 1911 && (eInvAckNo != "") && eInvAckDt.Year > 1911 && (eInvIrnNo != ""))
                                {
                                    string strUpdt = "";
                                    // Yes logs the bill in SaleMst_EInvDel, using values from the
                                    // form and the bound record; No cancels the delete. The log
                                    // row is written only when no linked records would cancel
                                    // the delete in the check below.
                                    if (MessageBox.Show(this, "EInvoice already genetared for this Bill ? \n\nBefore Delete this Bill Please Cancel this Bill on your EInvoice Portal.", "Brightline Systems", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        strUpdt = "Insert into " + GlobalVars.gCurDatabase + ".dbo.SaleMst_EInvDel(" +
                                                  " SaleId,InvChr,InvNo,InvDt,eInvoiceAckNo,eInvoiceAckDt,eInvoiceIrn)" +
                                                  "Values(" + ((SaleMst)bindingSource.Current).SaleId.ToInt32().ToString() + "," + txtInvChr.Text.Tostring().v2c("C") + "," + txtInvNo.Text.ToInt32().ToString() + "," +
                                                   txtInvDt.Text.Tostring().v2c("D") + "," + ((SaleMst)bindingSource.Current).eInvoiceAckNo.Tostring().v2c("C") + "," +
                                                  Convert.ToString(((SaleMst)bindingSource.Current).eInvoiceAckDt.ToDateTime()).Tostring().v2c("D") + "," + ((SaleMst)bindingSource.Current).eInvoiceIrn.Tostring().v2c("C") + ")";
                                        if (BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
                                        {
                                            e.Cancel = true;
                                            return;
                                        }
                                        BaseClass.ExecuteSQL(strUpdt);
                                    }
                                    else 
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                            }
                        }

                    }
                }
                // Linked records cancel the delete without a message.
                if (BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
                {
                    e.Cancel = true;
                    return;
                }
                if ((bindingSource.Current != null))
                {
                    // DeleteServiceData runs once no linked data is found.
                    DeleteServiceData();
                }
            }
        }
        /// <summary>
        /// For each new row from RowIndex to RowIndex + RowCount - 1 (index 3 with count 2 covers
        /// rows 3 and 4), this moves bindingSourceDet to the row and fills the unbound cells. The
        /// grid's placeholder new row and rows without a detail object are skipped. Afterwards the
        /// detail position is left on the last added row.
        /// </summary>
        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
            {
                bindingSourceDet.Position = i;

                if (bindingSourceDet.Position > -1 && ((SaleDet)bindingSourceDet.Current != null) && (!grdPurc.Rows[i].IsNewRow))
                {
                    DisplayUnBindFields(i);
                }
            }
        }
    }
}

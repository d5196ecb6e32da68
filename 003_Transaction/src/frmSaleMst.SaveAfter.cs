/*
 * Handles the save-after event of the sales invoice form. It stamps audit fields and stores the
 * bound SaleMst through SalemstService. Unless Code is "DRCT", it then deletes the invoice's
 * earlier journal rows and reposts them from the record in bindingSource.Current. Next it rebuilds
 * the SRVC service rows and can print the invoice and mark it printed. It then asks about SMS and
 * WhatsApp notices for the party and the agent, purges blank SaleDet rows, moves the party's
 * LastEntryDt forward and refreshes rate data and the view. Every step reads values from the
 * record or the form's controls, so it must run after the values have been taken in.
 */
using Liabrary;
using System;
using System.Data;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.SaleMst;
using static Liabrary.BaseClass;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Declared async void so the SMS sends can be awaited without blocking the form. No Task
        /// goes back to the caller, and the code after each await runs only once that send
        /// finishes.
        /// </summary>
        private async void frmSaleMst_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs before any field of Salemst is stamped or saved below.
            UpdateValues();

            // row1 will hold the selected party row and row the selected agent row. Their MobNo
            // and IsDnd columns drive the notices near the end.
            DataRowView row1, row = null;

            // Mode 1 is an add and mode 2 an edit, matching the "Add"/"Edit" text passed to the
            // SMS calls later. Only the matching pair of audit fields is set.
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

            // Create or Edit is chosen by whether SaleId is zero, not by nAddEditMode. After
            // Create, nSearchId takes whatever SaleId then holds.
            if (Salemst.SaleId != 0)
            {
                //Edit
                SalemstService.Edit(Salemst);
            }
            else
            {
                //Add
                SalemstService.Create(Salemst);
                nSearchId = Salemst.SaleId.ToInt32();
            }

            // This runs after Edit has been called. A credit invoice's status is P (pending), as
            // the mode box sets it on Add.
            if ((Salemst != null) && (nAddEditMode == 2))
            {
                if ((txtFinalAmt.Text.ToDouble()) > 0)
                {
                    if (cboMode.Text.Trim().ToString() == "Credit")
                    {
                        cboStatus.SelectedIndex = 0;
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Status = "P";
                    }
                }
            }

            // Defaults to the invoice's AccId. On a CASH invoice it is replaced by the cash
            // account, and every later use of nPartyAccId then sees that account.
            int nPartyAccId = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).AccId.ToInt32();

            // With Code "DRCT", no journal entries or adjustment bills are written. The service
            // rows, printing and notices still follow.
            if (Code != "DRCT")
            {
                // Removing the earlier postings first makes every save rebuild the entries from
                // scratch, so saving an edited invoice again does not double them.
                DeleFromJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, Entry);

                // A positive CreditAccId sends the adjustment bill to that account and adds a
                // transfer entry against the party further down.
                var nCreditAccid = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).CreditAccId.ToInt32();

                // Builds the bill reference. InvChr "A" with InvNo 15 gives "A-15" and the
                // narration "B.No:A-15". A blank InvChr gives just "15".
                string invoiceNo = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
                invoiceNo = invoiceNo + (invoiceNo != "" ? "-" : "");
                invoiceNo = invoiceNo + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32().ToString().Trim();
                string narration = "B.No:" + invoiceNo;

                // For cash sales the party side goes to the id that AddNewAccount returns for CASH
                // A/C. The party name from cboAccId is appended, for example "B.No:A-15-" followed
                // by the displayed name, so the customer still shows in the cash ledger.
                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CASH")
                {
                    nPartyAccId = AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                    narration = narration + "-" + cboAccId.Text.Tostring().Trim();
                }

                // Main posting of FinalAmt. Here the account is passed before BookId, which is the
                // reverse of the tax, round-off and TCS postings below.
                AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, 0, Entry, Code,
                      ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                      ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                     ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                     nPartyAccId,
                     ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                     ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).FinalAmt.ToDouble(),
                     txtRemarks.Text.Trim(), "", "Transaction.frmSaleMst", narration);

                // Each tax amount above zero is posted to its own ledger, but only when
                // lVatAcEffect is set and AddNewAccount returns a positive id. These calls pass
                // BookId before the tax account.
                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TVatAmt.ToDouble() > 0)
                {
                    if (lVatAcEffect == true)
                    {
                        Int32 nVatAccId = AddNewAccount("VAT A/C", "EXPENSE", "P & L EXPENSE", "");
                        if (nVatAccId > 0)
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nVatAccId,
                       ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TVatAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst");
                    }
                }

                // The cess amount goes to the ADDITIONAL VAT A/C ledger under the same conditions
                // as VAT.
                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCessAmt.ToDouble() > 0)
                {
                    if (lVatAcEffect == true)
                    {
                        Int32 nVatAccId = AddNewAccount("ADDITIONAL VAT A/C", "EXPENSE", "P & L EXPENSE", "");
                        if (nVatAccId > 0)
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nVatAccId,
                       ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCessAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst");
                    }
                }

                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TSGstAmt.ToDouble() > 0)
                {
                    // The GST postings also need IsRcm to equal "N" after trimming and
                    // upper-casing. Any other value, blank included, skips all three GST ledgers.
                    if (lVatAcEffect == true && ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")
                    {
                        Int32 nVatAccId = AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                        if (nVatAccId > 0)
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nVatAccId,
                       ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TSGstAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst");
                    }
                }

                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (lVatAcEffect == true && ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")
                    {
                        Int32 nVatAccId = AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                        if (nVatAccId > 0)
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nVatAccId,
                       ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCGstAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst");
                    }
                }

                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                {
                    if (lVatAcEffect == true && ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "N")
                    {
                        Int32 nVatAccId = AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                        if (nVatAccId > 0)
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nVatAccId,
                       ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TIGstAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst");
                    }
                }

                // Posts the gap between FinalAmt and NetAmt plus TCSAmt. With NetAmt 1000.40,
                // TCSAmt 0 and FinalAmt 1000, rnd is about -0.4. Math.Round clears double noise
                // such as -0.39999 before the value is written to RndOffAmt.
                if (lNetAmtRndOff)
                {
                    Int32 nRfdAccId = AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
                    if (nRfdAccId > 0)
                    {
                        double rnd = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).FinalAmt.ToDouble() - ((((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).NetAmt.ToDouble()) + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCSAmt.ToDouble());
                        if (lNetAmtRndOff == true)
                        {
                            rnd = Math.Round(rnd, 2);
                            // The entity has already been saved at this point, so RndOffAmt is
                            // written to the stored row directly with SQL.
                            string str = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set RndOffAmt = " + rnd.ToString() + " where isnull(SaleId,0) = " + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                            BaseClass.ExecuteSQL(str);
                        }
                        // A positive gap passes BookId before the round-off account. A negative
                        // gap is made positive and passes the account first, so the sign decides
                        // the argument order. A gap of exactly zero posts nothing.
                        if (rnd > 0)
                        {
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, //nAutoId
                             0, Entry, Code,
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                            nRfdAccId, rnd, "", "", "Transaction.frmSaleMst", "", "");

                        }
                        else if (rnd < 0)
                        {
                            rnd = Math.Abs(rnd);
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId,
                             0, Entry, Code,
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                            nRfdAccId,
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                            rnd, "", "", "Transaction.frmSaleMst", "", "");
                        }
                    }
                }

                // TCS goes to TCS PAYABLE A/C, created as a liability under SUNDRY CREDITORS FOR
                // OTHERS, with BookId passed first.
                if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCSAmt.ToDouble() > 0)
                {

                    int nRfdAccId = AddNewAccount("TCS PAYABLE A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS", "");
                    if (nRfdAccId > 0)
                    {
                        AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId,
                         0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                        nRfdAccId,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TCSAmt.ToDouble(),
                        "", "", "Transaction.frmSaleMst", "", "");
                    }
                }

                // Unsigned CASH rows from grdAdLs are gathered here and posted once after the
                // loop. For example, two rows on the same cash account for 300 and 200 become a
                // single entry of 500.
                Int32 nCashAccId = 0;
                double nCashAmount = 0;

                // Uses a fixed "S-" prefix and InvNo only, not InvChr. InvNo 15 gives "B.No:
                // S-15".
                string sAnalisysNar = "B.No: S-" + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.Tostring();

                // Rows are skipped unless both the account and the amount are positive. CASH and
                // BANK are treated as receipts only when ColSign is blank; a signed CASH or BANK
                // row falls through to the generic branch.
                foreach (DataGridViewRow Drow in grdAdLs.Rows)
                {
                    double nAmount = Drow.Cells["ColAmount"].Value.ToDouble();
                    Int32 nAccId = Drow.Cells["ColAccId"].Value.ToInt32();
                    string Sign = Drow.Cells["ColSign"].Value.Tostring().Trim();
                    string caption = Drow.Cells["ColCaption"].Value.Tostring().Trim().ToUpper();
                    if ((nAccId > 0) && (caption == "CASH") && (Sign == ""))
                    {
                        // Set even when the row's amount is zero, so the last unsigned CASH row
                        // with an account decides which account receives the summed cash.
                        nCashAccId = nAccId;
                    }

                    if ((nAccId > 0) && (nAmount > 0) && (caption == "CASH") && (Sign == ""))
                    {
                        nCashAmount = nCashAmount + nAmount;
                    }
                    else if ((nAccId > 0) && (nAmount > 0) && (caption == "BANK") && (Sign == ""))
                    {
                        // A bank receipt is posted at once against the invoice's own AccId, not
                        // nPartyAccId, with the literal "S" in the InvChr position.
                        AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, 0,
                            Entry, Code,
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "S",
                            ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                            nAccId, ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).AccId.ToInt32(),
                            nAmount, "", "", "Transaction.frmSaleMst", sAnalisysNar);
                    }
                    else if ((nAccId > 0) && (nAmount > 0))
                    {
                        // A "+" row passes BookId before the row's account. Any other sign passes
                        // the account first, as a deduction would.
                        if (Sign == "+")
                        {
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nAccId,
                        nAmount, "", "", "", "");
                        }
                        else
                        {
                            AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                        nAccId, ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                        nAmount, "", "", "", "");
                        }

                    }
                }

                // Both a cash account and a positive total are needed, so an invoice with no cash
                // rows adds nothing here.
                if ((nCashAccId > 0) && (nCashAmount > 0))
                {
                    AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, 0,
                         Entry, Code,
                         ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "S",
                         ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                         nCashAccId, ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).AccId.ToInt32(),
                         nCashAmount, "", "", "Transaction.frmSaleMst", sAnalisysNar);
                }

                // Only the first row of grdPurc supplies the item for the adjustment bill. An
                // empty grid or a zero ItemId leaves 0.
                Int32 nItemId = 0;
                if ((grdPurc.Rows.Count > 0) && (grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32() > 0))
                {
                    nItemId = grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32();
                }
                // Each total box is looked up by name among the form's direct child controls. A
                // missing box counts as 0, while ColNetPcs and ColFCase are always 0.
                double ColPcs = Controls["TextTotColPcs"] != null ? ((ZalverioTextBox)Controls["TextTotColPcs"]).Text.ToDouble() : 0;
                double ColBox = Controls["TextTotColBox"] != null ? ((ZalverioTextBox)Controls["TextTotColBox"]).Text.ToDouble() : 0;
                double ColPCase = Controls["TextTotcolPCase"] != null ? ((ZalverioTextBox)Controls["TextTotcolPCase"]).Text.ToDouble() : 0;
                double ColNetPcs = 0, ColFCase = 0;
                // With a credit account, both the RCPT bill and a FinalAmt transfer entry use the
                // credit account against nPartyAccId. Otherwise the bill goes to nPartyAccId,
                // which is the cash account on cash invoices.
                if (nCreditAccid > 0)
                {
                    AddToAdjBillMst(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, Entry, Code, "RCPT",
                          ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                          ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                          ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                           nCreditAccid, ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                          ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).FinalAmt.ToDouble(),
                          txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), "", "Transaction.frmSaleMst", ""
                          , nItemId, ColPcs, ColBox, ColPCase, ColNetPcs, ColFCase, 0,
                           ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TAmt.ToDouble(), 0, 0, 0, 0);

                    AddToJournal(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, // int nAutoId,
                        0, Entry, Code,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                         nCreditAccid, nPartyAccId,
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).FinalAmt.ToDouble(),
                        txtRemarks.Text.Trim(), "", "Transaction.frmSaleMst", narration);
                }
                else
                {
                    AddToAdjBillMst(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId, Entry, Code, "RCPT",
                             ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(),
                             ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim(),
                             ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(),
                              nPartyAccId, ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                             ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).FinalAmt.ToDouble(),
                             txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), "", "Transaction.frmSaleMst", ""
                             , nItemId, ColPcs, ColBox, ColPCase, ColNetPcs, ColFCase, 0,
                              ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).TAmt.ToDouble(), 0, 0, 0, 0);
                }

            }



            // Called on every save, before the schedule is rebuilt, even when no schedule is
            // entered on the form.
            DeleteServiceData();
            // txtFormNo gives the number of service entries. It must be numeric and positive, and
            // both dates must fall after the year 2000; earlier dates are treated as not entered.
            if (txtFormNo.Text.IsNumeric() && txtFormNo.Text.ToInt32() > 0)
            {

                if (txtSDate.Text.ToDateTime().Year > 2000)
                {

                    if (txtEDate.Text.ToDateTime().Year > 2000)
                    {

                        string sEntry = "SRVC";
                        string sCode = "SRVC";
                        // Spreads the span evenly. 90 days over 3 entries gives 30 days each.
                        // Math.Round rounds halves to even, so 75 days over 2 entries gives 38 and
                        // 45 days over 2 gives 22. A span of zero or less is left as is.
                        int nDays = BaseClass.DateTimeSpan.CompareDates(txtEDate.Text.ToDateTime(), txtSDate.Text.ToDateTime()).Days;
                        if (nDays > 0)
                        {
                            nDays = Math.Round(nDays / txtFormNo.Text.ToDouble(), 0).ToInt32();
                        }
                        DateTime sStartDate = txtSDate.Text.ToDateTime();
                        // Runs once for each entry, from 0 to count minus 1.
                        for (int n = 0; ((n <= (txtFormNo.Text.ToInt32() - 1))); n = (n + 1))
                        {
                            DateTime startDt = sStartDate.ToDateTime();
                            DateTime dtEnd = (startDt.AddDays(nDays));
                            // The SRVC series number is fetched again on every pass, after the
                            // previous insert, and is limited to the selected book when
                            // BookWise_InvNo is "Y".
                            var strSql1 = " Where isnull(Entry,'') = " + sEntry.v2c("C") + " And isnull(Code,'') = " + sCode.v2c("C");
                            if (BookWise_InvNo == "Y")
                            {
                                strSql1 = strSql1 + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                            }
                            var nInvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", strSql1);

                            Int32 nItemId = 0;
                            Int32 nItemGrpId = 0;

                            // Reads the first grid row's item and looks up its ItemGrpId in
                            // ItemMst. If no row matches, the group stays 0.
                            if ((grdPurc.Rows.Count > 0) && (grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32() > 0))
                            {
                                nItemId = grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32();

                                using (DataTable tblSearch = new DataTable())
                                {
                                    string sqlStr = "select isnull(ItemMst.ItemGrpId,0) ItemGrpId from " + GlobalVars.gCurDatabase + ".dbo.ItemMst Where isnull(ItemId,0) = " + nItemId;
                                    BaseClass.FillTable(tblSearch, sqlStr);
                                    if ((tblSearch.Rows.Count > 0))
                                    {
                                        nItemGrpId = tblSearch.Rows[0]["ItemGrpId"].ToInt32();
                                    }
                                }

                            }

                            // Each service row copies BookId, AccId, the invoice date and the
                            // remarks. IssDt is the end of its interval, and SaleServiceId holds
                            // the parent SaleId, which ties the row to this invoice.
                            var strSql = "insert into " + GlobalVars.gCurDatabase + ".dbo.SaleMst(Entry,Code,BookId,AccId,InvNo,InvDt,ItemId,ItemGrpId,IssDt," +
                                " SaleServiceId,Remarks)" +
                                "values(" + sEntry.v2c("C") + "," + sCode.v2c("C") + "," + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.Tostring().v2c("N") + "," +
                                ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).AccId.Tostring().v2c("N") + "," +
                                nInvNo.ToString() + "," + txtInvDt.Text.Tostring().v2c("D") + "," +
                                nItemId.Tostring().v2c("C") + "," + nItemGrpId.Tostring().v2c("C") + "," + dtEnd.Tostring().v2c("D") + "," +
                                ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.Tostring().v2c("C") + "," + txtRemarks.Text.Tostring().Trim().v2c("C") + ")";

                            BaseClass.ExecuteSQL(strSql);
                            // The next interval starts where this one ends. Starting from day 0
                            // with 30-day steps, the entries fall on day 30, day 60 and day 90.
                            sStartDate = dtEnd;
                        }

                    }


                }

            }


            // The header shows the invoice again, with the number the save gave it (the print reads it).
            bindingSource.ResetBindings(false);

            // Prints only when lPrintAlert is on and the user answers Yes. IsPrint is set to 'Y'
            // after CallPrint returns.
            if ((this.lPrintAlert == true) && (MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
            {
                CallPrint(sender);
                string str = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set IsPrint = 'Y' Where isnull(SaleId,0) = " + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                BaseClass.ExecuteSQL(str);
            }

            // GetSMSMsg picks the add or modify text by mode. If it is empty, only WhatsApp users
            // are warned, and all notices are then skipped because every send below needs a
            // non-empty message.
            var Msg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);
            if (this.lWhatsAppAlert == true && Msg == "")
            {
                System.Windows.Forms.MessageBox.Show("Message Text not Found. Please add in Ctrl + F5.");
            }

            if (this.lWhatsAppAlert == true && Msg != "")
            {
                // The same Msg is used for SMS, so when WhatsApp alerts are on, the SMS text also
                // ends with the company name.
                Msg = Msg + " From : " + GlobalVars.gcCompName;
            }


            row1 = (DataRowView)cboAccId.SelectedItem;
            // The party's SelectedItem must be a DataRowView with MobNo and IsDnd columns. IsDnd
            // is upper-cased before the compare, so "Y" in either case blocks the SMS.
            if (((row1 != null) && (Msg.Trim() != "")))
            {
                var AccMobNo = row1["MobNo"].Tostring().Trim();
                var IsDnd = row1["IsDnd"].Tostring().Trim().ToUpper();
                if (lSMSAlert && (IsDnd != "Y"))
                {
                    if ((MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                    {
                        // The account id passed is nPartyAccId, which is the CASH A/C id on cash
                        // invoices.
                        await OnlineFunc.SendSMS(Msg, AccMobNo, "", nPartyAccId, Entry, Code,
                               ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), (nAddEditMode == 1 ? "Add" : "Edit"),
                                 (nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify));
                    }
                }
            }

            if ((row1 != null) && (Msg.Trim() != ""))
            {
                var AccMobNo = row1["MobNo"].Tostring().Trim();
                // A licence value of "N" returns here. This also skips the agent notices, the
                // SaleDet purge, the LastEntryDt update, the rate refresh and FillViewTable.
                if (GlobalVars.IsWhatsAppLicense == "N") { return; }

                // The missing-number warning shows even when WhatsApp alerts are off.
                if (AccMobNo == "")
                {
                    MessageBox.Show("Customer Mobile Number not found. ");
                }
                if ((lWhatsAppAlert == true && AccMobNo != ""))
                {
                    if ((MessageBox.Show(this, "Send WhatsApp Message ?", "Alert Message!", MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                    {

                        // Only a ten-character number gets "91" in front, making twelve
                        // characters. Numbers of any other length are sent as they are.
                        if (AccMobNo.Length == 10)
                        {
                            AccMobNo = "91" + AccMobNo;

                        }

                        TaxPro.SendWaMsgOnly(AccMobNo, Msg);
                    }

                }

            }


            row = (DataRowView)cboAgentId.SelectedItem;
            var AgentMobNo = ""; var IsDnd1 = "";
            // Agent notices use the same Msg. SMS needs lSMSAlertAgent, a non-empty number and an
            // upper-cased IsDnd other than "Y".
            if (((row != null) && (Msg.Trim() != "")))
            {
                AgentMobNo = row["MobNo"].Tostring().Trim();
                IsDnd1 = row["IsDnd"].Tostring().Trim().ToUpper();
                if (lSMSAlertAgent && (AgentMobNo != "" && IsDnd1 != "Y"))
                {
                    if ((MessageBox.Show(this, "Send SMS To Agent ?", "Alert Message!", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                    {
                        // The agent's SelectedValue becomes the account id recorded for this SMS.
                        await OnlineFunc.SendSMS(Msg, AgentMobNo, "", cboAgentId.SelectedValue.ToInt32(), Entry, Code,
                             ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), (nAddEditMode == 1 ? "Add" : "Edit"),
                              (nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify));
                    }
                }

                // As for the party, a licence value of "N" ends the whole handler here.
                if (GlobalVars.IsWhatsAppLicense == "N") { return; }
                if (lWhatsAppAlert == true && AgentMobNo == "")
                {
                    MessageBox.Show("Agent Mobile Number not found. ");
                }
                if ((lWhatsAppAlert == true && AgentMobNo != ""))
                {
                    // Unlike the other prompts, this one defaults to No (Button2).
                    if ((MessageBox.Show(this, "Send WhatsApp Message To Agent ?", "Alert Message!", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                    {

                        if (AgentMobNo.Length == 10)
                        {
                            AgentMobNo = "91" + AgentMobNo;

                        }
                        TaxPro.SendWaMsgOnly(AgentMobNo, Msg);
                    }

                }

            }

            // The filter has no SaleId condition, so every SaleDet row in the current database
            // whose Rate, Pcs, PCase, Box, Amt and free quantities are all null or zero is deleted, not only this
            // invoice's rows.
            string strDelSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet  Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0 And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
            BaseClass.ExecuteSQL(strDelSql);


            // AccMst is read from the common database, gComDatabase, while the invoice tables use
            // gCurDatabase.
            using (DataTable tblSearch = new DataTable())
            {
                Int32 nPartyId = cboAccId.SelectedValue.ToInt32();
                string sqlStr = "Select LastEntryDt from " + GlobalVars.gComDatabase + ".dbo.AccMst Where isnull(AccId,0) = " + nPartyId;
                BaseClass.FillTable(tblSearch, sqlStr);
                if ((tblSearch.Rows.Count > 0))
                {
                    // LastEntryDt only moves forward: it is updated only when the stored date is
                    // earlier than the invoice date. If no AccMst row is found, nothing changes.
                    if (tblSearch.Rows[0]["LastEntryDt"].ToDateTime() < txtInvDt.Text.ToDateTime())
                    {
                        string strSql = "Update " + GlobalVars.gComDatabase + ".dbo.AccMst set LastEntryDt = " + txtInvDt.Text.Tostring().v2c("D") + " Where isnull(AccId,0) = " + nPartyId;
                        BaseClass.ExecuteSQL(strSql);
                    }
                }

            }

            // Receives the grid's column objects. UpdateRateAppOnField then applies ColRateApp
            // across grdPurc against SaleDet, keyed by SaleDetId.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFBox, ColFCase, ColFPcs, ColMstRate);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "SaleDet", "SaleDetId");

            // Runs last, after all the direct SQL updates above.
            FillViewTable();
        }
    }
}

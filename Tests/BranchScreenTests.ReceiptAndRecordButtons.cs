/*
 * UI tests drive the branch issue and receipt, clearing invoice and job, cash and bank voucher,
 * and production screens the way a user would, by clicking buttons, typing into boxes and grid
 * cells, and picking from lists. Each test opens the test company, clears the tables it checks,
 * and opens the screen from its menu inside a shown MDI parent. The timer from StartAnswering runs
 * while the screens are open and is stopped at the end. Results are checked both on the screen and
 * by SQL on the stored rows, and message box texts are checked through Messages.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    public partial class BranchScreenTests
    {
        /// <summary>
        /// Turns each row into its columns converted to double and joined with ":". For example,
        /// ItemId 7, Pcs 10 and Rate 100 give "7:10:100", and 22.5 stays "22.5", so stored decimals
        /// compare with the expected strings whatever their scale.
        /// </summary>
        static string[] LineText(string cSql)
        {
            return Rows(cSql).AsEnumerable().Select(r => string.Join(":", r.ItemArray.Select(o => Extension.ToDouble(o)))).ToArray();
        }

        /// <summary>
        /// Branch issue (ISSU) entered on the screen: a blank party gives its message; two lines
        /// entered in its grid take the item's rate and GST (SGST and CGST for a party in the
        /// company's state) and work out amount, tax and gross; saved with its number and header
        /// totals, a line's pieces changed and saved again. Branch receipt (RCVD) then takes in
        /// what the issue sent: the issue's lines, picked from its list (From: ISSUE), are saved
        /// with their quantity, rate, tax and the issue line each came from; the receipt is found
        /// again, a line changed (amount and tax worked out again), printed and deleted. A
        /// receipt left without its book gives the book message and saves nothing.
        /// </summary>
        [Fact]
        public void BranchIssueEnteredThenReceived()
        {
            OpenTestCompany();
            // Detail tables are cleared before their masters, receipts before issues.
            foreach (string cTable in new[] { "RcvdDet", "RcvdMst", "IssueDet", "IssueMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
            // The company state is set for this test only and restored in finally, so other tests
            // see the state they had.
            string cCompState = GlobalVars.gcCompState;
            GlobalVars.gcCompState = "GUJARAT";
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    // An item bought in two lines is listed once, with both in its balance.
                    Insert("PurcDet", "PurcId,ItemId,Pcs", "0," + nItem + ",5");
                    Insert("PurcDet", "PurcId,ItemId,Pcs", "0," + nItem + ",7");
                    Form frm = OpenFromMenu(mdi, "Transaction.frmBranchIssue", "ISSU", "mnuBranchIssue");
                    DataRow[] aListed = ((DataTable)((DataGridViewComboBoxColumn)Ctl<DataGridView>(frm, "grdPurc").Columns["ColItemId"]).DataSource).Select("ItemId = " + nItem);
                    Assert.Equal(12d, Extension.ToDouble(Assert.Single(aListed)["BalPcs"]));
                    BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.PurcDet where PurcId = 0");
                    // After Add, blanking cboAccId has to raise the customer message before the
                    // real header is filled in.
                    Click(frm, "btnAdd");
                    Type(frm, "cboAccId", "");
                    Assert.Contains(Messages, m => m.Contains("Customer should not be blank"));
                    Type(frm, "txtSerialDt", "10/06/2025");
                    Type(frm, "txtChlDt", "10/06/2025");
                    Pick(frm, "cboBookId", nBook);
                    Pick(frm, "cboAccId", nParty);
                    Pick(frm, "cboToBranchId", nBranch);
                    DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                    PickItem(grd, 0, nItem);
                    GridType(grd, 0, "ColRateApp", "Pcs");
                    GridType(grd, 0, "ColPcs", 10);
                    PickItem(grd, 1, nItem2);
                    GridType(grd, 1, "ColRateApp", "Pcs");
                    GridType(grd, 1, "ColPcs", 4);
                    Click(frm, "btnSave");

                    DataTable mst = Rows("Select IssueId,SerialNo,Entry,Code,AccId,ToBranchId,TAmt,TGAmt,NetAmt from " + Db + ".dbo.IssueMst");
                    Assert.Equal(1, mst.Rows.Count);
                    int nIssueId = Extension.ToInt32(mst.Rows[0]["IssueId"]);
                    Assert.Equal(1, Extension.ToInt32(mst.Rows[0]["SerialNo"]));
                    Assert.Equal("ISSU", Extension.Tostring(mst.Rows[0]["Entry"]));
                    Assert.Equal(nParty, Extension.ToInt32(mst.Rows[0]["AccId"]));
                    Assert.Equal(nBranch, Extension.ToInt32(mst.Rows[0]["ToBranchId"]));
                    // Expected values: 10 × 100 = 1000 and 4 × 50 = 200 give TAmt 1200. SGST and
                    // CGST of 90 + 90 and 18 + 18 make gross 1180 + 236 = 1416 as NetAmt.
                    Assert.Equal(1200d, Extension.ToDouble(mst.Rows[0]["TAmt"]));
                    Assert.Equal(1416d, Extension.ToDouble(mst.Rows[0]["NetAmt"]));
                    // The same query is reused for the receipt below by swapping IssueDet and the
                    // issue id for RcvdDet and the receipt id.
                    string cIssueLines = "Select ItemId,Pcs,Rate,Amt,SGstAmt,CGstAmt,IGstAmt,GAmt from " + Db + ".dbo.IssueDet where IssueId = " + nIssueId + " order by SrNo";
                    Assert.Equal(new[] { nItem + ":10:100:1000:90:90:0:1180", nItem2 + ":4:50:200:18:18:0:236" }, LineText(cIssueLines));

                    Click(frm, "btnEdit");
                    GridType(grd, 1, "ColPcs", 6);
                    Click(frm, "btnSave");
                    Assert.Equal(new[] { nItem + ":10:100:1000:90:90:0:1180", nItem2 + ":6:50:300:27:27:0:354" }, LineText(cIssueLines));
                    Assert.Equal(1534d, Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + ".dbo.IssueMst where IssueId = " + nIssueId)));
                    frm.Close();

                    // The purchase lines are added again so the receipt screen's item list can be
                    // checked for the same single row, then deleted once more.
                    Insert("PurcDet", "PurcId,ItemId,Pcs", "0," + nItem + ",5");
                    Insert("PurcDet", "PurcId,ItemId,Pcs", "0," + nItem + ",7");
                    frm = OpenFromMenu(mdi, "Transaction.frmBranchRec", "RCVD", "mnuBranchRec");
                    Assert.Single(((DataTable)((DataGridViewComboBoxColumn)Ctl<DataGridView>(frm, "grdPurc").Columns["ColItemId"]).DataSource).Select("ItemId = " + nItem));
                    BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.PurcDet where PurcId = 0");
                    Click(frm, "btnAdd");
                    // Blanking the book on a new receipt must give the book message, and Cancel
                    // must leave RcvdMst empty.
                    Type(frm, "cboBookId", "");
                    Assert.Contains(Messages, m => m.Contains("Sales Book should not be blank"));
                    Click(frm, "btnCancel");
                    Assert.Equal(0, Rows("Select RcvdId from " + Db + ".dbo.RcvdMst").Rows.Count);

                    Click(frm, "btnAdd");
                    Type(frm, "txtSerialDt", "11/06/2025");
                    Pick(frm, "cboBookId", nBook);
                    Pick(frm, "cboAccId", nParty);
                    // nPickRows is set before the screen opens its pick list, here for the issue
                    // list reached through From: ISSUE and later to 1 for View.
                    nPickRows = -1;
                    ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                    // The text is typed and focus moved on with SelectNextControl, as a user
                    // tabbing out would do, and Pump lets the screen finish before Save.
                    cboFrom.Focus();
                    cboFrom.Text = "ISSUE";
                    frm.SelectNextControl(cboFrom, true, true, true, true);
                    Pump(500);
                    Click(frm, "btnSave");

                    DataTable rcvd = Rows("Select RcvdId,Entry,Code,AccId,NetAmt from " + Db + ".dbo.RcvdMst");
                    Assert.Equal(1, rcvd.Rows.Count);
                    int nRcvdId = Extension.ToInt32(rcvd.Rows[0]["RcvdId"]);
                    Assert.Equal("RCVD", Extension.Tostring(rcvd.Rows[0]["Entry"]));
                    Assert.Equal(nParty, Extension.ToInt32(rcvd.Rows[0]["AccId"]));
                    // The receipt takes the edited issue's total of 1534 and, line for line, the
                    // same quantities, rates and taxes.
                    Assert.Equal(1534d, Extension.ToDouble(rcvd.Rows[0]["NetAmt"]));
                    Assert.Equal(LineText(cIssueLines), LineText(cIssueLines.Replace("IssueDet where IssueId = " + nIssueId, "RcvdDet where RcvdId = " + nRcvdId)));
                    // Every issue line is received once: the sorted IssueDetId values of the issue
                    // and of the receipt lines must be the same.
                    Assert.Equal(Rows("Select IssueDetId from " + Db + ".dbo.IssueDet order by IssueDetId").AsEnumerable().Select(r => Extension.ToInt32(r["IssueDetId"])).ToArray(),
                        Rows("Select IssueDetId from " + Db + ".dbo.RcvdDet where RcvdId = " + nRcvdId + " order by IssueDetId").AsEnumerable().Select(r => Extension.ToInt32(r["IssueDetId"])).ToArray());

                    // Add and then Cancel empties the screen, so View has to find the saved
                    // receipt again; two lines must come back.
                    Click(frm, "btnAdd");
                    Click(frm, "btnCancel");
                    nPickRows = 1;
                    Click(frm, "btnView");
                    Pump(500);
                    Assert.Equal(2, Ctl<DataGridView>(frm, "grdPurc").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    Click(frm, "btnEdit");
                    GridType(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColPcs", 5);
                    Click(frm, "btnSave");
                    string cRcvdLines = cIssueLines.Replace("IssueDet where IssueId = " + nIssueId, "RcvdDet where RcvdId = " + nRcvdId);
                    Assert.Equal(new[] { nItem + ":10:100:1000:90:90:0:1180", nItem2 + ":5:50:250:22.5:22.5:0:295" }, LineText(cRcvdLines));
                    Assert.Equal(1475d, Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + ".dbo.RcvdMst where RcvdId = " + nRcvdId)));
                    // The template prints ItemName and Pcs, and the printed text must be the first
                    // line's item and its 10 pieces.
                    string cPrinter = SetPrintTemplate("frmBranchRec", "mnuBranchRec", "RcvdId", "ItemName", "Pcs");
                    Click(frm, "btnPrint");
                    Pump(1000);
                    Assert.Equal("COTTON YARN|10", PrintedText(cPrinter, "frmBranchRec"));

                    // Delete must remove both the receipt and its lines.
                    Click(frm, "btnDelete");
                    Pump(500);
                    Assert.Equal(0, Rows("Select RcvdId from " + Db + ".dbo.RcvdMst").Rows.Count);
                    Assert.Equal(0, Rows("Select RcvdDetId from " + Db + ".dbo.RcvdDet").Rows.Count);
                    frm.Close();
                }
            }
            finally
            {
                // The timer is stopped and the state restored even when an assertion fails.
                answering.Stop();
                GlobalVars.gcCompState = cCompState;
            }
        }

        /// <summary>
        /// Branch receipt (RCVD): after Save the header shows the serial number the save gave the
        /// receipt; the next Add shows the customer and date it carries over into the new receipt.
        /// </summary>
        [Fact]
        public void BranchReceiptShowsItsNumberAndCarriedHeader()
        {
            OpenTestCompany();
            foreach (string cTable in new[] { "RcvdDet", "RcvdMst" })
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo." + cTable);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // Receipts only are cleared here, so the first saved receipt must get number 1.
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchRec", "RCVD", "mnuBranchRec");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Pick(frm, "cboAccId", nParty);
                Type(frm, "txtChlDt", "11/06/2025");
                PickItem(grd, 0, nItem);
                GridType(grd, 0, "ColPcs", 3);
                Click(frm, "btnSave");
                // The header has to show the number the save gave, without reopening the record.
                Assert.Equal("1", Ctl<TextBox>(frm, "txtSerialNo").Text);

                // Right after the next Add, before anything is picked, the party and challan date
                // of the last receipt must already be filled in.
                Click(frm, "btnAdd");
                Assert.Equal(nParty, Extension.ToInt32(Ctl<ComboBox>(frm, "cboAccId").SelectedValue));
                Assert.Equal("11/06/2025", Ctl<Control>(frm, "txtChlDt").Text);
                PickItem(grd, 0, nItem2);
                GridType(grd, 0, "ColPcs", 2);
                Click(frm, "btnSave");
                // The second receipt, saved with nothing re-entered in the header, must get number
                // 2.
                Assert.Equal("2", Ctl<TextBox>(frm, "txtSerialNo").Text);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Clearing invoice: two invoices made from two jobs; the screen opened again brings each
        /// (first and last) with its own job, customer and bill-to, and the second, edited (a line's
        /// amount) and saved, keeps them, with its GST and totals worked out again.
        /// </summary>
        [Fact]
        public void ClearingInvoicesFoundWithTheirJobs()
        {
            ClearingHeads();
            // The jobs are inserted directly as SaleChlnMst rows with Code JOBC, one for each
            // party.
            int nJob1 = Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,BranchId", "'SCHL','JOBC','301','20250610','Export'," + nParty + ",0");
            int nJob2 = Insert("SaleChlnMst", "Entry,Code,InvNo,ChlDt,Mode,AccId,BranchId", "'SCHL','JOBC','302','20250611','Export'," + nOtherParty + ",0");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingInvoice", "JOBI", "mnuJobInvoice");
                // Only the job and the date are entered on each invoice; customer and bill-to must
                // come from the job.
                foreach (int nJob in new[] { nJob1, nJob2 })
                {
                    Click(frm, "btnAdd");
                    Pick(frm, "cboSaleChlnId", nJob);
                    Type(frm, "txtInvDt", "12/06/2025");
                    Click(frm, "btnSave");
                }
                frm.Close();
                // The screen is reopened, so what follows is read back from stored rows rather
                // than left over from entry.
                frm = OpenFromMenu(mdi, "Transaction.frmClearingInvoice", "JOBI", "mnuJobInvoice");
                // Reads a combo's SelectedValue as an integer.
                Func<string, int> Value = cName => Extension.ToInt32(Ctl<ComboBox>(frm, cName).SelectedValue);
                Click(frm, "btnFirst");
                Assert.Equal(new[] { 1, nJob1, nParty, nParty }, new[] { Extension.ToInt32(Ctl<TextBox>(frm, "txtInvNo").Text), Value("cboSaleChlnId"), Value("cboDAccId"), Value("cboAccId") });
                Click(frm, "btnLast");
                Assert.Equal(new[] { 2, nJob2, nOtherParty, nOtherParty }, new[] { Extension.ToInt32(Ctl<TextBox>(frm, "txtInvNo").Text), Value("cboSaleChlnId"), Value("cboDAccId"), Value("cboAccId") });

                Click(frm, "btnEdit");
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 0, "colAmt", 2000);
                Click(frm, "btnSave");
                // The save must not report a blank job, so the job picked for the invoice has to
                // survive Edit.
                Assert.DoesNotContain(Messages, m => m.Contains("Job no cannot be Blank"));
                DataTable inv = Rows("Select SaleChlnId,AccId,DAccId,TAmt,TIGstAmt,NetAmt from " + Db + ".dbo.SaleMst where InvNo = 2");
                Assert.Equal(new[] { nJob2, nOtherParty, nOtherParty, 2000, 360, 2360 }, inv.Rows[0].ItemArray.Select(o => Extension.ToInt32(o)).ToArray());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Cash receipts 1, 2 and 3 for three parties, a cash payment and a bank receipt (each
        /// kind numbers on its own) saved between them: on Cash Receipt opened again |<, >, >, >|,
        /// <, < bring receipts 1, 2, 3, 3, 2, 1, each with its party and amount, and the one
        /// reached is changed and saved; on Bank Receipt the buttons stay on its one voucher.
        /// </summary>
        [Fact]
        public void CashReceiptRecordButtonsKeepToTheirKind()
        {
            OpenTestCompany();
            // BankMst is emptied so each kind's voucher numbers start at 1.
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.BankMst");
            int nCash = Insert("AccMst", "AccName,AccType,IsActive", "'BR CASH','CASH','Y'");
            int nBankBook = Insert("AccMst", "AccName,AccType,IsActive", "'BR BANK','BANK','Y'");
            int nThird = Insert("AccMst", "AccName,AccType,IsActive", "'BR THIRD','SALES','Y'");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                // CVR opens from the cash receive menu, CVP from cash payment, and any other mode
                // from bank receive.
                Func<string, Form> Open = cMode => OpenFromMenu(mdi, "Liabrary.frmBankEntry", cMode, cMode == "CVR" ? "mnuCashReceive" : cMode == "CVP" ? "mnuCashPayment" : "mnuBankReceive");
                // Saving in this order puts a payment and a bank receipt between the cash receipts
                // in BankId order. The bank receipt also needs a cheque number and date.
                foreach (var (cMode, nAcc, cAmt) in new[] { ("CVR", nParty, "101"), ("CVP", nOtherParty, "901"), ("CVR", nOtherParty, "102"), ("BVR", nParty, "902"), ("CVR", nThird, "103") })
                {
                    Form frm = Open(cMode);
                    Click(frm, "btnAdd");
                    Pick(frm, "cboBookId", cMode == "BVR" ? nBankBook : nCash);
                    Pick(frm, "cboAccId", nAcc);
                    Type(frm, "txtDate", "15/06/2025");
                    if (cMode == "BVR")
                    {
                        Type(frm, "txtChqNo", "4455");
                        Type(frm, "txtChqDate", "15/06/2025");
                    }
                    Type(frm, "txtAmount", cAmt);
                    Click(frm, "btnSave");
                    frm.Close();
                }
                // Clicks each button in turn and records voucher, party and amount as
                // "voucher:party:amount".
                Func<Form, string[], string[]> Shown = (frm, aButtons) => aButtons.Select(c =>
                {
                    Click(frm, c);
                    return Ctl<TextBox>(frm, "txtVoucher").Text.Trim() + ":" + Extension.Tostring(Ctl<ComboBox>(frm, "cboAccId").SelectedValue) + ":" + Extension.ToDouble(Ctl<TextBox>(frm, "txtAmount").Text);
                }).ToArray();
                Form frmRec = Open("CVR");
                string[] aRec = { "1:" + nParty + ":101", "2:" + nOtherParty + ":102", "3:" + nThird + ":103" };
                // Only CVR rows are visited, even though CVP and BVR rows lie between them.
                Assert.Equal(new[] { aRec[0], aRec[1], aRec[2], aRec[2], aRec[1], aRec[0] }, Shown(frmRec, new[] { "btnFirst", "btnNext", "btnNext", "btnLast", "btnPrevious", "btnPrevious" }));
                // The last Previous reached receipt 1, so it is the one edited to 111. The table
                // check shows that every other row is untouched and that numbering runs per kind:
                // CVR 1 to 3, CVP 1, BVR 1.
                Click(frmRec, "btnEdit");
                Type(frmRec, "txtAmount", "111");
                Click(frmRec, "btnSave");
                Assert.Equal(new[] { "CVR:1:111", "CVP:1:901", "CVR:2:102", "BVR:1:902", "CVR:3:103" }, Rows("Select Mode,Voucher,Amount from " + Db + ".dbo.BankMst order by BankId").AsEnumerable()
                    .Select(r => Extension.Tostring(r["Mode"]).Trim() + ":" + Extension.ToInt32(r["Voucher"]) + ":" + Extension.ToDouble(r["Amount"])));
                frmRec.Close();
                Form frmBank = Open("BVR");
                // With a single BVR voucher, all four buttons must stay on it.
                Assert.Equal(Enumerable.Repeat("1:" + nParty + ":902", 4), Shown(frmBank, new[] { "btnFirst", "btnNext", "btnPrevious", "btnLast" }));
                frmBank.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Clearing invoice: jobs K-201, K-202 (Import) and K-203 (Export), an invoice from each
        /// (1 I, 2 I, 1 E: each mode numbers on its own); the record buttons pass through all
        /// three, both ways, each with its own job, customer and bill-to.
        /// </summary>
        [Fact]
        public void ClearingInvoiceRecordButtonsReachBothModes()
        {
            ClearingHeads();
            int[] aJob = new[] { "'K-201','Import'," + nParty, "'K-202','Import'," + nOtherParty, "'K-203','Export'," + nParty }
                .Select(c => Insert("SaleChlnMst", "Entry,Code,InvNo,Mode,AccId,ChlDt,BranchId", "'SCHL','JOBC'," + c + ",'20250610',0")).ToArray();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingInvoice", "JOBI", "mnuJobInvoice");
                foreach (int nJob in aJob)
                {
                    Click(frm, "btnAdd");
                    Pick(frm, "cboSaleChlnId", nJob);
                    Type(frm, "txtInvDt", "12/06/2025");
                    Click(frm, "btnSave");
                }
                frm.Close();
                // SaleId order gives 1:I, 2:I, 1:E, and that is the order the buttons must follow.
                string[] aInv = Rows("Select InvNo,InvChr,SaleChlnId,AccId,DAccId from " + Db + ".dbo.SaleMst order by SaleId").AsEnumerable().Select(r => string.Join(":", r.ItemArray.Select(o => Extension.Tostring(o).Trim()))).ToArray();
                Assert.Equal(new[] { "1:I:" + aJob[0] + ":" + nParty + ":" + nParty, "2:I:" + aJob[1] + ":" + nOtherParty + ":" + nOtherParty, "1:E:" + aJob[2] + ":" + nParty + ":" + nParty }, aInv);
                frm = OpenFromMenu(mdi, "Transaction.frmClearingInvoice", "JOBI", "mnuJobInvoice");
                string[] aShown = new[] { "btnFirst", "btnNext", "btnNext", "btnNext", "btnPrevious", "btnPrevious", "btnPrevious", "btnLast" }.Select(c =>
                {
                    Click(frm, c);
                    return string.Join(":", new[] { "txtInvNo", "txtInvChr" }.Select(n => Ctl<TextBox>(frm, n).Text.Trim())
                        .Concat(new[] { "cboSaleChlnId", "cboAccId", "cboDAccId" }.Select(n => Extension.Tostring(Ctl<ComboBox>(frm, n).SelectedValue))));
                }).ToArray();
                // Next on the last invoice and Previous on the first stay where they are: the
                // fourth click repeats aInv[2], the seventh repeats aInv[0], and Last returns to
                // the Export invoice.
                Assert.Equal(new[] { aInv[0], aInv[1], aInv[2], aInv[2], aInv[1], aInv[0], aInv[0], aInv[2] }, aShown);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Clearing job: N-301, N-302 (Import) and N-301 (Export) entered on the screen; opened
        /// again, the record buttons pass through all three, both ways, each with its own number,
        /// Transaction Type and customer; the Export job, edited and saved, takes the change.
        /// </summary>
        [Fact]
        public void ClearingJobRecordButtonsReachBothModes()
        {
            ClearingHeads();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                // N-301 is entered twice, once per mode, and both must save as separate jobs.
                string[] aJob = new[] { "N-301:Import:" + nParty, "N-302:Import:" + nOtherParty, "N-301:Export:" + nOtherParty };
                foreach (string[] a in aJob.Select(c => c.Split(':')))
                {
                    Click(frm, "btnAdd");
                    Type(frm, "cboMode", a[1]);
                    Type(frm, "txtChlDt", "10/06/2025");
                    Type(frm, "txtInvNo", a[0]);
                    Pick(frm, "cboAccId", Extension.ToInt32(a[2]));
                    Click(frm, "btnSave");
                }
                frm.Close();
                // The stored number, mode and party must match what was typed, in entry order.
                Assert.Equal(aJob, Rows("Select InvNo,Mode,AccId from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC' order by SaleChlnId").AsEnumerable().Select(r => string.Join(":", r.ItemArray.Select(o => Extension.Tostring(o).Trim()))).ToArray());
                frm = OpenFromMenu(mdi, "Transaction.frmClearingJob", "JOBC", "mnuJobDetail");
                string[] aShown = new[] { "btnFirst", "btnNext", "btnNext", "btnLast", "btnPrevious", "btnPrevious" }.Select(c =>
                {
                    Click(frm, c);
                    return Ctl<TextBox>(frm, "txtInvNo").Text.Trim() + ":" + Ctl<ComboBox>(frm, "cboMode").Text.Trim() + ":" + Extension.Tostring(Ctl<ComboBox>(frm, "cboAccId").SelectedValue);
                }).ToArray();
                // Browsing follows SaleChlnId order and stops at the ends.
                Assert.Equal(new[] { aJob[0], aJob[1], aJob[2], aJob[2], aJob[1], aJob[0] }, aShown);

                // Last reaches the Export N-301, so only the third job gets the remark and the
                // first two stay blank.
                Click(frm, "btnLast");
                Click(frm, "btnEdit");
                Type(frm, "txtRemarks", "INV 77");
                Click(frm, "btnSave");
                Assert.Equal(new[] { "", "", "INV 77" }, Rows("Select Remarks from " + Db + ".dbo.SaleChlnMst where Code = 'JOBC' order by SaleChlnId").AsEnumerable().Select(r => Extension.Tostring(r[0]).Trim()).ToArray());
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Production: a line's quantity changed in Edit and then cancelled is not what the screen
        /// shows afterwards, nor what the next Edit and Save store.
        /// </summary>
        [Fact]
        public void ProductionEditCancelledIsNotSavedByTheNextEdit()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.ProdDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.ProdMst");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmProdMst", "PROD", "mnuProdMst");
                Click(frm, "btnAdd");
                Type(frm, "txtSerialDt", "10/06/2025");
                Pick(frm, "cboItemGrpId", nGrp);
                Pick(frm, "cboItemId", nProduct);
                Type(frm, "txtNetQty", "250");
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurcChln");
                // One raw-material line: 10 of nItem on screen nScreen, for 250 of the product.
                TypeCell(grd, "colItemId", 0, nItem);
                TypeCell(grd, "ColQty", 0, 10d);
                TypeCell(grd, "ColScreenId", 0, nScreen);
                Click(frm, "btnSave");

                Click(frm, "btnEdit");
                // The quantity is changed to 30 and then cancelled; the grid must show the stored
                // 10 again.
                TypeCell(grd, "ColQty", 0, 30d);
                Click(frm, "btnCancel");
                Assert.Equal(10d, Extension.ToDouble(grd.Rows[0].Cells["ColQty"].Value));
                Click(frm, "btnEdit");
                // Only NetQty changes in the next edit; the stored row must read NetQty 260 with
                // line Qty 10, not 30.
                Type(frm, "txtNetQty", "260");
                Click(frm, "btnSave");
                Assert.Equal("260:10", string.Join(":", Rows("Select NetQty,Qty from " + Db + ".dbo.ProdMst join " + Db + ".dbo.ProdDet on ProdDet.ProdId = ProdMst.ProdId").Rows[0].ItemArray.Select(o => Extension.ToDouble(o))));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Branch issue: on Add, the serial number of an issue already saved is refused with the
        /// number message, whatever the Challan No. box holds.
        /// </summary>
        [Fact]
        public void BranchIssueSerialNoTakenIsRefused()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.IssueDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.IssueMst");
            // Issue number 1, with one line, is stored through the service rather than the screen,
            // so only the screen's number check is tested.
            var mst = new Transaction.Models.IssueMst.IssueMst { Entry = "ISSU", Code = "ISSU", SerialNo = 1, ChlDt = new DateTime(2025, 6, 10), BookId = nBook, AccId = nParty, ToBranchId = nBranch, BranchId = GlobalVars.gnBranchId };
            mst.IssueDet.Add(IssueLine(1, nItem, 10, 100, 0, 5));
            new Transaction.Models.Services.IssueMstService().Create(mst);
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchIssue", "ISSU", "mnuBranchIssue");
                Click(frm, "btnAdd");
                // Messages is cleared after Add so that only the message from typing the taken
                // number counts; the check matches the screen's text as it is written.
                Messages.Clear();
                Type(frm, "txtSerialNo", "1");
                Assert.Contains(Messages, m => m.Contains("This number alreay Exists"));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Branch issue: discount and tax amounts typed on a line before its pieces (no amount
        /// yet) give no endless percentage; once the pieces are typed the line stays numbers.
        /// </summary>
        [Fact]
        public void BranchIssueAmountsTypedBeforeThePiecesKeepTheLineANumber()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmBranchIssue", "ISSU", "mnuBranchIssue");
                Click(frm, "btnAdd");
                Pick(frm, "cboBookId", nBook);
                Pick(frm, "cboAccId", nParty);
                DataGridView grd = Ctl<DataGridView>(frm, "grdPurc");
                PickItem(grd, 0, nItem);
                GridType(grd, 0, "ColRateApp", "Pcs");
                // All seven amount columns are typed as 10 while Pcs is still empty, so the line's
                // amount is still zero when each one is entered.
                string[] aAmts = { "ColDisc1Amt", "ColDisc2Amt", "ColVatAmt", "ColCessAmt", "ColSGstAmt", "ColCGstAmt", "ColIGstAmt" };
                foreach (string cCol in aAmts)
                    GridType(grd, 0, cCol, 10);
                GridType(grd, 0, "ColPcs", 10);
                // Each amount column, its Per column (Amt replaced by Per, e.g. ColSGstAmt becomes
                // ColSGstPer) and ColGAmt must hold a finite number; the column name is the
                // failure message.
                foreach (string cCol in aAmts.Concat(aAmts.Select(c => c.Replace("Amt", "Per"))).Concat(new[] { "ColGAmt" }))
                    Assert.False(double.IsInfinity(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)) || double.IsNaN(Extension.ToDouble(grd.Rows[0].Cells[cCol].Value)), cCol);
                // Cancel discards the unsaved issue before the screen is closed.
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }
    }
}

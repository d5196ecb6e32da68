using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    // The purchase return's job.
    public partial class PurchaseScreenTests
    {
        /// <summary>
        /// Purchase return from the menu: goods going back to the supplier are saved with their
        /// serial number, lines and journal (the supplier debited), found again, a line changed,
        /// printed; a second return under the same number is refused; the return is deleted with
        /// its lines and journal.
        /// </summary>
        [Fact]
        public void PurchaseReturnAddDeleteWithJournal()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcRtnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcRtnMst", "PRTN", "mnuPurcReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nRtnBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                Ctl<TextBox>(frm, "txtSerialNo").Focus();
                Pump(100);
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Line(grd, 0, nItem1, 2, 10);
                Line(grd, 1, nItem2, 1, 25);
                Click(frm, "btnSave");

                DataTable rtn = Rows("Select PurcRtnId,SerialNo from " + cDb + "PurcRtnMst where AccId = " + nSupplier);
                Assert.Equal(1, rtn.Rows.Count);
                int nRtnId = Extension.ToInt32(rtn.Rows[0]["PurcRtnId"]);
                Assert.True(Extension.ToInt32(rtn.Rows[0]["SerialNo"]) > 0);
                Assert.Equal(new[] { nItem1, nItem2 }, Rows("Select ItemId from " + cDb + "PurcRtnDet where PurcRtnId = " + nRtnId + " and isnull(ItemId,0) > 0 order by SrNo").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"])));
                DataTable journal = Rows("Select DrAcId,CrAcId,Amount from " + cDb + "JournalMst where Entry = 'PRTN' and RecordId = " + nRtnId);
                Assert.Contains(journal.AsEnumerable(), r => Extension.ToInt32(r["DrAcId"]) == nSupplier);

                cPickKey = "PurcRtnId";
                nPickId = nRtnId;
                Click(frm, "btnView");
                Pump(500);
                Assert.Equal(2, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Click(frm, "btnEdit");
                GridType(grd, 1, "ColPcs", 2);
                Click(frm, "btnSave");
                Assert.Equal(new[] { 2d, 2d }, Rows("Select Pcs from " + cDb + "PurcRtnDet where PurcRtnId = " + nRtnId + " and isnull(ItemId,0) > 0 order by SrNo").AsEnumerable().Select(r => Extension.ToDouble(r["Pcs"])));

                string cPrinterDir = NewPrintFile("frmPurcRtnMst", "mnuPurcReturn", "SerialNo");
                Click(frm, "btnPrint");
                Pump(1000);
                var printed = Printed(cPrinterDir);
                Assert.Equal(Extension.ToInt32(rtn.Rows[0]["SerialNo"]), printed.Item1);
                Assert.Equal(new[] { "PURC PEN", "PURC BOOK" }, printed.Item2);

                // Another return given the same serial number: leaving the box gives its message,
                // and the return is dropped with nothing saved.
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                var txtSerialNo = Ctl<TextBox>(frm, "txtSerialNo");
                txtSerialNo.Focus();
                Pump(50);
                txtSerialNo.Text = Extension.Tostring(rtn.Rows[0]["SerialNo"]);
                Ctl<ComboBox>(frm, "cboAccId").Focus();
                Pump(100);
                Assert.Contains(Messages, m => m.Contains("This number alreay Exists"));
                Click(frm, "btnCancel");
                Assert.Equal(1, Rows("Select PurcRtnId from " + cDb + "PurcRtnMst where AccId = " + nSupplier).Rows.Count);

                Click(frm, "btnView");
                Pump(500);

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(0, Rows("Select PurcRtnId from " + cDb + "PurcRtnMst where PurcRtnId = " + nRtnId).Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// The supplier's purchase invoice of the lines given (item, pieces, rate) saved through
        /// its screen (nPickId), then a purchase return from the menu taking it From: Bill.
        /// </summary>
        Form ReturnFromBill(Form mdi, params int[][] aLines)
        {
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcMst where isnull(AccId,0) in (0," + nSupplier + ")");
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcRtnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            // The users' grid setting that gives a new line its rate basis ("Per"): the pieces.
            foreach (string cForm in new[] { "frmPurcMst", "frmPurcRtnMst" })
            {
                BaseClass.ExecuteSQL("Delete from " + ComDb + ".dbo.UserFormXml where FormName = '" + cForm + "' and CtrlName = 'grdPurc'");
                BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.UserFormXml (UserId,FormName,CtrlName,XmlData) Values (0,'" + cForm + "','grdPurc','<Grid DefRateAppName=\"ColPcs\"/>')");
            }
            var inv = OpenFromMenu(mdi, "Transaction.frmPurcMst", "PURC", "mnuPurchaseInvoice");
            Click(inv, "btnAdd");
            Ctl<ComboBox>(inv, "cboBookId").SelectedValue = nPurcBook;
            Ctl<ComboBox>(inv, "cboAccId").SelectedValue = nSupplier;
            Ctl<MaskedTextBox>(inv, "txtSerialDt").Text = "18/06/2025";
            Ctl<TextBox>(inv, "txtInvNo").Text = "79";
            for (int i = 0; i < aLines.Length; i++)
                Line(Ctl<DataGridView>(inv, "grdPurc"), i, aLines[i][0], aLines[i][1], aLines[i][2]);
            Click(inv, "btnSave");
            inv.Close();
            nPickId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcId) from " + cDb + "PurcMst where AccId = " + nSupplier));

            var frm = OpenFromMenu(mdi, "Transaction.frmPurcRtnMst", "PRTN", "mnuPurcReturn");
            Click(frm, "btnAdd");
            Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nRtnBook;
            Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
            Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
            cPickKey = "PurcId";
            Type(frm, "cboFromOrdChl", "Bill");
            return frm;
        }

        /// <summary>
        /// Purchase return From: Bill: the supplier's saved invoice picked from the bill list and
        /// its two items from the item list go in as lines with their pieces and rates; the bill
        /// adjusted (Adjust, the return's amount typed against it), the return is saved with its
        /// lines, its journal and the adjustment, which goes into the bill's ReturnAmt (PurcMst
        /// and AdjBillMst, whose balance is less by it); Delete of the return takes it out again.
        /// </summary>
        [Fact]
        public void PurchaseReturnFromBillTakesTheBillsItems()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = ReturnFromBill(mdi, new[] { nItem1, 10, 10 }, new[] { nItem2, 2, 25 });
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(new[] { "10 x 10", "2 x 25" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToDouble(r.Cells["ColPcs"].Value) + " x " + Extension.ToDouble(r.Cells["ColRate"].Value)).OrderBy(c => c));
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Click(frm, "btnSave");

                int nRtnId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcRtnId) from " + cDb + "PurcRtnMst where AccId = " + nSupplier));
                Assert.Equal(new[] { nItem1 + ":10:10", nItem2 + ":2:25" }, Rows("Select ItemId,Pcs,Rate from " + cDb + "PurcRtnDet where PurcRtnId = " + nRtnId + " order by ItemId").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                Assert.Contains(Rows("Select DrAcId from " + cDb + "JournalMst where Entry = 'PRTN' and RecordId = " + nRtnId).AsEnumerable(), r => Extension.ToInt32(r["DrAcId"]) == nSupplier);
                Assert.Equal(new[] { nPickId + ":177" }, Rows("Select PurcId,AdjAmt from " + cDb + "PurcRtnAdjDet where PurcRtnId = " + nRtnId).AsEnumerable().Select(r => Extension.ToInt32(r["PurcId"]) + ":" + Extension.ToDouble(r["AdjAmt"])));
                string cBill = "Select PurcMst.ReturnAmt,AdjBillMst.ReturnAmt,AdjBillMst.Amount - AdjBillMst.BalAmt from " + cDb + "PurcMst join " + cDb + "AdjBillMst on AdjBillMst.RecordId = PurcMst.PurcId and AdjBillMst.Entry = 'PURC' where PurcId = " + nPickId;
                Assert.Equal(new[] { 177d, 177d, 177d }, Rows(cBill).Rows[0].ItemArray.Select(v => Extension.ToDouble(v)));

                Answer = text => DialogResult.Yes;
                Click(frm, "btnDelete");
                Pump(1000);
                Assert.Equal(new[] { 0d, 0d, 0d }, Rows(cBill).Rows[0].ItemArray.Select(v => Extension.ToDouble(v)));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase return From: Bill, adjusted and saved, found again and changed: Edit, From:
        /// Bill chosen again and the bill's items picked again: the lines are still there, and the
        /// return saves with them (not refused, no line lost).
        /// </summary>
        [Fact]
        public void PurchaseReturnEditedFromBillKeepsItsLines()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = ReturnFromBill(mdi, new[] { nItem1, 10, 10 }, new[] { nItem2, 2, 25 });
                int nPurcId = nPickId;
                Ctl<Button>(frm, "btnAdjust").PerformClick();
                GridType(Ctl<DataGridView>(frm, "grdAdjBill"), 0, "ColAdjAmt", Ctl<TextBox>(frm, "txtFinalAmt").Text);
                Click(frm, "btnSave");
                int nRtnId = Extension.ToInt32(BaseClass.ExecScalar("Select max(PurcRtnId) from " + cDb + "PurcRtnMst where AccId = " + nSupplier));

                cPickKey = "PurcRtnId";
                nPickId = nRtnId;
                Click(frm, "btnView");
                Pump(500);
                Click(frm, "btnEdit");
                cPickKey = "PurcId";
                nPickId = nPurcId;
                Type(frm, "cboFromOrdChl", "Bill");
                var grd = Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(new[] { "10 x 10", "2 x 25" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToDouble(r.Cells["ColPcs"].Value) + " x " + Extension.ToDouble(r.Cells["ColRate"].Value)).OrderBy(c => c));
                Click(frm, "btnSave");
                Assert.DoesNotContain(Messages, m => m.Contains("Difference amount must be zero"));
                Assert.Equal(new[] { nItem1 + ":10:10", nItem2 + ":2:25" }, Rows("Select ItemId,Pcs,Rate from " + cDb + "PurcRtnDet where PurcRtnId = " + nRtnId + " order by ItemId").AsEnumerable().Select(r => Extension.ToInt32(r["ItemId"]) + ":" + Extension.ToDouble(r["Pcs"]) + ":" + Extension.ToDouble(r["Rate"])));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Purchase return of an item taxed at GST 40% (20 + 20): saved with the line's amount as
        /// its 40% slab base (gAmt40), as the other slabs keep theirs.
        /// </summary>
        [Fact]
        public void PurchaseReturnKeepsTheGst40Base()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcRtnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cDb + "GstMst where GstName = 'GST 40'")) == 0)
                BaseClass.ExecuteSQL("Insert into " + cDb + "GstMst (GstName,SGSTPer,CGSTPer,IGSTPer,FDate,TDate) Values ('GST 40',20,20,40,'20170701','20991231')");
            int nItem = NewItem(cDb, "PURC CAR", "P40", 1000, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst where GstName = 'GST 40'")));
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                var frm = OpenFromMenu(mdi, "Transaction.frmPurcRtnMst", "PRTN", "mnuPurcReturn");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nRtnBook;
                Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
                Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
                Ctl<TextBox>(frm, "txtSerialNo").Focus();
                Pump(100);
                Line(Ctl<DataGridView>(frm, "grdPurc"), 0, nItem, 2, 1000);
                Click(frm, "btnSave");

                DataTable rtn = Rows("Select TAmt,TSGstAmt,gAmt40 from " + cDb + "PurcRtnMst where AccId = " + nSupplier);
                Assert.Equal(1, rtn.Rows.Count);
                Assert.True(Extension.ToDouble(rtn.Rows[0]["TSGstAmt"]) > 0);
                Assert.Equal(Extension.ToDouble(rtn.Rows[0]["TAmt"]), Extension.ToDouble(rtn.Rows[0]["gAmt40"]));
                frm.Close();
            }
            answering.Stop();
        }

        // A purchase return from the menu, book, supplier and date set, its first line's item
        // picked.
        Form NewReturnLine(Form mdi, int nItemId)
        {
            var frm = OpenFromMenu(mdi, "Transaction.frmPurcRtnMst", "PRTN", "mnuPurcReturn");
            Click(frm, "btnAdd");
            Ctl<ComboBox>(frm, "cboBookId").SelectedValue = nRtnBook;
            Ctl<ComboBox>(frm, "cboAccId").SelectedValue = nSupplier;
            Ctl<MaskedTextBox>(frm, "txtSerialDt").Text = "20/06/2025";
            Ctl<TextBox>(frm, "txtSerialNo").Focus();
            Pump(100);
            PickItem(Ctl<DataGridView>(frm, "grdPurc"), 0, nItemId);
            return frm;
        }

        /// <summary>
        /// A purchase return whose cess amount column keeps its value (formula NOCHANGE) takes
        /// the line's item's special cess as the cess amount, also when a rate or quantity is
        /// typed: an item of special cess 5, rate 100 and 1 piece, carries cess 5, 5% of 100.
        /// </summary>
        [Fact]
        public void PurchaseReturnNoChangeCessTakesTheLinesItem()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            int nItem = NewItem(cDb, "PURC CIGAR", "P05", 100, Extension.ToInt32(BaseClass.ExecScalar("Select max(GstId) from " + cDb + "GstMst where GstName = 'GST 18'")));
            BaseClass.ExecuteSQL("Update " + cDb + "ItemMst set SpCessPer = 5 where ItemId = " + nItem);
            System.Action restore = GridSetting("frmPurcRtnMst", "<Grid DefRateAppName=\"ColPcs\"><Column Name=\"ColCessAmt\" Formula=\"NOCHANGE\"/></Grid>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = NewReturnLine(mdi, nItem);
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    GridType(grd, 0, "ColRate", 100);
                    GridType(grd, 0, "ColPcs", 1);
                    Assert.Equal(new[] { 5d, 5d }, new[] { "ColCessAmt", "ColCessPer" }.Select(c => Extension.ToDouble(grd.Rows[0].Cells[c].Value)));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// The Type cell of a purchase return line (shown by the user's grid setting) takes the
        /// letter of its type code (L or I): the key is not refused.
        /// </summary>
        [Fact]
        public void PurchaseReturnTypeCellTakesALetter()
        {
            OpenTestCompany();
            System.Action restore = GridSetting("frmPurcRtnMst", "<Grid DefRateAppName=\"ColPcs\"><Column Name=\"ColType\" Visible=\"Y\"/></Grid>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = NewReturnLine(mdi, nItem1);
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    grd.Focus();
                    grd.CurrentCell = grd["ColType", 0];
                    grd.BeginEdit(true);
                    var key = new KeyPressEventArgs('L');
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grd.EditingControl, new object[] { key });
                    Assert.False(key.Handled);
                    grd.CancelEdit();
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// A purchase return's print fills the rate-wise VAT columns: a line of 2 pieces at 100
        /// of an item with VAT 5% prints 10 under VatAmt_5.
        /// </summary>
        [Fact]
        public void PurchaseReturnPrintsRateWiseVat()
        {
            OpenTestCompany();
            string cDb = GlobalVars.gCurDatabase + ".dbo.";
            BaseClass.ExecuteSQL("Delete from " + cDb + "PurcRtnMst where isnull(AccId,0) in (0," + nSupplier + ")");
            if (Extension.ToInt32(BaseClass.ExecScalar("Select count(*) from " + cDb + "VatMst where VatPer = 5")) == 0)
                BaseClass.ExecuteSQL("Insert into " + cDb + "VatMst (VatPer,CessPer,FDate,TDate) Values (5,0,'20170101','20991231')");
            int nItem = NewItem(cDb, "PURC OIL", "P06", 100, 0);
            BaseClass.ExecuteSQL("Update " + cDb + "ItemMst set VatId = (Select max(VatId) from " + cDb + "VatMst where VatPer = 5) where ItemId = " + nItem);
            System.Action restore = GridSetting("frmPurcRtnMst", "<Grid DefRateAppName=\"ColPcs\"/>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = NewReturnLine(mdi, nItem);
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    GridType(grd, 0, "ColPcs", 2);
                    GridType(grd, 0, "ColRate", 100);
                    Click(frm, "btnSave");
                    Assert.Equal(10d, Extension.ToDouble(BaseClass.ExecScalar("Select sum(VatAmt) from " + cDb + "PurcRtnDet where ItemId = " + nItem)));

                    string cPrinterDir = NewPrintFile("frmPurcRtnMst", "mnuPurcReturn", "VatAmt_5");
                    Click(frm, "btnPrint");
                    Pump(1000);
                    Assert.Equal(10, Printed(cPrinterDir).Item1);
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }

        /// <summary>
        /// A purchase return line whose discount amount is typed before its quantity and rate
        /// keeps finite figures: 10 pieces at 10 then come to 100 with GST, 118.
        /// </summary>
        [Fact]
        public void PurchaseReturnDiscountAmountTypedFirstKeepsTotalsFinite()
        {
            OpenTestCompany();
            System.Action restore = GridSetting("frmPurcRtnMst", "<Grid DefRateAppName=\"ColPcs\"/>");
            Timer answering = StartAnswering();
            try
            {
                using (var mdi = new Form { IsMdiContainer = true })
                {
                    mdi.Show();
                    var frm = NewReturnLine(mdi, nItem1);
                    var grd = Ctl<DataGridView>(frm, "grdPurc");
                    GridType(grd, 0, "ColDiscAmt", 5);
                    GridType(grd, 0, "ColPcs", 10);
                    GridType(grd, 0, "ColRate", 10);
                    Assert.Equal(118d, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                    Click(frm, "btnCancel");
                    frm.Close();
                }
            }
            finally
            {
                answering.Stop();
                restore();
            }
        }
    }
}

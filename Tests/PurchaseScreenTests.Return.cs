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
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary.Models.BankMst;
using Liabrary.Models.Services;

namespace Liabrary
{
    /// <summary>
    /// The parts of frmBankEntry that none of its other pieces holds: its fields, its
    /// constructor, the handlers its designer wires and the helpers its code calls, written from
    /// those callers.
    /// </summary>
    public partial class frmBankEntry : frmNavigation
    {
        //Property to set searchid
        protected int nSearchId { get; set; }

        //Service layer instance
        protected BankMstService BankmstService = new BankMstService();

        //DataTables
        protected DataTable TblBankMst = new DataTable();

        //Object of model with properties
        protected BankMst Bankmst = new BankMst();

        private BindingSource bindingSourceDet = new BindingSource();

        // Entry is CASH or BANK, Mode is the voucher kind CVP, CVR, BVP or BVR passed by the menu.
        private string cEntry = "";
        private string cMode = "";

        // Rounding of the add/less amounts of a grid row, switched by TextRndOff.
        private bool lBankGrdRndOff;

        // Kept from the last save so the next new voucher starts with the same book, date and
        // bill-adjust answer.
        private int nLastBookId;
        private DateTime LastDate;
        private string LastAdjBill = "";

        // Set once the form has loaded; the grid painter warns about header ranges only before.
        private bool lLoadCompete;

        public frmBankEntry()
        {
            lEntityCore = true;
            InitializeComponent();

            // Shows the bill numbers adjusted by the voucher (BankMst.AdjBills).
            TextAdjBills = new Utility_M.ZalverioTextBox(this.components);
            TextAdjBills.Name = "TextAdjBills";
            TextAdjBills.Enabled = false;
            TextAdjBills.Location = new Point(grpFooter.Right + 8, grpFooter.Top + 8);
            TextAdjBills.Size = new Size(400, 29);
            Controls.Add(TextAdjBills);

            // The voucher's fields as the code reads them back from bindingSource.Current.
            ScreenBinding.Bind(txtVoucher, "Text", bindingSource, "Voucher");
            ScreenBinding.Bind(txtVoucherChr, "Text", bindingSource, "VoucherChr");
            ScreenBinding.Bind(txtSlipNo, "Text", bindingSource, "SlipNo");
            ScreenBinding.Bind(txtDate, "Text", bindingSource, "Date", "dd/MM/yyyy");
            ScreenBinding.Bind(cboBookId, "SelectedValue", bindingSource, "BookId");
            ScreenBinding.Bind(cboAccId, "SelectedValue", bindingSource, "AccId");
            ScreenBinding.Bind(txtChqNo, "Text", bindingSource, "ChqNo");
            ScreenBinding.Bind(txtChqDate, "Text", bindingSource, "ChqDate", "dd/MM/yyyy");
            ScreenBinding.Bind(txtClrDate, "Text", bindingSource, "ClrDate", "dd/MM/yyyy");
            ScreenBinding.Bind(cboChqBankId, "SelectedValue", bindingSource, "ChqBankId");
            ScreenBinding.Bind(txtChqName, "Text", bindingSource, "ChqName");
            ScreenBinding.Bind(txtAmount, "Text", bindingSource, "Amount");
            ScreenBinding.Bind(txtAmountUSD, "Text", bindingSource, "AmountUSD");
            ScreenBinding.Bind(txtAdjAmt, "Text", bindingSource, "AdjAmt");
            ScreenBinding.Bind(txtUnAdjAmt, "Text", bindingSource, "UnAdjAmt");
            ScreenBinding.Bind(txtAdjBill, "Text", bindingSource, "AdjBill");
            ScreenBinding.Bind(txtRemarks, "Text", bindingSource, "Remarks");
            ScreenBinding.Bind(cboCostProId, "SelectedValue", bindingSource, "CostProId");
        }

        private async void frmBankEntry_OnLoadNav(EventArgs e)
        {
            cMode = Extension.Tostring(Param_NewInstance).Trim().ToUpper();
            cEntry = (cMode == "BVP" || cMode == "BVR") ? "BANK" : "CASH";
            switch (cMode)
            {
                case "CVP": this.Text = "Cash Payment"; break;
                case "CVR": this.Text = "Cash Receipt"; break;
                case "BVP": this.Text = "Bank Payment"; break;
                case "BVR": this.Text = "Bank Receipt"; break;
            }

            FillControlCenterArray();

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Bankmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "BankDet";
            grdBankDet.AutoGenerateColumns = false;
            grdBankDet.DataSource = bindingSourceDet;

            FillBook();
            SetAddLessColumns(true);
            FillViewTable();
            await FilterBankMst();
        }

        private void frmBankEntry_Load(object sender, EventArgs e)
        {
            // The user's settings of the screen (print and SMS alerts, book-wise numbering, ...).
            BaseClass.SetFormFromXML(this.Name, this);
            // The record buttons go by the voucher's key: each kind and series letter numbers on its own.
            if (NavigationField.Tostring().Trim() == "") NavigationField = "BankId";
            lLoadCompete = true;
        }

        /// <summary>
        /// Lists the vouchers of this mode (and branch) for the View list; nSearchId is left on the
        /// last one.
        /// </summary>
        private void FillViewTable()
        {
            string strSql = "Select isnull(BankMst.Voucher,0) Voucher,isnull(BankMst.VoucherChr,'') VoucherChr,convert(varchar(10),BankMst.Date,3) Date, " +
                            "isnull(AccMst.AccName,'') AccName,isnull(BankMst.Amount,0) Amount,isnull(BankMst.BankId,0) BankId " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.BankMst " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = BankMst.AccId " +
                            "Where isnull(BankMst.Entry,'') = @Entry And isnull(BankMst.Mode,'') = @Mode " +
                            "And (@BranchId = 0 or isnull(BankMst.BranchId,0) = @BranchId) " +
                            "Order By BankMst.Date,isnull(BankMst.Voucher,0)";
            TblBankMst = BaseClass.FillTable(strSql, new SqlParameter("@Entry", cEntry), new SqlParameter("@Mode", cMode), new SqlParameter("@BranchId", GlobalVars.gnBranchId));
            int nRow = TblBankMst.Rows.Count - 1;
            if (nRow > -1)
            {
                nSearchId = Extension.ToInt32(TblBankMst.Rows[nRow]["BankId"]);
            }
        }

        /// <summary>
        /// Binds the BankMst for nSearchId: zero takes the last listed voucher, a negative id or a
        /// failed load binds a new blank voucher.
        /// </summary>
        protected async Task FilterBankMst()
        {
            if (nSearchId == 0)
            {
                int nRow = TblBankMst.Rows.Count - 1;
                if (nRow > -1)
                {
                    nSearchId = Extension.ToInt32(TblBankMst.Rows[nRow]["BankId"]);
                }
            }
            if (nSearchId > 0)
            {
                Bankmst = await BankmstService.Details(nSearchId);
            }
            if (Bankmst == null || nSearchId < 1)
            {
                Bankmst = new BankMst();
            }

            // The grid lets go of the lines first (bound again below), or Mono's grid, rebuilt for
            // the lines of the voucher bound next, moves to the line position left from these and
            // its CurrencyManager throws "list position" (the screen kept the old voucher).
            grdBankDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSource.DataSource = Bankmst;
            bindingNavigator.BindingSource = bindingSource;
            grdBankDet.DataSource = bindingSourceDet;
            // The lines' rows are filled with their bills as .NET's grid raises RowsAdded for the
            // rows it binds (Mono's raises none for a bound grid).
            if (grdBankDet.Rows.Count > 0)
            {
                grdBankDet_RowsAdded(grdBankDet, new DataGridViewRowsAddedEventArgs(0, grdBankDet.Rows.Count));
            }
        }

        /// <summary>
        /// Fills the book combo with the CASH or BANK accounts of this entry, with the cash limits
        /// that txtAmount_Validated checks.
        /// </summary>
        private void FillBook()
        {
            string strSql = "select AM.AccName BookName,isnull(AM.AccCode,'') Code,isnull(AM.Branch,'') Branch,isnull(AM.IFSC,'') IFSC,isnull(AM.AcNo,'') AcNo, " +
                            "isnull(AM.CurBal,0) CurBal,isnull(AM.CurCrDr,'') CurCrDr,isnull(AM.BookChr,'') BookChr, " +
                            "isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit, AM.AccId BookId " +
                            "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
                            "where AM.AccType = @AccType order by AM.AccName";
            DataTable tbl = BaseClass.FillTable(strSql, new SqlParameter("@AccType", cEntry));
            object oldValue = cboBookId.SelectedValue;
            cboBookId.DataSource = tbl;
            cboBookId.DisplayMember = "BookName";
            cboBookId.ValueMember = "BookId";
            if (oldValue != null)
            {
                cboBookId.SelectedValue = oldValue;
            }
        }

        /// <summary>
        /// The five add/less columns of the grid carry their setting in Tag as [caption, percent,
        /// sign, account id, formula], from the screen's add/less rows for grdBankDet (the user's
        /// settings, BaseClass.SetAddLessGridFromXML). A column without a setting stays hidden; with
        /// no settings at all the columns have none (the grid asks for them).
        /// </summary>
        private void SetAddLessColumns(bool lView)
        {
            DataGridView grdSetting = new DataGridView { AllowUserToAddRows = false };
            foreach (string cCol in new string[] { "ColCaption", "ColPerc", "ColSign", "ColAmount", "ColAccId", "ColFormula", "ColRndOff" })
            {
                grdSetting.Columns.Add(cCol, cCol);
            }
            BaseClass.SetAddLessGridFromXML(this.Name, grdBankDet.Name, grdSetting);
            for (int I = 1; I <= 5; I++)
            {
                DataGridViewColumn colAmt = grdBankDet.Columns["ColFld" + I.ToString() + "Amount"];
                DataGridViewColumn colPerc = grdBankDet.Columns["ColFld" + I.ToString() + "Perc"];
                string[] sLine = null;
                if (I <= grdSetting.Rows.Count)
                {
                    DataGridViewRow row = grdSetting.Rows[I - 1];
                    sLine = new string[] { Extension.Tostring(row.Cells["ColCaption"].Value), Extension.Tostring(row.Cells["ColPerc"].Value), Extension.Tostring(row.Cells["ColSign"].Value), Extension.Tostring(row.Cells["ColAccId"].Value), Extension.Tostring(row.Cells["ColFormula"].Value) };
                    colAmt.HeaderText = sLine[0];
                }
                else if (grdSetting.Rows.Count > 0)
                {
                    // grdBankDet_CellValidated reads all five settings once there are any: a
                    // field past the saved ones adds and takes nothing.
                    sLine = new string[] { "", "", "", "", "" };
                }
                colAmt.Tag = sLine;
                colAmt.Visible = colPerc.Visible = I <= grdSetting.Rows.Count;
                colAmt.ReadOnly = colPerc.ReadOnly = lView;
            }
        }

        /// <summary>
        /// Works out the amount of add/less field nFld on the current row: the row's percent (or
        /// the setting's percent) of the adjusted amount. With neither, the typed amount stays.
        /// </summary>
        private void CalcAmtAsFormula(int nFld, string[] sLine)
        {
            if (grdBankDet.CurrentRow == null || sLine == null)
            {
                return;
            }
            DataGridViewRow row = grdBankDet.CurrentRow;
            double lPerc = Extension.ToDouble(row.Cells["ColFld" + nFld.ToString() + "Perc"].Value);
            if (lPerc == 0)
            {
                lPerc = Extension.ToDouble(sLine[1]);
            }
            if (lPerc > 0)
            {
                double lAmt = Math.Round(Extension.ToDouble(row.Cells[ColAdjAmt.Name].Value) * lPerc / 100, 2, MidpointRounding.AwayFromZero);
                row.Cells["ColFld" + nFld.ToString() + "Amount"].Value = lAmt;
            }
        }

        /// <summary>
        /// The outstanding bills of the voucher's account that grdBankDet's pick list offers (its
        /// Method_For_List): on a "Purc" line the bills to be paid (PMNT, purchases), on a "Sale"
        /// line those to be received (RCPT, sales); a line without entry takes the voucher's kind,
        /// as grdBankDet_CellEnter does. Bills already on the voucher's lines are left out.
        /// </summary>
        private DataTable GetAdjBillList()
        {
            string cLineEntry = Extension.Tostring(grdBankDet.CurrentRow?.Cells[ColEntry.Name].Value).Trim();
            if (cLineEntry == "")
            {
                cLineEntry = (cMode == "CVP" || cMode == "BVP") ? "Purc" : "Sale";
            }
            string strSql = "Select AdjBillMst.AdjBillId, isnull(AdjBillMst.BillNoChr,'') BillNo, convert(varchar(10),AdjBillMst.Date,103) BillDate, " +
                            "isnull(AdjBillMst.Amount,0) BillAmt, isnull(AdjBillMst.Amount,0) - (isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0) + isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0)) NetOsAmt, " +
                            "isnull(AccMst.AccName,'') AccName, AccMst.AccId " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = (case when AdjBillMst.Mode = 'PMNT' then AdjBillMst.CrAcId else AdjBillMst.DrAcId end) " +
                            "Where isnull(AdjBillMst.Mode,'') = @Mode And AccMst.AccId = @AccId " +
                            "And isnull(AdjBillMst.Amount,0) - (isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0) + isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0)) > 0 " +
                            "Order By AdjBillMst.Date, AdjBillMst.AdjBillId";
            DataTable tbl = BaseClass.FillTable(strSql, new SqlParameter("@Mode", cLineEntry.ToUpper() == "PURC" ? "PMNT" : "RCPT"), new SqlParameter("@AccId", Extension.ToInt32(cboAccId.SelectedValue)));
            foreach (DataGridViewRow row in grdBankDet.Rows)
            {
                foreach (DataRow dr in tbl.Select("AdjBillId = " + Extension.ToInt32(row.Cells[ColAdjBillId.Name].Value)))
                {
                    tbl.Rows.Remove(dr);
                }
            }
            return tbl;
        }

        /// <summary>
        /// The bills adjusted by the saved lines of voucher nBankId.
        /// </summary>
        private List<int> VoucherBills(int nBankId)
        {
            DataTable tbl = BaseClass.FillTable("Select distinct AdjBillId From " + GlobalVars.gCurDatabase + ".dbo.BankDet Where BankId = @BankId And isnull(AdjBillId,0) > 0",
                new SqlParameter("@BankId", nBankId));
            return tbl.Rows.Cast<DataRow>().Select(r => Extension.ToInt32(r["AdjBillId"])).ToList();
        }

        /// <summary>
        /// Each bill's received (or paid) amount is what the vouchers' lines adjust against it,
        /// and its balance follows, as AddToAdjBillMst works it out.
        /// </summary>
        private void UpdateAdjBills(IEnumerable<int> aAdjBillIds)
        {
            foreach (int nAdjBillId in aAdjBillIds.Distinct())
            {
                BaseClass.ExecuteNonQuery("Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set RecAmt = (Select isnull(sum(BankDet.AdjAmt),0) From " + GlobalVars.gCurDatabase + ".dbo.BankDet " +
                    "Where BankDet.AdjBillId = @AdjBillId And isnull(BankDet.BankId,0) > 0) Where AdjBillId = @AdjBillId; " +
                    "Update " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Set BalAmt = isnull(Amount,0) - (isnull(PrevRecAmt,0) + isnull(RecAmt,0) + isnull(PrevReturnAmt,0) + isnull(ReturnAmt,0)) Where AdjBillId = @AdjBillId",
                    new SqlParameter("@AdjBillId", nAdjBillId));
            }
        }

        /// <summary>
        /// Shows the current row's bill history below the grid.
        /// </summary>
        private void DisplayFooter()
        {
            TextPrevRecAmt.Text = TextRecAmt.Text = TextRetAmt.Text = TextDueDays.Text = "";
            TextDrNoteAmt.Text = TextCrNoteAmt.Text = TextJvAmt.Text = "";
            if (bindingSourceDet.Current == null || ((BankDet)bindingSourceDet.Current).AdjBill == null)
            {
                grpFooter.Visible = false;
                return;
            }
            var oBill = ((BankDet)bindingSourceDet.Current).AdjBill;
            TextPrevRecAmt.Text = Extension.ToDouble(oBill.PrevRecAmt).ToString("0.00");
            TextRecAmt.Text = Extension.ToDouble(oBill.RecAmt).ToString("0.00");
            TextRetAmt.Text = (Extension.ToDouble(oBill.ReturnAmt) + Extension.ToDouble(oBill.PrevReturnAmt)).ToString("0.00");
            DateTime dBill = Extension.ToDateTime(oBill.Date);
            if (dBill.Year > 1911)
            {
                TextDueDays.Text = ((int)(Extension.ToDateTime(txtDate.Text) - dBill).TotalDays).ToString();
            }
            grpFooter.Visible = true;
        }

        private async void frmBankEntry_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            // A negative id makes FilterBankMst bind a fresh, unsaved voucher.
            nSearchId = -1;
            await FilterBankMst();

            BankMst oBank = (BankMst)bindingSource.Current;
            oBank.Entry = cEntry;
            oBank.Mode = cMode;
            oBank.Date = LastDate.Year > 1911 ? LastDate : DateTime.Today;
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                oBank.BookId = Extension.ToInt32(cboBookId.SelectedValue);
            }
            if (nLastBookId > 0)
            {
                cboBookId.SelectedValue = nLastBookId;
                if (cboBookId.SelectedValue != null)
                {
                    oBank.BookId = nLastBookId;
                }
            }
            oBank.AdjBill = LastAdjBill == "" ? "N" : LastAdjBill;
            bindingSource.ResetBindings(false);

            txtAmount.Tag = 0;
            TextAdjBills.Text = "";
            TextNextSlip.Text = "N";
            TextAddress.Enabled = TextCurBal.Enabled = TextBookCurBal.Enabled = false;
            txtAdjAmt.Enabled = txtUnAdjAmt.Enabled = false;
            DisableGridFields();
            grdBankDet.Enabled = false;
            grpFooter.Visible = false;
            ColAcEfctTotAdd.Visible = false;
            cboBookId.Focus();
        }

        private void frmBankEntry_EditBefore_Click(object sender, CancelEventArgs e)
        {
        }

        private void frmBankEntry_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Removes the voucher, its lines and its journal rows, gives its bills back what it
        /// adjusted, then shows the last voucher left.
        /// </summary>
        private async void frmBankEntry_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            int nBankId = Extension.ToInt32(Bankmst.BankId);
            var aAdjBills = VoucherBills(nBankId);
            await Task.Run(() => { BankmstService.Delete(nBankId); });
            UpdateAdjBills(aAdjBills);
            FillViewTable();
            nSearchId = 0;
            await FilterBankMst();
        }

        private void FrmBankEntry_CancelAfter_Click(object sender, CancelEventArgs e)
        {
        }

        private void txtVoucher_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtVoucher_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
        }

        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (bindingSource.Current != null && nAddEditMode != 0)
            {
                ((BankMst)bindingSource.Current).AccId = Extension.ToInt32(cboAccId.SelectedValue);
            }
        }

        private void txtDate_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the weekday of the voucher date beside it.
        /// </summary>
        private void txtDate_Validated(object sender, EventArgs e)
        {
            DateTime dDate = Extension.ToDateTime(txtDate.Text);
            lblDay.Text = dDate.Year > 1911 ? dDate.DayOfWeek.ToString() : "";
        }

        private void txtChqNo_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtChqNo_Enter(object sender, EventArgs e)
        {
        }

        private void cboAreaId_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With a foreign amount and an exchange rate, the voucher amount is their product.
        /// </summary>
        private void txtAmountUSD_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (bindingSource.Current == null || nAddEditMode == 0) return;
            double lAmountUSD = Extension.ToDouble(txtAmountUSD.Text);
            double lExRate = Extension.ToDouble(txtExRate.Text);
            if (lAmountUSD > 0 && lExRate > 0)
            {
                double lAmount = Math.Round(lAmountUSD * lExRate, 2, MidpointRounding.AwayFromZero);
                ((BankMst)bindingSource.Current).AmountUSD = lAmountUSD;
                ((BankMst)bindingSource.Current).Amount = lAmount;
                txtAmount.Text = lAmount.ToString();
                txtAmount.Tag = lAmount;
                CalcAmt();
            }
        }

        private void txtExRate_Validated(object sender, EventArgs e)
        {
            txtAmountUSD_Validated(sender, e);
        }

        private void TextRndOff_MouseLeave(object sender, EventArgs e)
        {
            lBankGrdRndOff = TextRndOff.Text.Trim().ToUpper() == "Y";
        }

        private void cboBookId_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// A new voucher takes the series letter of the chosen book.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            if (bindingSource.Current == null || nAddEditMode == 0) return;
            ((BankMst)bindingSource.Current).BookId = Extension.ToInt32(cboBookId.SelectedValue);
            DataRowView drBook = cboBookId.SelectedItem as DataRowView;
            if (drBook != null && nAddEditMode == (int)ConstantVars.enumAddEditMode.AddNew)
            {
                txtVoucherChr.Text = Extension.Tostring(drBook["BookChr"]).Trim();
                ((BankMst)bindingSource.Current).VoucherChr = txtVoucherChr.Text;
            }
        }

        private void cboChqBankId_Validated(object sender, EventArgs e)
        {
        }

        private void grdBankDet_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void grdBankDet_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {
        }

        #region [Controls]
        private System.ComponentModel.IContainer components;
        private Utility_M.ZalverioTextBox TextAdjBills;
        private Utility_M.ZalverioTextBox txtVoucher;
        private Utility_M.ZalverioLabel zalverioLabel1;
        private Utility_M.ZalverioLabel zalverioLabel2;
        private Utility_M.ZalverioMultiCombo cboAccId;
        private Utility_M.ZalverioLabel zalverioLabel3;
        private Utility_M.ZalverioLabel zalverioLabel4;
        private Utility_M.ZalverioMaskTextBox txtDate;
        private Utility_M.ZalverioLabel zalverioLabel5;
        private Utility_M.ZalverioTextBox txtSlipNo;
        private Utility_M.ZalverioTextBox txtVoucherChr;
        private Utility_M.ZalverioLabel lblChqno;
        private Utility_M.ZalverioTextBox txtChqNo;
        private Utility_M.ZalverioLabel lblChqDt;
        private Utility_M.ZalverioMaskTextBox txtChqDate;
        private Utility_M.ZalverioMaskTextBox txtClrDate;
        private Utility_M.ZalverioLabel lblClrDate;
        private Utility_M.ZalverioLabel zalverioLabel8;
        private Utility_M.ZalverioTextBox txtAmount;
        private Utility_M.ZalverioLabel zalverioLabel9;
        private Utility_M.ZalverioTextBox txtUnAdjAmt;
        private Utility_M.ZalverioDataGridView grdBankDet;
        private Utility_M.ZalverioComboColumn ColEntry;
        private Utility_M.ZalverioTextBoxColumn ColBillNo;
        private Utility_M.ZalverioTextBoxColumn ColAccName;
        private Utility_M.ZalverioTextBoxColumn ColBillDate;
        private Utility_M.ZalverioTextBoxColumn ColBillAmt;
        private Utility_M.ZalverioTextBoxColumn ColNetOsAmt;
        private Utility_M.ZalverioTextBoxColumn ColDiffAmt;
        private Utility_M.ZalverioTextBoxColumn ColAdjAmt;
        private Utility_M.ZalverioTextBoxColumn ColFld1Perc;
        private Utility_M.ZalverioTextBoxColumn ColFld1Amount;
        private Utility_M.ZalverioTextBoxColumn ColFld2Perc;
        private Utility_M.ZalverioTextBoxColumn ColFld2Amount;
        private Utility_M.ZalverioTextBoxColumn ColFld3Perc;
        private Utility_M.ZalverioTextBoxColumn ColFld3Amount;
        private Utility_M.ZalverioTextBoxColumn ColFld4Perc;
        private Utility_M.ZalverioTextBoxColumn ColFld4Amount;
        private Utility_M.ZalverioTextBoxColumn ColFld5Perc;
        private Utility_M.ZalverioTextBoxColumn ColFld5Amount;
        private Utility_M.ZalverioTextBoxColumn ColStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAdjBillId;
        private Utility_M.ZalverioTextBoxColumn ColAccId;
        private Utility_M.ZalverioTextBoxColumn ColAcEfctTotAdd;
        private Utility_M.ZalverioTextBoxColumn ColTGAmt;
        private Utility_M.ZalverioLabel zalverioLabel10;
        private Utility_M.ZalverioTextBox txtAdjAmt;
        private System.Windows.Forms.GroupBox grpFooter;
        private Utility_M.ZalverioTextBox TextDueDays;
        private System.Windows.Forms.Label label6;
        private Utility_M.ZalverioTextBox TextRetAmt;
        private System.Windows.Forms.Label label5;
        private Utility_M.ZalverioTextBox TextJvAmt;
        private System.Windows.Forms.Label label4;
        private Utility_M.ZalverioTextBox TextCrNoteAmt;
        private System.Windows.Forms.Label label3;
        private Utility_M.ZalverioTextBox TextDrNoteAmt;
        private System.Windows.Forms.Label label2;
        private Utility_M.ZalverioTextBox TextRecAmt;
        private System.Windows.Forms.Label label1;
        private Utility_M.ZalverioTextBox TextPrevRecAmt;
        private System.Windows.Forms.Label lblString;
        private Utility_M.ZalverioTextBox TextNextSlip;
        private Utility_M.ZalverioLabel zalverioLabel11;
        private Utility_M.ZalverioTextBox txtAdjBill;
        private Utility_M.ZalverioLabel zalverioLabel12;
        private Utility_M.ZalverioLabel zalverioLabel6;
        private Utility_M.ZalverioTextBox txtRemarks;
        private Utility_M.ZalverioLabel lblChqBank;
        private Utility_M.ZalverioLabel lblChqName;
        private Utility_M.ZalverioTextBox txtChqName;
        private Utility_M.ZalverioTextBox TextAddress;
        private Utility_M.ZalverioTextBox TextCurBal;
        private Utility_M.ZalverioLabel zalverioLabel13;
        private Utility_M.ZalverioMultiCombo cboBookId;
        private Utility_M.ZalverioMultiCombo cboChqBankId;
        private Utility_M.ZalverioLabel zalverioLabel14;
        private Utility_M.ZalverioTextBox TextBookCurBal;
        private Utility_M.ZalverioLabel lblDay;
        private Utility_M.ZalverioMultiCombo cboAreaId;
        private Utility_M.ZalverioLabel lblArea;
        private Utility_M.ZalverioLabel lblAmountUSD;
        private Utility_M.ZalverioTextBox txtAmountUSD;
        private Utility_M.ZalverioLabel lblExRate;
        private Utility_M.ZalverioTextBox txtExRate;
        private Utility_M.ZalverioTextBox TextRndOff;
        private Utility_M.ZalverioLabel lblRndof;
        private Utility_M.ZalverioMultiCombo cboCostProId;
        private Utility_M.ZalverioLabel lblProject;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Windows.Forms.Padding Margin;
        private System.Drawing.Size MinimumSize;
        #endregion
    }
}

/*
 * Backs a sales-invoice entry form built on a navigation base form, and handles that form's load,
 * add, edit and save events. At load it settles the Entry and Code pair from the launch parameter
 * or from a combo passed to the constructor. It then fills a list of matching invoices for the
 * current branch and binds the latest one through a master binding source, which feeds a detail
 * binding source, which feeds the line grid. The add and edit handlers lock derived fields so the
 * user works mainly on the job, the number and the lines. Before saving, it stamps the header with
 * Entry, Code, book and branch, rejects or renumbers a duplicate invoice number, assigns a number
 * on add, and checks every line. Pressing F8 on the navigator writes the print table's column
 * names into a new spreadsheet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
using System.Threading.Tasks;
using Transaction.Models.Services;
using static Liabrary.BaseClass;

namespace Transaction
{
    public partial class frmClearingInvoice : frmNavigation
    {

        private bool EscapeKey;
        /// <summary>
        /// Account id obtained at load for the sales book and written as BookId on every header
        /// saved by this form.
        /// </summary>
        private int nBookId;

        private IContainer components;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel17;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel lblBESBNo;
        private ZalverioLabel zalverioLabel9;
        private ZalverioLabel zalverioLabel13;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioTextBox txtContainerNo;
        private ZalverioLabel zalverioLabel15;
        private ZalverioTextBox txtContainerSealNo;
        private ZalverioLabel zalverioLabel16;
        private ZalverioTextBox txtDoorDelivery;
        private ZalverioLabel lblBESBDate;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel6;
        private ZalverioTextBox txtWt;
        private ZalverioLabel zalverioLabel3;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel zalverioLabel12;
        private ZalverioTextBox TextGstin;
        private ZalverioLabel zalverioLabel20;
        private ZalverioTextBox txtInvChr;
        private ZalverioLabel zalverioLabel21;
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel22;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioLabel zalverioLabel23;
        private ZalverioMultiCombo cboMode;
        private ZalverioLabel zalverioLabel24;
        private ZalverioTextBox txtTVatAmt;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox TextState;
        private ZalverioLabel zalverioLabel5;
        private ZalverioLabel zalverioLabel11;
        private ZalverioTextBox txtRefName;
        /// <summary>
        /// Line grid bound to bindingSourceDet, so each row edits one SaleDet of the current
        /// header.
        /// </summary>
        private ZalverioDataGridView grdPurc;
        private ZalverioTextBox txtTIGstAmt;
        private ZalverioLabel zalverioLabel34;
        private ZalverioTextBox txtTCGstAmt;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox txtTSGstAmt;
        private ZalverioLabel zalverioLabel46;
        private ZalverioLabel zalverioLabel14;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel18;
        private ZalverioTextBox txtTGAmt;
        private ZalverioTextBox txtTCessAmt;
        private ZalverioLabel zalverioLabel19;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox txtBillNoStr;
        private ZalverioMultiCombo cboSaleChlnId;
        private ZalverioMultiCombo cboDAccId;
        private ZalverioLabel zalverioLabel36;
        private ZalverioTextBox TextBillToState;
        private ZalverioLabel zalverioLabel4;
        private ZalverioTextBox TextAddress;
        private ZalverioLabel zalverioLabel27;
        private ZalverioComboColumn ColSAC;
        private ZalverioTextBoxColumn ColDeliveryAt;
        private ZalverioComboColumn ColItemId;
        private ZalverioTextBoxColumn colAmt;
        private ZalverioComboColumn ColGstItemId;
        private ZalverioTextBoxColumn ColSGstPer;
        private ZalverioTextBoxColumn ColSGstAmt;
        private ZalverioTextBoxColumn ColCGstPer;
        private ZalverioTextBoxColumn ColCGstAmt;
        private ZalverioTextBoxColumn ColIGstPer;
        private ZalverioTextBoxColumn ColIGstAmt;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBox txtRndOff;
        private ZalverioLabel zalverioLabel25;
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox TextERIRNo;

        /// <summary>
        /// Sets the base flag lEntityCore before the controls are built; with no combo, Entry and
        /// Code come only from Param_NewInstance at load.
        /// </summary>
        public frmClearingInvoice()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// The combo's first two items later override Entry and Code, and its presence makes load
        /// open the view dialog and focus Edit.
        /// </summary>
        public frmClearingInvoice(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }

        /// <summary>
        /// Detail source chained to bindingSource with DataMember SaleDet, so the grid always shows
        /// the lines of the header that is current.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Built in code rather than by the designer, then hidden and added to Controls during
        /// load.
        /// </summary>
        ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();

        /// <summary>
        /// Entry and Code filter every list, numbering and duplicate query and are written onto
        /// each saved header.
        /// </summary>
        string Entry = "";
        string Code = "";

        /// <summary>
        /// Filled from the branch's Remarks when editing with a bill-to account selected.
        /// </summary>
        string Remarks = "";

        /// <summary>
        /// SaleId to load next: 0 means take the last row of TblSaleMst, and a negative value (set
        /// on add) forces a blank model.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Overwritten with the invoice date just before values are updated on save.
        /// </summary>
        DateTime LastDate = System.DateTime.Now;

        protected SaleMstService SalemstService = new SaleMstService();
        /// <summary>
        /// Invoice list ordered by job date then job number, so its last row is treated as the
        /// latest record.
        /// </summary>
        protected DataTable TblSaleMst = new DataTable();

        /// <summary>
        /// Salemst is the bound header; Saledet is the single blank line attached when no record is
        /// loaded.
        /// </summary>
        protected Models.SaleMst.SaleMst Salemst = new Models.SaleMst.SaleMst();
        protected Models.SaleMst.SaleDet Saledet = new Models.SaleMst.SaleDet();


        /// <summary>
        /// Order matters: Entry and Code must be final before FillViewTable, whose query filters on
        /// them, and FilterSaleMst needs that table to choose the latest SaleId.
        /// </summary>
        private async void frmClearingInvoice_OnLoadNav(EventArgs e)
        {
            Entry = "SALE";
            Code = Param_NewInstance.Tostring();
            if (Code == "JOPN")
            {
                Text = "Job Invoice Opening";
            }
            // With a combo, its items replace the defaults, and an empty launch parameter is
            // filled with the resolved Code.
            if (ParamCombo != null)
            {
                Entry = ParamCombo.Items[0].Tostring().Trim();
                Code = ParamCombo.Items[1].Tostring().Trim();
                if (Param_NewInstance.Tostring().Trim() == "")
                {
                    Param_NewInstance = Code;
                }
            }
            FillControlCenterArray();
            // Attaches the F8 template export to the navigator.
            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);
            FillViewTable();
            await FilterSaleMst();
        }

        /// <summary>
        /// On F8, after a confirm that defaults to No, only the column layout of GetPrintTable is
        /// used. Each name is wrapped in # and passed with a counter j that starts at 1 as the
        /// first position argument and 1 as the second. For example, columns SaleId and InvNo give
        /// "#SaleId#" at (1,1) and "#InvNo#" at (2,1). Other keys do nothing here.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F8 == e.KeyCode)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable dt = GetPrintTable(0, 0, "", "", "");
                    ExcelReport book = new ExcelReport(false, "", 1);
                    int total = dt.Rows.Count;
                    int j = 1;
                    foreach (DataColumn ColName in dt.Columns)
                    {
                        string ColumnName = "#" + ColName.ColumnName + "#";
                        book.addData(j, 1, ColumnName, null, enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        j = j + 1;
                    }
                    book.Open();
                }
                return;

            }
        }


        private void frmClearingInvoice_Load(object sender, EventArgs e)
        {
            // Two literal rows supply the tax types, with the same text serving as both value and
            // display.
            string Str = " Select 'Regular' as DefInvType Union All Select 'SEZ Supplies Without Payment' as DefInvType";
            DataTable TblLic = new DataTable();
            FillTable(TblLic, Str);
            cboTaxType.DataSource = TblLic;
            cboTaxType.ValueMember = "DefInvType";
            cboTaxType.DisplayMember = "DefInvType";
            nBookId = AddNewAccount("SALES A/C", "SALES BOOK", "TRADING INCOME", "");
            TextDrivMobNo.Name = "TextDrivMobNo";
            TextDrivMobNo.Visible = false;
            Controls.Add(TextDrivMobNo);
            // The grid layout is loaded before the footer is created and before the form layout is
            // applied.
            SetGridFromXML(Name, grdPurc.Name, grdPurc);
            CreateFooter(this, grdPurc);
            SetFormFromXML(Name, this);
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
            // When opened with a combo, load goes straight to the view dialog and then puts focus
            // on Edit instead of Add.
            if (ParamCombo != null)
            {
                frmClearingInvoice_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }
        }
        /// <summary>
        /// Lists invoices for the current Entry, Code and branch, joining the job record, the
        /// bill-to and customer accounts (AccMst twice, once as DAccMst) and the bill-to account's
        /// state; isnull turns missing values into '' or 0 for display.
        /// </summary>
        private void FillViewTable()
        {
            string str = "Select isnull(SaleChlnMst.InvNo,'') JobNo,SaleMst.ChlDt JobDate, isnull(SaleMst.InvNo,0) BillNo," +
                        "SaleMst.InvDt BillDt,isnull(SaleMst.Mode,'') TranType, isnull(AccMst.AccName,'') BillTo," +
                        "isnull(DAccMst.AccName,'') Customer,isnull(StateMst.StateName,'') State, isnull(SaleMst.ContainerNo,'') MAWBNo, " +
                        "isnull(SaleMst.ContainerSealNo,'') HAWBNo, isnull(SaleMst.CurrencyAmt,0) InvoiceFCAmt, isnull(SaleMst.TVatAmt,0) InvoiceINRAmt, " +
                        "isnull(SaleMst.SaleId,0) SaleId,isnull(SaleMst.SaleChlnId,0) SaleChlnId " +
                        "From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleMst.SaleChlnId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst on DAccMst.AccId = SaleMst.DAccId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                        "Where isnull(SaleMst.Entry,'') = " + v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + v2c(Code, "C") +
                        " And isnull(SaleMst.BranchId,0) = " + GlobalVars.gnBranchId.ToString() +
                        " Order By SaleMst.ChlDt, isnull(SaleMst.InvNo,'') ";
            FillTable(TblSaleMst, str);
            // An empty table gives -1, which leaves nSearchId unchanged.
            int nRow = TblSaleMst.Rows.Count - 1;
            if (nRow > -1)
            {
                nSearchId = TblSaleMst.Rows[nRow]["SaleId"].ToInt32();
            }
        }

        /// <summary>
        /// Picks the record to show: nSearchId 0 falls back to the last list row, and a positive id
        /// is loaded through the service. A null result or an id below 1 yields a fresh header with
        /// one blank line. For example, add sets -1, which skips both lookups and produces the
        /// blank model.
        /// </summary>
        protected async Task FilterSaleMst()
        {
            if (nSearchId == 0)
            {
                int nRow = TblSaleMst.Rows.Count - 1;
                if (nRow > -1)
                {
                    nSearchId = TblSaleMst.Rows[nRow]["SaleId"].ToInt32();
                }
            }
            if (nSearchId > 0)
            {
                Salemst = await SalemstService.Details(nSearchId);
            }
            if (Salemst == null || nSearchId < 1)
            {
                Salemst = new Models.SaleMst.SaleMst();
                Saledet = new Models.SaleMst.SaleDet();
                Salemst.SaleDet.Add(Saledet);
            }
            // Positions are cleared before rebinding. The detail source is then pointed at the
            // master with member SaleDet so that it follows the new header, and the grid layout is
            // reapplied after the grid gets its new source.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleDet";
            grdPurc.DataSource = bindingSourceDet;
            SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
        }

        //----Model And Service Part-----//
        private async void frmClearingInvoice_InsertAfter_Click(object sender, CancelEventArgs e)
        {

            (bindingNavigator.Items["btnSave"] as ToolStripButton).Checked = false;
            // A negative id makes FilterSaleMst bind an empty header with one blank line.
            nSearchId = -1;
            await FilterSaleMst();
            cboMode.Enabled = false;
            txtInvChr.ReadOnly = true;
            // On add, the mode, suffix and ERIR fields are locked, and the percentage and GST
            // gross columns are hidden.
            TextERIRNo.Enabled = ColCGstPer.Visible = ColSGstPer.Visible = ColIGstPer.Visible = ColGstGAmt.Visible = false;
            txtChlDt.ReadOnly = TextAddress.ReadOnly = TextState.ReadOnly = TextBillToState.ReadOnly = TextGstin.ReadOnly = txtDoorDelivery.ReadOnly = txtCurrencyAmt.ReadOnly = txtTVatAmt.ReadOnly = txtTCessAmt.ReadOnly = true;
            // Removing tab stops sends Tab only through the fields the user is expected to type.
            cboMode.TabStop = cboAccId.TabStop = cboHasteId.TabStop = cboTransportId.TabStop = txtChlDt.TabStop = TextAddress.TabStop = TextState.TabStop = TextBillToState.TabStop = TextGstin.TabStop = txtDoorDelivery.TabStop = txtCurrencyAmt.TabStop = txtTVatAmt.TabStop = txtTCessAmt.TabStop = false;
            CallFooterTotal();
            // The job is entered first on a new invoice.
            cboSaleChlnId.Focus();
        }

        private void frmClearingInvoice_EditAfter_Click(object sender, CancelEventArgs e)
        {
            // On edit, the job combo is disabled so an existing invoice keeps its job.
            TextERIRNo.Enabled = cboMode.Enabled = false;
            txtInvChr.ReadOnly = true;
            cboSaleChlnId.Enabled = false;
            ColCGstPer.Visible = ColSGstPer.Visible = ColIGstPer.Visible = ColGstGAmt.Visible = false;
            // This chained assignment sets Enabled to true on the account, haste and transport
            // combos and ReadOnly to true on the text fields; the next line removes all of them
            // from the tab order.
            cboAccId.Enabled = cboHasteId.Enabled = cboTransportId.Enabled = txtChlDt.ReadOnly = TextState.ReadOnly = TextBillToState.ReadOnly = TextGstin.ReadOnly = txtDoorDelivery.ReadOnly = txtCurrencyAmt.ReadOnly = txtTVatAmt.ReadOnly = txtTCessAmt.ReadOnly = true;
            cboMode.TabStop = cboAccId.TabStop = cboHasteId.TabStop = cboTransportId.TabStop = txtChlDt.TabStop = TextState.TabStop = TextBillToState.TabStop = TextGstin.TabStop = txtDoorDelivery.TabStop = txtCurrencyAmt.TabStop = txtTVatAmt.TabStop = txtTCessAmt.TabStop = false;
            // The branch table is disposed after use, and Remarks is read only when a bill-to row
            // is selected.
            using (DataTable TblBranchMst = new DataTable())
            {
                object _cboAccId = cboAccId.SelectedItem as DataRowView;
                if (_cboAccId != null)
                {
                    string Str = "Select isnull(Remarks,'') Remarks from " + GlobalVars.gCurDatabase + ".dbo.BranchMst Where isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString();
                    FillTable(TblBranchMst, Str);
                    if (TblBranchMst.Rows.Count > 0)
                    {
                        Remarks = TblBranchMst.Rows[0]["Remarks"].Tostring().Trim();
                    }
                }
            }
            txtInvNo.Focus();
        }

        private void frmClearingInvoice_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // A job must be chosen, otherwise the save is cancelled and focus returns to the job
            // combo.
            if (cboSaleChlnId.SelectedValue.ToInt32() == 0)
            {
                MessageBox.Show("Job no cannot be Blank...", "Alert Message!");
                e.Cancel = true;
                cboSaleChlnId.Focus();
                return;
            }
            ((Models.SaleMst.SaleMst)bindingSource.Current).BillNoStr = txtBillNoStr.Text.Tostring().Trim();
            ((Models.SaleMst.SaleMst)bindingSource.Current).Entry = Entry;
            ((Models.SaleMst.SaleMst)bindingSource.Current).Code = Code;
            ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = nBookId;
            ((Models.SaleMst.SaleMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId.ToInt32();

            // The duplicate check matches Entry, Code, Mode, number, suffix and branch, and
            // excludes the current SaleId so a record never matches itself. For example, editing
            // SaleId 9 to number 15 while SaleId 7 already holds 15 in the same mode and branch
            // triggers the prompt.
            bool lNewNumber = false;
            if (txtInvNo.Text.ToInt32() > 0)
            {
                string Str = " And isnull(Entry,'') = " + v2c(Entry, "C") + " And isnull(Code,'') = " + v2c(Code, "C") + " And isnull(Mode,'') = " + v2c(cboMode.Text.Tostring(), "C") + " And isnull(InvNo,0) = " + txtInvNo.Text.ToInt32().ToString() + " And isnull(InvChr,'') = " + v2c(txtInvChr.Text.Tostring(), "C") + " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString() + " And isnull(SaleId,0) <> " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                object retValue = FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(), GlobalVars.gCurDatabase, Str);
                if (retValue != null)
                {
                    // Yes clears the number so the next block can issue a new one, and No cancels
                    // the save.
                    if (MessageBox.Show(this, "This number already Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtInvNo.Text = "";
                        lNewNumber = true;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Numbering on add, or after choosing a new number, is scoped to Entry, Code, Mode and
            // branch, not to the suffix. The value from GetMaxNumber goes to both the model and the textbox.
            if ((nAddEditMode == 1 || lNewNumber) && txtInvNo.Text.ToInt32() == 0)
            {
                string strWhereClause = " where isnull(Entry,'') = " + v2c(Entry, "C") + " And isnull(Code,'') = " + v2c(Code, "C") + " And isnull(Mode,'') = " + v2c(cboMode.Text.Trim(), "C") + " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString();
                int nMaxNumber = GetMaxNumber("SaleMst", "InvNo", strWhereClause);
                ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo = nMaxNumber;
                txtInvNo.Text = nMaxNumber.ToString().Trim();
            }
            // Setting CurrentCell on each row moves bindingSourceDet.Current to that row's line.
            // Lines with an amount are numbered in order, so amounts 500, 0 with an item, and 300
            // give SrNo 1, unchanged, and 2.
            int SrNo = 0;
            foreach (DataGridViewRow rowDet in grdPurc.Rows)
            {
                if (!rowDet.IsNewRow)
                {
                    grdPurc.CurrentCell = grdPurc[colAmt.Name, rowDet.Index];
                    if (((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt.ToDouble() > 0)
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SrNo = SrNo = SrNo + 1;
                    }
                    // A line with neither an amount nor an item, or with an amount but no item,
                    // cancels the save at the first such row.
                    if (((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt.ToDouble() == 0 && ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId.ToInt32() == 0)
                    {
                        MessageBox.Show("Amount Cannot be Blank...", "Alert Message!");
                        grdPurc.Focus();
                        e.Cancel = true;
                        break;
                    }
                    if (((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt.ToDouble() > 0 && ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId.ToInt32() == 0)
                    {
                        MessageBox.Show("Item Cannot be Blank...", "Alert Message!");
                        grdPurc.Focus();
                        e.Cancel = true;
                        break;
                    }
                }
            }
            // The counter is reset, the invoice date is kept in LastDate, and UpdateValues then
            // runs.
            SrNo = 0;
            LastDate = txtInvDt.Text.ToDateTime();
            UpdateValues();
        }





    }



}

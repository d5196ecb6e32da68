/*
 * Runs a navigation-based entry screen for clearing jobs stored as SaleChlnMst rows with Entry
 * SCHL. On load it fills a lookup table of the branch's jobs, then loads the newest one through
 * SaleChlnMstService and binds that single entity to bindingSource. nSearchId is the shared
 * handle: add, view and save set it before FilterSaleChlnMst reloads the screen. The base
 * navigator raises before and after events around insert, edit, save, delete, view and print. The
 * handlers for those events stamp fixed fields, reject duplicate job numbers, block changes to
 * jobs that already have a SaleMst invoice and check dates against the financial year. After a
 * save the screen may print through GetPrintTable and CallPrint and send an SMS to the customer.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Transaction.Models;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmClearingJob : frmNavigation
    {
        /// <summary>
        /// Account id returned by BaseClass.AddNewAccount in Load. SaveBefore stamps it on every
        /// saved job as BookId, and CallPrint reads it back as the default book offered in the
        /// print dialog.
        /// </summary>
        private int nBookId;
        #region SalesMst

        /// <summary>
        /// Id of the job to show next. FilterSaleChlnMst reads it this way: 0 means take the last
        /// row of TblSaleChlnMst, a positive value is loaded through the service, and a negative
        /// value (InsertAfter sets -1) gives a blank entity.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Hidden text box that Load adds to the form's Controls; it is never made visible.
        /// </summary>
        private ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();
        protected SaleChlnMstService SaleChlnmstService = new SaleChlnMstService();
        /// <summary>
        /// Job list filled by FillViewTable and ordered by date. Its last row supplies the default
        /// job id, and View passes it to frmSelectionList as the pick list.
        /// </summary>
        protected DataTable TblSaleChlnMst = new DataTable();
        /// <summary>
        /// The entity bound to bindingSource, so after FilterSaleChlnMst bindingSource.Current is
        /// this same object. SaveAfter writes it through the service.
        /// </summary>
        protected Models.SaleChlnMst.SaleChlnMst SaleChlnmst = new Models.SaleChlnMst.SaleChlnMst();
        /// <summary>
        /// Entry and Code are set in OnLoadNav and are then used to stamp saved records, scope the
        /// duplicate-number check and filter the print query. Entry is always SCHL, while Code
        /// comes from Param_NewInstance.
        /// </summary>
        string Entry = "";
        string Code = "";

        public frmClearingJob()
        {
            // Set before InitializeComponent so the base-class flag is already in place while
            // InitializeComponent runs.
            lEntityCore = true;
            InitializeComponent();
        }

        private async void frmClearingJob_OnLoadNav(EventArgs e)
        {
            Entry = "SCHL";
            // Code takes the form's opening parameter. With OPEN the title becomes Job Opening,
            // and txtChlDt_Validating then requires dates before the start of the financial year.
            Code = Param_NewInstance.Tostring();
            if (Code == "OPEN")
            {
                this.Text = "Job Opening";
                if (Param_NewInstance.Tostring().Trim() == "")
                {
                    Param_NewInstance = Code;
                }
            }
            // The order matters: FillViewTable must fill TblSaleChlnMst and set nSearchId to the
            // newest job before FilterSaleChlnMst loads and binds it.
            FillControlCenterArray();
            bindingNavigator.KeyDown += new KeyEventHandler(this.bindingNavigator_KeyDown);
            FillViewTable();
            await FilterSaleChlnMst();
        }

        /// <summary>
        /// F8 on the navigator writes an Excel sheet that lists every column of the print table as
        /// a #ColumnName# placeholder, one per row in column 1. For example, AccName lands in row i
        /// as #AccName#, so print templates can be laid out against those names.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Invoice number 0 with an empty prefix and tax type is passed only so the
                    // query runs; the placeholders come from the select list. The VAT columns in
                    // that list still depend on the rates present in SaleChlnDet.
                    DataTable TblPrint = GetPrintTable(0, 0, "", "");
                    ExcelReport eR = new ExcelReport(false, "", 1);
                    int nCount = TblPrint.Rows.Count;
                    int i = 1;
                    foreach (DataColumn col in TblPrint.Columns)
                    {
                        string cVal = "#" + col.ColumnName + "#";
                        eR.addData(i, 1, cVal, default(Image), enumAlign.Left, "White", "Black");
                        i += 1;
                    }
                    eR.Open();
                }
            }
        }

        /// <summary>
        /// Runs on the Form Load event. It sets a default navigation field, gets the sales book
        /// account and adds the hidden text box. It then applies the saved layout from XML and puts
        /// focus on the Add button.
        /// </summary>
        private void frmClearingJob_Load(object sender, EventArgs e)
        {
            // SaleChlnId is used only when no navigation field has been set already.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = ("SaleChlnId");
            }
            nBookId = BaseClass.AddNewAccount("SALES A/C","SALES BOOK","TRADING INCOME");
            TextDrivMobNo.Name = ("TextDrivMobNo");
            TextDrivMobNo.Visible = false;
            Controls.Add(TextDrivMobNo);
            BaseClass.SetFormFromXML(Name, this);
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
        }

        /// <summary>
        /// Reloads TblSaleChlnMst with the jobs of the screen's Code (JOBC, or OPEN for opening
        /// jobs) of the current branch and renames columns to screen terms. InvNo is JobNo,
        /// ContainerNo and ContainerSealNo are MAWBNo and HAWBNo, and DoorDelivery is Package.
        /// OrderNo is GoodsDescription, LrNo and LrDt are the BE/SB number and date, Remarks is
        /// the invoice number, and CurrencyAmt and NetAmt are the FC and INR values.
        /// </summary>
        private void FillViewTable()
        {
            string cBranch = "";
            // With branch 3 this clause adds a second BranchId = 3 test beside the one already in
            // the where clause. With branch 0 only the base clause applies, so only rows whose
            // BranchId is null or 0 match.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                cBranch = " And SaleChlnMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            string cSelect = "Select isnull(SaleChlnMst.InvNo,'') JobNo," +
            "SaleChlnMst.ChlDt JobDate, " +
            "isnull(AccMst.AccName,'') Customer," +
            "isnull(StateMst.StateName,'') State, " +
            "isnull(SaleChlnMst.ContainerNo,'') MAWBNo, " +
            "isnull(SaleChlnMst.ContainerSealNo,'') HAWBNo, " +
            "isnull(SaleChlnMst.DoorDelivery,0) Package, " +
            "isnull(SaleChlnMst.Qty,0) Qty," +

            "isnull(SaleChlnMst.OrderNo,'') GoodsDescription, " +
            "isnull(SaleChlnMst.LrNo,'') BESBNo, " +
            "SaleChlnMst.LrDt BESBDate," +
            "isnull(SaleChlnMst.Remarks,'') InviceNo," +
            "isnull(SaleChlnMst.CurrencyAmt,0) InvoiceFCAmt, " +
            "isnull(SaleChlnMst.NetAmt,0) InvoiceINRAmt," +
            "isnull(SaleChlnMst.ChlNo,0) ChlNo, " +
            "isnull(SaleChlnMst.ERIRNo,'') ERIRNo, " +
            "isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId " +
            "From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
            "where isnull(Entry,'') = 'SCHL' And isnull(Code,'') = " + Code.v2c("C") +
            " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString() + cBranch +
            " Order By SaleChlnMst.ChlDt, isnull(SaleChlnMst.InvNo,0) ";
            // Rows are sorted by date and then job number, so the last row is the newest job and
            // its id becomes nSearchId. On an empty table nSearchId keeps its previous value.
            BaseClass.FillTable(TblSaleChlnMst, cSelect);
            int nCount = TblSaleChlnMst.Rows.Count - 1;
            if (nCount > -1)
            {
                nSearchId = TblSaleChlnMst.Rows[nCount]["SaleChlnId"].ToInt32();
            }
        }

        /// <summary>
        /// Turns nSearchId into the bound entity. An id of 0 falls back to the newest job in
        /// TblSaleChlnMst, and a positive id is fetched with SaleChlnmstService.Details. A negative
        /// id, or a null result from the fetch, gives a new empty entity.
        /// </summary>
        protected async Task FilterSaleChlnMst()
        {
            if (nSearchId == 0)
            {
                int nCount = TblSaleChlnMst.Rows.Count - 1;
                if (nCount > -1)
                {
                    nSearchId = TblSaleChlnMst.Rows[nCount]["SaleChlnId"].ToInt32();
                }
            }
            Models.SaleChlnMst.SaleChlnMst oPrevSaleChlnmst = SaleChlnmst;
            if (nSearchId > 0)
            {
                SaleChlnmst = await SaleChlnmstService.Details(nSearchId);
            }

            if (SaleChlnmst == null || nSearchId < 1)
            {
                SaleChlnmst = new Models.SaleChlnMst.SaleChlnMst();
            }
            // A job whose branch differs from the logged-in branch is refused, and both branch ids
            // must be above 0 for the test to apply. The early return skips rebinding, so the
            // screen and SaleChlnmst keep their earlier record.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && SaleChlnmst != null &&
                SaleChlnmst.BranchId.ToInt32() > 0 &&
                SaleChlnmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                SaleChlnmst = oPrevSaleChlnmst;
                return;
            }
            // Position is cleared before the new object is set. A BindingSource given a single
            // object that is not a list exposes it as a one-item list, so Current becomes
            // SaleChlnmst.
            bindingSource.Position = -1;
            bindingSource.DataSource = SaleChlnmst;
            bindingNavigator.BindingSource = bindingSource;
        }

        /// <summary>
        /// Runs after the navigator enters add mode. The value -1 makes FilterSaleChlnMst bind a
        /// fresh entity; then three boxes are disabled and focus goes to the Import/Export
        /// selector. Like most handlers here, it returns at once when the navigator's Save or
        /// Cancel item is checked.
        /// </summary>
        private async void frmClearingJob_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            nSearchId = -1;
            await FilterSaleChlnMst();

            txtERIRNo.Enabled = TextGstin.Enabled = txtOwnerRisk.Enabled = false;

            cboMode.Focus();
        }

        private void frmClearingJob_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            // The ERIR number, GSTIN and billing type are not typed in, in either add or edit
            // mode; GSTIN is filled from the customer selection.
            txtERIRNo.Enabled = TextGstin.Enabled = txtOwnerRisk.Enabled = false;
            cboMode.Focus();
        }

        /// <summary>
        /// Last step before the navigator saves. It stamps Entry, Code and BookId and takes Mode
        /// from the combo when the record has none. It cancels the save through e.Cancel when the
        /// job number is already used.
        /// </summary>
        private void frmClearingJob_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).Entry = Entry;
            ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).Code = Code;
            ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).BookId = nBookId;
            // A record that already has a Mode keeps it; only a blank Mode takes cboMode's text.
            if (((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).Mode.Tostring().Trim() == "")
            {
                ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).Mode = cboMode.Text.Tostring().Trim();
            }

            // An empty job number skips the duplicate check.
            string cInvNo = txtInvNo.Text.Tostring().Trim();
            if (cInvNo != "")
            {
                // A clash needs the same Entry, Code, job number, Mode and branch, and the
                // record's own id is excluded so that re-saving an edited job does not match
                // itself. For example, Import job 12 collides with another Import 12 in the same
                // branch but not with Export 12.
                string cSetCond = " And isnull(Entry,'') = " + Entry.v2c("C") +
                    " And isnull(Code,'') = " + Code.v2c("C") +
                    " And isnull(InvNo,0) = " + cInvNo.v2c("C") +
                    " And isnull(Mode,'') = " + cboMode.Text.Tostring().Trim().v2c("C") +
                    " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString() +
                    " And isnull(SaleChlnId,0) <> " + ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32().ToString();


                // A non-null result is taken to mean a row with that number already exists.
                object chk_psd = BaseClass.FindByPrimKey("SaleChlnMst", "InvNo", txtInvNo.Text.Tostring(), GlobalVars.gCurDatabase, cSetCond);
                if (chk_psd != null)
                {
                    MessageBox.Show("This number alreay Exists", "Northwind Freight : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void UpdateValues()
        {
        }

        /// <summary>
        /// Runs after the navigator has accepted the save. It sets the creator or modifier user id
        /// and writes the entity. It then offers printing and an SMS before refreshing the job
        /// list.
        /// </summary>
        private async void frmClearingJob_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // nAddEditMode 1 is add and 2 is edit, the same values that pick the SMS template
            // below.
            if (SaleChlnmst != null && nAddEditMode == 1)
            {
                SaleChlnmst.CrtBy = GlobalVars.gnUserID.ToInt32();
            }
            else if (SaleChlnmst != null && nAddEditMode == 2)
            {
                SaleChlnmst.MdfBy = GlobalVars.gnUserID.ToInt32();
            }

            // SaleChlnId 0 marks an entity that has not been written yet, so it goes to Create;
            // any other id goes to Edit.
            if (SaleChlnmst.SaleChlnId != 0)
            {
                SaleChlnmstService.Edit(SaleChlnmst);
            }
            else
            {
                SaleChlnmstService.Create(SaleChlnmst);
                // nSearchId takes whatever SaleChlnId the entity holds after Create.
                nSearchId = SaleChlnmst.SaleChlnId.ToInt32();
            }

            // Printing is offered only when the base class's lPrintAlert is on and the user
            // answers Yes. CallPrint then works on the record that is still bound.
            if (lPrintAlert == true && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            // The SMS step is skipped when GetSMSMsg returns an empty message, when no customer
            // row is selected, or when the customer's IsDnd column is Y. The mobile number and
            // IsDnd come from the columns of cboAccId's own query.
            string cSMSMsg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);
            DataRowView rowAcc = (DataRowView)cboAccId.SelectedItem;

            if (rowAcc != null && cSMSMsg.Trim() != "" && rowAcc["IsDnd"].Tostring().Trim().ToUpper() != "Y")
            {
                string cMobNo = rowAcc["MobNo"].Tostring().Trim();
                // Sending also needs lSMSAlert on and a Yes from the user. The template and action
                // label follow nAddEditMode: mode 1 sends the add template, and any other mode
                // sends the modify template.
                if (lSMSAlert == true && MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    await OnlineFunc.SendSMS(cSMSMsg, cMobNo, "", cboAccId.SelectedValue.ToInt32(), Entry, Code, ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32(), nAddEditMode == 1 ? "Add" : "Edit", nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify);
                }
            }
            // Refreshes the job list so a new job appears in lookups. This also moves nSearchId to
            // the newest job by date.
            FillViewTable();
        }

        private void frmClearingJob_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Chooses which job to show and then reloads it. A null sender or a non-empty Tag on
        /// btnView means a programmatic jump: the id comes from ParamCombo's third item, or else
        /// from the first job found by ChlNo. A normal click opens frmSelectionList over
        /// TblSaleChlnMst instead.
        /// </summary>
        private async void frmClearingJob_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string cClickButton = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            if (sender == null || cClickButton != "")
            {
                if (ParamCombo != null)
                {
                    // Items[2] is read as the job id, so the combo must hold at least three items.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // The record buttons' sub-query gets the job's Code inside its closing ")".
                    if (cClickButton != "" && cClickButton.Substring(cClickButton.Trim().Length - 1) == ")")
                        cClickButton = cClickButton.Remove(cClickButton.Trim().Length - 1) + " And isnull(SaleChlnMst.Code,'') = " + Code.v2c("C") + ")";
                    // This local table hides the TblSaleChlnMst field inside the using block, so
                    // the job list itself is not touched.
                    using (DataTable TblSaleChlnMst = new DataTable())
                    {
                        string cCondStr = "";
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cCondStr += " And isnull(SaleChlnMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }
                        // The Tag text is placed straight after the other conditions, so it must
                        // start with its own connector such as And. When no row matches, nSearchId
                        // stays unchanged.
                        string cSelect = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase +
                            ".dbo.SaleChlnMst Where 1 = 1  And isnull(SaleChlnMst.Code,'') = " + Code.v2c("C") + cCondStr + cClickButton +
                            " Order By isnull(SaleChlnMst.ChlNo,0)";
                        BaseClass.FillTable(TblSaleChlnMst, cSelect);
                        if (TblSaleChlnMst.Rows.Count > 0)
                        {
                            nSearchId = TblSaleChlnMst.Rows[0]["SaleChlnId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                string cCondStr = "";
                string cFormName = this.Name;
                string cCondFld = "";
                string cCurName = ((ToolStripButton)sender).Name;
                int nDtlRow = 0;
                // The picker lists the rows of TblSaleChlnMst, and the SaleChlnId of the first
                // selected row is used. Closing it without a choice leaves nSearchId as it was, so
                // the current job is simply reloaded.
                frmSelectionList frmSL = new frmSelectionList(cCondStr, cFormName, cCondFld, cCurName, null, (char)nDtlRow, new Point(), null, TblSaleChlnMst, null, "", null, true);
                frmSL.ShowDialog();
                if (frmSL.Result != null && frmSL.Result.Count > 0)
                {
                    nSearchId = frmSL.Result[0]["SaleChlnId"].ToInt32();
                }
            }
            await FilterSaleChlnMst();

            // Focus goes to Edit so the job on screen can be changed from the keyboard.
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void frmClearingJob_Print_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>
        /// Builds the print data: one row per detail line of the chosen job. Each row carries
        /// company, customer, delivery account, transport and item fields, per-rate VAT columns,
        /// and Sum columns that repeat the job's totals. The rows are filtered by nFInvNo, cInvChr,
        /// cTaxType, Entry and Code.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType)
        {
            string cSumGroup = "";
            string cOtherVatColumn = "";
            List<string> lstPassColumn = new List<string>();
            using (DataTable TblVat = new DataTable())
            {

                // The rate list comes from every SaleChlnDet row in the database, not just this
                // job. Each VAT and cess rate pair in use therefore gets columns, even when this
                // job has no line at that rate.
                string cSelect = "Select isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) CessPer,isnull(sum(CessAmt),0) CessAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet group by isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(TblVat, cSelect);
                foreach (DataRow rVat in TblVat.Rows)
                {
                    // Names use the rate as a double, so 5.00 gives VatPer_5 and 12.5 gives
                    // VatPer_12.5.
                    string cFld = "VatPer_" + rVat["VatPer"].Tostring().ToDouble().ToString();
                    string cVatFld = "VatAmt_" + rVat["VatPer"].Tostring().ToDouble().ToString();
                    string cFldA = "AVatPer_" + rVat["CessPer"].Tostring().ToDouble().ToString();
                    string cVatFldA = "AVatAmt_" + rVat["CessPer"].Tostring().ToDouble().ToString();
                    string cFldG = "VatGAmt_" + rVat["VatPer"].Tostring().ToDouble().ToString();

                    string cSumVatFld = "SumVatAmt_" + rVat["VatPer"].Tostring().ToDouble().ToString();
                    string cSumVatFldA = "SumAVatAmt_" + rVat["CessPer"].Tostring().ToDouble().ToString();
                    string cSumVatFldG = "SumVatGAmt_" + rVat["VatPer"].Tostring().ToDouble().ToString();

                    // For the pair 5 and 1, the select gains VatPer_5 fixed at 5 and VatAmt_5,
                    // which holds the line's VatAmt when its VatPer is 5 and 0 otherwise.
                    // AVatPer_1 and AVatAmt_1 work the same way for cess, and VatGAmt_5 does the
                    // same for the gross amount.
                    cOtherVatColumn +=
                        rVat["VatPer"].Tostring().ToDouble().ToString() + " as [" + cFld + "], case when isnull(SaleChlnDet.VatPer,0) = " + rVat["VatPer"].Tostring().ToDouble().ToString() + " then isnull(SaleChlnDet.VatAmt,0) else 0 end as [" + cVatFld + "]," +
                        rVat["CessPer"].Tostring().ToDouble().ToString() + " as [" + cFldA + "], case when isnull(SaleChlnDet.CessPer,0) = " + rVat["CessPer"].Tostring().ToDouble().ToString() + " then isnull(SaleChlnDet.CessAmt,0) else 0 end as [" + cVatFldA + "]," +
                        " case when isnull(SaleChlnDet.VatPer,0) = " + rVat["VatPer"].Tostring().ToDouble().ToString() + " then isnull(SaleChlnDet.GAmt,0) else 0 end as [" + cFldG + "],";

                    // The Sum columns start at 0.00 in the select so that they exist in the
                    // DataTable; the loop after FillTable fills them in.
                    cSumGroup += "0.00 as [" + cSumVatFld + "],0.00 as [" + cSumVatFldA + "],0.00 as [" + cSumVatFldG + "],";
                    // lstPassColumn lists each amount column once. Every name in it needs a
                    // matching Sum column, so VatAmt_5 needs SumVatAmt_5.
                    if (!lstPassColumn.FindInList(cVatFld))
                    {
                        lstPassColumn.Add(cVatFld);
                    }
                    if (!lstPassColumn.FindInList(cVatFldA))
                    {
                        lstPassColumn.Add(cVatFldA);
                    }
                    if (!lstPassColumn.FindInList(cFldG))
                    {
                        lstPassColumn.Add(cFldG);
                    }
                }
            }

            string cOthBy = "";
            string cVouDali = "";
            List<string> lstStr = new List<string>();
            // GetGSTString supplies extra select text in cOthBy and cVouDali and a list of column
            // names in lstStr. Each name in lstStr is totalled like those in lstPassColumn, so the
            // select must also contain a Sum-prefixed column for it.
            BaseClass.GetGSTString(ref cOthBy, ref cVouDali, ref lstStr, "SaleChlnDet");

            DataTable TblPrint = new DataTable();
            // Company values are inlined as string literals with each single quote doubled, so a
            // name containing an apostrophe stays inside its literal. The logo, stamp and CIN are
            // read from CompMst in the common database for gnCompId.
            string cSelectCmd = " Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId,"+
                " '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName," +
                "'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1," +
                "'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2," +
                "'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3," +
                "'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity," +
                "'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState," +
                "'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks," +
                "'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption," +
                "'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry," +
                "'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName," +
                "'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch," +
                "'" + GlobalVars.gcCompBankAcNo.Tostring().Replace("'", "''") + "' as CompBankAcNo," +
                "'" + GlobalVars.gcCompBankIFSC.Tostring().Replace("'", "''") + "' as CompBankIFSC," +
                "'" + GlobalVars.gcCompPhoneNo.Tostring().Replace("'", "''") + "' as CompPhone," +
                "'" + GlobalVars.gcCompCstNo.Tostring().Replace("'", "''") + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.Tostring().ToDateTime().ToShortDateString() + "',3) as CompCstDt," +
                "'" + GlobalVars.gcCompGstNo.Tostring().Replace("'", "''") + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.Tostring().ToDateTime().ToShortDateString() + "',3) as CompGstDt," +
                "'" + GlobalVars.gcCompNewGstNo.Tostring().Replace("'", "''") + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.Tostring().ToDateTime().ToShortDateString() + "',3) as NewCompGstDt," +
                "'" + GlobalVars.gcCompPAN.Tostring().Replace("'", "''") + "' as CompPAN, " +
                "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = "+GlobalVars.gnCompId.ToString()+") as CompLogo, " +
                "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = "+GlobalVars.gnCompId.ToString()+") as CompStamp, " +
                "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = "+GlobalVars.gnCompId.ToString()+") as CompCIN," +
                "isnull(UserMst.UserName,'') UserName,"+
                "isnull(SaleChlnMst.InvNo,0) InvNo,"+
                "isnull(SaleChlnMst.ChlChr,'') ChlChr," +
                " convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDt, convert(char(5),SaleChlnMst.ChlTime,108) ChlTime," +
                " isnull(SaleChlnmst.Dimension,'') ChlNoStr,isnull(SumDet.BillNoStr,'') BillNoStr, isnull(SaleChlnMst.OrderNo,'') OrderNo, isnull(SaleChlnMst.TaxType,'') TaxType, " +
                " isnull(BookMst.AccName,'') BookName,"+
                "isnull(AccMst.AccName,'') AccName, isnull(AccMst.CategoryType,'') CategoryType,"+
                "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.LandMark,'') Add3, "+
                "isnull(AreaMst.AreaName,'') AreaName,  "+
                "isnull(CityMst.CityName,'') CityName, "+
                "isnull(StateMst.StateName,'') StateName,"+
                "isnull(CountryMst.CountryName,'') CountryName, "+
                "isnull(AccMst.PhoneNo,'') AccPhoneNo,"+
                "isnull(AccMst.MobNo,'') AccMobNo, "+
                "isnull(DAccMst.AccName,'') DAccName, isnull(DAccMst.BlockNo,'') DAdd1, isnull(DAccMst.Street,'') DAdd2,"+
                "isnull(DAccMst.LandMark,'') DAdd3, "+
                "isnull(DAreaMst.AreaName,'') DAreaName,"+
                "isnull(DCityMst.CityName,'') DCityName, "+
                "isnull(DStateMst.StateName,'') DStateName,"+
                "isnull(DCountryMst.CountryName,'') DCountryName, "+
                "isnull(DAccMst.PhoneNo,'') DAccPhoneNo,"+
                "isnull(DAccMst.MobNo,'') DAccMobNo, "+
                "isnull(DAccMst.PinCode,'') DPinCode,isnull(DAccMst.AccCode,'') DAccCode,isnull(DAccMst.AdharNo,'') DAdharNo, "+
                "isnull(FCityMst.CityName,'') FromStation,isnull(TCityMst.CityName,'') ToStation, "+
                "isnull(HasteMst.HasteName,'') HasteName,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, "+
                "isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, "+
                "isnull(AccMst.ContactPerson,'') ContactPerson,isnull(AccMst.PinCode,'') PinCode,isnull(AccMst.AccCode,'') AccCode,"+
                "isnull(AccMst.AdharNo,'') AdharNo, "+
                "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, "+
                "isnull(AgentMst.AccName,'') AgentName,isnull(SaleChlnMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, "+
                "isnull(SaleChlnMst.eBillNo,'') eBillNo,convert(varchar(10),SaleChlnMst.eBillDt,3) eBillDt, "+
                "isnull(SaleChlnMst.ContainerNo,'') ContainerNo,"+
                "isnull(SaleChlnMst.ContainerSealNo,'') ContainerSealNo, "+
                "isnull(SaleChlnMst.LocalOgs,'') LocalOgs,"+
                "isnull(SaleChlnMst.LrNo,'') LrNo,"+
                "convert(varchar(10),SaleChlnMst.LrDt,3) LrDt,"+
                "isnull(SaleChlnMst.TAmt,0) TAmt, isnull(SaleChlnMst.TDiscAmt,0) TDiscAmt, "+
                "isnull(SaleChlnMst.TDisc1Amt,0) TDisc1Amt, "+
                "isnull(SaleChlnMst.TDisc2Amt,0) TDisc2Amt, "+
                "(isnull(SaleChlnMst.TVatAmt,0) + isnull(SaleChlnMst.TCessAmt,0)) TVatAmt, isnull(SaleChlnMst.TGAmt,0) TGAmt,"+
                " isnull(SaleChlnMst.CstPer,0) CstPer,isnull(SaleChlnMst.CstAmt,0) CstAmt, "+
                "isnull(SaleChlnMst.LessPer,0) LessPer,isnull(SaleChlnMst.LessAmt,0) LessAmt,"+
                "isnull(SaleChlnMst.AddPer,0) AddPer, "+
                "isnull(SaleChlnMst.AddAmt,0) AddAmt,isnull(SaleChlnMst.NetAmt,0) NetAmt, isnull(VehicleMst.VehicleNumber,'') VehicleNumber,"+
                "isnull(VehicleMst.Owner,'') VehicleOwner,"+
                "isnull(VehicleMst.Address,'') VehicleAddress, "+
                "isnull(VehicleMst.RTO,'') VehicleRTO,"+
                "isnull(VehicleMst.MobNo,'') VehicleMobNo,"+
                "isnull(VehicleMst.EngineNo,'') VehicleEngineNo, "+
                "isnull(VehicleMst.ChasisNo,'') VehicleChasisNo,"+
                "isnull(DriverMst.DriverName,'') DriverName,"+
                "isnull(DriverMst.LicNo,'') DriverLicense, "+
                "isnull(DriverMst.MobNo,'') DriverMobNo,"+
                "isnull(CurrencyMst.CurrencyName,'') CurrencyName, "+
                "isnull(SaleChlnMst.CurrencyAmt,0) CurrencyAmt,isnull(SaleChlnMst.CurrencyRate,0) CurrencyRate,"+
                "isnull(ItemMst.ItemName,'') ItemName,"+
                "isnull(ItemMst.ItemCode,'') ItemCode,"+
                "isnull(ItemGrpName,'') ItemGrpName, "+
                "isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,"+
                "isnull(LotMst.LotNo,'') BatchNo,"+
                "isnull(SaleChlnDet.ExpDt,'') ExpDt,"+
                "isnull(ItemMst.HsnCode,'') HsnCode,"+
                "isnull(ItemMst.Remarks,'') ItmRemarks,"+
                "isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo,"+
                "isnull(UnitMst.UnitName,'') UnitName,"+
                "isnull(ScreenMst.ScreenName,'') ScreenName, "+
                "isnull(SaleChlnDet.SrNo,0) SrNo, isnull(SaleChlnDet.PCase,0) PCase,isnull(SaleChlnDet.Box,0) Box,"+
                "isnull(SaleChlnDet.Pcs,0) Pcs,"+
                "isnull(SaleChlnDet.NetPcs,0) NetPcs, "+
                "isnull(SaleChlnDet.FCase,0) FCase,isnull(SaleChlnDet.FBox,0) FBox,isnull(SaleChlnDet.FPcs,0) FPcs,"+
                "isnull(SaleChlnDet.FNetPcs,0) FNetPcs, "+
                "isnull(SaleChlnDet.Rate,0) Rate,isnull(SaleChlnDet.MstRate,0) MstRate,isnull(SaleChlnDet.RatePerUnit,0) RatePerUnit,isnull(SaleChlnDet.VatGAmt,0) VatGAmt, "+
                "isnull(SaleChlnDet.PackPer,0) PackPer,isnull(SaleChlnDet.Mrp,0) Mrp,"+
                "isnull(SaleChlnDet.Remarks,'') GridRemarks, "+
                "isnull(SaleChlnDet.RateApp,'') RateApp,isnull(SaleChlnDet.Amt,0) Amt,isnull(SaleChlnDet.DiscPer,0) DiscPer, "+
                "isnull(SaleChlnDet.DiscAmt,0) DiscAmt,isnull(SaleChlnDet.Disc1Per,0) Disc1Per,isnull(SaleChlnDet.Disc1Amt,0) Disc1Amt, "+
                "isnull(SaleChlnDet.Disc2Per,0) Disc2Per,isnull(SaleChlnDet.Disc2Amt,0) Disc2Amt, "+
                "isnull(SaleChlnDet.VatPer,0) VatPer,isnull(SaleChlnDet.VatAmt,0) VatAmt,isnull(SaleChlnDet.CessPer,0) CessPer, isnull(SaleChlnDet.CessAmt,0) CessAmt, "+
                "isnull(SaleChlnDet.SGstPer,0) SGstPer,isnull(SaleChlnDet.SGstAmt,0) SGstAmt, isnull(SaleChlnDet.CGstPer,0) CGstPer,isnull(SaleChlnDet.CGstAmt,0) CGstAmt, "+
                "isnull(SaleChlnDet.IGstPer,0) IGstPer,isnull(SaleChlnDet.IGstAmt,0) IGstAmt, "+
                "isnull(SaleChlnDet.GstGAmt,0) GstGAmt,isnull(SaleChlnDet.FSGstAmt,0) FSGstAmt, "+
                "isnull(SaleChlnDet.FCGstAmt,0) FCGstAmt,isnull(SaleChlnDet.FIGstAmt,0) FIGstAmt, "+
                "isnull(SaleChlnDet.FGstGAmt,0) FGstGAmt, "+
                "isnull(SaleChlnDet.SGstPer,0) + isnull(SaleChlnDet.CGstPer,0)  TotItmGstPerc, "+
                "isnull(SaleChlnDet.SGstAmt,0) + isnull(SaleChlnDet.CGstAmt,0)  TotItmGstAmt, "+
                "isnull(SaleChlnDet.FSGstAmt,0) + isnull(SaleChlnDet.FCGstAmt,0)  TotItmFGstAmt, "+
                "isnull(SaleChlnDet.GAmt,0) GAmt,isnull(SaleChlnDet.SubString,'') SubString," +
                cOtherVatColumn + cSumGroup + cOthBy + cVouDali +
                " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs,"+
                " SumDet.TotAmt "+
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst" +
                " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleChlnMst.CrtBy" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleChlnMst.AccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +

                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleChlnDet.ScreenId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleChlnDet.LotId" +

                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleChlnMst.DAccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId" +

                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst FCityMst on FCityMst.CityId = SaleChlnMst.StationId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst TCityMst on TCityMst.CityId = SaleChlnMst.TStationId" +

                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst DriverMst on DriverMst.DriverId = SaleChlnMst.DriverId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +

                " left join ( select max(isnull(SaleMst.BillNoStr,'')) BillNoStr,sumDet.SaleChlnId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                "                 isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amt),0) TotAmt " +
                "             From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet SumDet " +
                "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SumDet.SaleChlnId " +
                "             left join (select SaleChlnDetId, max(SaleId) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleDet group by SaleChlnDetId) SaleDet on SaleDet.SaleChlnDetId = SumDet.SaleChlnDetId " +
                "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId " +
                "             where SumDet.SaleChlnId = SaleChlnMst.SaleChlnId " +
                "             group by SumDet.SaleChlnId)" +
                "             SumDet on SumDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                // The job on screen is matched by its own number, which may be text (J-301): the
                // print dialog holds that text read as a number.
                " where isnull(SaleChlnMst.InvNo,0) = " + (nFInvNo == txtInvNo.Text.Tostring().ToInt32() ? txtInvNo.Text.Tostring().Trim() : nFInvNo.ToString()).v2c("C") +
                " And isnull(SaleChlnMst.ChlChr,'') = " + cInvChr.v2c("C") +
                " And isnull(SaleChlnMst.Entry,'') = " + Entry.v2c("C") +
                " And isnull(SaleChlnMst.Code,'') = " + Code.v2c("C") +
                " And isnull(SaleChlnMst.TaxType,'') = " + cTaxType.v2c("C") +
                " order by isnull(SaleChlnMst.InvNo,''),isnull(SaleChlnMst.ChlChr,''),isnull(SaleChlnDet.SrNo,0) ";

            // The left join to SaleChlnDet gives one row per detail line. A job with no lines
            // still returns one row, with the line columns defaulted by isnull. The SumDet
            // subquery gives one row a job: its quantity and amount totals, each line counted once
            // however many invoice lines bill it, and one bill number string: the highest among the
            // last SaleMst billing each line.
            BaseClass.FillTable(TblPrint, cSelectCmd);
            // Collects the distinct SaleChlnId values in the result. Field<int> can read them
            // because isnull keeps the column from ever being DBNull.
            var rsGroupBy = from grp in TblPrint.AsEnumerable()
                            group grp by new
                            {
                                IdFld = grp.Field<int>("SaleChlnId")
                            } into j
                            select new
                            {
                                IdFldValue = j.Key.IdFld,
                            };
            foreach (var aItm in rsGroupBy)
            {
                int nRecId = aItm.IdFldValue.ToInt32();
                // For each job, every listed column is summed over that job's rows, and the total
                // is written into the Sum column of each of those rows. A job with two lines
                // holding 10 and 0 in VatAmt_5 gets SumVatAmt_5 = 10 on both rows.
                foreach (string cFld in lstPassColumn)
                {
                    string cFldVal = cFld.Tostring().Trim();
                    // The view filter limits the inner loop to this job's rows; Compute applies
                    // the same filter on its own.
                    TblPrint.DefaultView.RowFilter = "SaleChlnId = " + nRecId;
                    foreach (DataRowView drv in TblPrint.DefaultView)
                    {
                        Double nVal = TblPrint.Compute("Sum([" + cFldVal + "])", "SaleChlnId = " + nRecId).ToDouble();
                        drv["Sum" + cFldVal] = nVal;
                    }
                }
                // The GST columns named by GetGSTString are totalled in the same way.
                foreach (string cFld in lstStr)
                {
                    string cFldVal = cFld.Tostring().Trim();
                    TblPrint.DefaultView.RowFilter = "SaleChlnId = " + nRecId;
                    foreach (DataRowView drv in TblPrint.DefaultView)
                    {
                        Double nVal = TblPrint.Compute("Sum([" + cFldVal + "])", "SaleChlnId = " + nRecId).Tostring().ToDouble();
                        drv["Sum" + cFldVal] = nVal;
                    }
                }
            }

            // The filter is cleared so that callers reading DefaultView see every row.
            TblPrint.DefaultView.RowFilter = null;


            return TblPrint;
        }

        /// <summary>
        /// Prints, previews, exports or mails the current job. It does this once for each template
        /// file name that GetPrintFileName returns, asking for options through frmPrintOption each
        /// time.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> lstFileName = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);
            foreach (string cFrmXLFileName in lstFileName)
            {
                DataRow dr = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFrmXLFileName);
                string cPrinterName = "";
                int nCopy = 1;
                // The default copy count and printer come from the form's template row only when
                // DefCopy is above 0. Otherwise 1 copy and an empty printer name are passed on.
                if (dr != null && dr["DefCopy"].Tostring().ToInt32() > 0)
                {
                    nCopy = dr["DefCopy"].Tostring().ToInt32();
                    cPrinterName = dr["DefPrinter"].Tostring().Trim();
                }

                // An empty file name stops the whole loop, not just this entry.
                if (cFrmXLFileName == "")
                {
                    return;
                }

                // The current job's BookId is the default book, and cCond2 limits the dialog's
                // book list to SALES BOOK accounts.
                int nBook = ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).BookId.ToInt32();
                string cSelBook = "";
                string cCond2 = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";

                // The job number is passed as both the from number and the to number.
                frmPrintOption fpO = new frmPrintOption(sender, txtInvNo.Text.Tostring().ToInt32(), txtInvNo.Text.Tostring().ToInt32(), cSelBook, "", nCopy, nBook,cCond2);
                fpO.ShowDialog();
                // The dialog's Tag decides the action. Empty or Cancel stops all printing, Mail
                // opens the mail status window, PDF and Preview set flags, and any other value
                // prints.
                if (fpO.Tag.Tostring().Trim() == "" || fpO.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }

                bool lOpenPrw = false;
                if (fpO.Tag.Tostring().Trim() == "Preview")
                {
                    lOpenPrw = true;
                }
                int nxCopy = fpO.nCopy;
                int nxFInvNo = fpO.nFInvNo;

                // The table is built from the dialog's answers, not from the bound record. The
                // user may therefore choose a different job number, prefix or tax type.
                DataTable TblPrint = GetPrintTable(fpO.nFInvNo, fpO.nTInvNo, fpO.cInvChr, fpO.cTaxType);



                if (fpO.Tag.Tostring().Trim() == "Mail")
                {
                    // SaleChlnId is passed as the key column in both the mail call and the print
                    // call.
                    frmeMailStatus fEms = new frmeMailStatus(TblPrint, cFrmXLFileName, "SaleChlnId");
                    fEms.ShowDialog();
                }
                else
                {
                    bool lAsPdf = false;
                    if (fpO.Tag.Tostring().Trim() == "PDF")
                    {
                        lAsPdf = true;
                    }


                    PrintExcelFile.OpenExcelPrint(TblPrint, cFrmXLFileName, "SaleChlnId", lOpenPrw, nxCopy, false, cFrmXLFileName, cPrinterName, true, lAsPdf);
                }
            }
        }

        /// <summary>
        /// Date checks run only in add or edit mode. For Code OPEN the date must fall before
        /// FyStartDate; for other codes it must lie between FyStartDate and FyEndDate, both ends
        /// included. A date one day before FyStartDate is rejected for a normal job but accepted
        /// for an opening job, and e.Cancel keeps focus in the box.
        /// </summary>
        private void txtChlDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (nAddEditMode == 0)
            {
                return;
            }
            DateTime dt = ((ZalverioMaskTextBox)sender).Text.Tostring().ToDateTime();
            if (Code == "OPEN")
            {
                if (dt >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (dt < GlobalVars.FyStartDate || dt > GlobalVars.FyEndDate)
                {
                    MessageBox.Show("Date must be within financial year");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// On entering the date box in add or edit mode, a date whose year is below 1911 is treated
        /// as unset and replaced by today. OPEN jobs are left alone because they need earlier
        /// dates. Both the box and the bound entity get the value, so the entity holds it even
        /// before the box validates.
        /// </summary>
        private void txtChlDt_Enter(object sender, EventArgs e)
        {if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (nAddEditMode == 0)
            {
                return;
            }
            if (bindingSource.Current != null)
            {
                if (txtChlDt.Text.ToDateTime().Year < 1911 && Code != "OPEN") 
                {
                    txtChlDt.Text = DateTime.Now.ToShortDateString();
                    ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ChlDt = DateTime.Now.ToDateTime();
                }
            }
        }

        /// <summary>
        /// Field-level copy of the duplicate job-number check in SaveBefore, so a clash is reported
        /// as soon as the user leaves the box; change both checks together. The handler is wired
        /// only to txtInvNo, so sender and txtInvNo are the same control.
        /// </summary>
        private void txtChlNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (nAddEditMode == 0)
            {
                return;
            }
            string cInvNo = ((TextBox)sender).Text.Tostring().Trim();
            if (cInvNo != "")
            {
                string cSetCond = " And isnull(Entry,'') = " + Entry.v2c("C") +
                    " And isnull(Code,'') = " + Code.v2c("C") +
                    " And isnull(InvNo,0) = " + cInvNo.v2c("C") +
                    " And isnull(Mode,'') = " + cboMode.Text.Tostring().Trim().v2c("C") +
                    " And isnull(BranchId,0) = " + GlobalVars.gnBranchId.ToString() +
                    " And isnull(SaleChlnId,0) <> " + ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32().ToString();


                object chk_psd = BaseClass.FindByPrimKey("SaleChlnMst", "InvNo", txtInvNo.Text.Tostring(), GlobalVars.gCurDatabase, cSetCond);
                if (chk_psd != null)
                {
                    MessageBox.Show("This number alreay Exists", "Northwind Freight : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Blocks editing when any SaleMst row points at this job's SaleChlnId, and the message
        /// quotes the first such invoice number. A record with id 0 has not been stored, so it is
        /// never blocked.
        /// </summary>
        private void frmClearingJob_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                using (DataTable TblOrd = new DataTable())
                {
                    int nRecId = ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32();
                    if (nRecId > 0)
                    {
                        string cSelect = "Select isnull(InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where isnull(SaleChlnId,0) = " + nRecId.ToString();
                        BaseClass.FillTable(TblOrd, cSelect);
                        if (TblOrd.Rows.Count > 0)
                        {
                            MessageBox.Show("This job Linked with Invoice No." + TblOrd.Rows[0]["InvNo"].ToInt32().ToString() + "\nModification  not possible", "Alert Message!");
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same invoice-link test as EditBefore but refuses deletion instead; keep both on
        /// the same rule.
        /// </summary>
        private void frmClearingJob_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                using (DataTable TblOrd = new DataTable())
                {
                    int nRecId = ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32();
                    if (nRecId > 0)
                    {
                        string cSelect = "Select isnull(InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where isnull(SaleChlnId,0) = " + nRecId.ToString();
                        BaseClass.FillTable(TblOrd, cSelect);
                        if (TblOrd.Rows.Count > 0)
                        {
                            MessageBox.Show("This job Linked with Invoice No." + TblOrd.Rows[0]["InvNo"].ToInt32().ToString() + "\nDeletion  not possible", "Alert Message!");
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        // Delete, once DeleteBefore let it pass: the job goes through its service, as the sale
        // challan it is stored as does.
        private async void frmClearingJob_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            await Task.Run(() => { SaleChlnmstService.Delete(SaleChlnmst.SaleChlnId.ToInt32()); });
            this.FillViewTable();
        }

        /// <summary>
        /// When the customer combo loses focus in add or edit mode, copies the customer's NewGstNo
        /// into TextGstin and rebuilds the address. The address, area, city and state values come
        /// from the columns of cboAccId's query.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (nAddEditMode == 0)
            {
                return;
            }
            DataRowView row = (DataRowView)cboAccId.SelectedItem;
            if (row != null)
            {
                TextGstin.Text = row["NewGstNo"].Tostring().Trim();
                TextAddress.Text = "";
                if (row != null)
                {
                    // The parts are joined with no separator except a comma before the state.
                    // BlockNo 12 and Street MG ROAD therefore give 12MG ROAD, followed straight by
                    // the landmark, area and city.
                    TextAddress.Text = row["BlockNo"].Tostring().Trim() + row["Street"].Tostring().Trim() + row["LandMark"].Tostring().Trim() + row["AreaName"].Tostring().Trim() + row["CityName"].Tostring() + "," + row["StateName"].Tostring().Trim();
                }
            }
        }

        private void cboCurrencyId_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtChlNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (nAddEditMode == 0) { return; }
        }

        /// <summary>
        /// Enter in the INR value box ends entry and moves focus to Save. When a currency is
        /// selected, the typed amount is first written straight to the entity's NetAmt; with no
        /// currency chosen the value is not copied here.
        /// </summary>
        private void txtNetAmt_KeyDown(object sender, KeyEventArgs e)
        { if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (e.KeyCode == Keys.Return)
            {
                if (cboCurrencyId.SelectedValue.ToInt32() > 0)
                {
                    ((Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).NetAmt = txtNetAmt.Text.Tostring().ToDouble();
                }
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }
        #endregion

        /// <summary>
        /// Does the same GSTIN and address fill as cboAccId_Validated, but without the add/edit
        /// test. It therefore also runs in view mode whenever the selected customer changes.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            DataRowView row = (DataRowView)cboAccId.SelectedItem;
            if (row != null)
            {
                TextGstin.Text = row["NewGstNo"].Tostring().Trim();
                TextAddress.Text = "";
                if (row != null)
                {
                    TextAddress.Text = row["BlockNo"].Tostring().Trim() + row["Street"].Tostring().Trim() + row["LandMark"].Tostring().Trim() + row["AreaName"].Tostring().Trim() + row["CityName"].Tostring() + "," + row["StateName"].Tostring().Trim();
                }
            }
        }

        private void zalverioLabel7_Click(object sender, EventArgs e)
        {
           
        }
    }
}

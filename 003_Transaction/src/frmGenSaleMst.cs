/*
 * Drives the sales-invoice entry screen by binding one SaleMst record at a time to the navigator's
 * binding source, which every handler here reads and writes as shared state. The navigator raises
 * load, insert, edit, save, delete and view events in turn; insert and view choose a SaleId in
 * nSearchId, and FilterSaleMst then loads or creates the record and rebinds it. The net amount is
 * the gross amount plus signed add/less charges held in a run-time grid, whose amounts come from
 * per-row formulas; AdLsTableToGrid and AdLsGridToTable copy those rows to and from the record's
 * nine AdLsFld slots. After a save, the record's journal and bill-adjustment entries are rewritten
 * and the customer can be sent a text message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Transaction.Models;
using System.Data;
using Transaction.Models.Services;
using Liabrary;

namespace Transaction
{
    public partial class frmGenSaleMst : frmNavigation
    {
        /// <summary>
        /// Created at run time in the OnLoadNav handler and fetched by the control name
        /// "grdAddLessGrid"; it stays null until then, so grid code must not run earlier.
        /// </summary>
        private AddLessGridView grdAdLs;
        /// <summary>
        /// Book id from the most recent save, used to preselect the book on the next insert; zero
        /// until the first save.
        /// </summary>
        private int LastBookId;
        private BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Defaults to "SALE" and is replaced by the first item of ParamCombo when one is passed;
        /// every list query, number lookup and journal posting filters on it.
        /// </summary>
        private string Entry = "SALE";
        /// <summary>
        /// Read from Param_NewInstance at load; the value "GOPN" switches the screen into opening
        /// mode, which changes the title and the date rules.
        /// </summary>
        private string Code = "";
        protected SaleMstService SalemstService = new SaleMstService();
        /// <summary>
        /// List of invoices for the current Entry, Code and branch; it feeds the selection dialog
        /// and supplies the last SaleId as the default record.
        /// </summary>
        protected DataTable TblSaleMst = new DataTable();
        /// <summary>
        /// SaleId that FilterSaleMst loads next: a positive id loads that record, zero falls back
        /// to the last listed row, and a negative value forces a new blank record.
        /// </summary>
        protected int nSearchId { get; set; }
        protected Models.SaleMst.SaleMst Salemst = new Models.SaleMst.SaleMst();

        /// <summary>
        /// One (amount-cell tag, formula) pair for each grid row whose formula is not empty, kept
        /// in grid row order; AdLsGridSetup rebuilds it, and the charge calculation walks it in
        /// that order.
        /// </summary>
        private List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        /// <summary>
        /// Starts as today's date with the time removed, and is updated to the invoice date after
        /// each add-mode save, so a run of new invoices keeps defaulting to the last date used.
        /// </summary>
        private DateTime LastDt = Extension.ToDateTime(DateTime.Now.ToShortDateString());

        public frmGenSaleMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// Takes a combo whose items are read later: item 0 supplies Entry, and item 2 supplies the
        /// SaleId to open straight away.
        /// </summary>
        public frmGenSaleMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }
        /// <summary>
        /// Load-time setup in a fixed order: read Code, apply opening mode, take Entry from
        /// ParamCombo, bind an empty record, fill the list, then build the charge grid. The grid's
        /// top edge lines up with cboMode and its width is the form width minus 289, so a
        /// 728-pixel-wide form gives a 439-pixel grid.
        /// </summary>
        private void frmGenSaleMst_OnLoadNav(EventArgs e)
        {
            Code = Param_NewInstance.Tostring();

            if (Code == "GOPN")
            {
                this.Text = "General Sale Opening";
                // The chained assignment turns off both the today's-date default and the date
                // box's own year check, because opening entries are dated before the year starts;
                // txtInvDt_Validating applies the opening rule instead.
                txtInvDt.CurrentDateTime = txtInvDt.FYValidating = false;
            }
            if (ParamCombo != null)
            {
                Entry = ParamCombo.Items[0].Tostring().Trim();
                if (Param_NewInstance.Tostring().Trim() == "")
                    Param_NewInstance = Code;
            }

            // Fill the control-center data from the base form before any record is bound.
            FillControlCenterArray();

            bindingSource.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            // Besides loading the list, this sets nSearchId to the SaleId of the last listed
            // invoice.
            FillViewTable();

            int nGridTop = cboMode.Top;
            int nGridWidth = Width - 289;

            // The base class creates the grid and adds it to the form's controls under the name
            // "grdAddLessGrid", which the next line relies on.
            BaseClass.CreateAddLessGrid(this, nGridTop, nGridWidth, 113);
            grdAdLs = (AddLessGridView)Controls["grdAddLessGrid"];
            // The grid copies the gross-amount box's anchoring, and its tab index follows that
            // box, so tabbing out of the gross amount moves into the charges.
            grdAdLs.Anchor = txtTGAmt.Anchor;
            grdAdLs.TabIndex = txtTGAmt.TabIndex + 1;
            // Must run after the grid exists because it reads each row's cells to build the
            // formula list.
            AdLsGridSetup();
            this.grdAdLs.KeyDown += new KeyEventHandler(GrdAdLs_KeyDown);
            this.grdAdLs.CellValidated += new DataGridViewCellEventHandler(GrdAdLs_CellValidated);
            // The grid stays read-only while browsing; the insert and edit handlers enable it.
            Controls["grdAddLessGrid"].Enabled = false;
        }

        /// <summary>
        /// Recalculates only when the cell was being edited by the user, so values written by code
        /// do not start a recalculation. It first passes the edited column and row so that row's
        /// typed amount or percent is honored, then UpdateValues refreshes TAmt/TGAmt and runs the
        /// calculation again with default arguments.
        /// </summary>
        private void GrdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(this.grdAdLs.Columns[e.ColumnIndex].Name,e.RowIndex);
                UpdateValues();
            }
        }

        private void GrdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the grid selection and sends focus on to the status combo, letting the
            // user leave the grid from the keyboard.
            if (e.KeyCode == Keys.Escape && bindingNavigator.Items.Count > 0)
            {
                if (Controls["grdAddLessGrid"] != null)
                    ((AddLessGridView)Controls["grdAddLessGrid"]).ClearSelection();
                cboStatus.Focus();
            }
        }
        /// <summary>
        /// Reloads the grid's rows and settings from the saved XML for this form and grid, then
        /// rebuilds aAddLessFormulas. A row whose formula names only its own amount column, for
        /// example tag AdLsFld3Amt with formula "#ColAdLsFld3Amt#", has its percent cell tagged
        /// "NOCHANGE". That keeps its typed amount from being zeroed or recalculated from the
        /// percent.
        /// </summary>
        private void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs);
            aAddLessFormulas.Clear();
            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                // The amount cell's Tag names the record slot the row maps to, such as
                // ADLSFLD1AMT; the formula text is read from the formula cell.
                string sFldName = dr.Cells["ColAmount"].Tag.Tostring().Trim();
                string sFormula = dr.Cells["ColFormula"].Value.Tostring().Trim();

                if (sFormula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(sFldName, sFormula));
                    string sValidFormula = "#Col" + sFldName + "#";
                    
                    if (sFormula == sValidFormula)
                            dr.Cells["ColPerc"].Tag = "NOCHANGE";
                }
            }
        }
        /// <summary>
        /// Sets the form up when it is shown: defaults the navigation field to InvNo and makes sure
        /// Param_NewInstance carries Code. It restores the saved layout and puts focus on Add, or,
        /// when opened with ParamCombo, shows the requested record at once and puts focus on Edit.
        /// </summary>
        private void frmGenSaleMst_Load(object sender, EventArgs e)
        {
            if (NavigationField.Tostring().Trim() == "")
                NavigationField = "InvNo";

            if (Param_NewInstance.Tostring().Trim() == "" && Code != "")
                Param_NewInstance = Code;

            // A blank or zero invoice number means no record is loaded, so the customer, book and
            // agent combos are cleared instead of keeping an earlier selection.
            if (txtInvNo.Text.ToInt32() == 0)
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = -1;

            BaseClass.SetFormFromXML(this.Name, this);

            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
            if (ParamCombo != null)
            {
                // A null sender makes the view handler take its no-dialog path and read the SaleId
                // from ParamCombo's third item.
                frmGenSaleMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }
        }
        /// <summary>
        /// Builds the invoice list for the current Entry and Code, limited to the user's branch
        /// when the branch id is above zero, and ordered by date and then number. Style 3 formats
        /// the date as dd/mm/yy. After filling, the last row, which has the latest date, becomes
        /// nSearchId, the default record.
        /// </summary>
        private void FillViewTable()
        {
            string BranchFilter = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
                BranchFilter = " And SaleMst.BranchId = " + GlobalVars.gnBranchId.ToString();

            string sSql = "Select isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') InvChr, convert(varchar(10),SaleMst.InvDt,3) InvDt," +
                            "isnull(AccMst.AccName,'') AccName,isnull(SaleMst.NetAmt,0) NetAmt, isnull(SaleMst.SaleId,0) SaleId " +
                            "From " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId" +
                            " where isnull(SaleMst.Entry,'') = " + Entry.v2c() + " And isnull(SaleMst.Code,'') = " + Code.v2c() +
                            BranchFilter + " Order By SaleMst.InvDt, isnull(SaleMst.InvNo,0) ";

            TblSaleMst.FillTable(sSql);
            int nRow = TblSaleMst.Rows.Count - 1;
            if (nRow > -1)
                nSearchId = TblSaleMst.Rows[nRow]["SaleId"].ToInt32();
        }
        /// <summary>
        /// Turns nSearchId into the bound record. Zero takes the last listed SaleId, a positive id
        /// is loaded through the service, and a negative id or a failed load gives a new empty
        /// SaleMst. A record from another branch shows a message and returns before the rebind, so
        /// the binding source is not switched to it.
        /// </summary>
        protected async Task FilterSaleMst()
        {
            if (nSearchId == 0)
            {
                int nRow = TblSaleMst.Rows.Count - 1;
                if (nRow > -1)
                    nSearchId = TblSaleMst.Rows[nRow]["SaleId"].ToInt32();
            }
            Models.SaleMst.SaleMst oSaleMst = null;
            var oPrevSaleMst = oSaleMst;
            if (nSearchId > 0)
                oSaleMst = await SalemstService.Details(nSearchId);

            // Covers both a load that returned nothing and the -1 used by the insert handler to
            // ask for a blank record.
            if (oSaleMst == null || nSearchId < 1)
                oSaleMst = new Models.SaleMst.SaleMst();

            if (GlobalVars.gnBranchId.ToInt32() > 0 && oSaleMst != null &&
                   oSaleMst.BranchId.ToInt32() > 0 &&
                   oSaleMst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                oSaleMst = oPrevSaleMst;
                return;
            }
            Salemst = oSaleMst;

            // Rebinding the navigator after replacing the data source makes Current point at the
            // newly loaded or created record.
            bindingSource.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
        }
        private async void frmGenSaleMst_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every edit-time handler here returns at once while the Save or Cancel button is in
            // its checked state.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // A negative id makes FilterSaleMst bind a fresh, unsaved record.
            nSearchId = -1;
            await FilterSaleMst();

            // The fixed less/add boxes and the display-only boxes stay disabled; charges are
            // entered only through the grid.
            txtLessPer.Enabled = txtAddPer.Enabled = txtLessAmt.Enabled = txtAddAmt.Enabled = false;
            TextAddress.Enabled = TextCurBal.Enabled = txtNetAmt.Enabled = false;
            // Defaults to the first book in the list; a remembered LastBookId below overrides this
            // when possible.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }

            // Applies the remembered invoice date, which is today or the date of the last add-mode
            // save.
            if (LastDt.Year > 1911)
                ((Models.SaleMst.SaleMst)bindingSource.Current).InvDt = LastDt;

            if (LastBookId > 0)
            {
                // Setting SelectedValue to an id that is not in the list leaves SelectedValue
                // null, so the record's BookId is overwritten only when the remembered book is
                // still available.
                cboBookId.SelectedValue = LastBookId;
                if (cboBookId.SelectedValue != null)
                    ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = LastBookId;
            }
            // New invoices start with status "P"; the combo offers "P" and "C".
            cboStatus.Text = "P";
            ((Models.SaleMst.SaleMst)bindingSource.Current).Status = "P";
            Controls["grdAddLessGrid"].Enabled = true;
            // Copies the blank record's slots into the grid to clear values from the previous
            // invoice, then reloads the grid setup and rebuilds the formula list.
            AdLsTableToGrid();
            AdLsGridSetup();

            cboBookId.Focus();
        }

        /// <summary>
        /// Entering edit mode applies the same disabled boxes as insert, then enables the charge
        /// grid.
        /// </summary>
        private void frmGenSaleMst_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            txtLessPer.Enabled = txtAddPer.Enabled = txtLessAmt.Enabled = txtAddAmt.Enabled = false;
            TextAddress.Enabled = TextCurBal.Enabled = txtNetAmt.Enabled = false;
            Controls["grdAddLessGrid"].Enabled = true;
            cboBookId.Focus();
        }
        private void cboFromOrder_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Runs before the record is saved. A blank invoice number gets a number from GetMaxNumber,
        /// using the same Entry and Code and, when BookWise_InvNo is "Y", the same book. It then
        /// stamps currency, Entry, Code and branch, so the list and duplicate queries can find the
        /// record. LastDt is remembered only in add mode (nAddEditMode 1); LastBookId is remembered
        /// on every save.
        /// </summary>
        private void frmGenSaleMst_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtInvNo.Text.ToInt32() == 0)
            {
                string GenWhere = " Where isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c();
                if (BookWise_InvNo == "Y")
                    GenWhere += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                int nGenInvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", GenWhere);
                ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo = nGenInvNo;
            }


            // The currency is stamped only when a current-rate currency is set; otherwise the
            // record keeps its own value.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
                ((Models.SaleMst.SaleMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();

            ((Models.SaleMst.SaleMst)bindingSource.Current).Entry = Entry;
            ((Models.SaleMst.SaleMst)bindingSource.Current).Code = Code;

            ((Models.SaleMst.SaleMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId.ToInt32();

            if (nAddEditMode == 1)
                LastDt = txtInvDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
        }
        /// <summary>
        /// Copies the gross amount text into both TAmt and TGAmt, then recalculates the charges and
        /// net amount. Does nothing when no record is bound.
        /// </summary>
        private void UpdateValues()
        {
            if (bindingSource.Current == null)
                return;
            ((Models.SaleMst.SaleMst)bindingSource.Current).TAmt = txtTGAmt.Text.ToDouble();
            ((Models.SaleMst.SaleMst)bindingSource.Current).TGAmt = txtTGAmt.Text.ToDouble();
            UpdateAddLessGridValues();
        }
        /// <summary>
        /// Computes each charge from its formula and the net amount. Each #name# in a formula is
        /// replaced by a value formatted "0.00": a grid row's amount for ADLSFLD names, the text of
        /// the form control with that name otherwise, and empty text when neither exists. Example:
        /// gross 1000, row 1 formula "#txtTGAmt#", 5% with sign "-", gives 50. Row 2 formula
        /// "#txtTGAmt#-#ColAdLsFld1Amt#", 18% with sign "+", gives 950 × 18 / 100 = 171. The net is
        /// 1000 − 50 + 171 = 1121.
        /// </summary>
        void UpdateAddLessGridValues(string AdLsGrdColumn = "",int nFocusOnRowIndex = 0)
        {
            if (bindingSource.Current == null)
                return;
            // The base for the net amount is the record's TGAmt, so UpdateValues must copy the
            // gross box into it first.
            double nBasicAmt = ((Models.SaleMst.SaleMst)bindingSource.Current).TGAmt.ToDouble();
            double nValue = 0;
            foreach (var item in aAddLessFormulas)
            {
                string FldName = item.Item1.Trim();
                // Finds the grid row whose amount-cell tag matches the formula's slot name,
                // ignoring case; if none matches, the formula is still evaluated but adds nothing
                // to the total.
                DataGridViewRow dr = grdAdLs.Rows.Cast<DataGridViewRow>()
                                .Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper()).FirstOrDefault();


                string sFormula = item.Item2.Trim();
                // Replaces one token per pass and stops when Between returns an empty name,
                // meaning no #…# pair is left.
                do
                {
                    string sFld = sFormula.Between("#", "#").Trim();
                    if (sFld == "")
                        break;

                    string sFldValue = "";
                    if (sFld.ToUpper().Contains("ADLSFLD"))
                    {
                        // The row number is the single character at position 10, which matches
                        // names of the form "ColAdLsFldN…". For example, "ColAdLsFld3Amt" gives
                        // '3', which becomes grid row index 2, so only rows 1 to 9 can be
                        // referenced.
                        int nRow = sFld.Substring(10, 1).ToInt32() - 1;
                        sFldValue = grdAdLs.Rows[nRow].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (Controls[sFld] != null)
                        sFldValue = ((TextBox)Controls[sFld]).Text.ToDouble().ToString("0.00");
                    sFormula = sFormula.Replace("#" + sFld + "#", sFldValue);
                }
                while (true);
                // The substituted text is evaluated as an expression, and the result is the base
                // that the row's percent is applied to.
                double nAmount = BaseClass.Evaluate(sFormula).ToDouble();

                if (dr != null)
                {
                    double nPerc = dr.Cells["ColPerc"].Value.ToDouble();
                    // A row with a percent, or the row the user just edited, is recalculated. A
                    // row with no percent is set to zero unless its percent cell is tagged
                    // NOCHANGE.
                    if (nPerc > 0 || dr.Index == nFocusOnRowIndex)
                    {
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && dr.Index == nFocusOnRowIndex)
                        {
                            if (dr.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                // When the user typed an amount, the percent is worked back from
                                // it: 40 typed against a formula result of 1000 gives 40 × 100 /
                                // 1000 = 4, rounded to five places. A result of exactly 100 is
                                // stored as a zero percent.
                                dr.Cells["ColPerc"].Value = nAmount == 0 ? 0 : Math.Round((dr.Cells["ColAmount"].Value.ToDouble() * 100) / nAmount, 5, MidpointRounding.AwayFromZero);
                                if (dr.Cells["ColPerc"].Value.ToDouble() == 100)
                                    dr.Cells["ColPerc"].Value = 0;
                                nAmount = dr.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (dr.Cells["ColAmount"].Value.ToDouble() == 0 && dr.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                                nAmount = Math.Round((dr.Cells["ColPerc"].Value.ToDouble() * nAmount) / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                            nAmount = Math.Round((dr.Cells["ColPerc"].Value.ToDouble() * nAmount) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        nAmount = 0;

                    // The row's own round-off column sets the number of decimals, rounding halves
                    // away from zero; with 0 decimals, 170.5 becomes 171.
                    int nRoundOff = dr.Cells["ColRndOff"].Value.ToInt32();
                    nAmount = Math.Round(nAmount, nRoundOff, MidpointRounding.AwayFromZero);
                    dr.Cells["ColAmount"].Value = nAmount;
                    string sSign = dr.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    // Only "+" and "-" signs change the total; a row with any other sign is still
                    // written to the grid but not counted.
                    if (sSign == "+")
                        nValue += nAmount;
                    else if (sSign == "-")
                        nValue -= nAmount;
                }
            }
            // Writes the recalculated grid back into the record's slots before the net amount is
            // stored.
            AdLsGridToTable();
            // The net amount is rounded to whole units with halves going away from zero, so
            // 1120.50 becomes 1121.
            double nNetAmt = Math.Round(nBasicAmt + nValue, 0, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)bindingSource.Current).NetAmt = nNetAmt;
            txtNetAmt.Text = nNetAmt.ToString("0.00");
        }

        /// <summary>
        /// Copies each grid row into the record slot named by its amount-cell tag (1 to 9, ignoring
        /// case): caption, sign, percent, amount, formula and account. Rows with other tags are
        /// skipped, and slots with no matching row keep their current values.
        /// </summary>
        private void AdLsGridToTable()
        {
            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                double nAmount = dr.Cells["ColAmount"].Value.ToDouble();
                if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Amt = nAmount;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }
        /// <summary>
        /// Copies the record's slots 1 to 9 back into the grid rows that have matching tags.
        /// Formulas are not copied, so each row keeps the formula loaded by the grid setup. Does
        /// nothing when no record is bound.
        /// </summary>
        private void AdLsTableToGrid()
        {
            if (bindingSource.Current == null)
                return;
            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8AcId.ToInt32();
                }
                else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    dr.Cells["ColCaption"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
                    dr.Cells["ColSign"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
                    dr.Cells["ColPerc"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
                    dr.Cells["ColAmount"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
                    dr.Cells["ColAccId"].Value = ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9AcId.ToInt32();
                }
            }
        }
        /// <summary>
        /// Recalculates only when the box reports focus at the moment of the event; validations
        /// raised while focus is elsewhere are ignored.
        /// </summary>
        private void txtLessAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtLessAmt.Focused)
                UpdateValues();
        }

        private void txtAddAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtAddAmt.Focused)
                UpdateValues();
        }
        /// <summary>
        /// Persists the record and then rebuilds its accounting entries. The user id is stamped as
        /// creator in add mode (1) or modifier in edit mode (2). A zero SaleId means create, and
        /// the new id goes into nSearchId. Existing journal lines for this record and Entry are
        /// deleted before new ones are added, so saving again does not duplicate them. Finally an
        /// optional text message is sent and the list is refreshed.
        /// </summary>
        private async void frmGenSaleMst_SaveAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Salemst != null && nAddEditMode == 1)
                Salemst.CrtBy = GlobalVars.gnUserID.ToInt32();

            else if (Salemst != null && nAddEditMode == 2)
                Salemst.MdfBy = GlobalVars.gnUserID.ToInt32();
            if (Salemst.SaleId != 0)
                SalemstService.Edit(Salemst);
            else
            {
                SalemstService.Create(Salemst);
                nSearchId = Salemst.SaleId.ToInt32();
            }
          
            int nPrimkey = ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32();
            BaseClass.DeleFromJournal(nPrimkey, Entry);
            int CrAcId = ((Models.SaleMst.SaleMst)bindingSource.Current).AccId.ToInt32();
            // Builds the bill reference from the number plus the suffix: invoice 12 with suffix
            // "A" gives narration "B.No:12A".
            string InvNo = ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32().ToString().Trim() + ((Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
            string Narr = "B.No:" + InvNo;
            // A cash sale posts against the cash account returned by AddNewAccount instead of the
            // customer, and the customer's name is added to the narration, for example
            // "B.No:12A-CUSTOMER".
            if (((Models.SaleMst.SaleMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                CrAcId = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                Narr += "-" + cboAccId.Text.Tostring().Trim();
            }

            // Main line for the whole net amount, between the party account (or cash) and the
            // sales book.
            BaseClass.AddToJournal(((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), 0, Entry,Code, ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "", ((Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(), CrAcId, ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(),
                ((Models.SaleMst.SaleMst)bindingSource.Current).NetAmt.ToDouble(), txtRemarks.Text.Trim(), "", "Transaction.frmGenSaleMst", Narr);

            // Records the invoice as a "RCPT" bill for the party account with the net amount and
            // status, so receipts can later be matched against it; the edit-time check reads this
            // table.
            BaseClass.AddToAdjBillMst(nPrimkey,Entry,Code, "RCPT", ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "", ((Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(), CrAcId,
                             ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), ((Models.SaleMst.SaleMst)bindingSource.Current).NetAmt.ToDouble(), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), "", "", "Transaction.frmGenSaleMst", "");

            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                double nAmount = dr.Cells["ColAmount"].Value.ToDouble();
                int nAcId = dr.Cells["ColAccId"].Value.ToInt32();
                string sSign = dr.Cells["ColSign"].Value.Tostring().Trim();
                // Each charge with an account and a positive amount gets its own journal line. "+"
                // rows pass the book first and the charge account second; all other signs pass
                // them in the reverse order.
                if (nAcId > 0 && nAmount > 0)
                {
                    if (sSign == "+")
                        BaseClass.AddToJournal(((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), 0, Entry,Code, ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "", ((Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(), ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nAcId, nAmount, "", "", "Transaction.frmGenSaleMst");
                    else
                        BaseClass.AddToJournal(((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), 0, Entry,Code, ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32(), "", ((Models.SaleMst.SaleMst)bindingSource.Current).InvDt.ToDateTime(), nAcId, ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32(), nAmount, "", "", "Transaction.frmGenSaleMst");
                }
            }

            // The message text comes from the add or modify template for the current mode; an
            // empty result means no message is sent.
            string MsgText = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);

            DataRowView dRow = ((DataRowView)cboAccId.SelectedItem);
            // Sends only when a customer row is selected, the text is not blank, and the
            // customer's IsDnd flag is not "Y".
            if (dRow != null && MsgText.Trim() != "" && dRow["IsDnd"].Tostring().Trim().ToUpper() != "Y")
            {
                string MobileNo = dRow["MobNo"].Tostring().Trim();
                await OnlineFunc.SendSMS(MsgText, MobileNo, "", CrAcId, Entry, Code, nPrimkey, (nAddEditMode == 1 ? "Add" : "Edit"), (nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify));
            }
            FillViewTable();
        }
        /// <summary>
        /// Clears, then fills, the read-only address and balance from the chosen customer's row.
        /// The address joins city, block, street and landmark with no separator. The balance shows
        /// as, for example, "1500.00 Dr". The customer's agent is copied only when the record has
        /// no agent yet, so an agent picked by hand is kept.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextAddress.Text = "";
            TextCurBal.Text = "";

            DataRowView dRow = ((DataRowView)cboAccId.SelectedItem);
            if (dRow != null && bindingSource.Current != null)
            {
                TextAddress.Text = dRow["CityName"].Tostring() + dRow["BlockNo"].Tostring() + dRow["Street"].Tostring() + dRow["LandMark"].Tostring();
                TextCurBal.Text = dRow["CurBal"].ToDouble().ToString("0.00") + " " + dRow["CurCrDr"].Tostring().Trim();
                if (((Models.SaleMst.SaleMst)bindingSource.Current).AgentId.ToInt32() == 0 && dRow["AgentId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AgentId = dRow["AgentId"].ToInt32();
                }
            }
        }
        private void frmGenSaleMst_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Chooses which invoice to show, then loads it. With a null sender or a SQL fragment in
        /// the View button's Tag, the id is found without a dialog: from ParamCombo's third item,
        /// or from the first matching SaleId ordered by number. Otherwise the selection dialog
        /// lists TblSaleMst. When nothing is chosen, nSearchId keeps its old value and that record
        /// is reloaded.
        /// </summary>
        private async void frmGenSaleMst_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sViewSql = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();

            if (sender == null || sViewSql != "")
            {
                if (ParamCombo != null)
                    nSearchId = ParamCombo.Items[2].ToInt32();
                else
                {
                    // When the fragment ends with ")", the Code filter goes inside that
                    // parenthesis: "And (X = 1)" becomes "And (X = 1 And isnull(SaleMst.Code,'') =
                    // …)".
                    if (sViewSql != "" && sViewSql.Substring(sViewSql.Trim().Length - 1) == ")")
                    {
                        sViewSql = sViewSql.Remove(sViewSql.Trim().Length - 1);
                        sViewSql = sViewSql + " And isnull(SaleMst.Code,'') = " + Code.v2c() + ")";
                    }
                    using (DataTable dt = new DataTable())
                    {
                        string BranchWhere = "";
                        if (GlobalVars.gnBranchId > 0)
                            BranchWhere += " And isnull(SaleMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();

                        string GenSql = "Select isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
                                           " Where 1 = 1 " + " And isnull(SaleMst.Entry,'') = " + Entry.v2c() + " And isnull(SaleMst.Code,'') = " + Code.v2c() + BranchWhere + sViewSql + " Order By isnull(SaleMst.InvNo,0)";
                        BaseClass.FillTable(dt, GenSql);
                        if (dt.Rows.Count > 0)
                            nSearchId = dt.Rows[0]["SaleId"].ToInt32();
                    }
                }
            }
            else
            {
                string Title = "";
                string FormName = this.Name;
                string Crt = "";
                string ButtonName = ((ToolStripButton)sender).Name;
                char SearchType = '\0';
                using (frmSelectionList frm = new frmSelectionList(Title, FormName, Crt, ButtonName, null, SearchType, new Point(), null, TblSaleMst))
                {
                    frm.ShowDialog();
                    if (frm.Result != null && frm.Result.Count > 0)
                        nSearchId = frm.Result[0]["SaleId"].ToInt32();
                }
            }
            await FilterSaleMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            if (bindingSource.Current != null)
            {
                // After loading, the grid setup is reloaded before the slot values are copied in,
                // so the saved charges overwrite the default row values.
                AdLsGridSetup();
                AdLsTableToGrid();
            }
        }

        private void txtAddAmt_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Same focus-guarded recalculation as the other charge boxes.
        /// </summary>
        private void txtLessPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtLessPer.Focused)
                UpdateValues();
        }

        /// <summary>
        /// Same focus-guarded recalculation as the other charge boxes.
        /// </summary>
        private void txtAddPer_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtAddPer.Focused)
                UpdateValues();
        }

        /// <summary>
        /// Proposes the next invoice number as soon as the user enters the blank number box, using
        /// the same Entry, Code and optional per-book rule as the save step, so the user sees the
        /// number before saving.
        /// </summary>
        private void txtInvNo_Enter(object sender, EventArgs e)
        {
            if (txtInvNo.Text.ToInt32() == 0 && bindingSource.Current != null)
            {                
                    string GenWhere = " Where isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c();
                    if (BookWise_InvNo == "Y")
                        GenWhere += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                    int nGenInvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", GenWhere);
                    txtInvNo.Text = nGenInvNo.Tostring();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo = txtInvNo.Text.ToInt32();

            }
        }

        /// <summary>
        /// Blocks a duplicate invoice number when the suffix box is validated. A duplicate is
        /// another record with the same Entry, Code, suffix and number, and the same book when
        /// numbering is per book. The record's own SaleId is excluded, so re-validating a saved
        /// invoice does not match itself. Setting Cancel keeps focus on the suffix box.
        /// </summary>
        private void txtInvChr_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            string sInvChr = ((ZalverioTextBox)sender).Text.Tostring().Trim();
            if (txtInvChr.Focused && txtInvNo.Text.ToInt32() > 0)
            {
                string sGenWhere = " And isnull(Entry,'') =  " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c() +
                                    " And isnull(InvChr,'') = " + sInvChr.v2c() + " And isnull(InvNo,0) =   " +
                                 txtInvNo.Text.ToInt32().ToString() + " And isnull(SaleId,0) <> " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();
                if (BookWise_InvNo == "Y")
                    sGenWhere += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();

                object dbRow = BaseClass.FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(), GlobalVars.gCurDatabase, sGenWhere);
                if (dbRow != null)
                {
                    MessageBox.Show("Same Invoice No alreay exists...", "Brightbook : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Before editing, looks up this invoice's bill-adjustment row; when the first row shows a
        /// received amount above zero, the user must confirm, and answering No cancels the edit.
        /// </summary>
        private void frmGenSaleMst_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                string sSql = "Select isnull(AdjBillMst.AdjBillId,0) AdJBillId,isnull(AdjBillMst.RecAmt,0) RecAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst" +
                                        " where AdjBillMst.RecordId = " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString() + " And isnull(Entry,'') = " + Entry.v2c() + " And isnull(Code,'') = " + Code.v2c();
                BaseClass.FillTable(dt, sSql);
                if (dt.Rows.Count > 0 && dt.Rows[0]["RecAmt"].ToDouble() > 0 && MessageBox.Show(this, "Amount Received against this bill\n want to proceed ?", "Alert window", MessageBoxButtons.YesNo) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// A blacklisted customer needs confirmation, and answering No cancels validation so focus
        /// stays on the combo. A blank customer shows a message and sends focus back to the combo.
        /// </summary>
        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboAccId.Focused)
            {
                DataRowView dRow = ((DataRowView)cboAccId.SelectedItem);
                if (dRow != null && dRow["BlackList"].Tostring().Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed" +
                                "\nDo you want to continue ?", "Brightbook",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            if (cboAccId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Customer should not be blank...", "Alert Message!",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cboAccId.Focus();
            }
        }

        /// <summary>
        /// In opening mode the date may not be later than the financial-year start, so the start
        /// date itself is accepted. In every other mode the date must fall within the year, start
        /// and end dates included. An opening date before the start passes because the second check
        /// skips opening mode.
        /// </summary>
        private void txtInvDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (txtInvDt.Focused)
            {
                DateTime CurrDt = ((ZalverioMaskTextBox)sender).Text.ToDateTime();
                if (CurrDt > GlobalVars.FyStartDate && Code == "GOPN")
                {
                    MessageBox.Show("Date must be less than financial year", "Date Alert");
                    e.Cancel = true;
                    return;
                }
                if (CurrDt < GlobalVars.FyStartDate || CurrDt > GlobalVars.FyEndDate)
                {
                    if (Code != "GOPN")
                    {
                        MessageBox.Show("Date must be within financial year Range \n Between " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Date Alert");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A blank sales book shows a message and sends focus back to the combo; the record is
        /// still not blocked here.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboBookId.Focused && cboBookId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
            }
        }

        private void TextCurBal_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter copies the status text into the record and moves focus to the Save button,
        /// finishing entry from the keyboard.
        /// </summary>
        private void cboStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (bindingSource.Current != null)
                    ((Models.SaleMst.SaleMst)bindingSource.Current).Status = cboStatus.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// Changing the gross amount recalculates the charges and the net amount, but only while
        /// the box has focus.
        /// </summary>
        private void txtTGAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (!txtTGAmt.Focused)
                return;
            UpdateValues();
        }

        /// <summary>
        /// Deletes the record by SaleId on a worker thread so the screen stays responsive, then
        /// refreshes the list so the deleted invoice disappears from it.
        /// </summary>
        private async void FrmGenSaleMst_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            await Task.Run(() => {
                SalemstService.Delete(Salemst.SaleId.ToInt32());
            });
            FillViewTable();
        }

        private void frmGenSaleMst_Detail_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows the receipt details matched to this invoice's number and suffix under the
            // current Entry, Code and "RCPT" bill type.
            BaseClass.GetPayRecDet(this, txtInvNo.Text.ToInt32(), txtInvChr.Text.Tostring().Trim(), Entry, Code, "RCPT", 0);
        }
    }
}

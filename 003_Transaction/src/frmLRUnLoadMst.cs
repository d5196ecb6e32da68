/*
 * Records the unloading of consignment notes as a master row (serial number, date, from and to
 * branch, vehicle, driver) with a grid of detail rows, each tied to a note through SaleChlnId. On
 * navigation load the form fixes the Entry and Code that scope its queries, binds bindingSource to
 * an LRUnLoadMst and bindingSourceDet to that master's LRUnLoadDet list, and fills TblLRUnLoadMst,
 * whose last row seeds nSearchId. View, insert and load all go through FilterLRUnLoadMst, which
 * fetches the record for nSearchId through LRUnLoadMstService and rebinds both sources. Grid
 * validation turns a typed note number into a SaleChlnId and rejects notes already unloaded or
 * already in the grid. Save-before assigns the serial number and scope fields; save-after stamps
 * audit fields and persists through the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.LRUnLoadMst;
using Transaction.Models.Services;

namespace Transaction
{
    /// <summary>
    /// Navigation form whose toolbar events (insert, edit, save, delete, view, print) are raised by
    /// frmNavigation and handled below. Most handlers return at once while the btnSave or btnCancel
    /// toolbar button is checked, so lookups, renumbering and focus moves do not run in that state.
    /// </summary>
    public partial class frmLRUnLoadMst : Liabrary.frmNavigation
    {
        private IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioMultiCombo cboTHasteId;
        private ZalverioLabel zalverioLabel2;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel42;
        private ZalverioTextBox TextOwner;
        private ZalverioTextBox TextLicNo;
        private ZalverioTextBoxColumn colSrNo;
        private ZalverioTextBoxColumn ColChlChr;
        private ZalverioTextBoxColumn ColChlNo;
        private ZalverioTextBoxColumn ColFromAcc;
        private ZalverioTextBoxColumn ColCityName;
        private ZalverioTextBoxColumn ColToAcc;
        private ZalverioTextBoxColumn ColTCityName;
        private ZalverioTextBoxColumn ColLrNo;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColUnitId;
        private ZalverioTextBoxColumn ColPcs;
        private ZalverioTextBoxColumn ColTAmt;
        private ZalverioTextBoxColumn ColWt;
        private ZalverioTextBoxColumn ColDeliveryAt;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColSaleChlnId;
        /// <summary>
        /// Id of the master to show next. In FilterLRUnLoadMst, 0 falls back to the last row of
        /// TblLRUnLoadMst, a positive value is loaded through the service, and a negative value
        /// forces a blank record.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Detail source chained to bindingSource with DataMember LRUnLoadDet, so its list follows
        /// whichever master is current; the grid is bound to it.
        /// </summary>
        private BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Entry and Code together scope the LRUnLoadMst queries in the browse list, duplicate
        /// checks, next-number lookups and printing. Entry is set to ULOD on load, and Code comes
        /// from Param_NewInstance or from the parameter combo.
        /// </summary>
        private string Entry = "";
        private string Code = "";
        protected LRUnLoadMstService LRUnLoadmstService = new LRUnLoadMstService();
        /// <summary>
        /// Browse list for the selection dialog, filled by FillViewTable in date-then-serial order,
        /// so its last row is the latest entry.
        /// </summary>
        protected DataTable TblLRUnLoadMst = new DataTable();
        /// <summary>
        /// Master currently bound to the form; FilterLRUnLoadMst replaces it and the save-after
        /// handler writes it back.
        /// </summary>
        protected LRUnLoadMst LRUnLoadmst = new LRUnLoadMst();
        /// <summary>
        /// Blank detail added to a new master so that the grid starts with one row.
        /// </summary>
        protected LRUnLoadDet LRUnLoaddet = new LRUnLoadDet();
        /// <summary>
        /// Standalone constructor; ParamCombo stays null, so Code comes from Param_NewInstance and
        /// the load handler does not trigger a view.
        /// </summary>
        public frmLRUnLoadMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on a given entry. Item 1 of the combo supplies Code in the load-nav
        /// handler and item 2 supplies the LRUnLoadId in the view handler; the load handler
        /// triggers that view straight away.
        /// </summary>
        public frmLRUnLoadMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }

        /// <summary>
        /// Runs at navigation load. Entry and Code must be set here before FillViewTable uses them
        /// in its where clause.
        /// </summary>
        private void frmLRUnLoadMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();
            Entry = "ULOD";
            Code = Param_NewInstance.Tostring();
            if (ParamCombo != null)
            {
                Code = ParamCombo.Items[1].Tostring().Trim();
            }
            // Removes every LRUnLoadDet row in the current database whose SaleChlnId is null or 0,
            // not only rows of this form, before anything is bound.
            var cSql = "Delete from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet where isnull(SaleChlnId,0) = 0";
            BaseClass.ExecuteSQL(cSql);
            // Columns come from the designer; auto generation would add a column for every
            // LRUnLoadDet property.
            grdPurc.AutoGenerateColumns = false;
            // F8 on the navigator builds a field-name sheet for print templates.
            this.bindingNavigator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bindingNavigator_KeyDown);
            // Same binding sequence as in FilterLRUnLoadMst: positions reset, master source on the
            // entity, navigator on the master, detail source on the master's LRUnLoadDet list,
            // grid on the detail source.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = LRUnLoadmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRUnLoadDet";
            grdPurc.DataSource = bindingSourceDet;
            // Fills the browse list, which also points nSearchId at the latest entry.
            FillViewTable();
        }

        /// <summary>
        /// For each newly added row, moves the detail position to it and makes it the grid's
        /// current row through DisplayUnBindFields. The uncommitted new-row placeholder is skipped,
        /// and nothing runs while save or cancel is checked.
        /// </summary>
        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // The range covers e.RowCount rows from e.RowIndex; for example, RowIndex 2 with
            // RowCount 3 visits rows 2, 3 and 4.
            for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
            {
                bindingSourceDet.Position = i;
                // Guards against an index the detail list does not reach and against the grid's
                // new-row placeholder, which has no bound item.
                if (bindingSourceDet.Position > -1 && bindingSourceDet.Current != null && !grdPurc.Rows[i].IsNewRow)
                {
                    DisplayUnBindFields(i);
                }
            }
        }

        /// <summary>
        /// When a SaleChlnId cell changes and the current row holds a positive id, the row is made
        /// current. The positive test reads the current row, which need not be row e.RowIndex.
        /// </summary>
        private void grdPurc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (grdPurc.Columns[e.ColumnIndex].Name == ColSaleChlnId.Name && grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value.ToInt32() > 0)
            {
                DisplayUnBindFields(e.RowIndex);
            }
        }

        /// <summary>
        /// Setting CurrentCell to the SrNo cell of nRow moves the grid's current row there; no
        /// field values are computed.
        /// </summary>
        private void DisplayUnBindFields(int nRow)
        {
            grdPurc.CurrentCell = grdPurc[colSrNo.Name, nRow];
        }

        /// <summary>
        /// When the grid has focus and shows exactly as many rows as the detail list holds, with at
        /// least one, the last detail item is removed before the new one is added. e.NewObject is
        /// not set here.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }

        /// <summary>
        /// Only F8 is handled; after a Yes (the default button is No) a workbook is opened with one
        /// placeholder per print column.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                DialogResult response;
                response = MessageBox.Show(this, "Generate new excel file ?", "Bluefield Works", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (response == DialogResult.Yes)
                {
                    // GetPrintTable is called with serial range 0 to 0 and a blank character; only
                    // its column list is used below.
                    DataTable dtPrint = GetPrintTable(0,0, "", "" );
                    ExcelReport XL = new ExcelReport(false, "", 1);
                   int nTotalRow = dtPrint.Rows.Count;
                    int nCol = 1;
                    foreach (DataColumn dc in dtPrint.Columns)
                    {
                        // Row 1 gets one placeholder per column, starting at column 1. For
                        // example, the first column LRUnLoadId becomes #LRUnLoadId# in column 1
                        // and CompanyName becomes #CompanyName# in column 2.
                        string cFieldName = "#" + dc.ColumnName + "#";
                        XL.addData(nCol, 1, cFieldName);
                        nCol += 1;
                    }

                    XL.Open();
                }

                // The return sits inside the F8 branch; other keys pass through untouched.
                return;
            }
        }

        /// <summary>
        /// Runs after the navigation load. The navigation field defaults to ChlNo, and a serial
        /// number of 0 clears the From Branch choice. With ParamCombo, the view handler is called
        /// with a null sender, which sends it down the ParamCombo branch to load item 2.
        /// </summary>
        private void frmLRUnLoadMst_Load(object sender, EventArgs e)
        {
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "ChlNo";
            }

            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboHasteId.SelectedIndex = -1;
            }

            if (ParamCombo != null)
            {
                // A null sender routes the view handler past the selection dialog.
                frmLRUnLoadMst_View_Click(null, null);
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnEdit"].Select();
            }

            // The footer row must exist before CallFooterTotal can update it.
            BaseClass.CreateFooter(this, grdPurc);
        }

        /// <summary>
        /// Rebuilds TblLRUnLoadMst for the selection list and sets nSearchId to its last row, so
        /// the next FilterLRUnLoadMst with no other choice opens the latest entry.
        /// </summary>
        private void FillViewTable()
        {
            var cBranchSql = "";
            // A branch id of 0 means no branch filter, so entries of every branch are listed.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                cBranchSql = " And LrUnLoadMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }

            // Left joins keep entries whose branch, vehicle or driver is missing; branch names
            // then fall back to 0 and the other names to empty text. Convert style 3 renders ChlDt
            // as dd/mm/yy.
            var cSql = "Select isnull(LRUnLoadMst.ChlNo,0) SerialNo,convert(varchar(10),LRUnLoadMst.ChlDt,3) SerialDt, isnull(HasteMst.HasteName,0) FromBranch,isnull(THasteMst.HasteName,0) ToBranch, isnull(VehicleMst.VehicleNumber,'') VehicleNo,isnull(VehicleMst.Owner,'') Owner, isnull(DriverMst.DriverName,'') Driver,isnull(DriverMst.LicNo,'') License,isnull(LRUnLoadMst.LRUnLoadId,0) LRUnLoadId " +
                " From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadMst " +
                " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = LRUnLoadMst.HasteId " +
                " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRUnLoadMst.THasteId " +
                " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRUnLoadMst.VehicleId " +
                " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRUnLoadMst.DriverId" +
                " where isnull(LRUnLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRUnLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + cBranchSql + " Order By LRUnLoadMst.ChlDt, isnull(LRUnLoadMst.ChlNo,0) ";
            BaseClass.FillTable(TblLRUnLoadMst, cSql);

            // An empty table leaves nSearchId unchanged.
            int nIndex = TblLRUnLoadMst.Rows.Count - 1;
            if (nIndex > -1)
            {
                nSearchId = TblLRUnLoadMst.Rows[nIndex]["LRUnLoadId"].ToInt32();
            }
        }

        /// <summary>
        /// Loads the master chosen by nSearchId and rebinds the form. 0 picks the latest browse
        /// row, a positive id is fetched through the service, and a negative id, an empty browse
        /// list or a missing record yields a new master with one blank detail. For example, -1 from
        /// the insert handler skips both lookups and binds a fresh LRUnLoadMst.
        /// </summary>
        protected async Task FilterLRUnLoadMst()
        {
            if (nSearchId == 0)
            {
                int nIndex = TblLRUnLoadMst.Rows.Count - 1;
                if (nIndex > -1)
                {
                    nSearchId = TblLRUnLoadMst.Rows[nIndex]["LRUnLoadId"].ToInt32();
                }
            }

            if (nSearchId > 0)
            {
                // A null result for an id that no longer exists is caught by the next check.
                LRUnLoadmst = await LRUnLoadmstService.Details(nSearchId);
            }

            if (LRUnLoadmst == null || nSearchId < 1)
            {

                LRUnLoadmst = new LRUnLoadMst();
                LRUnLoaddet = new LRUnLoadDet();
                LRUnLoadmst.LRUnLoadDet.Add(LRUnLoaddet);
            }

            // Applies only when both the user's branch and the record's branch are set and they
            // differ. The method puts back the previously bound record and returns before
            // rebinding, so the form and LRUnLoadmst keep showing that record.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && LRUnLoadmst != null && LRUnLoadmst.BranchId.ToInt32() > 0 && LRUnLoadmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                LRUnLoadmst = bindingSource.DataSource as LRUnLoadMst;
                return;
            }

            // Positions are reset before the DataSource swap, then the same binding chain as at
            // load is rebuilt on the new master.
            this.bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = LRUnLoadmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRUnLoadDet";
            grdPurc.DataSource = bindingSourceDet;
        }

        /// <summary>
        /// Clears the form for a new entry: nSearchId -1 makes FilterLRUnLoadMst build a blank
        /// master, the four combos are cleared, owner and licence become display-only, footer
        /// totals reset, and focus goes to the serial number, whose Enter handler proposes the next
        /// number.
        /// </summary>
        private async void frmLRUnLoadMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            nSearchId = -1;
            await FilterLRUnLoadMst();
            // The chained assignment sets all four combos to index -1.
            cboDriverId.SelectedIndex = cboHasteId.SelectedIndex = cboTHasteId.SelectedIndex = cboVehicleId.SelectedIndex = -1;
            // Owner and licence are filled from the vehicle and driver combos, not typed.
            TextOwner.Enabled = TextOwner.TabStop = TextLicNo.TabStop = TextLicNo.Enabled = false;
            CallFooterTotal();
            txtChlNo.Focus();
        }

        /// <summary>
        /// Leaves owner and licence display-only and starts editing at the serial number.
        /// </summary>
        private void frmLRUnLoadMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            TextOwner.Enabled = TextOwner.TabStop = TextLicNo.TabStop = TextLicNo.Enabled = false;
            txtChlNo.Focus();
        }

        /// <summary>
        /// Runs before the record is stored. A typed number already used by another entry with the
        /// same Entry and Code can be blanked on request; a blank number in add or edit mode gets the
        /// next number from GetMaxNumber. Entry and Code are stamped, and EndEdit pushes pending
        /// control values into the bound master.
        /// </summary>
        private void frmLRUnLoadMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (txtChlNo.Text.ToInt32() > 0)
            {
                // Excluding this entry's own LRUnLoadId lets an edited entry keep its number.
                var cConSql = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(LRUnLoadId,0) <> " + ((LRUnLoadMst)bindingSource.Current).LRUnLoadId.ToInt32().ToString();
                var cPrmkey = BaseClass.FindByPrimKey("LRUnLoadMst", "ChlNo", txtChlNo.Text.ToInt32(), Liabrary.GlobalVars.gCurDatabase, cConSql);
                if (cPrmkey != null)
                {
                    // Answering No keeps the duplicate number; the save is not cancelled.
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtChlNo.Text = "";
                    }
                }
            }

            // In add or edit mode a blank number gets the next number.
            if ((nAddEditMode == 1 || nAddEditMode == 2) && txtChlNo.Text.ToInt32() == 0)
            {
                var cConSql = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                var nMaxNo = BaseClass.GetMaxNumber("LRUnLoadMst", "ChlNo", cConSql);
                ((LRUnLoadMst)bindingSource.Current).ChlNo = nMaxNo;
            }

            ((LRUnLoadMst)bindingSource.Current).Entry = Entry;
            ((LRUnLoadMst)bindingSource.Current).Code = Code;

            // bindingSource.Current is LRUnLoadmst itself, so the save-after handler sees these
            // committed values.
            bindingSource.EndEdit();
        }

        /// <summary>
        /// Recomputes the footer totals for the pieces and invoice value columns only.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] nTotFieldName = { ((System.Windows.Forms.DataGridViewColumn)this.ColPcs).Name, ((System.Windows.Forms.DataGridViewColumn)this.ColTAmt).Name };
            BaseClass.UpdateFooterTotalNew(grdPurc, nTotFieldName);
        }

        private void UpdateValues()
        {
        }

        /// <summary>
        /// After a cell in edit mode is validated, renumbers SrNo and, when the LrNo cell holds a
        /// positive number, looks the note up by LrNo, LR character and From Branch among notes
        /// with Code LRCH or LROP. If it is found, it is refused when it is already on another
        /// unload detail or in this grid; otherwise its SaleChlnId is stored. If it is not found,
        /// the user may create it in frmLrMst.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (grdPurc.IsCurrentCellInEditMode && grdPurc.CurrentRow != null)
            {
                // SrNo is 1-based: grid row index 2 gets 3.
                grdPurc.CurrentRow.Cells[colSrNo.Name].Value = (grdPurc.CurrentRow.Index + 1);
                if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.ToInt32() > 0 && grdPurc.CurrentCell.OwningColumn.Name == ColChlNo.Name)
                {
                    using (DataTable dtbl = new DataTable())
                    {
                        var nChlNo = grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.ToInt32();
                        var cChlChr = grdPurc.CurrentRow.Cells[ColChlChr.Name].Value.Tostring().Trim();
                        // The left join returns the unload detail that already holds this note, if
                        // any. A note on several details yields several rows, and only the first
                        // row is examined below.
                        var cSql = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId,isnull(LRUnLoadDet.LRUnLoadDetId,0) LRUnLoadDetId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
                            " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet on LRUnLoadDet.SaleChlnId = SaleChlnMst.SaleChlnId " +
                              "Where isnull(ChlNo,0) = " + nChlNo + " And isnull(ChlChr,'') = " + BaseClass.v2c(cChlChr, "C") +
                              " And isnull(SaleChlnMst.HasteId,0) = " + cboHasteId.SelectedValue.ToInt32() + " And isnull(Code,'') IN ( 'LRCH','LROP')";
                        BaseClass.FillTable(dtbl, cSql);
                        if (dtbl.Rows.Count > 0)
                        {
                            // An existing detail id equal to the current row's own id means the
                            // row is being validated again, so it passes.
                            if (dtbl.Rows[0]["LRUnLoadDetId"].ToInt32() > 0 && ((LRUnLoadDet)bindingSourceDet.Current).LRUnLoadDetId.ToInt32() != dtbl.Rows[0]["LRUnLoadDetId"].ToInt32())
                            {
                                MessageBox.Show("This LR Already UnLoaded", "Alert Message!");
                                // Focus returns to the LrNo cell of the same row so that another
                                // number can be typed.
                                grdPurc.CurrentCell = grdPurc[ColChlNo.Name, grdPurc.CurrentRow.Index];
                                return;
                            }

                            int nSaleChlnId = dtbl.Rows[0]["SaleChlnId"].ToInt32();
                            int nCurRow = grdPurc.CurrentRow.Index;
                            // Scans every grid row except the current one for the same SaleChlnId.
                            // For example, note id 57 already in row 0 matches while it is typed
                            // in row 3, and is rejected.
                            DataGridViewRow r = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSaleChlnId.Name].Value.ToInt32() == nSaleChlnId && p.Index != nCurRow).FirstOrDefault();
                            if (r != null)
                            {
                                MessageBox.Show("This LR Already Found In Current Transaction", "Alert Message!");
                                grdPurc.CurrentCell = grdPurc[ColChlNo.Name, grdPurc.CurrentRow.Index];
                                return;
                            }
                            // The id is set on both the hidden cell and the bound LRUnLoadDet.
                            grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value = dtbl.Rows[0]["SaleChlnId"].ToInt32();
                            ((LRUnLoadDet)bindingSourceDet.Current).SaleChlnId = dtbl.Rows[0]["SaleChlnId"].ToInt32();
                            // Queues a Page Down keystroke once the note is accepted.
                            SendKeys.Send("{PGDN}");
                        }
                        else
                        {
                            if (MessageBox.Show(this, "This LRNo does not Exists In selected From Branch.\nWant to Add New ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // frmLrMst is opened by name. The combo column's Tag carries the
                                // prefill list in this order: From Branch id, LR number, LR
                                // character, unload date, vehicle id. After the form closes, a
                                // positive Tag is taken as the new SaleChlnId.
                                var cFormName = "Transaction.frmLrMst";
                                var cGrd = new DataGridViewComboBoxEditingControl();
                                cGrd.Tag = "SaleChlnMst";
                                var cBand = new ZalverioComboColumn();
                                List<string> list = new List<string>();
                                list.Add(cboHasteId.SelectedValue.Tostring());
                                list.Add(grdPurc.CurrentRow.Cells[ColChlNo.Name].Value.Tostring().Trim());
                                list.Add(grdPurc.CurrentRow.Cells[ColChlChr.Name].Value.Tostring().Trim());
                                list.Add(txtChlDt.Text.Tostring());
                                list.Add(cboVehicleId.SelectedValue.Tostring().Trim());
                                cBand.Tag = list;
                                cBand.Name = grdPurc.Name;
                                BaseClass.OpenForm(cFormName, cGrd, cBand);
                                if (cBand.Tag.ToInt32() > 0)
                                {
                                    // Product and unit lists are reloaded into the combo columns
                                    // before the new note is attached.
                                    DataTable dtItem = new DataTable();
                                    var cItemSql = "Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemId,0) ItemId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemMst order by isnull(ItemMst.ItemName,'')";
                                    BaseClass.FillTable(dtItem, cItemSql);
                                    ColItemId.DataSource = dtItem;
                                    ColItemId.DisplayMember = "ItemName";
                                    ColItemId.ValueMember = "ItemId";
                                    DataTable dtUnit = new DataTable();
                                    var cUnitSql = "Select isnull(UnitMst.UnitName,'') UnitName,isnull(UnitMst.UnitId,0) UnitId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.UnitMst order by isnull(UnitMst.UnitName,'')";
                                    BaseClass.FillTable(dtUnit, cUnitSql);
                                    ColUnitId.DataSource = dtUnit;
                                    ColUnitId.DisplayMember = "UnitName";
                                    ColUnitId.ValueMember = "UnitId";
                                    grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value = cBand.Tag.ToInt32();
                                    ((LRUnLoadDet)bindingSourceDet.Current).SaleChlnId = cBand.Tag.ToInt32();
                                    SendKeys.Send("{PGDN}");
                                }
                            }
                        }
                    }
                }
            }

            // Footer totals are refreshed after every validated cell, even when no lookup ran.
            UpdateValues();
            CallFooterTotal();
        }
        /// <summary>
        /// Asks first, with No as the default. On Yes, the grid's own removal is cancelled, the
        /// current detail is passed to the service and then removed from the binding source. On No,
        /// the deletion is simply cancelled.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            var rsp = MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (rsp == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    LRUnLoadmstService.DeleteLRUnLoadDet((LRUnLoadDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    // Totals are refreshed only while rows remain in the grid.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void frmLRUnLoadMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Chooses nSearchId in one of three ways. A toolbar click with an empty btnView Tag opens
        /// the selection dialog over TblLRUnLoadMst; with ParamCombo, item 2 is used; otherwise
        /// LRUnLoadMst is queried with the Tag text appended as a filter, taking the lowest serial
        /// number. The record is then loaded and the grid left read-only.
        /// </summary>
        private async void frmLRUnLoadMst_View_Click(object sender, CancelEventArgs e)
        {
            var tag = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            // A null sender, as from the load handler, always takes the else branch.
            if (sender != null && tag == "")
            {
                var cCaption = "";
                var cParent = this.Name;
                var cFilter = "";
                var cControl = ((ToolStripButton)sender).Name;
                char c = new char();

                frmSelectionList frmselectionlist = new frmSelectionList(cCaption, cParent, cFilter, cControl, null, c, new System.Drawing.Point(),null, TblLRUnLoadMst, null,"",null, true);
                frmselectionlist.ShowDialog();
                if (frmselectionlist.Result != null && frmselectionlist.Result.Count > 0)
                {
                    // Closing the dialog without a choice leaves nSearchId as it was.
                    nSearchId = frmselectionlist.Result[0]["LRUnLoadId"].ToInt32();
                }
                frmselectionlist.Dispose();
            }
            else
            {
                if (ParamCombo != null)
                {
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A Tag ending in a closing bracket gets the Code condition placed just inside
                    // it. For example, " And (ChlNo = 5)" becomes " And (ChlNo = 5 And
                    // isnull(LRUnLoadMst.Code,'') = <quoted Code>)".
                    if (tag != "" && tag.Substring(tag.Trim().Length - 1) == ")")
                    {
                        tag = tag.Remove(tag.Trim().Length - 1);
                        tag = tag + " And isnull(LRUnLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }

                    using (DataTable dtb = new DataTable())
                    {
                        var cBranchSql = "";
                        // A branch id of 0 applies no branch filter.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cBranchSql = " And isnull(LRUnLoadMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }

                        // Unlike FillViewTable, this query filters on Code and branch but not on
                        // Entry; ordering by serial number makes the first row the lowest number.
                        var cSql = "Select isnull(LRUnLoadMst.LRUnLoadId,0) LRUnLoadId From " + GlobalVars.gCurDatabase + ".dbo.LRUnLoadMst Where 1 = 1  And isnull(LRUnLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + cBranchSql + tag + " Order By isnull(LRUnLoadMst.ChlNo,0)";
                        BaseClass.FillTable(dtb, cSql);
                        // With no match, nSearchId keeps its earlier value, so that record or the
                        // latest one is shown.
                        if (dtb.Rows.Count > 0)
                        {
                            nSearchId = dtb.Rows[0]["LRUnLoadId"].ToInt32();
                        }
                    }
                }


            }

            // Focus moves to the Edit button and the grid becomes read-only for browsing.
            await FilterLRUnLoadMst();
            this.bindingNavigator.Focus();
            this.bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
        }

        private void frmLRUnLoadMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>
        /// Doubles single quotes so that text can sit inside a quoted SQL literal; Convert.ToString
        /// turns null into empty text. For example, A'B becomes A''B.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds a flat table for serial numbers nFChlNo to nTChlNo with character cInvChr, within
        /// this form's Entry and Code. Each unload detail and note item gives one row, because
        /// SaleChlnDet is joined per note. Company fields from GlobalVars are embedded as literals,
        /// logo and CIN are read from CompMst in the common database, and the SumDet subquery
        /// totals weights and charges per unload entry.
        /// </summary>
        private DataTable GetPrintTable(int nFChlNo, int nTChlNo, string cInvChr, string cTaxType = "")
        {
            DataTable dtbl = new DataTable();
            // The column aliases are the field names the print templates use, and the F8 handler
            // lists them as #Name#. Header values such as company, serial number, branches,
            // vehicle and driver repeat on every row, and LRUnLoadId is passed as the key column
            // to the print and mail routines.
            var cSql = "Select isnull(LRUnLoadMst.LRUnLoadId,0) LRUnLoadId, " +
                  " '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3, " +
                  " '" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption, " +
                  " '" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo, " +
                  " '" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, " +
                  " convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo,isnull(UserMst.UserName,'') UserName, " +
                  " convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, " +
                  " convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN, " +
                  " ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN," +
                  " isnull(LRUnLoadMst.ChlNo,0) SerialNo,isnull(LRUnLoadMst.ChlChr,'') SerialChr, convert(varchar(10),LRUnLoadMst.ChlDt,3) SerialDt, isnull(HasteMst.HasteName,0) FromBranch,isnull(THasteMst.HasteName,0) ToBranch, isnull(VehicleMst.VehicleNumber,'') VehicleNo,isnull(VehicleMst.Owner,'') Owner, isnull(DriverMst.DriverName,'') Driver,isnull(DriverMst.LicNo,'') License, " +
                  " isnull(SaleChlnMst.ChlNo,0) LrNo,isnull(SaleChlnMst.ChlChr,'') LrChr, convert(varchar(10),SaleChlnMst.ChlDt,3) LrDt, isnull(SaleChlnMst.OrderNo,'') OrderNo,isnull(SaleChlnMst.InvNo,'') InvNo,isnull(SaleChlnMst.OwnerRisk,'') OwnerRisk, " +
                  " isnull(SaleChlnMst.TaxType,'') TaxType, isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(SaleChlnMst.ContactNo,'') ContactNo, isnull(DAccMst.AccName,'') Destination, isnull(DAccMst.BlockNo,'') DBlockNo, isnull(DAccMst.Street,'') DStreet, isnull(AreaMst.AreaName,'') AreaName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, " +
                  " isnull(SaleChlnMst.FromAcc,'') OriginName,isnull(SaleChlnMst.Add1,'') OriginAddress,isnull(SaleChlnMst.Add2,'') OriginStreet,isnull(SaleChlnMst.Add3,'') OriginLandMark, " +
                  " isnull(SaleChlnMst.ToAcc,'') DestinationName,isnull(SaleChlnMst.DAdd1,'') DestinationAddress,isnull(SaleChlnMst.DAdd2,'') DestinationStreet,isnull(SaleChlnMst.DAdd3,'') DestinationLandMark, " +
                  " isnull(SaleChlnMst.DContactNo,'') DContactNo,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, " +
                  " isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, " +
                  " isnull(AgentMst.AccName,'') AgentName,isnull(TransportMst.TransportName,'') TransportName, isnull(SaleChlnMst.LocalOgs,'') LocalOgs,isnull(SaleChlnMst.LrNo,'') BagSrNo,convert(varchar(10),SaleChlnMst.LrDt,3) LrDt,isnull(SaleChlnMst.TAmt,0) InvoiceValue, " +
                  " isnull(SaleChlnMst.TGAmt,0) GrossAmt, isnull(CurrencyMst.CurrencyName,'') CurrencyName, isnull(SaleChlnMst.CurrencyAmt,0) DeclareValue, " +
                  " isnull(ItemMst.ItemName,'') Product,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpName,'') ItemGrpName, " +
                  " isnull(UnitMst.UnitName,'') PackingType, isnull(SaleChlnMst.Pcs,0) NoOfPack,isnull(SaleChlnMst.Wt,0) NetWt," +
                  " isnull(SaleChlnMst.Qty,0) ChargedWt, isnull(SaleChlnMst.OrderNo,'') Dimension,isnull(SaleChlnMst.RdUrd,'') ChargeType,isnull(SaleChlnMst.LocalOgs,'') FreightType, " +
                  " isnull(SaleChlnMst.DeliveryAt,'') DelivaryAt, isnull(SaleChlnMst.Mode,'') PaymentMode," +
                  " isnull(SaleChlnMst.TDiscAmt,0) LrCharge,isnull(SaleChlnMst.TDisc1Amt,0) OtherCharge, (isnull(SaleChlnMst.TVatAmt,0) + isnull(SaleChlnMst.TCessAmt,0)) Hamali," +
                  " isnull(SaleChlnMst.CurrencyRate,0) Rate,isnull(SaleChlnMst.LessAmt,0) LessAmt,isnull(SaleChlnMst.AddAmt,0) AddAmt, " +
                  " isnull(SaleChlnMst.CstPer,0) ServiceTaxPerc,isnull(SaleChlnMst.CstAmt,0) ServiceTaxAmt,isnull(SaleChlnMst.Remarks,'') Remarks, " +
                  " isnull(SaleChlnMst.TGAmt,0) GrossAmt, isnull(SaleChlnMst.NetAmt,0) NetAmt " +

                  " From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadMst " +
                  " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = LRUnLoadMst.CrtBy" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet on LRUnLoadDet.LRUnLoadId = LRUnLoadMst.LRUnLoadId" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = LRUnLoadDet.SaleChlnId" +

                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = LRUnLoadMst.HasteId" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRUnLoadMst.THasteId" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRUnLoadMst.VehicleId" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRUnLoadMst.DriverId" +

                  " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleChlnMst.AccId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleChlnMst.DAccId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +

                  " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = SaleChlnMst.UnitId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = SaleChlnMst.CityId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = SaleChlnMst.DCityId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
                  " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +
                  " left join ( select LRUnLoadDet.LRUnLoadId,isnull(sum(SumDet.Wt),0) TotNetWt, " +
                  " isnull(sum(SumDet.Qty),0) ChargedWt,             isnull(Sum(SumDet.TDiscAmt),0) TotLRCharge,isnull(sum(SumDet.TDisc1Amt),0) TotOtherCharge,             (isnull(Sum(SumDet.TVatAmt),0) + isnull(Sum(SumDet.TCessAmt),0)) TotHamali,isnull(sum(SumDet.LessAmt),0) TotLessAmt,             isnull(sum(SumDet.AddAmt),0) TotAddAmt,isnull(sum(SumDet.NetAmt),0) TotNetAmt              From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnMst SumDet" +
                  " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet on LRUnLoadDet.SaleChlnId = SumDet.SaleChlnId" +
                  " group by LRUnLoadDet.LRUnLoadId)" +
                  " SumDet on SumDet.LRUnLoadId = LRUnLoadMst.LRUnLoadId" +
                  "  where isnull(LRUnLoadMst.ChlNo,0) between " + nFChlNo.ToString() + " And " + nTChlNo.ToString() + " And isnull(LRUnLoadMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C") + " And isnull(LRUnLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRUnLoadMst.Code,'') = " + BaseClass.v2c(Code, "C");
            BaseClass.FillTable(dtbl, cSql);
            return dtbl;
        }

        /// <summary>
        /// For each print file configured for this form and menu, reads the default copies and
        /// printer, opens frmPrintOption with the current serial number as the range, and then
        /// mails, previews or prints according to the dialog's Tag. A blank file name, or a blank
        /// or Cancel answer, ends the whole loop, not just that file.
        /// </summary>
        void CallPrint(object sender)
        {
            var FileNameList = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0, 0);
            foreach (string cFileName in FileNameList)
            {
                DataRow drow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
                var cPrinter = "";
                int nCopy = 1;
                // The printer is taken only when DefCopy is positive; otherwise one copy goes to
                // an empty printer name.
                if (drow != null && drow["DefCopy"].ToInt32() > 0)
                {
                    nCopy = drow["DefCopy"].ToInt32();
                    cPrinter = drow["DefPrinter"].Tostring().Trim();
                }


                if (cFileName == "")
                {
                    return;
                }

                int FInvNo;
                int TInvNo;

                // From and to both start at the current entry's number; the dialog may widen the
                // range.
                FInvNo = ((LRUnLoadMst)this.bindingSource.Current).ChlNo.ToInt32();
                TInvNo = ((LRUnLoadMst)this.bindingSource.Current).ChlNo.ToInt32();

                var cInvChar = "";
                var td = new Liabrary.frmPrintOption(sender, FInvNo, TInvNo, "", "", nCopy, 0, cInvChar, 0, 0,"","",0, 0,0,0, null,null);

                td.ShowDialog();

                if (td.Tag.Tostring().Trim() == "" || td.Tag.Tostring().Trim() == "Cancel")
                {
                    td.Dispose();
                    return;
                }

                var isPreview = false;
                if (td.Tag.Tostring().Trim() == "Preview")
                {
                    isPreview = true;
                }
                int nCopyNo = td.nCopy;
                int grFInvNo = td.nFInvNo;
                // The range and character come back from the dialog, so the printed entries may
                // differ from the one on screen.
                DataTable dtbl = GetPrintTable(td.nFInvNo, td.nTInvNo, td.cInvChr, td.cTaxType);
                // The Mail answer hands the table to the mail form; any other answer goes to the
                // spreadsheet print, with preview when the answer was Preview.
                if (td.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus f = new frmeMailStatus(dtbl, cFileName, "LRUnLoadId");
                    f.ShowDialog();
                    f.Dispose();
                }
                else
                {
                    PrintExcelFile.OpenExcelPrint(dtbl, cFileName, "LRUnLoadId", isPreview, nCopyNo, false, "", cPrinter, true, false, false, false, false, "", "");
                }
                td.Dispose();
            }
        }

        /// <summary>
        /// Keeps focus in the serial number box while its positive number belongs to another entry
        /// with the same Entry and Code. The check also requires txtChlNo to report Focused, and
        /// unlike the save-time check it offers no renumbering.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            int Sno = ((ZalverioTextBox)sender).Text.ToInt32();
            if (txtChlNo.Focused && txtChlNo.Text.ToInt32() > 0)
            {
                var cConSql = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(LRUnLoadId,0) <> " + ((LRUnLoadMst)bindingSource.Current).LRUnLoadId.ToInt32().ToString();
                var cPrmkey = BaseClass.FindByPrimKey("LRUnLoadMst", "ChlNo", txtChlNo.Text.ToInt32(), Liabrary.GlobalVars.gCurDatabase, cConSql);
                if (cPrmkey != null)
                {
                    MessageBox.Show("This number alreay Exists", "Bluefield Works : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Refuses editing when AdjBillMst holds a row for this entry (matched on RecordId, Entry
        /// and Code) with a positive received amount; only the first returned row is examined.
        /// </summary>
        private void frmLRUnLoadMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            using (DataTable dtbl = new DataTable())
            {
                var cSql = "Select isnull(AdjBillMst.AdjBillId,0) AdJBillId,isnull(AdjBillMst.RecAmt,0) RecAmt from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AdjBillMst where AdjBillMst.RecordId = " + ((LRUnLoadMst)this.bindingSource.Current).LRUnLoadId.ToInt32().ToString() + " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                BaseClass.FillTable(dtbl, cSql);
                if (dtbl.Rows.Count > 0 && dtbl.Rows[0]["RecAmt"].ToDouble() > 0)
                {
                    MessageBox.Show("Amount Received against this bill\n Modification not possible", "Alert window");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Warns and returns focus when the date lies outside FyStartDate to FyEndDate. The value
        /// is not changed, and a Validated event cannot cancel the focus change.
        /// </summary>
        private void txtSerialDt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (txtChlDt.Text.ToDateTime() < Liabrary.GlobalVars.FyStartDate || txtChlDt.Text.ToDateTime() > Liabrary.GlobalVars.FyEndDate)
            {
                System.Windows.Forms.MessageBox.Show(this, "Serial Date must be within financical date range \nBetween : " + Liabrary.GlobalVars.FyStartDate.ToShortDateString() + " and " + Liabrary.GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtChlDt.Focus();
            }
        }

        /// <summary>
        /// On entering the serial box in add mode with no number, shows the next number from
        /// GetMaxNumber at once and writes it to the master. Save-before applies the same rule
        /// again if the box is cleared later.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Current is null before any master is bound.
            if (bindingSource.Current == null)
            {
                return;
            }

            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                var cConSql = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                var nMaxNo = BaseClass.GetMaxNumber("LRUnLoadMst", "ChlNo", cConSql);
                txtChlNo.Text = nMaxNo.Tostring();
                ((LRUnLoadMst)bindingSource.Current).ChlNo = nMaxNo;
            }
        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// When the user leaves the vehicle combo, copies its Owner into TextOwner, rebuilds the
        /// driver list from DriverMst, and selects the vehicle's default driver if it is set and
        /// differs from the shown one. For example, a vehicle with DriverId 4 while driver 2 is
        /// shown switches the combo to 4.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (cboVehicleId.Focused)
            {
                // The selected row carries the Owner and DriverId columns named in the combo's
                // query; null means nothing is chosen.
                DataRowView r = cboVehicleId.SelectedItem as DataRowView;
                if (r != null)
                {
                    TextOwner.Text = r["Owner"].Tostring().Trim();
                    DataTable dtblDriver = new DataTable();
                    var cSql = "select  isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') LicNo, isnull(DriverMst.DriverId,0)  DriverId from " + GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
                    BaseClass.FillTable(dtblDriver, cSql);
                    cboDriverId.DataSource = dtblDriver;
                    cboDriverId.DisplayMember = "DriverName";
                    cboDriverId.ValueMember = "DriverId";
                    // A DriverId of 0 on the vehicle leaves the driver choice alone; otherwise
                    // DriverId is also written straight to the master.
                    if (r["DriverId"].ToInt32() > 0 && r["DriverId"].ToInt32() != cboDriverId.SelectedValue.ToInt32())
                    {
                        cboDriverId.SelectedValue = r["DriverId"].ToInt32();
                        ((LRUnLoadMst)bindingSource.Current).DriverId = r["DriverId"].ToInt32();
                    }
                }

            }
        }

        /// <summary>
        /// Copies the selected driver's licence number into TextLicNo when the user leaves the
        /// driver combo.
        /// </summary>
        private void cboDriverId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (cboDriverId.Focused)
            {
                DataRowView r = cboDriverId.SelectedItem as DataRowView;
                if (r != null)
                {
                    TextLicNo.Text = r["LicNo"].Tostring().Trim();
                }
            }
        }
        /// <summary>
        /// After the base form's delete, removes the entry through the service, refreshes the
        /// browse list (which moves nSearchId to the latest entry), and then deletes, one row at a
        /// time, every LRUnLoadDet whose LRUnLoadId no longer has a master anywhere in the table.
        /// </summary>
        private async void frmLRUnLoadMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Task.Run runs the service call on a worker thread; the awaited task completes before
            // the list refresh and the cleanup.
            await Task.Run(() => LRUnLoadmstService.Delete(LRUnLoadmst.LRUnLoadId.ToInt32()));
            FillViewTable();
            using (DataTable dtBl = new DataTable())
            {
                var cSql = "Select isnull(LRUnLoadDet.LRUnLoadDetId,0) LRUnLoadDetId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet where isnull(LRUnLoadDet.LRUnLoadId,0) not in " +
                   "   (Select isnull(LRUnLoadMst.LRUnLoadId,0) from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadMst)";
                BaseClass.FillTable(dtBl, cSql);
                foreach (DataRow dr in dtBl.Rows)
                {
                    var nLRUnLoadDetId = dr["LRUnLoadDetId"].ToInt32();
                    var cDelSql = "Delete from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet where isnull(LRUnLoadDetId,0) = " + nLRUnLoadDetId;
                    BaseClass.ExecuteSQL(cDelSql);
                }
            }
        }
        /// <summary>
        /// Stamps the creator in add mode (1) or the modifier in edit mode (2) with the current
        /// user and time, then calls Edit for an existing id or Create for id 0. The id read back
        /// after Create goes into nSearchId, but FillViewTable then resets nSearchId to the last
        /// browse row whenever the list is not empty.
        /// </summary>
        private void FrmLRUnLoadMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (LRUnLoadmst != null && nAddEditMode == 1)
            {
                LRUnLoadmst.CrtBy = GlobalVars.gnUserID;
                LRUnLoadmst.CrtDate = DateTime.Now;
            }
            else if (LRUnLoadmst != null && nAddEditMode == 2)
            {
                LRUnLoadmst.MdfBy = GlobalVars.gnUserID;
                LRUnLoadmst.MdfDate = DateTime.Now;
            }
            // An id of 0 marks an entry that has not been stored yet.
            if (LRUnLoadmst.LRUnLoadId != 0)
            {
                LRUnLoadmstService.Edit(LRUnLoadmst);
            }
            else
            {
                LRUnLoadmstService.Create(LRUnLoadmst);
                nSearchId = LRUnLoadmst.LRUnLoadId.ToInt32();
            }
            FillViewTable();
        }
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        /// <summary>
        /// Disposes the designer components, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transaction.frmLRUnLoadMst));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
            this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
            this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
            this.colSrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColChlChr = new Liabrary.ZalverioTextBoxColumn();
            this.ColChlNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColFromAcc = new Liabrary.ZalverioTextBoxColumn();
            this.ColCityName = new Liabrary.ZalverioTextBoxColumn();
            this.ColToAcc = new Liabrary.ZalverioTextBoxColumn();
            this.ColTCityName = new Liabrary.ZalverioTextBoxColumn();
            this.ColLrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColItemId = new Liabrary.ZalverioComboColumn();
            this.ColUnitId = new Liabrary.ZalverioComboColumn();
            this.ColPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColTAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColWt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDeliveryAt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            this.ColSaleChlnId = new Liabrary.ZalverioTextBoxColumn();
            this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
            this.txtChlDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtChlNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
            this.cboHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboTHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel45 = new Liabrary.ZalverioLabel(this.components);
            this.cboDriverId = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboVehicleId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel42 = new Liabrary.ZalverioLabel(this.components);
            this.TextOwner = new Liabrary.ZalverioTextBox(this.components);
            this.TextLicNo = new Liabrary.ZalverioTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).BeginInit();
            this.SuspendLayout();
            // 
            // zalverioLabel1
            // 
            this.zalverioLabel1.AutoSize = true;
            this.zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel1.Location = new System.Drawing.Point(8, 5);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new System.Drawing.Size(93, 13);
            this.zalverioLabel1.TabIndex = 5;
            this.zalverioLabel1.Text = "From Branch  :";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.DataType = Liabrary.enumDataType.Schar;
            this.txtRemarks.DisplayFormat = "";
            this.txtRemarks.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtRemarks.Location = new System.Drawing.Point(104, 395);
            this.txtRemarks.MaxLength = 50;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(207, 25);
            this.txtRemarks.TabIndex = 8;
            this.txtRemarks.ToolTip = "";
            // 
            // zalverioLabel3
            // 
            this.zalverioLabel3.AutoSize = true;
            this.zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel3.Location = new System.Drawing.Point(32, 401);
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Size = new System.Drawing.Size(67, 13);
            this.zalverioLabel3.TabIndex = 11;
            this.zalverioLabel3.Text = "Remarks :";
            // 
            // grdPurc
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            this.grdPurc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdPurc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPurc.BackgroundColor = System.Drawing.Color.White;
            this.grdPurc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPurc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdPurc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPurc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo,
            this.ColChlChr,
            this.ColChlNo,
            this.ColFromAcc,
            this.ColCityName,
            this.ColToAcc,
            this.ColTCityName,
            this.ColLrNo,
            this.ColItemId,
            this.ColUnitId,
            this.ColPcs,
            this.ColTAmt,
            this.ColWt,
            this.ColDeliveryAt,
            this.ColRemarks,
            this.ColSaleChlnId});
            this.grdPurc.ColumnToSkip = -1;
            this.grdPurc.EnableHeadersVisualStyles = false;
            this.grdPurc.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Display")));
            this.grdPurc.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_SubDisplay")));
            this.grdPurc.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Update")));
            this.grdPurc.FooterTotal = false;
            this.grdPurc.GridColor = System.Drawing.Color.Blue;
            this.grdPurc.Location = new System.Drawing.Point(4, 120);
            this.grdPurc.Method_For_List = "";
            this.grdPurc.Method_For_SubList = "";
            this.grdPurc.Name = "grdPurc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdPurc.RowHeadersWidth = 20;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.grdPurc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.grdPurc.SelectionList_Width = 0;
            this.grdPurc.Size = new System.Drawing.Size(966, 249);
            this.grdPurc.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdPurc.SubParameters")));
            this.grdPurc.TabIndex = 7;
            this.grdPurc.TabOnEnterKey = true;
            this.grdPurc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellContentClick);
            this.grdPurc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValidated);
            this.grdPurc.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPurc_RowsAdded);
            this.grdPurc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
            this.grdPurc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPurc_KeyDown);
            this.grdPurc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdPurc_KeyPress);
            // 
            // colSrNo
            // 
            this.colSrNo.DataPropertyName = "SrNo";
            this.colSrNo.DataType = Liabrary.enumDataType.Int;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = "0";
            this.colSrNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSrNo.HeaderText = "SrNo";
            this.colSrNo.MaxInputLength = 3;
            this.colSrNo.Name = "colSrNo";
            this.colSrNo.ReadOnly = true;
            this.colSrNo.SumThisColumn = true;
            this.colSrNo.TabStop = false;
            this.colSrNo.Width = 40;
            // 
            // ColChlChr
            // 
            this.ColChlChr.DataType = Liabrary.enumDataType.Schar;
            this.ColChlChr.HeaderText = "LR Chr";
            this.ColChlChr.Name = "ColChlChr";
            this.ColChlChr.SumThisColumn = false;
            this.ColChlChr.TabStop = true;
            this.ColChlChr.Width = 40;
            // 
            // ColChlNo
            // 
            this.ColChlNo.DataType = Liabrary.enumDataType.Int;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            this.ColChlNo.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColChlNo.HeaderText = "LrNo";
            this.ColChlNo.Name = "ColChlNo";
            this.ColChlNo.SumThisColumn = false;
            this.ColChlNo.TabStop = true;
            this.ColChlNo.Width = 60;
            // 
            // ColFromAcc
            // 
            this.ColFromAcc.DataType = Liabrary.enumDataType.Schar;
            this.ColFromAcc.HeaderText = "Consignor";
            this.ColFromAcc.Name = "ColFromAcc";
            this.ColFromAcc.ReadOnly = true;
            this.ColFromAcc.SumThisColumn = false;
            this.ColFromAcc.TabStop = true;
            this.ColFromAcc.Width = 200;
            // 
            // ColCityName
            // 
            this.ColCityName.DataType = Liabrary.enumDataType.Schar;
            this.ColCityName.HeaderText = "Consignor City";
            this.ColCityName.Name = "ColCityName";
            this.ColCityName.ReadOnly = true;
            this.ColCityName.SumThisColumn = false;
            this.ColCityName.TabStop = true;
            this.ColCityName.Width = 70;
            // 
            // ColToAcc
            // 
            this.ColToAcc.DataType = Liabrary.enumDataType.Schar;
            this.ColToAcc.HeaderText = "Consignee";
            this.ColToAcc.Name = "ColToAcc";
            this.ColToAcc.ReadOnly = true;
            this.ColToAcc.SumThisColumn = false;
            this.ColToAcc.TabStop = true;
            this.ColToAcc.Width = 200;
            // 
            // ColTCityName
            // 
            this.ColTCityName.DataType = Liabrary.enumDataType.Schar;
            this.ColTCityName.HeaderText = "Consignee City";
            this.ColTCityName.Name = "ColTCityName";
            this.ColTCityName.ReadOnly = true;
            this.ColTCityName.SumThisColumn = false;
            this.ColTCityName.TabStop = true;
            this.ColTCityName.Width = 70;
            // 
            // ColLrNo
            // 
            this.ColLrNo.DataType = Liabrary.enumDataType.Schar;
            this.ColLrNo.HeaderText = "BagSrNo";
            this.ColLrNo.Name = "ColLrNo";
            this.ColLrNo.ReadOnly = true;
            this.ColLrNo.SumThisColumn = false;
            this.ColLrNo.TabStop = true;
            this.ColLrNo.Width = 60;
            // 
            // ColItemId
            // 
            this.ColItemId.Database = Liabrary.enumDatabase.Current;
            this.ColItemId.DataPropertyName = "ItemId";
            this.ColItemId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemId.DispMember = "ItemName";
            this.ColItemId.EntityName = "ItemMst";
            this.ColItemId.Filter = "";
            this.ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemId.HeaderText = "Product";
            this.ColItemId.Name = "ColItemId";
            this.ColItemId.ReadOnly = true;
            this.ColItemId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColItemId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColItemId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColItemId.SQLQuery")));
            this.ColItemId.TabStop = true;
            this.ColItemId.ValMember = "ItemId";
            // 
            // ColUnitId
            // 
            this.ColUnitId.Database = Liabrary.enumDatabase.Current;
            this.ColUnitId.DataPropertyName = "UnitId";
            this.ColUnitId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColUnitId.DispMember = "UnitName";
            this.ColUnitId.EntityName = "UnitMst";
            this.ColUnitId.Filter = "";
            this.ColUnitId.FormName_WithDll = "Liabrary.frmUnitMst";
            this.ColUnitId.HeaderText = "Pack. Type";
            this.ColUnitId.Name = "ColUnitId";
            this.ColUnitId.ReadOnly = true;
            this.ColUnitId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColUnitId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColUnitId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColUnitId.SQLQuery")));
            this.ColUnitId.TabStop = true;
            this.ColUnitId.ValMember = "UnitId";
            this.ColUnitId.Width = 60;
            // 
            // ColPcs
            // 
            this.ColPcs.DataType = Liabrary.enumDataType.Int;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            this.ColPcs.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColPcs.HeaderText = "No.Of. Pack";
            this.ColPcs.Name = "ColPcs";
            this.ColPcs.ReadOnly = true;
            this.ColPcs.SumThisColumn = false;
            this.ColPcs.TabStop = true;
            this.ColPcs.Width = 50;
            // 
            // ColTAmt
            // 
            this.ColTAmt.DataType = Liabrary.enumDataType.Int;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.ColTAmt.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColTAmt.HeaderText = "Inv.Value";
            this.ColTAmt.Name = "ColTAmt";
            this.ColTAmt.ReadOnly = true;
            this.ColTAmt.SumThisColumn = false;
            this.ColTAmt.TabStop = true;
            this.ColTAmt.Width = 60;
            // 
            // ColWt
            // 
            this.ColWt.DataType = Liabrary.enumDataType.Int;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N3";
            this.ColWt.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColWt.HeaderText = "Net Wt";
            this.ColWt.Name = "ColWt";
            this.ColWt.ReadOnly = true;
            this.ColWt.SumThisColumn = false;
            this.ColWt.TabStop = true;
            this.ColWt.Width = 60;
            // 
            // ColDeliveryAt
            // 
            this.ColDeliveryAt.DataType = Liabrary.enumDataType.Schar;
            this.ColDeliveryAt.HeaderText = "DeliveryAt";
            this.ColDeliveryAt.Name = "ColDeliveryAt";
            this.ColDeliveryAt.ReadOnly = true;
            this.ColDeliveryAt.SumThisColumn = false;
            this.ColDeliveryAt.TabStop = true;
            this.ColDeliveryAt.Width = 70;
            // 
            // ColRemarks
            // 
            this.ColRemarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColRemarks.DataPropertyName = "Remarks";
            this.ColRemarks.DataType = Liabrary.enumDataType.Schar;
            this.ColRemarks.HeaderText = "Remarks";
            this.ColRemarks.MaxInputLength = 50;
            this.ColRemarks.Name = "ColRemarks";
            this.ColRemarks.ReadOnly = true;
            this.ColRemarks.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRemarks.SumThisColumn = false;
            this.ColRemarks.TabStop = true;
            // 
            // ColSaleChlnId
            // 
            this.ColSaleChlnId.DataPropertyName = "SaleChlnId";
            this.ColSaleChlnId.DataType = Liabrary.enumDataType.Schar;
            this.ColSaleChlnId.HeaderText = "SaleChlnId";
            this.ColSaleChlnId.Name = "ColSaleChlnId";
            this.ColSaleChlnId.ReadOnly = true;
            this.ColSaleChlnId.SumThisColumn = false;
            this.ColSaleChlnId.TabStop = true;
            this.ColSaleChlnId.Visible = false;
            // 
            // zalverioLabel7
            // 
            this.zalverioLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel7.AutoSize = true;
            this.zalverioLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel7.Location = new System.Drawing.Point(639, 37);
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Size = new System.Drawing.Size(43, 13);
            this.zalverioLabel7.TabIndex = 7;
            this.zalverioLabel7.Text = "&Date :";
            // 
            // txtChlDt
            // 
            this.txtChlDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlDt.BackColor = System.Drawing.Color.White;
            this.txtChlDt.CurrentDateTime = true;
            this.txtChlDt.DataType = Liabrary.enumDataType.Datetime;
            this.txtChlDt.DisplayFormat = "dd/MM/yyyy";
            this.txtChlDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtChlDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtChlDt.Location = new System.Drawing.Point(684, 31);
            this.txtChlDt.Mask = "00/00/0000";
            this.txtChlDt.Mendatory = true;
            this.txtChlDt.Name = "txtChlDt";
            this.txtChlDt.Size = new System.Drawing.Size(88, 25);
            this.txtChlDt.TabIndex = 2;
            this.txtChlDt.Validated += new System.EventHandler(this.txtSerialDt_Validated);
            // 
            // txtChlNo
            // 
            this.txtChlNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlNo.BackColor = System.Drawing.Color.White;
            this.txtChlNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.DataType = Liabrary.enumDataType.Int;
            this.txtChlNo.DisplayFormat = "N0";
            this.txtChlNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtChlNo.Location = new System.Drawing.Point(684, 5);
            this.txtChlNo.MaxLength = 20;
            this.txtChlNo.Name = "txtChlNo";
            this.txtChlNo.Size = new System.Drawing.Size(88, 25);
            this.txtChlNo.TabIndex = 1;
            this.txtChlNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChlNo.ToolTip = "";
            this.txtChlNo.Enter += new System.EventHandler(this.txtSerialNo_Enter);
            this.txtChlNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSerialNo_Validating);
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel8.Location = new System.Drawing.Point(609, 11);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(72, 13);
            this.zalverioLabel8.TabIndex = 5;
            this.zalverioLabel8.Text = "Serial No. :";
            // 
            // cboHasteId
            // 
            this.cboHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHasteId.BackColor = System.Drawing.Color.White;
            this.cboHasteId.ColsToDisp = 1;
            this.cboHasteId.Database = Liabrary.enumDatabase.Current;
            this.cboHasteId.DisplayMember = "HasteName";
            this.cboHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHasteId.EntityName = "HasteMst";
            this.cboHasteId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboHasteId.FormattingEnabled = true;
            this.cboHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboHasteId.Location = new System.Drawing.Point(104, 2);
            this.cboHasteId.Name = "cboHasteId";
            this.cboHasteId.Size = new System.Drawing.Size(349, 26);
            this.cboHasteId.SQLQuery.Add("select  isnull(HasteMst.HasteName,\'\') HasteName,isnull(HasteMst.HasteId,0) HasteId");
            this.cboHasteId.SQLQuery.Add("from CurrDb.HasteMst order by isnull(HasteMst.HasteName,\'\')");
            this.cboHasteId.TabIndex = 3;
            this.cboHasteId.Tag = "";
            this.cboHasteId.ValueMember = "HasteId";
            // 
            // cboTHasteId
            // 
            this.cboTHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTHasteId.BackColor = System.Drawing.Color.White;
            this.cboTHasteId.ColsToDisp = 1;
            this.cboTHasteId.Database = Liabrary.enumDatabase.Current;
            this.cboTHasteId.DisplayMember = "HasteName";
            this.cboTHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTHasteId.EntityName = "HasteMst";
            this.cboTHasteId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboTHasteId.FormattingEnabled = true;
            this.cboTHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboTHasteId.Location = new System.Drawing.Point(104, 30);
            this.cboTHasteId.Name = "cboTHasteId";
            this.cboTHasteId.Size = new System.Drawing.Size(349, 26);
            this.cboTHasteId.SQLQuery.Add("select  isnull(HasteMst.HasteName,\'\') HasteName,isnull(HasteMst.HasteId,0) THasteId");
            this.cboTHasteId.SQLQuery.Add("from CurrDb.HasteMst order by isnull(HasteMst.HasteName,\'\')");
            this.cboTHasteId.TabIndex = 4;
            this.cboTHasteId.Tag = "";
            this.cboTHasteId.ValueMember = "THasteId";
            // 
            // zalverioLabel2
            // 
            this.zalverioLabel2.AutoSize = true;
            this.zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel2.Location = new System.Drawing.Point(22, 37);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new System.Drawing.Size(77, 13);
            this.zalverioLabel2.TabIndex = 53;
            this.zalverioLabel2.Text = "To Branch  :";
            // 
            // zalverioLabel45
            // 
            this.zalverioLabel45.AutoSize = true;
            this.zalverioLabel45.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel45.Location = new System.Drawing.Point(48, 91);
            this.zalverioLabel45.Name = "zalverioLabel45";
            this.zalverioLabel45.Size = new System.Drawing.Size(52, 13);
            this.zalverioLabel45.TabIndex = 150;
            this.zalverioLabel45.Text = "Driver :";
            // 
            // cboDriverId
            // 
            this.cboDriverId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDriverId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDriverId.BackColor = System.Drawing.Color.White;
            this.cboDriverId.ColsToDisp = 1;
            this.cboDriverId.Database = Liabrary.enumDatabase.Current;
            this.cboDriverId.DisplayMember = "DriverName";
            this.cboDriverId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboDriverId.EntityName = "DriverMst";
            this.cboDriverId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboDriverId.FormattingEnabled = true;
            this.cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
            this.cboDriverId.Location = new System.Drawing.Point(104, 86);
            this.cboDriverId.Name = "cboDriverId";
            this.cboDriverId.Size = new System.Drawing.Size(165, 26);
            this.cboDriverId.SQLQuery.Add("select  DriverName,  isnull(DriverMst.LicNo,\'\') LicNo,DriverId ");
            this.cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
            this.cboDriverId.SQLQuery.Add("order by DriverName");
            this.cboDriverId.TabIndex = 6;
            this.cboDriverId.ValueMember = "DriverId";
            this.cboDriverId.Validated += new System.EventHandler(this.cboDriverId_Validated);
            // 
            // cboVehicleId
            // 
            this.cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVehicleId.BackColor = System.Drawing.Color.White;
            this.cboVehicleId.ColsToDisp = 1;
            this.cboVehicleId.Database = Liabrary.enumDatabase.Current;
            this.cboVehicleId.DisplayMember = "VehicleNumber";
            this.cboVehicleId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboVehicleId.EntityName = "VehicleMst";
            this.cboVehicleId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboVehicleId.FormattingEnabled = true;
            this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.cboVehicleId.Location = new System.Drawing.Point(104, 58);
            this.cboVehicleId.Name = "cboVehicleId";
            this.cboVehicleId.Size = new System.Drawing.Size(165, 26);
            this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,\'\') VehicleNumber , isnull(VehicleMst.Owner" +
        ",\'\') Owner,");
            this.cboVehicleId.SQLQuery.Add("isnull(VehicleMst.VehicleId,0)  VehicleId,isnull(VehicleMst.DriverId,0) DriverId" +
        "");
            this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            this.cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,\'\')");
            this.cboVehicleId.TabIndex = 5;
            this.cboVehicleId.ValueMember = "VehicleId";
            this.cboVehicleId.Validated += new System.EventHandler(this.cboVehicleId_Validated);
            // 
            // zalverioLabel42
            // 
            this.zalverioLabel42.AutoSize = true;
            this.zalverioLabel42.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel42.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel42.Location = new System.Drawing.Point(35, 62);
            this.zalverioLabel42.Name = "zalverioLabel42";
            this.zalverioLabel42.Size = new System.Drawing.Size(65, 16);
            this.zalverioLabel42.TabIndex = 149;
            this.zalverioLabel42.Text = "Vehicle :";
            // 
            // TextOwner
            // 
            this.TextOwner.BackColor = System.Drawing.Color.White;
            this.TextOwner.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextOwner.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextOwner.DataType = Liabrary.enumDataType.Schar;
            this.TextOwner.DisplayFormat = "";
            this.TextOwner.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.TextOwner.Location = new System.Drawing.Point(275, 59);
            this.TextOwner.Name = "TextOwner";
            this.TextOwner.Size = new System.Drawing.Size(178, 25);
            this.TextOwner.TabIndex = 151;
            this.TextOwner.ToolTip = "";
            // 
            // TextLicNo
            // 
            this.TextLicNo.BackColor = System.Drawing.Color.White;
            this.TextLicNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextLicNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextLicNo.DataType = Liabrary.enumDataType.Schar;
            this.TextLicNo.DisplayFormat = "";
            this.TextLicNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.TextLicNo.Location = new System.Drawing.Point(275, 87);
            this.TextLicNo.Name = "TextLicNo";
            this.TextLicNo.Size = new System.Drawing.Size(178, 25);
            this.TextLicNo.TabIndex = 152;
            this.TextLicNo.ToolTip = "";
            // 
            // frmLRUnLoadMst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 450);
            this.Controls.Add(this.TextLicNo);
            this.Controls.Add(this.TextOwner);
            this.Controls.Add(this.zalverioLabel45);
            this.Controls.Add(this.cboDriverId);
            this.Controls.Add(this.cboVehicleId);
            this.Controls.Add(this.zalverioLabel42);
            this.Controls.Add(this.cboTHasteId);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.cboHasteId);
            this.Controls.Add(this.zalverioLabel7);
            this.Controls.Add(this.txtChlDt);
            this.Controls.Add(this.txtChlNo);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.grdPurc);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.zalverioLabel1);
            this.EntityName = "LrUnLoadMst";
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MinimumSize = new System.Drawing.Size(689, 167);
            this.msgInsertNotify = false;
            this.Name = "frmLRUnLoadMst";
            this.Text = "LR UNLoad Module";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_InsertAfter_Click);
            this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_EditBefore_Click);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_EditAfter_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.FrmLRUnLoadMst_SaveAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_Print_Click);
            this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRUnLoadMst_View_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmLRUnLoadMst_OnLoadNav);
            this.Load += new System.EventHandler(this.frmLRUnLoadMst_Load);
            // The fields' bindings to the unload (the designer had none, so nothing typed reached it).
            ScreenBinding.Bind(this.txtChlNo, "Text", this.bindingSource, "ChlNo");
            ScreenBinding.Bind(this.txtChlDt, "Text", this.bindingSource, "ChlDt", "dd/MM/yyyy");
            ScreenBinding.Bind(this.cboHasteId, "SelectedValue", this.bindingSource, "HasteId");
            ScreenBinding.Bind(this.cboTHasteId, "SelectedValue", this.bindingSource, "THasteId");
            ScreenBinding.Bind(this.cboVehicleId, "SelectedValue", this.bindingSource, "VehicleId");
            ScreenBinding.Bind(this.cboDriverId, "SelectedValue", this.bindingSource, "DriverId");
            this.Controls.SetChildIndex(this.zalverioLabel1, 0);
            this.Controls.SetChildIndex(this.zalverioLabel3, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.grdPurc, 0);
            this.Controls.SetChildIndex(this.zalverioLabel8, 0);
            this.Controls.SetChildIndex(this.txtChlNo, 0);
            this.Controls.SetChildIndex(this.txtChlDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel7, 0);
            this.Controls.SetChildIndex(this.cboHasteId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel2, 0);
            this.Controls.SetChildIndex(this.cboTHasteId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel42, 0);
            this.Controls.SetChildIndex(this.cboVehicleId, 0);
            this.Controls.SetChildIndex(this.cboDriverId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel45, 0);
            this.Controls.SetChildIndex(this.TextOwner, 0);
            this.Controls.SetChildIndex(this.TextLicNo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Edits delivery load sheets. Each sheet is an LRLoadMst header whose LRLoadDet lines point at one
 * sale challan or one sale invoice, and the header carries agent, city, area, transport, vehicle
 * and driver. OnLoadNav fixes the Entry and Code that tag every sheet, deletes unlinked detail
 * rows, binds bindingSource to the header and bindingSourceDet to its LRLoadDet list, and fills
 * TblLRLoadMst; FilterLRLoadMst then loads whatever id nSearchId holds and rebinds both sources.
 * Lines come from leaving the From combo, which lists pending challans or invoices and replaces
 * all current lines with the picks. SaveBefore settles the serial number, SaveAfter persists
 * through LRLoadMstService and in Invoice mode stamps DelvLoadNo on each listed sale, while
 * DeleteAfter clears those stamps and removes the sheet. Most handlers do nothing while the
 * navigator's Save or Cancel button is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using Liabrary;
using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.LRLoadMst;

namespace Transaction
{
	public partial class frmDeliveryLoadMst : frmNavigation
	{
		/// <summary>
		/// lEntityCore is set before InitializeComponent runs. ParamCombo stays null here, so
		/// OnLoadNav takes the Code from Param_NewInstance and the View handler takes its id from a
		/// search rather than from a combo.
		/// </summary>
		public frmDeliveryLoadMst()
		{
			lEntityCore = true;
			InitializeComponent();
		}

		/// <summary>
		/// Opened from a combo, the combo is kept in ParamCombo. OnLoadNav reads the Code from its
		/// item 1 and the View handler reads the record id from its item 2, so the combo must hold
		/// at least three items.
		/// </summary>
		public frmDeliveryLoadMst(ZalverioMultiCombo MULTICOMBO)
		{
			lEntityCore = true;
			InitializeComponent();
			ParamCombo = MULTICOMBO;
		}
		/// <summary>
		/// Id of the sheet FilterLRLoadMst should load. A value of -1 binds a blank sheet, 0 means
		/// take the last row of TblLRLoadMst, and a positive value is fetched through the service.
		/// FillViewTable, the View handler and SaveAfter all overwrite it.
		/// </summary>
		int _nSearchId;

		protected int nSearchId
		{
			get
			{
				return _nSearchId;
			}
			set
			{
				_nSearchId = value;
			}
		}

		/// <summary>
		/// Child source: its DataSource is bindingSource and its DataMember is LRLoadDet, so it
		/// follows the detail list of whichever header bindingSource holds. The grid reads its rows
		/// from it, and moving the grid's current cell moves its Current.
		/// </summary>
		private BindingSource bindingSourceDet = new BindingSource();

		/// <summary>
		/// Service used to fetch, create, edit and delete sheets and to delete single detail lines.
		/// </summary>
		protected LRLoadMstService LRLoadmstService = new LRLoadMstService();
		/// <summary>
		/// List of this form's sheets, filled by FillViewTable. Its last row gives the default
		/// record, and it is the data shown by the View selection dialog.
		/// </summary>
		protected DataTable TblLRLoadMst = new DataTable();
		/// <summary>
		/// Header on screen. FilterLRLoadMst replaces it, and SaveAfter and DeleteAfter read it, so
		/// it must stay the object bound to bindingSource.
		/// </summary>
		protected LRLoadMst LRLoadmst = new LRLoadMst();
		/// <summary>
		/// Blank detail line added to a new header, so the child list starts with one row.
		/// </summary>
		protected LRLoadDet LRLoaddet = new LRLoadDet();
		/// <summary>
		/// Entry and Code tag every sheet this form reads or writes. They filter the view, number,
		/// duplicate and print queries and are written onto the record in SaveBefore; Entry is
		/// fixed in OnLoadNav and Code comes from the instance parameter or the calling combo.
		/// </summary>
		string Entry = "";
		string Code = "";
		private void frmDeliveryLoadMst_OnLoadNav(EventArgs e)
		{
			Entry = "DLOD";
			Code = Param_NewInstance.Tostring();
			if (ParamCombo != null)
			{
				// A calling combo's item 1 overrides the Code. Param_NewInstance is filled from it
				// only when it was blank, so an explicit parameter survives.
				Code = ParamCombo.Items[1].Tostring().Trim();
				if (Param_NewInstance.Tostring().Trim() == "")
				{
					Param_NewInstance = Code;
				}
			}
			this.FillControlCenterArray();
			// Every LRLoadDet row with neither a SaleChlnId nor a SaleId is deleted from the whole
			// table before binding. This is not limited to this Entry or Code.
			string cSql1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(SaleChlnId,0) = 0 and isnull(SaleId,0) = 0";
			BaseClass.ExecuteSQL(cSql1);
			// Columns come only from the designer; with auto generation on, the grid would add a
			// column for every LRLoadDet property.
			this.grdPurc.AutoGenerateColumns = false;
			// Adds the F8 handler that writes the Excel field list.
			this.bindingNavigator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bindingNavigator_KeyDown);
			// Positions are reset to -1 before the sources are swapped; FilterLRLoadMst repeats
			// the same sequence on every load.
			this.bindingSource.Position = -1;
			this.bindingSourceDet.Position = -1;
			this.bindingSource.DataSource = LRLoadmst;
			this.bindingNavigator.BindingSource = bindingSource;
			this.bindingSourceDet.DataSource = this.bindingSource; // Set the parent table
            this.bindingSourceDet.DataMember = "LRLoadDet"; // set the child list
            this.grdPurc.DataSource = this.bindingSourceDet; // Set the source to the grid
            // Fills TblLRLoadMst and leaves nSearchId on the latest sheet, which the first
            // FilterLRLoadMst call then shows.
            FillViewTable();
		}
		/// <summary>
		/// For each added row, the detail source is moved to that index so DisplayUnBindFields
		/// reads the matching LRLoadDet; the grid's placeholder new row is skipped.
		/// </summary>
		private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// This guard recurs in most handlers: while the Save or Cancel button is checked, the
			// handler returns at once, so rebinding during those steps fires no lookups or
			// prompts.
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			// The loop covers the block just added. For example, RowIndex 3 with RowCount 2 visits
			// rows 3 and 4.
			for (int i = e.RowIndex; i <= (e.RowIndex + e.RowCount - 1); i++)
			{
				bindingSourceDet.Position = i;
				if (bindingSourceDet.Position > -1 && ((LRLoadDet)bindingSourceDet.Current) != null)
				{
					if (!this.grdPurc.Rows[i].IsNewRow)
					{
						DisplayUnBindFields(i);
					}
				}

			}
		}
		/// <summary>
		/// When a row's SaleChlnId or SaleId cell changes to a positive value, the row's account
		/// and address cells are refilled.
		/// </summary>
		private void grdPurc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (grdPurc.Columns[e.ColumnIndex].Name ==  ColSaleChlnId.Name &&  grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value.ToInt32() > 0)
			{
				DisplayUnBindFields(e.RowIndex);
			}
			if (grdPurc.Columns[e.ColumnIndex].Name ==  ColSaleId.Name &&  grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColSaleId.Name].Value.ToInt32() > 0)
			{
				DisplayUnBindFields(e.RowIndex);
			}
		}
		/// <summary>
		/// Fills the unbound Account and Address cells of row nRow from the challan or invoice its
		/// LRLoadDet points to. Setting CurrentCell first moves bindingSourceDet to that row, so
		/// bindingSourceDet.Current is the matching detail; a challan id is used before a sale id.
		/// </summary>
		private void DisplayUnBindFields(int nRow)
		{
			grdPurc.CurrentCell = grdPurc[colSrNo.Name, nRow];
			if (((LRLoadDet)bindingSourceDet.Current).SaleChlnId.ToInt32() > 0 || ((LRLoadDet)bindingSourceDet.Current).SaleId.ToInt32() > 0)
			{
				// A zero serial becomes the row index plus one, in both the cell and the bound
				// object. For example, row index 2 gets SrNo 3.
				if (this.grdPurc.Rows[nRow].Cells[colSrNo.Name].Value.ToInt32() == 0)
				{
					this.grdPurc.Rows[nRow].Cells[colSrNo.Name].Value = (nRow + 1);
					((LRLoadDet)bindingSourceDet.Current).SrNo = (nRow + 1);
				}
				if (((LRLoadDet)bindingSourceDet.Current).SaleChlnId.ToInt32() > 0)
				{
					using (DataTable TblSaleChln = new DataTable())
					{
						// Challan lookup: the account comes from SaleChlnMst.AccId and the city
						// from the challan's own CityId.
						string cSql = "Select top 1 isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') BlockNo," +
							"isnull(AccMst.Street,'') Street, isnull(CityMst.CityName,'') CityName, isnull(AccMst.LandMark,'') LandMark " +
							"from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
							"left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId " +
							"left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = SaleChlnMst.CityId " +
							"where isnull(SaleChlnId,0) = " + ((LRLoadDet)bindingSourceDet.Current).SaleChlnId.ToInt32();
						BaseClass.FillTable(TblSaleChln, cSql);
						if (TblSaleChln.Rows.Count > 0)
						{
							// Later parts are appended only when BlockNo is present; an empty
							// BlockNo leaves the whole address empty. Empty later parts still add
							// a comma: BlockNo 12, Street Main, empty LandMark and city Town give
							// "12,Main,,Town".
							var cAddress = TblSaleChln.Rows[0]["BlockNo"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSaleChln.Rows[0]["Street"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSaleChln.Rows[0]["LandMark"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSaleChln.Rows[0]["CityName"].Tostring().Trim();
							grdPurc.Rows[nRow].Cells[ColAccName.Name].Value = TblSaleChln.Rows[0]["AccName"].Tostring().Trim();
							grdPurc.Rows[nRow].Cells[ColAddress.Name].Value = cAddress;
						}
					}
				}
				else
				{
					using (DataTable TblSale = new DataTable())
					{
						// Invoice lookup: unlike the challan query, the city is taken from the
						// account's CityId, not from the document.
						string cSql = "Select top 1 isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') BlockNo," +
							"isnull(AccMst.Street,'') Street, isnull(CityMst.CityName,'') CityName, isnull(AccMst.LandMark,'') LandMark " +
							"from " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
							"left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
							"left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
							"where isnull(SaleId,0) = " + ((LRLoadDet)bindingSourceDet.Current).SaleId.ToInt32();
						BaseClass.FillTable(TblSale, cSql);
						if (TblSale.Rows.Count > 0)
						{
							var cAddress = TblSale.Rows[0]["BlockNo"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSale.Rows[0]["Street"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSale.Rows[0]["LandMark"].Tostring().Trim();
							if (cAddress != "") cAddress = cAddress + "," + TblSale.Rows[0]["CityName"].Tostring().Trim();
							grdPurc.Rows[nRow].Cells[ColAccName.Name].Value = TblSale.Rows[0]["AccName"].Tostring().Trim();
							grdPurc.Rows[nRow].Cells[ColAddress.Name].Value = cAddress;
						}
					}
				}
			}
		}
		private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
		{
			if (grdPurc.Focused == true && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
			{
				bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
			}
		}
		/// <summary>
		/// F8 on the navigator asks first, with No as the default button. On Yes it writes an Excel
		/// sheet whose first row holds each print-table column name between # marks, one column per
		/// field from column 1.
		/// </summary>
		private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F8)
			{
                if (MessageBox.Show(this, "Generate new excel file ?", "Contoso", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Only the column layout matters here: the query asks for ChlNo 0 to 0 with an
                    // empty series character.
                    DataTable TblStruct = GetPrintTable(0, 0, "");
                    int TblColumnCount = TblStruct.Rows.Count;
                    ExcelReport obj = new ExcelReport(false, "", 1);
                    int nCol = 1;
                    string cDataCol = "";
                    foreach (DataColumn column in TblStruct.Columns)
                    {
                        cDataCol = "#" + column.ColumnName + "#";
                        obj.addData(nCol, 1, cDataCol, null, Liabrary.enumAlign.Center, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        nCol = nCol + 1;
                    }
                    obj.Open();
                }
                return;


            }
        }


        /// <summary>
        /// The navigation field defaults to ChlNo. A combo-opened form goes straight to the id in
        /// ParamCombo item 2 by calling the View handler with a null sender, then selects Edit; the
        /// saved layout and the grid footer are applied last.
        /// </summary>
        private void frmDeliveryLoadMst_Load(object sender, EventArgs e)
        {
            if (NavigationField.Tostring().Trim() == "") NavigationField = "ChlNo";
            // With no serial number shown, the agent combo starts with no selection.
            if (txtChlNo.Text.ToInt32() == 0) cboAgentId.SelectedIndex = -1;
            if (ParamCombo != null)
            {
                frmDeliveryLoadMst_View_Click(null, null);
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnEdit"].Select();
            }
            BaseClass.SetFormFromXML(this.Name, this);
            BaseClass.CreateFooter(this, grdPurc);
        }

        /// <summary>
        /// Rebuilds TblLRLoadMst with one row per sheet of this Entry and Code, limited to the
        /// user's branch when gnBranchId is positive. Rows are ordered by date, then number, so the
        /// last row is the latest sheet, and its id becomes nSearchId.
        /// </summary>
        private void FillViewTable()
        {
            string cSql9 = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0) cSql9 = " And LrLoadMst.BranchId = " + GlobalVars.gnBranchId.ToString();

			// Date style 3 in SQL Server gives dd/mm/yy text for the list.
			string cSql1 = " Select isnull(LRLoadMst.ChlNo,0) SerialNo,convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt, isnull(HasteMst.HasteName,0) FromBranch,isnull(THasteMst.HasteName,0) ToBranch, isnull(VehicleMst.VehicleNumber,'') VehicleNo,isnull(VehicleMst.Owner,'') Owner," +
				" isnull(DriverMst.DriverName,'') Driver,isnull(DriverMst.LicNo,'') License,isnull(LRLoadMst.LRLoadId,0) LRLoadId" +
				" From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = LRLoadMst.HasteId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRLoadMst.THasteId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId" +
				" left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRLoadMst.DriverId where isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
				" And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + cSql9 + " Order By LRLoadMst.ChlDt, isnull(LRLoadMst.ChlNo,0) ";
            BaseClass.FillTable(TblLRLoadMst, cSql1);
            // RowCnt is the last index; on an empty table it is -1 and nSearchId keeps its old
            // value.
            int RowCnt = TblLRLoadMst.Rows.Count - 1;
            if (RowCnt > -1)
            {
                nSearchId = TblLRLoadMst.Rows[RowCnt]["LRLoadId"].ToInt32();
            }
        }
        /// <summary>
        /// Loads the sheet named by nSearchId and rebinds the screen to it. A zero id falls back to
        /// the newest listed sheet; a negative id, an empty list or a failed fetch yields a new
        /// sheet with one blank line.
        /// </summary>
        protected async System.Threading.Tasks.Task FilterLRLoadMst()
        {
            if (nSearchId == 0)
            {
                int RowCnt = TblLRLoadMst.Rows.Count - 1;
                if (RowCnt > -1)
                {
                    nSearchId = TblLRLoadMst.Rows[RowCnt]["LRLoadId"].ToInt32();
                }
            }
            if (nSearchId > 0)
            {
                // Details is awaited, so the UI thread stays free while the sheet is read; a null
                // result drops into the blank-sheet branch below.
                LRLoadmst = await LRLoadmstService.Details(nSearchId);
            }
            if (LRLoadmst == null || nSearchId < 1)
            {
                LRLoadmst = new LRLoadMst();
                LRLoaddet = new LRLoadDet();
                LRLoadmst.LRLoadDet.Add(LRLoaddet);
            }
            // When the user has a branch, a sheet from another branch is refused. LRLoadmst
            // reverts to the header still bound, and the method returns before rebinding, so the
            // previous record stays on screen.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && LRLoadmst != null && LRLoadmst.BranchId.ToInt32() > 0 && LRLoadmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                LRLoadmst = (LRLoadMst)bindingSource.Current;
                MessageBox.Show("Branch differ", "Alert Message!"); return;
            }
            // Rebinding order: both positions reset, the header becomes the parent source, and the
            // navigator, child list and grid are pointed at the new sources.
            this.bindingSource.Position = -1;
            this.bindingSourceDet.Position = -1;
            this.bindingSource.DataSource = LRLoadmst;
            this.bindingNavigator.BindingSource = bindingSource;
            this.bindingSourceDet.DataSource = this.bindingSource; // Set the parent table
            this.bindingSourceDet.DataMember = "LRLoadDet"; // set the child list
            this.grdPurc.DataSource = this.bindingSourceDet; // Set the source to the grid
        }
        /// <summary>
        /// A value of -1 makes FilterLRLoadMst bind a blank sheet. Combos are cleared, owner and
        /// licence boxes become display only, the grid is read-only so lines arrive through the
        /// From picker, and focus lands on the serial box, whose Enter handler proposes the next
        /// number.
        /// </summary>
        private async void frmDeliveryLoadMst_InsertAfter_Click(object sender, CancelEventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			nSearchId = -1;
			await FilterLRLoadMst();
            cboDriverId.SelectedIndex = cboAgentId.SelectedIndex = cboCityId.SelectedIndex = cboVehicleId.SelectedIndex = -1;
			TextLicNo.Enabled = TextLicNo.TabStop = TextOwner.Enabled =  TextOwner.TabStop = false;
            CallFooterTotal();
			grdPurc.ReadOnly = true;
			this.txtChlNo.Focus();
		}
		/// <summary>
		/// Same locking as insert without reloading the record; focus on the serial box does not
		/// propose a number here, because that handler acts only in insert mode.
		/// </summary>
		private void frmDeliveryLoadMst_EditAfter_Click(object sender, CancelEventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
            TextLicNo.Enabled = TextLicNo.TabStop = TextOwner.Enabled = TextOwner.TabStop = false;
			grdPurc.ReadOnly = true;
			this.txtChlNo.Focus();
		}
		private void frmDeliveryLoadMst_SaveBefore_Click(object sender, CancelEventArgs e)
		{
            ((LRLoadMst)bindingSource.Current).AgentId = null;
            ((LRLoadMst)bindingSource.Current).CityId = null;
            ((LRLoadMst)bindingSource.Current).AreaId = null;
            // A typed number already used by another sheet of this Entry and Code (a different
            // LRLoadId) prompts the user. Yes blanks the text so the block below assigns a fresh
            // number; No keeps the number.
            if (this.txtChlNo.Text.ToInt32() > 0)
			{
				string xSqlStrg = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
					" And isnull(LRLoadId,0) <> " + ((LRLoadMst)bindingSource.Current).LRLoadId.ToInt32();
				object Object = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", this.txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, xSqlStrg);
				if (Object != null)
				{
					if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
					{
						this.txtChlNo.Text = "";
					}
				}
			}
			// In insert or edit mode a zero number gets the next number of this Entry and Code
			// series. It is written to the record, not the text box.
			if ((nAddEditMode == 1 || nAddEditMode == 2) && this.txtChlNo.Text.ToInt32() == 0)
			{
				string xSqlStrg = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
				int MaxCode = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", xSqlStrg);
				((LRLoadMst)bindingSource.Current).ChlNo = MaxCode;
			}
			((LRLoadMst)bindingSource.Current).Entry = Entry;
			((LRLoadMst)bindingSource.Current).Code = Code;
			// EndEdit commits pending control edits and the values just set to the bound header.
			this.bindingSource.EndEdit();
		}
        /// <summary>
        /// Only the Net Amt column is totalled in the grid footer.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] TotalColumns = new string[1];
            TotalColumns[0] = ColAmt.Name;
            BaseClass.UpdateFooterTotalNew(grdPurc, TotalColumns);
        }
        private void UpdateValues()
        {
        }
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
        }
        /// <summary>
        /// The grid's own removal is always cancelled, and No is the default button. On Yes, the
        /// current detail is deleted through the service and removed from the source, which updates
        /// the grid, and the footer total is recomputed.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    LRLoadmstService.DeleteLRLoadDet((LRLoadDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    if (bindingSource.Current != null)
                    {
                        UpdateValues();
                        this.CallFooterTotal();
                     }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        private void frmDeliveryLoadMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Chooses an id, then loads it. A null sender (from Load) or a filter in the View button's
        /// Tag runs a query; otherwise a selection dialog over TblLRLoadMst is shown.
        /// </summary>
        private async void frmDeliveryLoadMst_View_Click(object sender, CancelEventArgs e)
        {
            string cSearchFilter = bindingNavigator.Items["btnView"].Tag.Tostring().Trim();
			if (sender == null || cSearchFilter != "")
			{
				if (ParamCombo != null)
				{
					// Combo-opened forms take the id from the combo's item 2.
					nSearchId = ParamCombo.Items[2].ToInt32();
				}
				else
				{
					// For a filter ending in ')', that parenthesis is stripped, the Code condition
					// is appended and the parenthesis is put back, so the Code test lands inside
					// the filter's bracket.
					if (cSearchFilter != "" && cSearchFilter.Substring(cSearchFilter.Trim().Length - 1) == ")")
					{
						cSearchFilter = cSearchFilter.Remove(cSearchFilter.Trim().Length - 1);
						cSearchFilter = cSearchFilter + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
					}
					using (DataTable TblSearch = new DataTable())
					{
						string cBranchFilter = "";
						if (GlobalVars.gnBranchId > 0) cBranchFilter = cBranchFilter + " And isnull(LRLoadMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
						// The first match by ChlNo wins; no match leaves nSearchId unchanged, so
						// the current id is reloaded.
						string cSql = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId " +
							" From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
							" Where 1 = 1  " + 
                            "And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + cBranchFilter + cSearchFilter + 
							" Order By isnull(LRLoadMst.ChlNo,0)";
						BaseClass.FillTable(TblSearch, cSql);
						if (TblSearch.Rows.Count > 0)
						{
							nSearchId = TblSearch.Rows[0]["LRLoadId"].ToInt32();
						}
					}
				}
			}
			else
			{
				// Selection dialog over the preloaded sheet list; a pick sets the id, and
				// cancelling leaves it as it was.
				frmSelectionList objSearch = new frmSelectionList(
				cSearchFilter,
				this.Name.Tostring(),
				"",
				((ToolStripButton)sender).Name,
				null, '\0', new System.Drawing.Point(), null, TblLRLoadMst);
				objSearch.ShowDialog();
				if (objSearch.Result != null && objSearch.Result.Count > 0)
				{
					nSearchId = objSearch.Result[0]["LRLoadId"].ToInt32(); // there is only one(at most) selected item in the list.
				}
				objSearch.Dispose();
			}
			// After loading, Edit is selected and the grid is enabled but read-only.
			await FilterLRLoadMst();
            this.bindingNavigator.Focus();
            this.bindingNavigator.Items["btnEdit"].Select();
            this.grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
        }
		private void frmDeliveryLoadMst_Print_Click(object sender, CancelEventArgs e)
		{
			CallPrint(sender);
		}
		/// <summary>
		/// Doubles single quotes so company text can sit inside a quoted SQL literal; for example,
		/// O'Neil becomes O''Neil. Convert.ToString turns null into empty text.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
		/// <summary>
		/// Returns one row per detail line of every sheet numbered nFChlNo to nTChlNo with the
		/// given series character, Entry and Code. Company fields are repeated as constant columns
		/// on each row.
		/// </summary>
		private DataTable GetPrintTable(int nFChlNo, int nTChlNo, string cInvChr, string cTaxType = "")
		{
			DataTable TblPrint = new DataTable();
			// Thanks to the left joins, a sheet with no lines still yields one row with empty line
			// fields and Amt 0. Book and account come from the challan when its id is positive,
			// else from the invoice.
			string cSql = " Select isnull(LRLoadMst.LRLoadId,0) LRLoadId, " +
				"'" + SqlText(GlobalVars.gcCompName) + "' as CompanyName," +
				"'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1," +
				"'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2," +
				"'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3," +
				"'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity, " +
				"'" + SqlText(GlobalVars.gcCompState) + "' as CompState, " +
				"'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks, " +
				"'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption, " +
				"'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry," +
				"'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName, " +
				"'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch, " +
				"'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo, " +
				"'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,  " +
				"'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone, " +
				"'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, " +
				"convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt, " +
				"'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo,isnull(UserMst.UserName,'') UserName, " +
				"convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt," +
				"'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN," +
				"'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, " +
				"convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt, " +
				"( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, " +
				"( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " +
				"isnull(LRLoadMst.ChlNo,0) SerialNo,isnull(LRLoadMst.ChlChr,'') SerialChr, convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt, isnull(AgentMst.AccName,0) AgentName,isnull(CityMst.CityName,0) CityName, isnull(AreaMst.AreaName,'') AreaName," +
				"isnull(VehicleMst.VehicleNumber,'') VehicleNo,isnull(VehicleMst.Owner,'') Owner, isnull(DriverMst.DriverName,'') Driver,isnull(DriverMst.LicNo,'') License, " +
				"isnull(LrLoadDet.ChlInvNo,'') ChlInvNo, isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') BlockNo, isnull(AccMst.Street,'') Street, " +
				"isnull(StateMst.StateName,'') StateName, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo," +
				"convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, " +
				"isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(TransportMst.TransportName,'') TransportName,isnull(LrLoadMst.Remarks,'') Remarks," +
				" isnull(LrLoadDet.Amt,0) Amt From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
				" left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = LRLoadMst.CrtBy " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.LrLoadId = LRLoadMst.LrLoadId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = LRLoadMst.AreaId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = LRLoadMst.CityId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = LRLoadMst.AgentId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRLoadMst.DriverId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = LRLoadDet.SaleChlnId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = LRLoadDet.SaleId" +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId =  case when isnull(SaleChlnMst.BookId,0) > 0 then SaleChlnMst.BookId else SaleMst.BookId end " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId =  case when isnull(SaleChlnMst.AccId,0) > 0 then SaleChlnMst.AccId else SaleMst.AccId end " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = LrLoadMst.TransportId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
				" left join ( select LRLoadDet.LrLoadId,isnull(sum(LRLoadDet.Amt),0) TotAmt" +
				"              From " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet" +
				"              group by LRLoadDet.LRLoadId)" +
				"              SumDet on SumDet.LRLoadId = LRLoadMst.LRLoadId " +
				" where isnull(LRLoadMst.ChlNo,0) between " + nFChlNo.ToString() + " And " + nTChlNo.ToString() +
				" And isnull(LRLoadMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C") +
				" And isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
				" And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C");
			BaseClass.FillTable(TblPrint, cSql);
			return TblPrint;
		}
		/// <summary>
		/// For each print file set for this form and menu, reads the default copies and printer,
		/// asks for print options, builds the table for the chosen range, then either mails it or
		/// opens it in Excel.
		/// </summary>
		private void CallPrint(object sender)
		{
			List<string> FileList = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);
			foreach (var cFileName in FileList)
			{
				DataRow printRow;
				printRow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
				string cDefPrinterName = "";
				int nCopies = 1;
				// A positive DefCopy sets both the copies and the printer name; otherwise one copy
				// is used and the printer name stays empty.
				if (printRow != null && printRow["DefCopy"].ToInt32() > 0)
				{
					nCopies = printRow["DefCopy"].ToInt32(); // Curr print copy in print dialog box
					cDefPrinterName = printRow["DefPrinter"].Tostring().Trim();
				}
				// An empty file name ends the loop.
				if (cFileName == "") break;
				int xChlNo = ((LRLoadMst)bindingSource.Current).ChlNo.ToInt32();
				string cInvChr = "";
				// When the Print button's caption is "&Print", the user is sent to the sale
				// register report, the button is disabled, and nothing is printed.
				if (this.bindingNavigator.Items["btnPrint"].Text == "&Print")
				{
					MessageBox.Show("Delivery Load list provide in Sale Register Report.", "Alert Message!");
					this.bindingNavigator.Items["btnPrint"].Enabled = false;
					return;
				}
				// The dialog opens on the current sheet's number as both from and to, with an
				// empty series character.
				frmPrintOption frmPrtOpt = new frmPrintOption(sender, xChlNo, xChlNo, "", "", nCopies, 0, cInvChr);
				frmPrtOpt.ShowDialog();
				// A blank or Cancel result stops printing of all remaining files, not only this
				// one.
				if (frmPrtOpt.Tag.Tostring().Trim() == "" || frmPrtOpt.Tag.Tostring().Trim() == "Cancel") { frmPrtOpt.Dispose(); return; }
				bool lPreview = false;
				if (frmPrtOpt.Tag.Tostring().Trim() == "Preview") lPreview = true;
				int nCopy = frmPrtOpt.nCopy;
				int nFInvNo = frmPrtOpt.nFInvNo;
				DataTable PrintTbl = this.GetPrintTable(frmPrtOpt.nFInvNo, frmPrtOpt.nTInvNo, frmPrtOpt.cInvChr, frmPrtOpt.cTaxType);
				if (frmPrtOpt.Tag.Tostring().Trim() == "Mail")
				{

					// Mail mode sends the table keyed by LRLoadId through the mail status form.
					frmeMailStatus frm = new frmeMailStatus(PrintTbl, cFileName, "LRLoadId");
					frm.ShowDialog();
					frm.Dispose();
				}
				else
				{
					// A PDF result sets the PDF flag; otherwise the Preview flag decides between
					// preview and printing.
					bool xlPDF = false;
					if (frmPrtOpt.Tag.Tostring().Trim() == "PDF") xlPDF = true;
					PrintExcelFile.OpenExcelPrint(PrintTbl, cFileName, "LRLoadId", lPreview, nCopy, false, cFileName, cDefPrinterName, true, xlPDF);
				}
				frmPrtOpt.Dispose();
			}
		}
		/// <summary>
		/// While the box has focus, rejects a positive number already used by another sheet of this
		/// Entry and Code; e.Cancel keeps focus in the box until it changes.
		/// </summary>
		private void txtSerialNo_Validating(object sender, CancelEventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			int cText = ((ZalverioTextBox)sender).Text.ToInt32();
			if (txtChlNo.Focused == true && txtChlNo.Text.ToInt32() > 0)
			{
				string xSqlStrg = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
					" And isnull(LRLoadId,0) <> " + ((LRLoadMst)bindingSource.Current).LRLoadId.ToInt32();

				object Object = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", this.txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, xSqlStrg);
				if (Object != null)
				{
					MessageBox.Show("This number alreay Exists", "Contoso : Alert box");
					e.Cancel = true;
					return;
				}
			}
		}
		private void frmDeliveryLoadMst_EditBefore_Click(object sender, CancelEventArgs e)
		{
		}
		/// <summary>
		/// A date outside the financial year is reported and focus is sent back. As a Validated
		/// handler it cannot cancel, so the value itself is kept.
		/// </summary>
		private void txtSerialDt_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			if (txtChlDt.Text.ToDateTime() < GlobalVars.FyStartDate || txtChlDt.Text.ToDateTime() > GlobalVars.FyEndDate)
			{
				MessageBox.Show(this, "Serial Date must be within financical date range \n" +
					"Between : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(),
					"Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				txtChlDt.Focus();
			}
		}
		/// <summary>
		/// In insert mode with no number, the next number of this Entry and Code series is shown in
		/// the box and written to the record.
		/// </summary>
		private void txtSerialNo_Enter(object sender, EventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			if (this.bindingSource.Current == null)
				return;
			if (nAddEditMode == 1 && this.txtChlNo.Text.ToInt32() == 0)
			{
				string xSqlStrg = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code,"C");
				int MaxCode = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", xSqlStrg);
				this.txtChlNo.Text = MaxCode.Tostring();
				((LRLoadMst)bindingSource.Current).ChlNo = MaxCode;
			}
		}
		private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}
		/// <summary>
		/// Acts only when the user leaves the vehicle combo with a row selected. It fills the
		/// owner, reloads the driver list, and applies the vehicle's default driver when one is
		/// set.
		/// </summary>
		private void cboVehicleId_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			if (this.cboVehicleId.Focused == true)
			{
				DataRowView drv = cboVehicleId.SelectedItem as DataRowView;
				if (drv != null)
				{
					this.TextOwner.Text = drv["Owner"].Tostring().Trim();
					DataTable TblSelect3 = new DataTable();
					string cSql3 = "select  isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') LicNo, isnull(DriverMst.DriverId,0)  DriverId from " + GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
					BaseClass.FillTable(TblSelect3, cSql3);
					cboDriverId.DataSource = TblSelect3;
					cboDriverId.DisplayMember = "DriverName";
					cboDriverId.ValueMember = "DriverId";
					// The driver changes only for a positive vehicle DriverId that differs from
					// the combo's value. For example, DriverId 7 with the combo on 4 selects 7,
					// while DriverId 0 leaves the driver alone.
					if (drv["DriverId"].ToInt32() > 0 && drv["DriverId"].ToInt32() != cboDriverId.SelectedValue.ToInt32())
					{
						cboDriverId.SelectedValue = drv["DriverId"].ToInt32();
						((LRLoadMst)bindingSource.Current).DriverId = drv["DriverId"].ToInt32();
					}
				}
			}
		}

		/// <summary>
		/// Leaving the From combo with focus and with text Challan or Invoice, in any case, opens
		/// the pending list of that type; other text does nothing.
		/// </summary>
		private void cboFromChl_Leave(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			if (this.cboFromChl.Focused == false) return;
			if (cboFromChl.Text.Trim().ToUpper() == "CHALLAN")
			{
				bool lChallan = ListFromChallan("CHALLAN");
				return;
			}
			if (cboFromChl.Text.Trim().ToUpper() == "INVOICE")
			{
				bool lInvoice = ListFromChallan("INVOICE");
				return;
			}
		}
		/// <summary>
		/// Builds the pending-document query, shows it in a selection dialog and, if anything is
		/// picked, replaces every current line with the picks. Returns false only for a type that
		/// is neither CHALLAN nor INVOICE.
		/// </summary>
		private bool ListFromChallan(string type)
		{
			bool lRetResult = true;
			string cSelectStr = "";
			string cPendEntryFilter = "";
            // Each positive combo narrows the list: book and agent are matched on the document,
            // city and area on the customer account. For example, agent 12 for INVOICE adds "And
            // isnull(SaleMst.AgentId,0) = 12".
            if (cboBookId.SelectedValue.ToInt32() > 0)
            {
                if (type == "CHALLAN") cPendEntryFilter = cPendEntryFilter + " And isnull(SaleChlnMst.BookId,0) = " + this.cboBookId.SelectedValue.ToInt32().ToString();
                else if (type == "INVOICE") cPendEntryFilter = cPendEntryFilter + " And isnull(SaleMst.BookId,0) = " + this.cboBookId.SelectedValue.ToInt32().ToString();
            }
			if (cboAgentId.SelectedValue.ToInt32() > 0)
			{
                if (type == "CHALLAN") cPendEntryFilter = cPendEntryFilter + " And isnull(SaleChlnMst.AgentId,0) = " + this.cboAgentId.SelectedValue.ToInt32().ToString();
                else if (type == "INVOICE") cPendEntryFilter = cPendEntryFilter + " And isnull(SaleMst.AgentId,0) = " + this.cboAgentId.SelectedValue.ToInt32().ToString();
            }
            if (cboCityId.SelectedValue.ToInt32() > 0) cPendEntryFilter = cPendEntryFilter + " And isnull(AccMst.CityId,0) = " + this.cboCityId.SelectedValue.ToInt32().ToString();
            if (cboAreaId.SelectedValue.ToInt32() > 0) cPendEntryFilter = cPendEntryFilter + " And isnull(AccMst.AreaId,0) = " + this.cboAreaId.SelectedValue.ToInt32().ToString();
			if (type == "CHALLAN")
			{
				// Pending challans are dated on or before the sheet date, are not on any
				// LRLoadDet, and are not carried into an invoice that is itself on an LRLoadDet.
				// The master ids feed the header defaults below.
				cSelectStr = "Select 0 ColChk, isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr, convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate, isnull(AccMst.AccName,'') AccName,isnull(BookMst.AccName,'') BookName, " +
				" isnull(SaleChlnMst.NetAmt,0) NetAmt,0 SaleId,isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId, isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber," +
				" isnull(DriverMst.DriverName,'') DriverName, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(AgentMst.AccName,'') AgentName,  " +
				" isnull(SaleChlnMst.TransportId,0) TransportId,isnull(SaleChlnMst.VehicleId,0) VehicleId, isnull(SaleChlnMst.DriverId,0) DriverId,isnull(AccMst.AreaId,0) AreaId,isnull(AccMst.CityId,0) CityId, isnull(AccMst.AgentId,0) AgentId " +
				" From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +
				" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleChlnMst.DriverId " +
				"where convert(date,SaleChlnMst.ChlDt,106) <= " + BaseClass.v2c(this.txtChlDt.Text.Tostring(), "D") +
				" And isnull(SaleChlnId,0) not in (select isnull(SaleChlnId,0) from " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet) " +
				" And isnull(SaleChlnId,0) not in ( select isnull(SaleChlnDet.SaleChlnId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleChlnDetId = SaleChlnDet.SaleChlnDetId " +
				" where isnull(SaleDet.SaleId,0) In " +
				" (select isnull(SaleId,0) from " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet where isnull(LrLoadDet.SaleId,0) > 0)" +
				" ) " + cPendEntryFilter;
			}
			else if (type == "INVOICE")
			{
				// Pending invoices are dated on or before the sheet date, are not on any
				// LRLoadDet, are not made from a challan already on an LRLoadDet, and have a Code
				// other than DRCT or OPEN.
				cSelectStr = "Select 0 ColChk, isnull(SaleMst.InvNo,0) ChlNo,isnull(SaleMst.InvChr,'') ChlChr, convert(varchar(10),SaleMst.InvDt,3) ChlDate, isnull(AccMst.AccName,'') AccName,isnull(BookMst.AccName,'') BookName, " +
				  " isnull(SaleMst.NetAmt,0) NetAmt,isnull(SaleMst.SaleId,0) SaleId,0 SaleChlnId, isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber," +
				 " isnull(DriverMst.DriverName,'') DriverName, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(AgentMst.AccName,'') AgentName, " +
				 " isnull(SaleMst.TransportId,0) TransportId,isnull(SaleMst.VehicleId,0) VehicleId, isnull(SaleMst.DriverId,0) DriverId,isnull(AccMst.AreaId,0) AreaId,isnull(AccMst.CityId,0) CityId, isnull(AccMst.AgentId,0) AgentId " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId" +
				" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst.TransportId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleMst.DriverId " +
				"where convert(date,SaleMst.InvDt,106) <= " + BaseClass.v2c(this.txtChlDt.Text.Tostring(), "D") +
				" And isnull(SaleId,0) not in (select isnull(SaleId,0) from " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet) " +
				" And isnull(SaleId,0) not in ( select isnull(SaleId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
				"  where isnull(SaleDet.SaleChlnDetId,0) In " +
				" (select isnull(SaleChlnDetId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet " +
				" left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet on LrLoadDet.SaleChlnId = SaleChlnDet.SaleChlnId " +
				"  where isnull(LrLoadDet.SaleChlnId,0) > 0)" +
				"  ) And isnull(SaleMst.Code,'') not in ('DRCT','OPEN')" + cPendEntryFilter;
			}
			if (cSelectStr == "") return false;

			frmSelectionList frm = new frmSelectionList(cSelectStr, this.Name, Code, cboFromChl.Name, null);
			frm.ShowDialog();
			if (frm.Result != null && frm.Result.Count > 0)
			{
				// The new-row placeholder is turned off so every grid row maps to a detail object
				// during the rebuild.
				grdPurc.AllowUserToAddRows = false;
				int n = grdPurc.Rows.Count;
				// Rows are walked from last to first because each removal shifts later indexes,
				// for example indexes 2, 1, 0 for three rows. Setting CurrentCell moves
				// bindingSourceDet to that row, so the service deletes the matching detail.
				for (int i = n; i >= 1; i--)
				{
					if (!grdPurc.Rows[i - 1].IsNewRow)
					{
						grdPurc.CurrentCell = grdPurc[0, i - 1];
						LRLoadmstService.DeleteLRLoadDet((LRLoadDet)bindingSourceDet.Current);
						bindingSourceDet.RemoveCurrent();
					}
				}
				bindingSourceDet.CurrencyManager.Refresh();
				int nCount = 0;
				bool lOrdQtyEnab = grdPurc.Enabled;
				grdPurc.Enabled = false;
				foreach (var row in frm.Result)
				{
					// AddNew makes the new LRLoadDet current, so the assignments that follow land
					// on it.
					bindingSourceDet.AddNew();
					// The first pick seeds the header. Agent, city and area are set only where the
					// combo is empty; transport, vehicle and driver are overwritten whenever the
					// pick has them.
					if (nCount == 0)
					{
						if (row["AgentId"].ToInt32() > 0 && cboAgentId.SelectedValue.ToInt32() == 0)
							((LRLoadMst)bindingSource.Current).AgentId = row["AgentId"].ToInt32();
						if (row["CityId"].ToInt32() > 0 && cboCityId.SelectedValue.ToInt32() == 0)
							((LRLoadMst)bindingSource.Current).CityId = row["CityId"].ToInt32();
                        if (row["AreaId"].ToInt32() > 0 && cboAreaId.SelectedValue.ToInt32() == 0)
                            ((LRLoadMst)bindingSource.Current).AreaId = row["AreaId"].ToInt32();
                        if (row["TransportId"].ToInt32() > 0)
							((LRLoadMst)bindingSource.Current).TransportId = row["TransportId"].ToInt32();
						if (row["VehicleId"].ToInt32() > 0)
							((LRLoadMst)bindingSource.Current).VehicleId = row["VehicleId"].ToInt32();
						if (row["DriverId"].ToInt32() > 0)
							((LRLoadMst)bindingSource.Current).DriverId = row["DriverId"].ToInt32();
					}
					if (row["SaleChlnId"].ToInt32() > 0)
						((LRLoadDet)bindingSourceDet.Current).SaleChlnId = row["SaleChlnId"].ToInt32();
					if (row["SaleId"].ToInt32() > 0)
						((LRLoadDet)bindingSourceDet.Current).SaleId = row["SaleId"].ToInt32();
					((LRLoadDet)bindingSourceDet.Current).Amt = row["NetAmt"].ToDouble();
					// The reference is the series character, a dash, then the number: ChlChr A
					// with ChlNo 15 gives A-15, and an empty ChlChr gives 15.
					string cInvRef = row["ChlNo"].Tostring().Trim();
					if (row["ChlChr"].Tostring().Trim() != "") cInvRef = row["ChlChr"].Tostring().Trim() + "-" + cInvRef;
					((LRLoadDet)bindingSourceDet.Current).ChlInvNo = cInvRef;
					// An unset SrNo becomes the grid position plus one, so the third pick gets 3.
					if (grdPurc.CurrentRow.Cells[colSrNo.Name].Value.ToInt32() == 0)
					{
						((LRLoadDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
						grdPurc.CurrentRow.Cells[colSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
					}
					nCount = nCount + 1;
				}
				grdPurc.Enabled = lOrdQtyEnab;
				cboVehicleId.Focus();
				// EndEdit commits the last added line before the footer total is recomputed.
				this.bindingSourceDet.EndEdit();
				UpdateValues();
				CallFooterTotal();

			}
			frm.Dispose();
			return lRetResult;
		}
		/// <summary>
		/// The invoices stamped with this sheet's number are taken off it (the sheet is deleted,
		/// or saved again with the invoices it lists now).
		/// </summary>
		private void ClearDelvLoadNo(int nChlNo)
		{
			// Every SaleMst row whose DelvLoadNo equals nChlNo is set to null. Because isnull maps
			// a stored null to 0, nChlNo 0 also matches rows holding 0 and turns them into nulls.
			using (var cn = new System.Data.SqlClient.SqlConnection(GlobalVars.connectionString))
			using (var cmd = new System.Data.SqlClient.SqlCommand("Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst Set DelvLoadNo = null Where isnull(DelvLoadNo,0) = @DelvLoadNo", cn))
			{
				cmd.Parameters.AddWithValue("@DelvLoadNo", nChlNo);
				cn.Open();
				cmd.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Takes the sheet's invoices off it, deletes the sheet held in LRLoadmst on a worker
		/// thread and then refreshes the list. Afterwards, every detail row whose header no longer
		/// exists is removed, across the whole database.
		/// </summary>
		private async void frmDeliveryLoadMst_DeleteAfter_Click(object sender, CancelEventArgs e)
		{
			if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
				return;
			// Stamps are cleared by the sheet number held in LRLoadmst, before the sheet itself is
			// deleted.
			ClearDelvLoadNo(((LRLoadMst)LRLoadmst).ChlNo.ToInt32());
			// The delete runs on a worker thread; the await resumes on the UI thread before
			// FillViewTable touches TblLRLoadMst.
			await Task.Run(() => LRLoadmstService.Delete(((LRLoadMst)LRLoadmst).LRLoadId.ToInt32()));
			
			FillViewTable();
			using (DataTable TblStruct = new DataTable())
			{
				// Orphan ids are read first, then each is deleted with its own statement.
				string cSql = "Select isnull(LRLoadDet.LRLoadDetId,0) LRLoadDetId From " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet " +
							  "where isnull(LRLoadDet.LRLoadId,0) not in " +
							  "   (Select isnull(LRLoadMst.LRLoadId,0) from " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst)";
				BaseClass.FillTable(TblStruct, cSql);
				foreach (DataRow row in TblStruct.Rows)
				{
					var LRLoadDetId = row["LRLoadDetId"].ToInt32();
					string lcSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(LRLoadDetId,0) = " + LRLoadDetId;
					BaseClass.ExecuteSQL(lcSql);
				}
			}
		}


        /// <summary>
        /// Sets the creator in insert mode or the modifier in edit mode, then edits a sheet that
        /// has an id or creates a new one.
        /// </summary>
        private void FrmDeliveryLoadMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (LRLoadmst != null && nAddEditMode == 1)
            {
                LRLoadmst.CrtBy = GlobalVars.gnUserID;
            }
            else if (LRLoadmst != null && nAddEditMode == 2)
            {
                LRLoadmst.MdfBy = GlobalVars.gnUserID;
            }
            if (LRLoadmst.LRLoadId != 0)
            {
                LRLoadmstService.Edit(LRLoadmst);
            }
            else
            {
                LRLoadmstService.Create(LRLoadmst);
                // The new id goes into nSearchId, but the FillViewTable call at the end resets it
                // to the latest sheet when the list is not empty.
                nSearchId = LRLoadmst.LRLoadId.ToInt32();
            }
			// Only in Invoice mode is each listed sale stamped with this sheet's number, read from
			// the serial text box, once the sales it listed before are taken off. Challan picks are
			// not marked. The mode is read from the From
			// combo at save time.
			ClearDelvLoadNo(this.txtChlNo.Text.ToInt32());
			// Sale ids are read from the grid cells, not from LRLoadmst, and the number comes from
			// the serial text box.
			if (bindingSourceDet.Current != null && cboFromChl.Text.ToUpper() == "INVOICE" && grdPurc.Rows.Count > 0 )
			{
				int nSaleId = 0;
                for (int i=0;i < grdPurc.Rows.Count; i++)
				{
					nSaleId = grdPurc.Rows[i].Cells[ColSaleId.Name].Value.ToInt32();
					string cSql1 = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst Set DelvLoadNo = " + this.txtChlNo.Text.ToInt32().ToString() +
						" Where isnull(SaleId,0) = " + nSaleId.ToInt32().ToString();
					BaseClass.ExecuteSQL(cSql1);
				}
			}
			FillViewTable();
        }

        /// <summary>
        /// Leaving the area combo sets From to Invoice; the invoice list itself opens only when the
        /// From combo is later left with focus.
        /// </summary>
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            cboFromChl.Text = "Invoice";
        }

        /// <summary>
        /// Leaving the driver combo with focus and a row selected fills the licence box from that
        /// row's LicNo.
        /// </summary>
        private void cboDriverId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true)
                return;
            if (this.cboDriverId.Focused == true)
            {
                DataRowView drv = cboDriverId.SelectedItem as DataRowView;
                if (drv != null)
                {
                    this.TextLicNo.Text = drv["LicNo"].Tostring().Trim();
                }
            }
        }
    }
}

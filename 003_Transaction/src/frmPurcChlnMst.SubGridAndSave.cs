/*
 * Handles the list, loading, serial-number sub-grid and save hooks of the purchase challan form.
 * FillViewTable fills TblPurcChlnMst with this form's challans and sets nSearchId.
 * FilterPurcChlnMst then loads that challan through PurcChlnmstService and chains the master, item
 * and serial binding sources onto it. Key handlers on the serial grid paste or generate product
 * numbers and keep the current item line's Pcs equal to the number of numbered serial rows. The
 * insert, edit and save hooks set defaults and check GST. Save stores the Last* fields that the
 * next insert reuses.
 */
using System;
using System.ComponentModel;using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using System.Threading.Tasks;

using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.PurcChlnMst;

namespace Transaction
{
    public partial class frmPurcChlnMst : Liabrary.frmNavigation
    {

        /// <summary>
        /// Lists every challan whose Entry and Code match this form, joined to party, agent and
        /// account group names and sorted by challan date then number. It then points nSearchId at
        /// the last row, so the next FilterPurcChlnMst opens the newest challan.
        /// </summary>
        private void FillViewTable()
        {
            // lCond stays empty when no branch is set (gnBranchId 0 or less), so challans of all
            // branches are listed.
            string lCond = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                lCond = " And PurcChlnMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            // Null columns are turned into 0 or '' so the grid gets no DBNull. SQL Server convert
            // style 3 gives ChlDt as dd/mm/yy text. Each table is prefixed with gCurDatabase so
            // the query reads the current company database.
            string sqry = "Select isnull(PurcChlnMst.SerialNo,0) SerialNo,isnull(PurcChlnMst.SerialChr,'') SerialChr, isnull(PurcChlnMst.ChlNo,0) ChlNo,isnull(PurcChlnMst.ChlChr,'') ChlChr," +
                          "convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDt, isnull(PurcChlnMst.TaxType,'') TaxType,isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName," +
                          "isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(PurcChlnMst.LrNo,'') LrNo, isnull(PurcChlnMst.Remarks,'') Remarks, " +
                          "isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo." + "PurcChlnMst " +
                          " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId " +
                          " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcChlnMst.AgentId " +
                          " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId where isnull(PurcChlnMst.Entry,'') = " + Liabrary.BaseClass.v2c(this.Entry, "C") + 
                          " And isnull(PurcChlnMst.Code,'') = " + Liabrary.BaseClass.v2c(this.Code, "C") + lCond + " Order By PurcChlnMst.ChlDt, isnull(PurcChlnMst.ChlNo,0) ";
            Liabrary.BaseClass.FillTable(this.TblPurcChlnMst, sqry);
            // With an empty result nlastRw is -1, and nSearchId keeps whatever value it had
            // before.
            int nlastRw = this.TblPurcChlnMst.Rows.Count - 1;
            if (nlastRw > -1)
            {
                this.nSearchId = this.TblPurcChlnMst.Rows[nlastRw]["PurcChlnId"].ToInt32();
            }
        }


        /// <summary>
        /// Loads challan nSearchId into PurcChlnmst and rebinds the screen to it. A value of 0
        /// falls back to the last row of TblPurcChlnMst. A negative value, as set by insert, or a
        /// lookup that returns null gives a new empty challan with one blank item line.
        /// </summary>
        protected async Task FilterPurcChlnMst()
        {

            if (this.nSearchId == 0)
            {
                int nlastRw = this.TblPurcChlnMst.Rows.Count - 1;
                if (nlastRw > -1)
                {
                    this.nSearchId = this.TblPurcChlnMst.Rows[nlastRw]["PurcChlnId"].ToInt32();
                }
            }
            // The challan on screen is kept so that a challan from another branch can be refused
            // without losing it.
            var oPrevPurcChlnmst = this.PurcChlnmst;
            if (this.nSearchId > 0)
            {
                this.PurcChlnmst = await this.PurcChlnmstService.Details(this.nSearchId);
            }
            if (this.PurcChlnmst == null || this.nSearchId < 1)
            {
                // The new challan starts with one empty PurcChlnDet in its item list.
                this.PurcChlnmst = new Models.PurcChlnMst.PurcChlnMst();
                this.PurcChlndet = new Models.PurcChlnMst.PurcChlnDet();
                this.PurcChlnmst.PurcChlnDet.Add(PurcChlndet);
            }

            // The branch check runs only when a branch is set; a challan with BranchId 0 opens in
            // any branch.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                if (PurcChlnmst != null && PurcChlnmst.BranchId.ToInt32() > 0 && PurcChlnmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
                {
                    MessageBox.Show("Branch differ","Alert Message!");
                    this.PurcChlnmst = oPrevPurcChlnmst;
                    return;
                }
            }

            // The serial lines are let go of the item lines first (bound again below), or Mono's
            // CurrencyManager throws "list position" and the screen keeps the old challan.
            this.bindingSourceSubDet.DataSource = null;
            this.bindingSource.Position = -1;
            this.bindingSourceDet.Position = -1;
            this.bindingSource.DataSource = this.PurcChlnmst;
            this.bindingNavigator.BindingSource = bindingSource;
            // bindingSourceDet is chained to bindingSource with DataMember PurcChlnDet, so it
            // follows the item list of whichever master record is current.
            this.bindingSourceDet.DataSource = bindingSource;
            this.bindingSourceDet.DataMember = "PurcChlnDet";
            this.grdPurc.DataSource = this.bindingSourceDet;

            try
            {
                // The serial source is chained to the PurcChlnSubDet list of the current item
                // line. Any exception while binding it is ignored, which leaves the master and
                // items shown.
                this.bindingSourceSubDet.DataSource = this.bindingSourceDet;
                this.bindingSourceSubDet.DataMember = "PurcChlnSubDet";
            }
            catch (Exception)
            {

            }
        }

        private void GrdSubDet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {

        }

        /// <summary>
        /// Exits at once while Save or Cancel is checked, when no serial row is current, or outside
        /// add/edit mode (nAddEditMode 0).
        /// </summary>
        private void GrdSubDet_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (this.bindingSourceSubDet.Current == null || nAddEditMode == 0)
            {
                return;
            }
            else
            {
                DataGridViewRow lcRow = this.grdSubDet.CurrentRow;
                if (lcRow == null)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// F3 pastes clipboard lines as product numbers. F4 builds numbered product codes for an
        /// item line that has Pcs but no serial rows yet.
        /// </summary>
        private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3 && this.grdSubDet.CurrentRow != null)
            {
                System.Windows.Forms.DataObject o = (DataObject)System.Windows.Forms.Clipboard.GetDataObject();
                if (o.GetDataPresent(DataFormats.Text))
                {
                    // Trailing CR/LF is trimmed before splitting, so a final newline adds no empty
                    // row; "A1\r\nA2\r\n" gives the two entries A1 and A2.
                    string[] arr = System.Text.RegularExpressions.Regex.Split(o.GetData(DataFormats.Text).ToString().TrimEnd("\r\n".ToCharArray()), "\r\n");
                    // Writing starts at the current row and moves down one row per pasted line,
                    // with a new bound row added for each line.
                    int rIdx = grdSubDet.CurrentRow.Index;
                    foreach (string str in arr)
                    {
                        this.bindingSourceSubDet.AddNew();
                        this.grdSubDet.Rows[rIdx].Cells["SrNo"].Value = rIdx + 1;
                        this.grdSubDet.CurrentCell = this.grdSubDet["ProdNo", rIdx];
                        // The value goes both into the grid cell and onto the current
                        // PurcChlnSubDet object.
                        this.grdSubDet.Rows[rIdx].Cells["ProdNo"].Value = str.Tostring().Trim();
                        ((Models.PurcChlnMst.PurcChlnSubDet)bindingSourceSubDet.Current).ProdNo = str.Tostring().Trim();
                        rIdx++;
                    }
                    // Pcs on the current item line is set to the count of serial rows whose SrNo
                    // is above zero, so the pasted rows override any Pcs typed earlier.
                    int lCount = this.grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                    this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value = lCount.ToDouble();
                    this.grdSubDet.Focus();
                    // Clearing the clipboard stops a second F3 from pasting the same lines again.
                    System.Windows.Forms.Clipboard.Clear();
                    return;
                }

            }
            else if (e.KeyCode == Keys.F4)
            {
                // Runs only when an item line is current and its Pcs is above 0. Codes are
                // generated only if no serial row is numbered yet, so existing serials are never
                // overwritten.
                if (this.grdSubDet.CurrentRow != null && this.grdPurc.CurrentRow != null && this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() > 0)
                {

                    int Count = this.grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                    if (Count == 0)
                    {
                        int rIdx = this.grdSubDet.CurrentRow.Index;
                        string dtstr = "";
                        // The screen id part is used only while that column is shown in the item
                        // grid, and it is upper-cased.
                        if (this.grdPurc.Columns[this.ColScreenId.Name].Visible)
                        {
                            dtstr = this.grdPurc.CurrentRow.Cells[this.ColScreenId.Name].EditedFormattedValue.Tostring().Trim().ToUpper();
                        }
                        string partyStr = "";
                        // The party part is the AccCode of the selected party row and stays empty
                        // if no party is selected.
                        DataRowView drv = this.cboAccId.SelectedItem as DataRowView;
                        if (drv != null)
                        {
                            partyStr = drv["AccCode"].Tostring().Trim();
                        }

                        string CompSymbol = "";
                        using (DataTable dtbl = new DataTable())
                        {
                            // The company symbol is read from CompMst in the common database for
                            // the logged-in company and stays empty if no row comes back.
                            string sComQry = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo." + "CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
                            BaseClass.FillTable(dtbl, sComQry);
                            if (dtbl.Rows.Count > 0)
                            {
                                CompSymbol = dtbl.Rows[0]["CompSymbol"].Tostring().Trim();
                            }
                        }
                        // The row count is taken once before the loop; any target row past it is
                        // created with AddNew.
                        int lCount2 = grdSubDet.Rows.Count;
                        // One code is made per piece. With Pcs 3 and the cursor on row 0, rows 0
                        // to 2 get SrNo 1 to 3.
                        for (int i = 0; i < this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToInt32(); i++)
                        {
                            if (rIdx >= lCount2)
                            {
                                this.bindingSourceSubDet.AddNew();
                            }
                            this.grdSubDet.CurrentCell = this.grdSubDet["ProdNo", rIdx];

                            this.grdSubDet.Rows[rIdx].Cells["SrNo"].Value = rIdx + 1;
                            // The short month name of the serial date is used, so it follows the
                            // current culture.
                            string sMonth = this.txtSerialDt.Text.ToDateTime().ToString("MMM");
                            // The year part joins the last two characters of the financial year's
                            // start and end years with a hyphen.
                            string sYrStr = GlobalVars.FyStartDate.Year.Tostring().Trim().Right(2) + "-" + GlobalVars.FyEndDate.Year.Tostring().Trim().Right(2);
                            string sInvNoStr = "";
                            // Serial numbers shorter than five digits are zero-padded, so 42
                            // becomes 00042; longer ones are kept as they are.
                            if (this.txtSerialNo.Text.ToInt32().Tostring().Trim().Length < 5)
                            {
                                sInvNoStr = this.txtSerialNo.Text.ToInt32().Tostring().Trim().PadLeft(5, '0');
                            }
                            else
                            {
                                sInvNoStr = this.txtSerialNo.Text.ToInt32().Tostring().Trim();
                            }

                            // Company symbol, party code and screen id are each added with a slash
                            // only when not empty. Month, serial, year and row number follow.
                            // Symbol AB, party P01, no screen id, month Apr, serial 42, years
                            // 23-24 and row 0 give AB/P01/Apr/00042/23-24/1.
                            string sProdNo = CompSymbol;
                            if (sProdNo != "")
                            {
                                sProdNo = sProdNo + "/";
                            }
                            if (partyStr != "")
                            {
                                sProdNo = sProdNo + partyStr + "/";
                            }
                            if (dtstr != "")
                            {
                                sProdNo = sProdNo + dtstr + "/";
                            }
                            int ridx2 = rIdx + 1;
                            sProdNo = sProdNo + sMonth + "/" + sInvNoStr + "/" + sYrStr + "/" + ridx2.Tostring().Trim();
                            this.grdSubDet.Rows[rIdx].Cells["ProdNo"].Value = sProdNo;
                            ((Models.PurcChlnMst.PurcChlnSubDet)bindingSourceSubDet.Current).ProdNo = sProdNo;
                            rIdx++;
                        }
                        // Pcs is recounted from the numbered rows, so it matches the rows really
                        // filled.
                        Count = this.grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                        this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value = Count.ToDouble();
                        this.grdSubDet.Focus();
                    }
                }
            }
        }

        private void grdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// While a serial cell is being edited, a row with no SrNo gets its position plus one, and
        /// the item line's Pcs is reset to the count of numbered serial rows.
        /// </summary>
        private void grdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdSubDet.IsCurrentCellInEditMode && this.grdPurc.CurrentRow != null)
            {
                if (this.grdSubDet.CurrentRow.Cells["SrNo"].Value.ToInt32() == 0)
                {
                    this.grdSubDet.CurrentRow.Cells["SrNo"].Value = this.grdSubDet.CurrentRow.Index + 1;
                }
                int Count = this.grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value = Count.ToDouble();
                // When the extra sub-grid fields are hidden, two Tab keys are sent after a ProdNo
                // edit to move focus on past them.
                if (this.grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo" && !lVisibleSubGridFields)
                {
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                }
            }
        }

        /// <summary>
        /// Escape (char 27) closes the serial grid and returns focus to the item grid. It reruns
        /// the item grid's CellValidated handler with null arguments and moves the cursor to Pcs
        /// when that column is visible.
        /// </summary>
        private void grdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                this.grdSubDet.Visible = false;
                this.grdPurc.Focus();
                this.grdPurc_CellValidated(null, null);
                if (this.grdPurc.CurrentRow != null && this.ColPcs.Visible)
                {
                    this.grdPurc.CurrentCell = this.grdPurc[this.ColPcs.Name, this.grdPurc.CurrentRow.Index];
                }
            }
        }

        /// <summary>
        /// While the item grid has focus, the grid row count equals the bound count and at least
        /// one line exists, the last item line is removed before the new one is created.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (this.grdPurc.Focused && this.grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }

        /// <summary>
        /// After a Yes to the prompt (No is the default), F8 writes each column name of the print
        /// table as #Name# in column 1, one per row from row 1, then opens the Excel sheet.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this,"Generate new excel file ?", "Alert Message!",MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable dtbl = GetPrintTable(0, 0, "");
                    Liabrary.ExcelReport excelreport = new ExcelReport(false, "", 1);
                    int rCount = dtbl.Rows.Count;
                    int rIdx = 1;
                    foreach (DataColumn col in dtbl.Columns)
                    {
                        string strval = "#" + col.ColumnName + "#";
                        excelreport.addData(rIdx, 1, strval, null, enumAlign.align_left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        rIdx++;
                    }
                    excelreport.Open();
                }
            }
        }

        /// <summary>
        /// Ignored while Save or Cancel is checked. Setting nSearchId to -1 makes FilterPurcChlnMst
        /// bind a fresh empty challan, which is then filled with defaults and with the Last* values
        /// kept by the previous save.
        /// </summary>
        private async void frmPurcChlnMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            nSearchId = -1;
            await this.FilterPurcChlnMst();
            // textFreePcs shows lFreePcsGst as Y or N.
            if (lFreePcsGst)
            {
                this.textFreePcs.Text = "Y";
            }
            else
            {
                this.textFreePcs.Text = "N";
            }
            this.grdPurc.Enabled = true;
            this.grdPurc.ReadOnly = false;
            // Currency amount and gross amount are locked, so the user cannot edit them directly.
            this.txtCurrencyAmt.Enabled = this.txtCurrencyAmt.TabStop = false;
            this.ColGAmt.ReadOnly = true;

            this.ColSchemeItemDetId.Visible = false;
            if(this.grdSubDet.Columns["SrNo"]!=null)
            {
                this.grdSubDet.Columns["SrNo"].ReadOnly = true;
            }
            // The first book is selected and its id is copied onto the record, so the challan has
            // a book even if no value was remembered.
            if (this.cboBookId.Items.Count > 0)
            {
                this.cboBookId.SelectedIndex = 0;
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }

            // -----------------CboLocalOgs Information Storing-----------------  //

            this.cboLocalOgs.SelectedIndex = 0;
            // The three combos reset to their first entry, and their text is copied onto the
            // record below.
            this.cboFromOrdChl.SelectedIndex = 0;
            this.cboRdUrd.SelectedIndex = 0;
            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).LocalOgs = this.cboLocalOgs.Text.Trim();
            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).RdUrd = this.cboRdUrd.Text.Trim();
            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).FromOrdChl = this.cboFromOrdChl.Text.Trim();
            // -----------------------------------------------------------------  //

            if (this.LastDate.Year > 1911)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).SerialDt = LastDate;
                // Reached only when LastDate's year is after 1911, so an unset DateTime (year 1)
                // leaves the serial date unchanged.
                this.txtSerialDt.Text = LastDate.ToString("dd/MM/yyyy");
            }

            // Book and agent are written to the record only if the combo accepts the remembered
            // value, that is, SelectedValue is not null afterwards. Party and transport are
            // written without that check.
            if (LastBookId > 0)
            {
                this.cboBookId.SelectedValue = LastBookId;
                if (this.cboBookId.SelectedValue != null)
                {
                    ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).BookId = LastBookId;
                }
            }

            if (LastAccId > 0)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).AccId = LastAccId;
            }

            if (LastAgentId > 0)
            {
                this.cboAgentId.SelectedValue = LastAgentId;
                if (this.cboAgentId.SelectedValue != null)
                {
                    ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).AgentId = LastAgentId;
                }
            }



            if (LastTransportId > 0)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).TransportId = LastTransportId;
            }
            // Footer totals are recomputed for the fresh item grid.
            this.CallFooterTotal();

            this.cboBookId.Focus();
            this.CallFooterTotal();
        }

        /// <summary>
        /// Prepares an existing challan for editing without reloading it. It unlocks the item grid,
        /// locks the currency, address and gross amount fields, and hides the scheme column.
        /// </summary>
        private void frmPurcChlnMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (lFreePcsGst)
            {
                this.textFreePcs.Text = "Y";
            }
            else
            {
                this.textFreePcs.Text = "N";
            }
            this.grdPurc.Enabled = true;
            this.grdPurc.ReadOnly = false;
            this.txtCurrencyAmt.Enabled = this.txtCurrencyAmt.TabStop = false;
            this.TextAddress.Enabled = false;
            this.ColGAmt.ReadOnly = true;
            this.ColSchemeItemDetId.Visible = false;
            this.cboBookId.Focus();
        }


        /// <summary>
        /// Cancels the save when SGST or CGST is present together with IGST on the same challan.
        /// </summary>
        private void frmPurcChlnMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (this.bindingSource.Current != null)
            {
                if (((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice","Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // For a new challan whose serial box reads 0, ChlNo comes from GetMaxNumber over
            // challans with the same Entry, Code and SerialChr, and also the same book when
            // BookWise_InvNo is Y.
            if (this.nAddEditMode == 1)
            {
                if (this.txtSerialNo.Text.ToInt32() == 0)
                {
                    string vcond = " Where isnull(Entry,'') = " + BaseClass.v2c(this.Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(this.Code, "C") + " And isnull(SerialChr,'') = " + BaseClass.v2c(this.txtSerialChr.Text.Tostring().Trim(), "C");
                    if (BookWise_InvNo == "Y")
                    {
                        vcond = vcond + " And isnull(BookId,0) = " + this.cboBookId.SelectedValue?.ToString();
                    }
                    int nSrNo = (int)BaseClass.GetMaxNumber("PurcChlnMst", "ChlNo", vcond);
                    ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).ChlNo = nSrNo;
                }
            }
            // Renumbers the item lines by position. Setting CurrentCell moves
            // bindingSourceDet.Current to that row, so the cast updates the matching PurcChlnDet.
            // Lines at rows 0, 1 and 2 with SrNo 1, 3 and 4 end up with 1, 2 and 3.
            foreach (DataGridViewRow dRow in this.grdPurc.Rows)
            {
                if (!dRow.IsNewRow)
                {
                    if (dRow.Cells[this.ColSrNo.Name].Value.ToInt32() > 0)
                    {
                        this.grdPurc.CurrentCell = this.grdPurc[this.ColSrNo.Name, dRow.Index];
                        ((PurcChlnDet)bindingSourceDet.Current).SrNo = this.grdPurc.CurrentRow.Index + 1;
                    }
                }
            }

            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).Entry = this.Entry;
            ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).Code = this.Code;

            // The record is stamped with the active branch only when one is set; otherwise
            // BranchId stays as it was.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                ((Models.PurcChlnMst.PurcChlnMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }
            // These values are remembered for the next insert, which reapplies them as defaults.
            LastDate = this.txtSerialDt.Text.ToDateTime();
            LastBookId = this.cboBookId.SelectedValue.ToInt32();
            LastAccId = this.cboAccId.SelectedValue.ToInt32();
            LastAgentId = this.cboAgentId.SelectedValue.ToInt32();
            LastTransportId = this.cboTransportId.SelectedValue.ToInt32();
        }

        #region Grid Total
        /// <summary>
        /// Recomputes the item grid footer for the case, piece, box and free quantity columns via
        /// UpdateFooterTotalNew.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] arrFields = { this.colPCase.Name, this.ColPcs.Name, this.ColBox.Name, this.ColFBox.Name, this.ColFCase.Name, this.ColFPcs.Name };
            Liabrary.BaseClass.UpdateFooterTotalNew(this.grdPurc, arrFields);
        }
        #endregion

    }
}

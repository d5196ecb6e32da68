/*
 * Handles keyboard and navigator events for the sales invoice screen. Closing the serial-number
 * sub-grid writes its joined numbers back onto the current item line, and F8 exports a column-tag
 * sheet to Excel. The add/less grid's formulas are loaded from its rows and recalculated after
 * edits. After insert, sale data is reloaded, flags and dropdowns are reset, the last used date,
 * book, area, party, agent and transport are carried over, and the add/less grid and footer totals
 * are rebuilt. After edit, the same field locking is applied but the record's values are kept.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Transaction.Models;
using Liabrary;
using Transaction.Models.SaleMst;
using SaleMst = Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        private void grdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 27 is Escape. It commits the typed serial numbers and closes the sub-grid.
            if (e.KeyChar == 27)
                {
                SaleDet bindingDetModel = (SaleDet)bindingSourceDet.Current;

                double lsum = 0;
                string lsrnos = "";
                // The numbers are joined only when an item row is current; otherwise the sub-grid
                // just hides.
                if (grdPurc.CurrentRow != null)
                {
                    foreach (DataGridViewRow dr in grdSubDet.Rows)
                    {
                        if (!dr.IsNewRow)
                        {
                            // A comma goes before every entry but the first, so rows A and B give
                            // "A,B".
                            if (lsrnos.Trim() != "") { lsrnos = lsrnos + ","; }
                            // With lPcsSrNoSum each entry is ProdNo/SrNo and the SrNo values are
                            // summed. For example, rows A with 2 and B with 3 give "A/2,B/3" and
                            // lsum 5.
                            if (lPcsSrNoSum)
                            {
                                lsrnos = lsrnos + Extension.Tostring(dr.Cells["ProdNo"].Value).Trim() + "/" + Convert.ToString(dr.Cells["SrNo"].Value.ToDouble());
                                lsum = lsum + dr.Cells["SrNo"].Value.ToDouble();
                            }
                            else
                            {
                                lsrnos = lsrnos + Extension.Tostring(dr.Cells["ProdNo"].Value).Trim();
                            }
                        }
                    }

                    // Joined text longer than 600 characters is cut to its first 599.
                    if (lsrnos.Length > 600)
                    {
                        lsrnos = lsrnos.Left(599);
                    }
                    bindingDetModel.SubString = lsrnos;
                    if(lPcsSrNoSum)
                    {
                        // Only in summing mode, the total replaces the Pcs cell and the serial
                        // list is also copied into Remarks.
                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = lsum.ToDouble();
                        grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = lsrnos;
                    }                    
                }
                grdSubDet.Visible = false;
                grdPurc.Focus();
                // Revalidates the item row with null arguments so the row totals pick up the new
                // pieces.
                grdPurc_CellValidated(null, null);

                // Moves the cursor to Pcs, when that column is shown, so entry continues there.
                if (grdPurc.CurrentRow != null && ColPcs.Visible)
                {
                    grdPurc.CurrentCell = grdPurc[ColPcs.Name, grdPurc.CurrentRow.Index];
                }
            }
        }
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // The prompt defaults to No, so an accidental Enter does not create a file.
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The table is built with empty filters and is used only for its column names.
                    DataTable aTable = GetPrintTable(0, 0, "", "", 0, "", "", 0, 0, 0, null, null);
                    ExcelReport aExcelReport = new ExcelReport(false);

                    int nRowCount = aTable.Rows.Count;
                    int nCnt = 1;
                    // Each column name is written as #Name# in the first column, one per row
                    // starting at row 1, giving a sheet of field tags.
                    foreach (DataColumn aCol in aTable.Columns)
                    {
                        string aTagName = "#" + aCol.ColumnName + "#";
                        aExcelReport.addData(nCnt, 1, aTagName);
                        nCnt++;
                    }
                    aExcelReport.Open();
                }                
            }
        }
        private void GrdAdLs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void AdLsGridSetup()
        {         
            // The layout must load from XML first, because the formula list below is rebuilt from
            // the grid's rows.
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs); 
            aAddLessFormulas.Clear();
            // Only rows with a non-blank formula are kept, as (amount cell tag, formula) pairs.
            foreach (DataGridViewRow aRow in grdAdLs.Rows)
            {
                string aColumnName = aRow.Cells["ColAmount"].Tag.Tostring().Trim();
                string aFormula = aRow.Cells["ColFormula"].Value.Tostring().Trim();
                if (aFormula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>( aColumnName, aFormula));
                    string sColumnFormula = "#Col" + aColumnName+ "#" ;
                    // A formula that is just its own column tag, such as tag Freight with
                    // "#ColFreight#", marks the percentage cell NOCHANGE.
                    if (aFormula == sColumnFormula)
                        aRow.Cells["ColPerc"].Tag = "NOCHANGE";
                }
            }
        }
        private void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Recalculation runs only when the cell was being edited, so moving through cells
            // without typing does not rerun the formulas.
            if (grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateValues();
            }
        }
        private void grdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves the add/less grid, clears grdAddLessGrid's selection when that control
            // exists, and moves focus to the TCS percentage.
            if (e.KeyCode == Keys.Escape && bindingNavigator.Items.Count > 0)
            {
                if (this.Controls["grdAddLessGrid"] != null)
                    ((AddLessGridView)this.Controls["grdAddLessGrid"]).ClearSelection();
                txtTCSPer.Focus();
            }
        }
        private async void frmSaleMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Returns early while the save or cancel button is checked, so the record is not reset
            // during those actions.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // FilterSaleMst is awaited with nSearchId at -1 before any field is set, because later
            // steps write into bindingSource.Current.
            nSearchId = -1;
            await FilterSaleMst();
            
            // A new invoice starts with IsRcm N, and its free-pieces flag follows lFreePcsGst.
            txtIsRcm.Text = "N";
            ((SaleMst.SaleMst)bindingSource.Current).IsRcm = "N";
            if (lFreePcsGst)
                textFreePcs.Text = "Y";
            else
                textFreePcs.Text = "N";

            txtTIGstAmt.Enabled = txtTCGstAmt.Enabled = txtTSGstAmt.Enabled = false;
            // All three binding sources are refreshed so the bound controls show the reset record.
            bindingSource.CurrencyManager.Refresh();
            bindingSourceDet.CurrencyManager.Refresh();
            bindingSourceSubDet.CurrencyManager.Refresh();
            txtCurrencyAmt.Enabled = false;
            grdPurc.Enabled = true;
            this.grdAdLs.ReadOnly = grdPurc.ReadOnly = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtTDisc1Amt.Enabled = txtNetAmt.Enabled = TextAddress.Enabled = txtTGAmt.Enabled = false;
            txtTDiscAmt.Enabled = txtTDisc2Amt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = false;
            txtFinalAmt.Enabled = false;
            ColGAmt.ReadOnly = true;
            ColSchemeItemDetId.Visible = false;
            this.Controls["grdAddLessGrid"].Enabled = true;
                       
            // The first book is the default. It is overwritten below when LastBookId is set.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((SaleMst.SaleMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }
            // Each dropdown's text is also written into the bound record, so the record holds
            // status P and the first mode, local/OGS, RD/URD and order/challan choices.
            cboStatus.Text = "P";
            cboMode.SelectedIndex = 0;
            cboLocalOgs.SelectedIndex = 0;
            cboRdUrd.SelectedIndex = 0;
            cboFromOrdChl.SelectedIndex = 0;

            ((SaleMst.SaleMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            ((SaleMst.SaleMst)bindingSource.Current).RdUrd = cboRdUrd.Text.Trim();
            ((SaleMst.SaleMst)bindingSource.Current).Mode = cboMode.Text.Trim();
            ((SaleMst.SaleMst)bindingSource.Current).Status = "P";
            ((SaleMst.SaleMst)bindingSource.Current).FromOrdChl = cboFromOrdChl.Text.Tostring().Trim();


            // The last date is carried over only when its year is after 1911.
            if (LastDate.Year > 1911)
            {
                ((SaleMst.SaleMst)bindingSource.Current).InvDt = LastDate;
            }
            // Each last-used id is applied only when it is positive and the combo accepted it with
            // a non-null SelectedValue. An id missing from the list leaves the earlier default in
            // place.
            if (LastBookId > 0)
            {
                cboBookId.SelectedValue = LastBookId;
                if (cboBookId.SelectedValue != null)
                    ((SaleMst.SaleMst)bindingSource.Current).BookId = LastBookId;
            }
            if (LastAreaId > 0)
            {
                cboAreaId.SelectedValue = LastAreaId;
                if (cboAreaId.SelectedValue != null)
                    ((SaleMst.SaleMst)bindingSource.Current).AreaId = LastAreaId;
            }
            if (LastAccId > 0)
            {
                cboAccId.SelectedValue = LastAccId;
                if (cboAccId.SelectedValue != null)
                    ((SaleMst.SaleMst)bindingSource.Current).AccId = LastAccId;
            }
            if (LastAgentId > 0)
            {
                cboAgentId.SelectedValue = LastAgentId;
                if (cboAgentId.SelectedValue != null)
                    ((SaleMst.SaleMst)bindingSource.Current).AgentId = LastAgentId;
            }
            if (LastTransportId > 0)
            {
                cboTransportId.SelectedValue = LastTransportId;
                if (cboTransportId.SelectedValue != null)
                    ((SaleMst.SaleMst)bindingSource.Current).TransportId = LastTransportId;
            }
            // The header shows what was carried over (the line's GST reads the date box).
            bindingSource.ResetBindings(false);
            this.cboBookId.Focus();
            // The add/less grid is filled from its table before its formulas are read, and totals
            // are computed last.
            AdLsTableToGrid();
            AdLsGridSetup();
            CallFooterTotal();
        }

        /// <summary>
        /// Applies the same locking as insert but keeps the record's values and does not rebuild
        /// the add/less grid.
        /// </summary>
        private void frmSaleMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (lFreePcsGst)
                textFreePcs.Text = "Y";
            else
                textFreePcs.Text = "N";

            txtTIGstAmt.Enabled = txtTCGstAmt.Enabled = txtTSGstAmt.Enabled = false;
            txtCurrencyAmt.Enabled = false;
            this.grdPurc.Enabled = true;
            this.grdAdLs.ReadOnly = grdPurc.ReadOnly = false;
            TextCurBal.Enabled = txtTAmt.Enabled = txtTDisc1Amt.Enabled = txtNetAmt.Enabled = TextAddress.Enabled = txtTGAmt.Enabled = false;
            txtTDiscAmt.Enabled = txtTDisc2Amt.Enabled = txtTVatAmt.Enabled = txtTCessAmt.Enabled = false;
            ColGAmt.ReadOnly = true;
            ColSchemeItemDetId.Visible = false;
            this.Controls["grdAddLessGrid"].Enabled = true;
            this.cboBookId.Focus();            
        }
    }
}

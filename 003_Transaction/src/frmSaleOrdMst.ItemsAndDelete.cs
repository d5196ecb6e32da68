/*
 * Handles the validation and lookup events of a sales-order form that has a master binding source
 * and a detail grid bound to a second binding source. Most handlers return at once when the
 * navigator's Save or Cancel button is checked, so their checks stay quiet during those actions,
 * and many act only while their own control has focus. The area handler fills the party combo with
 * a table whose columns are later read from its selected row: BlackList by the party check, and
 * CategoryType and StateName by the item-fill routine. Deletion runs a service delete, refreshes
 * the view and then purges detail rows that no longer have a master.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Transaction.Models.SaleOrdMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleOrdMst : frmNavigation
    {
        /// <summary>
        /// Rejects an order number that another order with the same Entry and Code already uses. It
        /// runs only while txtOrdNo has focus and the number is positive, so zero or non-numeric
        /// text is not checked.
        /// </summary>
        private void txtChlNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            int mNo = ((TextBox)sender).Text.ToInt32();
            if ((txtOrdNo.Focused == true) && mNo > 0)
            {
                string mParticulars = "";
                // The filter limits the lookup to this Entry and Code and leaves out the current
                // record by SaleOrdId, so an order keeps its own number when edited. For example,
                // editing order 15 with SaleOrdId 40 matches only rows numbered 15 whose SaleOrdId
                // is not 40.
                mParticulars = " And isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C") + " And isnull(OrdNo,0) = " + mNo + " And isnull(SaleOrdId,0) <> " + Convert.ToInt32((((SaleOrdMst)bindingSource.Current).SaleOrdId)).ToString();
                object o = BaseClass.FindByPrimKey("SaleOrdMst", "OrdNo", txtOrdNo.Text.ToInt32(), GlobalVars.gCurDatabase, mParticulars);
                if (o != null)
                {
                    MessageBox.Show("This number alreay Exists", "Bluefield Traders : Alert box");
                    // Cancelling keeps focus in the box until the user enters an unused number.
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void cboTransportId_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cboAgentId_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cboLocalOgs_KeyDown(object sender, KeyEventArgs e)
        {
            var kc = e.KeyCode;
        }
  
        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Warns when the selected party has BlackList set to Y, ignoring case and surrounding
        /// spaces. Answering No cancels validation, so focus stays on the combo. Answering Yes lets
        /// the party through.
        /// </summary>
        private void cboAccId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (cboAccId.Focused == true)
            {

                // The selected item is a DataRowView because the area handler binds the combo to a
                // DataTable. It is null when no list entry is selected.
                DataRowView DRV = (DataRowView)cboAccId.SelectedItem;
                if (DRV != null)
                {
                    if (DRV["BlackList"].Tostring().Trim().ToUpper() == "Y")
                    {
                        if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Only a change made while the combo has focus reloads the party list.
            if (!cboAreaId.Focused)
                return;
            int mAreaId = cboAreaId.SelectedValue.ToInt32();
            // The current party is saved before DataSource is replaced, so it can be selected
            // again after rebinding.
            int mAccId = cboAccId.SelectedValue.ToInt32();
            string xSqlCommand = "";
            // An area of zero, or none, adds no filter, so every SALES and PURCHASE account is
            // listed.
            if (mAreaId > 0)
            {
                xSqlCommand = " And isnull(AM.AreaId,0) = " + cboAreaId.SelectedValue.ToInt32().ToString();
            }

            var dt = new DataTable();
            string mCommand = "select " +
                            " AM.AccName," +
                            " AM.BlockNo," +
                            " AM.Street,AM.LandMark," +
                            " CM.CityName," +
                            " isnull(AgentMst.AccName, '') AgentName," +
                            " isnull(CategoryMst.CategoryName, '') Category," +
                            " isnull(TransportMst.TransportName, '') TransportName," +
                            " isnull(StationMst.CityName, '') Station," +
                            " isnull(AcGrpMst.AcGrpName,'') AcGrpName," +
                            " isnull(Am.AgentId,0) AgentId," +
                            " AM.AccId," +
                            "isnull(AM.CategoryId,0) CategoryId," +
                            "isnull(AM.CategoryType,'') CategoryType," +
                            "isnull(AM.CurBal,0) CurBal," +
                            "isnull(Am.CurCrDr,'') CurCrDr," +
                            "isnull(AM.MobNo,'') MobNo," +
                            "isnull(AM.IsDnd,'') IsDnd," +
                            "isnull(AM.TransportId,0) TransportId," +
                            "isnull(AM.StationId,0) StationId," +
                            "isnull(AM.DrLimit,0) DrLimit," +
                            "isnull(AM.CrLimit,0) CrLimit," +
                            "isnull(AM.BlackList,'') BlackList," +
                            "isnull(StateMst.StateName,'') StateName," +
                            "isnull(AM.Range,'') Range " +
                            "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId" +
                            " where AM.AccType In ('SALES','PURCHASE')" + xSqlCommand + " order by AM.AccName";
                            // The query returns every column that other handlers read from the
                            // selected party row, such as BlackList, CategoryType and StateName.
                            BaseClass.FillTable(dt, mCommand);

                            // DisplayMember and ValueMember are set before DataSource, so the new
                            // binding uses them straight away.
                            cboAccId.DisplayMember = "AccName";
                            cboAccId.ValueMember = "AccId";
                            cboAccId.DataSource = dt;
                            

            // Selects the earlier party again only when a prefix search finds the combo's current
            // text in the new list. Otherwise the selection is left as rebinding set it.
            if ((mAccId > 0))
            {
                if (cboAccId.FindString(cboAccId.Text.Trim()) > -1)
                {
                    cboAccId.SelectedValue = mAccId;
                }
            }
        }

        /// <summary>
        /// Calls FindRelatedData for the current order before editing. Unlike the delete handler,
        /// it never sets e.Cancel.
        /// </summary>
        private void frmSaleOrdMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current == null)
                return;
            string mEntry = Entry;
            string mCode = Code;
            BaseClass.FindRelatedData(Convert.ToInt32(((SaleOrdMst)bindingSource.Current).SaleOrdId), "SALEORDMST", mEntry, mCode);
        }

        /// <summary>
        /// Cancels the delete when FindRelatedData returns true for this order's SaleOrdId under
        /// the form's Entry and Code. With no current record, e.Cancel is left unchanged.
        /// </summary>
        private void frmSaleOrdMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current == null)
                return;
            string mEntry = Entry;
            string mCode = Code;
            if (BaseClass.FindRelatedData(Convert.ToInt32(((SaleOrdMst)bindingSource.Current).SaleOrdId), "SALEORDMST", mEntry, mCode))
            { e.Cancel = true; }
        }

        /// <summary>
        /// Warns when the sales book is blank and moves focus back to it. Because this is a
        /// Validated handler, it cannot cancel the focus change, so it calls Focus() instead.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (cboBookId.Focused == true && cboBookId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
                return;
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Attaches the expiry-date keystroke and validation handlers to the grid's editing TextBox
        /// only when the current column is ColExpDt.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var comboBox = grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(AarkComboColumn));

            var textBox = grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(AarkTextBoxColumn));
            if (textBox == true)
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(AarkTextBoxColumn)))
                {
                    if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                    {
                        TextBox txtbx = null;
                        txtbx = e.Control as TextBox;
                        txtbx.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                        // The grid reuses one editing control for many cells, so each handler is
                        // removed before it is added. This keeps it from being attached, and
                        // fired, more than once.
                        txtbx.KeyPress -= TxtGridExpDt_KeyPress;
                        txtbx.KeyPress += TxtGridExpDt_KeyPress;
                        txtbx.Validating -= TxtGridExpDt_Validating;
                        txtbx.Validating += TxtGridExpDt_Validating;
                    }
                }

            }
        }

        /// <summary>
        /// Lets through only digits and backspace (character 8), and adds a slash after two digits.
        /// Typing 0, 3, 2, 6 goes "0", "03", then "03/" before the 2 is inserted, and ends as
        /// "03/26".
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The column check is repeated because the handlers stay attached when the reused
            // control edits other columns.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;
            TextBox txt = (TextBox)sender;

            string hmm = txt.Text.Tostring().Trim();
            if (!e.KeyChar.IsNumeric() && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            if (hmm.Length == 2 && e.KeyChar != 8)
            {
                hmm = hmm + "/";
                txt.Text = hmm;
                // The caret is placed at the end of the text, after the slash, so the digit being
                // typed follows it.
                txt.SelectionStart = 4;
            }
        }

        /// <summary>
        /// Accepts an empty value, or a five-character MM/YY value whose month is at most 12 and
        /// whose two-digit year lies within a ten-year range. Any other input shows a message and
        /// cancels validation, and both the cell and the editor are cleared.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
                return;
            TextBox mTb = (TextBox)sender;
            bool mStatus = true;
            if (mTb.Text.Tostring().Trim().Length == 5)
            {
                // For a financial year starting in 2024, StartYear is 23 and EndYear is 33, so
                // 05/22 is rejected and 05/30 is accepted.
                int StartYear = GlobalVars.FyStartDate.Year - 2000 - 1;
                int EndYear = StartYear + 10;
                if ((mTb.Text.Tostring().Trim().Substring(0, 2).ToInt32()) > 12 || (mTb.Text.Tostring().Trim().Substring(0, 2).ToInt32()) < 1)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    mStatus = false;
                }
                else if (mTb.Text.Tostring().Trim().Substring(3, 2).ToInt32() < StartYear || mTb.Text.Tostring().Trim().Substring(3, 2).ToInt32() > EndYear)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    mStatus = false;
                }
            }
            else if (mTb.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                mStatus = false;
            }
            // Clears the grid cell as well as the editor text, so neither keeps the rejected
            // input.
            if (mStatus == false)
            {
                if (grdPurc.CurrentCell != null)
                {
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                    {
                        grdPurc.CurrentCell.Value = "";
                    }
                }
                mTb.Text = "";
            }
        }


        /// <summary>
        /// Fills the current detail row from the item chosen in the ItemId or ItemCode column: pack
        /// size, rates, sub-group and GST percentages. The item's data row is looked up among the
        /// items of that row's ItemId combo cell.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != ColItemCode.Name)
            {
                return;
            }

            // In either column, the current cell's value is treated as the ItemId.
            int nItemId = grdPurc.CurrentCell.Value.ToInt32();

            DataGridViewComboBoxCell cell = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView DRV = null;
            try
            {
                // SingleOrDefault throws when the list holds the same ItemId twice. The catch then
                // takes the first match instead.
                DRV = (from p in cell.Items.Cast<DataRowView>() where p.Row["ItemId"].ToInt32() == nItemId select p).SingleOrDefault();
            }
            catch (Exception)
            {
                DRV = (from p in cell.Items.Cast<DataRowView>() where p.Row["ItemId"].ToInt32() == nItemId select p).FirstOrDefault();
            }

            if (DRV != null)
            {
                if (bindingSourceDet.Current != null)
                {
                    ((SaleOrdDet)bindingSourceDet.Current).PackPer = DRV["PackPer"].ToDouble();

                    // RatePerUnit is copied only when its column is visible.
                    if (ColRatePerUnit.Visible == true)
                        ((SaleOrdDet)bindingSourceDet.Current).RatePerUnit = DRV["RatePerUnit"].ToDouble();
                    
                    ((SaleOrdDet)bindingSourceDet.Current).Rate = DRV["SaleRate"].ToDouble();

                    if (DRV["ItemSubGrpId"].ToInt32() > 0)
                    {
                        ((SaleOrdDet)bindingSourceDet.Current).ItemSubGrpId = DRV["ItemSubGrpId"].ToInt32();
                    }

                    // A party whose CategoryType is WHOLESALER gets WSaleRate instead of SaleRate.
                    DataRowView CatDRV = (DataRowView)cboAccId.SelectedItem;
                    if (CatDRV != null)
                    {
                        if (CatDRV["CategoryType"].ToString().Trim().ToUpper() == "WHOLESALER")
                        {
                            ((SaleOrdDet)bindingSourceDet.Current).Rate = DRV["WSaleRate"].ToDouble();
                        }
                    }

                    // GetLastRate returns rates for this item and party. When the first entry is
                    // positive, it replaces Rate if lLastRate is set, and the third entry fills
                    // MstRate if lMstRate is set.
                    List<double> lParam = BaseClass.GetLastRate("SaleOrdMst", DRV["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                    if (lParam.Count > 0 && lParam[0].ToDouble() > 0 && lLastRate)
                    {
                        ((SaleOrdDet)bindingSourceDet.Current).Rate = lParam[0].ToDouble();
                    }
                    if (lParam.Count > 0 && lParam[0].ToDouble() > 0 && lMstRate)
                    {
                        ((SaleOrdDet)bindingSourceDet.Current).MstRate = lParam[2].ToDouble();
                    }

                    // The item's GST date window decides whether any tax percentage is applied.
                    // All three percentages are first reset to zero.
                    DateTime GstFDate = DRV["GstFDate"].ToDateTime();
                    DateTime GstTDate = DRV["GstTDate"].ToDateTime();
                    ((SaleOrdDet)bindingSourceDet.Current).SGstPer = 0;
                    ((SaleOrdDet)bindingSourceDet.Current).CGstPer = 0;
                    ((SaleOrdDet)bindingSourceDet.Current).IGstPer = 0;


                    // Grid cells are written directly as well as through the bound object, and
                    // only when their value differs.
                    if (grdPurc.CurrentRow.Cells[ColMstRate.Name].Value.ToDouble() != DRV["SaleRate"].ToDouble())
                    {
                        grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = DRV["SaleRate"].ToDouble();
                    }


                    DataRowView SDRV = (DataRowView)cboAccId.SelectedItem;

                    if (SDRV != null)
                    {
                        // GST rates are applied only when the order date falls between GstFDate
                        // and GstTDate, both included. Outside that window all three percentages
                        // stay at zero.
                        if (txtOrdDt.Text.ToDateTime() >= GstFDate && txtOrdDt.Text.ToDateTime() <= GstTDate)
                        {

                            // A party whose state matches the company's state, ignoring case and
                            // spaces, gets SGST plus CGST. Any other state, including a blank
                            // StateName, gets IGST.
                            if (SDRV["StateName"].Tostring().Trim().ToUpper() == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                            {
                                ((SaleOrdDet)bindingSourceDet.Current).SGstPer = DRV["SGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() != DRV["SGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value = DRV["SGstPer"].ToDouble();
                                }
                                ((SaleOrdDet)bindingSourceDet.Current).CGstPer = DRV["CGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() != DRV["CGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value = DRV["CGstPer"].ToDouble();
                                }
                            }
                            else
                            {
                                ((SaleOrdDet)bindingSourceDet.Current).IGstPer = DRV["IGstPer"].ToDouble();
                                if (grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble() != DRV["IGstPer"].ToDouble())
                                {
                                    grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value = DRV["IGstPer"].ToDouble();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the current order through the service on a worker thread and refreshes the view.
        /// It then removes every SaleOrdDet row whose SaleOrdId matches no SaleOrdMst row, using
        /// one DELETE statement per row.
        /// </summary>
        private async void frmSaleOrdMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Awaiting keeps the form responsive. The refresh and the orphan sweep run only after
            // the service delete has finished, so they see the master row already gone.
            await Task.Run(() => { SaleOrdmstService.Delete(((SaleOrdMst)SaleOrdmst).SaleOrdId.ToInt32()); });
            FillViewTable();
            using (DataTable dt2 = new DataTable())
            {
                // isnull turns null ids into 0 on both sides, so a detail row with a null
                // SaleOrdId counts as orphaned only when no master row has a null or zero id.
                string mCommand = "Select isnull(SaleOrdDet.SaleOrdDetId,0) SaleOrdDetId " +
                    "From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet where isnull(SaleOrdDet.SaleOrdId,0) not in " +
                    "   (Select isnull(SaleOrdMst.SaleOrdId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst)";
                BaseClass.FillTable(dt2, mCommand);

                // The sweep also removes detail rows left behind by any earlier delete, not only
                // the rows of this order.
                foreach (DataRow dRow in dt2.Rows)
                {
                    int nSaleOrdDetId = dRow["SaleOrdDetId"].ToInt32();
                    string Query = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet where isnull(SaleOrdDetId,0) = " + nSaleOrdDetId.ToString();
                    BaseClass.ExecuteSQL(Query);
                }
            }
        }

        /// <summary>
        /// When disposing is true, disposes the designer components, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Handles supplier, book, order-line and delete events for the purchase order form, which is built
 * on frmNavigation. Each event handler first checks the navigator's Save and Cancel buttons and
 * does nothing while either one is checked. Choosing an area reloads the supplier combo. The
 * expiry cell's text box is given handlers that type and check a month/year value. Choosing an
 * item fills the current PurcOrdDet through bindingSourceDet. Deleting an order calls
 * PurcOrdmstService and then removes PurcOrdDet rows whose order no longer exists.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Liabrary;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Transaction.Models.Services;


namespace Transaction
{
    public partial class frmPurcOrdMst : Liabrary.frmNavigation
    {

        #region ComobBox Event
       
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            // The handler runs only for a user-driven exit from the area box. It skips a validate
            // caused by Save or Cancel, and one that happens while the box is not focused.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (cboAreaId.Focused)
            {
                Int32 nAreaId = cboAreaId.SelectedValue.ToInt32();
                // The current supplier is read before the combo is rebound, so that it can be put
                // back afterwards.
                Int32 nAccId = cboAccId.SelectedValue.ToInt32();
                string str = "";
                // An area of 0 or less adds no filter, so every SALES and PURCHASE account is
                // listed.
                if (nAreaId > 0)
                {
                    str = " And isnull(AM.AreaId,0) = " + cboAreaId.SelectedValue.ToInt32().ToString();
                }
                DataTable dtbl = new DataTable();
                string strSql = "select  AM.AccName,  AM.BlockNo," +
                    "AM.Street,AM.LandMark,CM.CityName, isnull(AgentMst.AccName, '') AgentName," +
                    "isnull(CategoryMst.CategoryName, '') Category, isnull(TransportMst.TransportName, '') TransportName," +
                    "isnull(StationMst.CityName, '') Station, isnull(AcGrpMst.AcGrpName,'') AcGrpName," +
                    "isnull(Am.AgentId,0) AgentId, AM.AccId,isnull(AM.CategoryId,0) CategoryId," +
                    "isnull(AM.NewGstNo,'') NewGstNo,isnull(AM.CategoryType,'') CategoryType, isnull(AM.CurBal,0) CurBal, " +
                    "isnull(Am.CurCrDr,'') CurCrDr,isnull(AM.MobNo,'') MobNo, isnull(AM.IsDnd,'') IsDnd," +
                    "isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId, isnull(AM.DrLimit,0) DrLimit," +
                    "isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, isnull(StateMst.StateName,'') StateName," +
                    "isnull(AM.Range,'') Range " +
                    "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId" +
                    " where AM.AccType In ('SALES','PURCHASE')" + str +
                    " order by AM.AccName";
                // The accounts come back sorted by name, and cboAccId is bound to them. StateName
                // is part of the result because cboGridItemUpdate reads it from the selected item
                // to choose the tax split.
                BaseClass.FillTable(dtbl, strSql);
                cboAccId.DisplayMember = "AccName";
                cboAccId.ValueMember = "AccId";
                cboAccId.DataSource = dtbl;

                // The earlier AccId is restored only when one was chosen and it is still present
                // in the new list. Otherwise whatever the new binding selects is
                // left as it is.
                if (nAccId > 0 && dtbl.Select("AccId = " + nAccId.ToString()).Length > 0)
                {
                    cboAccId.SelectedValue = nAccId;
                }
            }
        }

        private void cboLocalOgs_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // A blank purchase book gets a warning only when the user leaves the focused book box.
            // Focus is then sent back to the box, but the validation is not cancelled.
            if (cboBookId.Focused && cboBookId.Text.Tostring() == "")
            {
                System.Windows.Forms.MessageBox.Show(this, "Purchase Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
            }
        }

       

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #endregion ComobBox Event

        #region GridColumn Event

        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as TextBox;
            // Handlers are attached only when the current column is the expiry column of the text
            // box column type.
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)))
            {
                if(grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == this.ColExpDt.Name)
                {
                    txt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                    // Each handler is removed before it is added. The grid hands out the same
                    // editing text box again and again, so adding without removing would stack
                    // handlers and fire them several times per key.
                    txt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txt.Validating -= new System.ComponentModel.CancelEventHandler(TxtGridExpDt_Validating);
                    txt.Validating += new System.ComponentModel.CancelEventHandler(TxtGridExpDt_Validating);
                }
            }

        }

        private void TxtGridExpDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (grdPurc.CurrentCell.OwningColumn.Name != this.ColExpDt.Name)
                return;
            TextBox txtTemp = (TextBox)sender;
            bool bCorrect = true;
            // A five-character value is read as MM/YY. The month is taken from positions 0–1 and
            // the year from positions 3–4. Any other non-empty length is rejected, and an empty
            // value passes.
            if (txtTemp.Text.Tostring().Trim().Length == 5)
            {
                // The accepted years run 20 years on from the financial year. For example, a
                // FyStartDate in 2024 gives nFy = 23 and nFy1 = 43, so "05/30" passes and "05/20"
                // is rejected.
                int nFy = GlobalVars.FyStartDate.Year - 2001;
                int nFy1 = nFy + 20;
                // A month part below 1 or above 12 is caught here.
                if (txtTemp.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1 || txtTemp.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    bCorrect = false;
                }
                else if (txtTemp.Text.Tostring().Trim().Substring(3, 2).ToInt32() < nFy || txtTemp.Text.Tostring().Trim().Substring(3, 2).ToInt32() > nFy1)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    bCorrect = false;
                }
            }
            else
            {
                if (txtTemp.Text.Tostring().Trim() != "")
                {
                    MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                    e.Cancel = true;
                    bCorrect = false;
                }
            }
            // On any rejection the cell value and the editor text are both cleared. With e.Cancel
            // set, the user stays in the cell with an empty value.
            if (bCorrect == false)
            {
                if (grdPurc.CurrentCell != null)
                {
                    if (grdPurc.CurrentCell.OwningColumn.Name == this.ColExpDt.Name)
                    {
                        grdPurc.CurrentCell.Value = "";
                    }
                }
                txtTemp.Text = "";
            }
        }

        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != this.ColExpDt.Name)
                return;
            TextBox txtTemp = (TextBox)sender;
            string strExp = txtTemp.Text.Tostring().Trim();
            // Keys that fail the IsNumeric check are swallowed, except backspace (char 8), so only
            // digits reach the box.
            if (!e.KeyChar.IsNumeric() && !(e.KeyChar == (char)8))
            {
                e.Handled = true;
                return;
            }
            // The slash is added once two characters are already present. For example, typing 0
            // then 3 gives "03"; the next digit first turns the text into "03/" and then lands
            // after it, giving "03/4".
            if (strExp.Length == 2 && e.KeyChar != (char)8)
            {
                strExp = strExp + "/";
                txtTemp.Text = strExp;
                txtTemp.SelectionStart = 4;
            }
        }

        /// <summary>
        /// Fills the current order line from the row behind the item combo. It runs only when the
        /// current cell is in the item id or item code column.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != this.ColItemId.Name && grdPurc.CurrentCell.OwningColumn.Name != this.ColItemCode.Name)
            {
                return;
            }
            Int32 nItemId = grdPurc.CurrentCell.Value.ToInt32();
            DataGridViewComboBoxCell cbo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[this.ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView dr = null;
            // SingleOrDefault throws when the item list holds the same ItemId more than once. The
            // catch then takes the first match instead.
            try
            {
                dr = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
            }
            catch (Exception)
            {
                dr = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
            }

            // Nothing is filled when the item is not found or there is no current detail row.
            if (dr != null && bindingSourceDet.Current != null )
            {
                ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).PackPer = dr["PackPer"].ToDouble();
                ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).Rate = dr["PurchRate"].ToDouble();
                if (dr["ItemSubGrpId"].ToInt32() > 0)
                {
                    ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).ItemSubGrpId = dr["ItemSubGrpId"].ToInt32();
                }

                // The item's PurchRate is set first. It is then replaced by the first last rate
                // for this item and supplier, but only when lLastRate is true and that rate is
                // above zero.
                List<double> lastRates = BaseClass.GetLastRate("PurcOrdMst", dr["ItemId"].ToInt32(), cboAccId.SelectedValue.ToInt32());
                if (lastRates.Count > 0 && lastRates[0].ToDouble() > 0 && lLastRate == true)
                    ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).Rate = lastRates[0].ToDouble();

                // All three tax percentages are reset to zero before any is set. An order date
                // outside the item's GstFDate–GstTDate range therefore leaves the line untaxed.
                DateTime dt1 = dr["GstFDate"].ToDateTime();
                DateTime dt2 = dr["GstTDate"].ToDateTime();
                ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).SGstPer = 0;
                ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).CGstPer = 0;
                ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).IGstPer = 0;
                
                if (txtOrdDt.Text.ToDateTime() >= dt1 && txtOrdDt.Text.ToDateTime() <= dt2)
                {
                    
                    DataRowView dr1 = (DataRowView)cboAccId.SelectedItem;
                    if (dr1 != null)
                    {
                        // The state comparison trims and ignores case. A supplier in the company's
                        // own state gets SGST and CGST; any other state, including a blank
                        // StateName, gets IGST.
                        string strState = dr1["StateName"].Tostring().Trim().ToUpper();
                        if (strState == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                        {
                            ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).SGstPer = dr["SGstPer"].ToDouble();
                            // Each grid cell is written only when it differs from the item's rate.
                            // This keeps the visible cell in step with the bound object.
                            if (grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble() != dr["SGstPer"].ToDouble())
                                grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value = dr["SGstPer"].ToDouble();
                            ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).CGstPer = dr["CGstPer"].ToDouble();
                            if (grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble() != dr["CGstPer"].ToDouble())
                                grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value = dr["CGstPer"].ToDouble();
                        }
                        else
                        {
                            ((Transaction.Models.PurcOrdMst.PurcOrdDet)bindingSourceDet.Current).IGstPer = dr["IGstPer"].ToDouble();
                            if (grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble() != dr["IGstPer"].ToDouble())
                                grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value = dr["IGstPer"].ToDouble();
                        }
                  }
                }
            }
        }


        #endregion GridColumn Event

        #region Delete Event
        /// <summary>
        /// Runs after the navigator's delete. The order is deleted on a worker thread through
        /// PurcOrdmstService, and the view is refilled after that completes.
        /// </summary>
        private async void frmPurcOrdMst_DeleteAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked ||
                 ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
                return;
            await Task.Run(() => { PurcOrdmstService.Delete(PurcOrdmst.PurcOrdId.ToInt32()); });
            FillViewTable();

            // The delete finds order lines whose PurcOrdId, with null read as 0, matches no
            // PurcOrdMst row. It then removes them one at a time by PurcOrdDetId.
            using (DataTable dtbl = new DataTable())
            {
                string strSql = "Select isnull(PurcOrdDet.PurcOrdDetId,0) PurcOrdDetId From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet where isnull(PurcOrdDet.PurcOrdId,0) not in" +
                                "    (Select isnull(PurcOrdMst.PurcOrdId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst)";
                BaseClass.FillTable(dtbl, strSql);
                foreach (DataRow dr in dtbl.Rows)
                {
                    Int32 vPurcOrdDetId = dr["PurcOrdDetId"].ToInt32();
                    string strDeleteSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet where isnull(PurcOrdDetId,0) = " + vPurcOrdDetId.ToString();
                    BaseClass.ExecuteSQL(strDeleteSql);
                }
            }
        }

       


        #endregion Delete Event

        /// <summary>
        /// Disposes the designer components container before handing off to the base form's
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

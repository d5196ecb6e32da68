/*
 * Backs a sales invoice entry form. Book, date and due-day handlers fill the bound SaleMst record,
 * and item-grid handlers fill the current SaleDet row. Almost every handler returns at once while
 * the navigator's Save or Cancel button is checked, so defaults and validation run only during
 * normal entry. Grid row defaults copy values from the row above. Expiry-date cells get a key
 * filter and a validator, attached when their editing textbox is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Liabrary;
using SaleMst = Transaction.Models.SaleMst;
using System.ComponentModel;
namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        /// <summary>
        /// Writes the challan or order number of the current detail row into grid row nIndex. It
        /// runs only while cancelling, for a row with a saved id, or in Add mode. When the challan
        /// navigation is empty but its id is positive, and the mode is not Save, the service
        /// reference call is made so that the challan can be read. The order branch runs second, so
        /// when both are set the order number overwrites the challan number.
        /// </summary>
        void DisplayUnBindFields(int nIndex)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked || ((SaleMst.SaleDet)bindingSourceDet.Current).SaleDetId.ToInt32() > 0 || nAddEditMode == (int)EnumNavigation.EnumButtonMode.Add)
            {
                if (((SaleMst.SaleDet)bindingSourceDet.Current).SaleChlnDet == null && ((SaleMst.SaleDet)bindingSourceDet.Current).SaleChlnDetId.ToInt32() > 0 && nAddEditMode != (int)EnumNavigation.EnumButtonMode.Save)
                {
                    SalemstService.Reference(((SaleMst.SaleDet)bindingSourceDet.Current));
                }
                if (((SaleMst.SaleDet)bindingSourceDet.Current).SaleChlnDet != null)
                {
                    grdPurc[ColOrdChl.Name, nIndex].Value = ((SaleMst.SaleDet)bindingSourceDet.Current).SaleChlnDet.SaleChln.ChlNo;
                }
                if (((SaleMst.SaleDet)bindingSourceDet.Current).SaleOrdDet != null)
                {
                    grdPurc[ColOrdChl.Name, nIndex].Value = ((SaleMst.SaleDet)bindingSourceDet.Current).SaleOrdDet.SaleOrd.OrdNo.ToInt32();

                }
            }
        }
        /// <summary>
        /// Gives a new grid row its defaults from the row above when the user enters its serial,
        /// item id or item code cell in Add or Modify mode.
        /// </summary>
        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (grdPurc.CurrentRow != null)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColSrNo.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    if (nAddEditMode == (int)EnumNavigation.EnumButtonMode.Add || nAddEditMode == (int)EnumNavigation.EnumButtonMode.Modify)
                    {

                        // The RowIndex > 0 check keeps the row-1 lookup in range. Only a row with
                        // serial 0 that sits below a row with a positive serial is filled. For
                        // example, entering row 3 with serial 0 while row 2 has serial 2 copies
                        // from row 2.
                        if (e.RowIndex > 0 && grdPurc.Rows[e.RowIndex].Cells[ColSrNo.Name].Value.ToInt32() == 0 && grdPurc.Rows[e.RowIndex - 1].Cells[ColSrNo.Name].Value.ToInt32() > 0)
                        {
                            if (grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32() > 0)
                            {
                                // The item id is copied only when the expiry column is hidden, but
                                // cboGridItemUpdate is still called either way.
                                if (!ColExpDt.Visible)
                                    ((SaleMst.SaleDet)bindingSourceDet.Current).ItemId = grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32();
                                cboGridItemUpdate();
                            }
                            // Pack, rate, VAT, cess and discount values are repeated only when the
                            // expiry column is hidden and lRepeatGridRowValue is set. The per-unit
                            // rate is copied only when its column is visible.
                            if (!ColExpDt.Visible && lRepeatGridRowValue)
                            {
                                ((SaleMst.SaleDet)bindingSourceDet.Current).PackPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColPackPer.Name].Value.ToDouble();
                                if (ColRatePerUnit.Visible)
                                {
                                    ((SaleMst.SaleDet)bindingSourceDet.Current).RatePerUnit = grdPurc.Rows[e.RowIndex - 1].Cells[ColRatePerUnit.Name].Value.ToDouble();
                                }
                                ((SaleMst.SaleDet)bindingSourceDet.Current).MstRate = grdPurc.Rows[e.RowIndex - 1].Cells[ColMstRate.Name].Value.ToDouble();
                                ((SaleMst.SaleDet)bindingSourceDet.Current).VatPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColVatPer.Name].Value.ToDouble();
                                ((SaleMst.SaleDet)bindingSourceDet.Current).CessPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColCessPer.Name].Value.ToDouble();
                                ((SaleMst.SaleDet)bindingSourceDet.Current).DiscPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColDiscPer.Name].Value.ToDouble();
                            }
                        }
                    }
                }

            
               
            }
            
        }
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // The Focused checks limit this logic to the case where the combo still holds focus.
            if(cboBookId.Focused)
            {
                if (cboBookId.Text.Tostring() == "")
                {
                    // A blank book is reported and focus is sent back, but the value is not
                    // cancelled or reverted.
                    MessageBox.Show(this,"Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
                
            }
            if (cboBookId.Focused)
            {
                // The invoice prefix is refilled from the book in Add mode, or in other modes when
                // the prefix is still blank. The textbox and the bound entity are both set so that
                // they stay in agreement.
                if (txtInvChr.Text.Tostring().Trim() == "" || nAddEditMode == (int)EnumNavigation.EnumButtonMode.Add)
                {
                    DataRowView Row = (DataRowView)cboBookId.SelectedItem;
                    if (Row != null)
                    {
                        txtInvChr.Text = Row["BookChr"].Tostring().Trim().ToUpper();
                        ((SaleMst.SaleMst)this.bindingSource.Current).InvChr = Row["BookChr"].Tostring().Trim().ToUpper();
                        // A blank ApplyRcm on the book defaults IsRcm to "N". Otherwise the
                        // trimmed, uppercased book value is used.
                        if (Row["ApplyRcm"].Tostring().Trim() == "")
                        {
                            txtIsRcm.Text = "N";
                            ((SaleMst.SaleMst)this.bindingSource.Current).IsRcm = "N";
                        }
                        else
                        {
                            txtIsRcm.Text = Row["ApplyRcm"].Tostring().Trim().ToUpper();
                            ((SaleMst.SaleMst)this.bindingSource.Current).IsRcm = Row["ApplyRcm"].Tostring().Trim().ToUpper();
                        }
                    }
                }
            }
        }
        private void txtInvDt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (txtInvDt.Focused)
            {
                // A date outside the financial year gives a message and sends focus back, but the
                // entered date stays in the textbox.
                if (txtInvDt.Text.ToDateTime() < GlobalVars.FyStartDate || txtInvDt.Text.ToDateTime() > GlobalVars.FyEndDate)
                {
                    MessageBox.Show(this,"Invoice Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    txtInvDt.Focus();
                }
                if (txtChlDt.Visible)
                {
                    // A challan date whose year is before 1911 is replaced with the invoice date,
                    // in both the entity and the textbox.
                    if (txtChlDt.Text.ToDateTime().Year < 1911)
                    {
                        ((SaleMst.SaleMst)this.bindingSource.Current).ChlDt = txtInvDt.Text.ToDateTime();
                        txtChlDt.Text = txtInvDt.Text.ToDateTime().ToShortDateString();
                    }
                }
            }
        }
        private void txtDueDays_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtDueDays.Focused)
            {
                // The due date is the invoice date plus the entered day count. For example, 10
                // April plus 30 days gives 10 May. The date is written to the textbox first and
                // then parsed back into the entity, so both hold the same short-date value.
                txtDueDate.Text = txtInvDt.Text.ToDateTime().AddDays(txtDueDays.Text.ToInt32()).ToShortDateString();
                ((SaleMst.SaleMst)this.bindingSource.Current).DueDate = txtDueDate.Text.ToDateTime();
            }
        }
        private void txtDueDays_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void cboAccId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void cboDAccId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }



        private void txtInvDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Shows the weekday of a parseable invoice date in a red label and hides the label
            // otherwise. It never sets e.Cancel, so it does not block leaving the field.
            if (((Control)this.txtInvDt).Text.IsDate())
            {
                lblDay.Visible = true;
                lblDay.Text = ((Control)this.txtInvDt).Text.ToDateTime().DayOfWeek.Tostring();
                lblDay.ForeColor = Color.Red;
            }
            else
            {
                lblDay.Visible = false;
            }
        }

        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // Only the expiry column, when it is a ZalverioTextBoxColumn, gets the extra handlers.
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)) && grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                    // The grid reuses one editing textbox across cells, so each handler is removed
                    // before it is added to keep a single subscription.
                    tb.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    tb.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);

                    tb.Validating -= TxtGridExpDt_Validating;
                    tb.Validating += TxtGridExpDt_Validating;
                }

            }
       
        }
        private void TxtGridExpDt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // The shared editor can also appear in other columns, so this handler checks the
            // current column before acting.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox tb = (TextBox)sender;
            String str = tb.Text.Tostring().Trim();
            // Only digits and backspace (8) are let through.
            if (!(e.KeyChar.IsNumeric()) && e.KeyChar != 8)
            {
                e.Handled = true;
                return;

            }
            // After two characters a slash is appended and the caret moves to the end, so the next
            // digit lands after it. For example, typing 0, 3, 2 gives "03/2".
            if (str.Length == 2 && e.KeyChar != 8)
            {
                str = str + "/";
                tb.Text = str;
                tb.SelectionStart = 4;
            }
        }

        /// <summary>
        /// Accepts either an empty cell or a five-character "MM/YY" value whose year falls in a
        /// window that opens the year before the financial year.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox tb = (TextBox)sender;
            Boolean fvalid = true;
            if (tb.Text.Tostring().Trim().Length == 5)
            {
                // The window holds two-digit years from one below the financial year's start up to
                // 20 above that. For a start year of 2024, mindt is 23 and maxdt is 43, so "05/22"
                // and "05/44" are both rejected.
                int mindt = GlobalVars.FyStartDate.Year - 2000 - 1;
                int maxdt = mindt + 20;

                if (tb.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1 || tb.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    fvalid = false;

                }
                else if (tb.Text.Tostring().Trim().Substring(3, 2).ToInt32() < mindt || tb.Text.Tostring().Trim().Substring(3, 2).ToInt32() > maxdt)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    fvalid = false;

                }

            }
            else if (tb.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                fvalid = false;
            }
            // On failure the cell value and the editor text are both cleared. Because e.Cancel is
            // set, focus stays in the now-empty editor.
            if (!fvalid)
            {
                if (grdPurc.CurrentCell != null)
                {
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                    {
                        grdPurc.CurrentCell.Value = "";
                    }
                }
                tb.Text = "";

            }
        }
    }
}

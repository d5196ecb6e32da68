/*
 * Runs the barcode sales invoice screen on top of the shared navigation form. The inherited
 * bindingSource holds the current SaleMst header, and bindingSourceDet holds its SaleDet rows,
 * which grdPurc shows by row index. Control events copy what the user enters onto the bound
 * record, check the invoice number against other sales, keep dates inside the financial year and
 * copy values down from the grid row above. Nearly every handler first returns while the
 * navigator's Save or Cancel button is checked, and most act only while their own control has
 * focus. CallPrint reads the current header and sends the invoice range chosen in a dialog to
 * print, preview or mail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using Transaction.Models;
using Transaction.Models.SaleMst;
using System.Linq;
using System.Data.OleDb;

namespace Transaction
{
    /// <summary>
    /// Screen class; the navigation base class supplies bindingSource, bindingNavigator,
    /// nAddEditMode (0 browse, 1 add, 2 edit as used here) and the numbering switches read in
    /// txtInvChr_Validating.
    /// </summary>
    public partial class frmSaleBrcdMst : Liabrary.frmNavigation
    {
        #region Constructor

        #endregion

        #region Other Method

        /// <summary>
        /// Handles print for every layout file that GetPrintFileName returns. Each file opens its
        /// own options dialog.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> fileNames = BaseClass.GetPrintFileName(sender, Name, MenuName, 0, 0);
            foreach (string fileName in fileNames)
            {
                // A settings row for the layout overrides the copy count and printer only when its
                // DefCopy is above 0; otherwise one copy goes to an empty printer name.
                DataRow dr = BaseClass.GetFormExcelRow(Name, MenuName, fileName);
                String PrinterName = "";
                Int32 PrintCopy = 1;
                if (dr != null)
                {
                    if (dr["DefCopy"].ToInt32() > 0)
                    {
                        PrintCopy = dr["DefCopy"].ToInt32();
                        PrinterName = dr["DefPrinter"].Tostring().Trim();
                    }
                }

                // An empty file name ends the whole method, not only this pass of the loop, so any
                // later files in the list are skipped.
                if (fileName == "")
                {
                    return;
                }

                // The dialog's defaults come from the current header, with the same number as both
                // the start and the end of the range. The where clause limits the choices to
                // accounts of type SALES BOOK.
                int nId = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvNo.ToInt32();
                string cChr = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
                int nBookId = ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32();
                string cWhere = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                frmPrintOption frmP = new frmPrintOption(sender, nId, nId, cChr, cboTaxType.Text.Trim(), PrintCopy, nBookId, cWhere);
                frmP.ShowDialog();
                // The dialog reports its choice through Tag. A blank Tag or "Cancel" stops all
                // remaining files, "Preview" opens the file for preview, "Mail" goes to the e-mail
                // status form, and any other value prints.
                if (frmP.Tag.Tostring().Trim() == "" || frmP.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }
                bool lPreview = false;
                if(frmP.Tag.Tostring().Trim() == "Preview")
                {
                    lPreview= true; 
                }
                int nCopy = frmP.nCopy;
                int InvNo = frmP.nFInvNo;
                // The data covers the invoice range, character and tax type picked in the dialog,
                // not the current record. For example, a range from 10 to 12 prints three
                // invoices.
                DataTable table = GetPrintTable(frmP.nFInvNo, frmP.nTInvNo, frmP.cInvChr, frmP.cTaxType);
                if (frmP.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus frmms = new frmeMailStatus(table, fileName, "SaleId");
                    frmms.ShowDialog();
                }
                else
                {
                    PrintExcelFile.OpenExcelPrint(table, fileName, "SaleId", lPreview, nCopy, false, "", PrinterName, true);
                }
            }
        }

        #endregion

        #region Event Method

        /// <summary>
        /// Runs before edit mode starts; setting e.Cancel keeps the record read-only. The group
        /// column is hidden even when the edit is then cancelled.
        /// </summary>
        private void frmSaleBrcdMst_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ColItemGrpId.Visible = false;
            // If the invoice has related data, ask the user for confirmation to modify it. If the user selects "No", the operation is cancelled; otherwise the cboBookId control is disabled.
            if (bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
                {
                    if (MessageBox.Show(this, "Are you sure modify this Invoice ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // After the user confirms an invoice that has related data, the book can
                        // no longer be changed. The early return skips the cash-closed prompt
                        // below.
                        cboBookId.Enabled = false;
                        return;
                    }
                }
                /*If the condition cboMode.Text.Trim().ToUpper() == "CASH" is true, then we display a message box to the user asking if they want to modify */
                if (e.Cancel == false && bindingSource.Current != null && cboMode.Text.Tostring().Trim().ToUpper() == "CASH")
                {
                    if (MessageBox.Show(this, "This invoice has been closed. Modify this ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// In add mode only, keeps the header status in step with the payment mode. The status
        /// combo and the bound record are both set so the screen and the data agree.
        /// </summary>
        private void cboCashCredit_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (cboMode.Focused)
            {
                // CASH with a status other than C gives C. Otherwise, whenever the status is not
                // already P, it becomes P.
                if (nAddEditMode == 1 && cboMode.Text.Tostring().Trim().ToUpper() == "CASH" && (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Status.Tostring().Trim().ToUpper() != "C"))    // only update the record if mode = add 
                {
                    cboStatus.Text = "C";
                    ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Status = "C";
                }
                else if (nAddEditMode == 1 && (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Status.Tostring().Trim().ToUpper() != "P"))      // only update the record if mode = add 
                {
                    cboStatus.Text = "P";
                    ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Status = "P";
                }
            }
        }        

        /// <summary>
        /// Stops focus from leaving the invoice character box when another sale already uses the
        /// same number and character. The check needs a number above 0.
        /// </summary>
        private void txtInvChr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            string cInvChr = ((ZalverioTextBox)sender).Text.Tostring().Trim();
            if (txtInvChr.Focused)
            {
                if (txtInvNo.Text.ToInt32() > 0)
                {
                    // Matches on entry, code, number and character, and leaves out the current
                    // SaleId so that an invoice being edited does not match itself.
                    string cWhere = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(InvNo,0) = " + txtInvNo.Text.ToInt32() + " And isnull(InvChr,'') = " + BaseClass.v2c(cInvChr, "C") + " And isnull(SaleId,0) <> " + ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32();

                    // A blank TaxWise_InvNo counts the same as "Y", so numbers are unique per tax
                    // type unless the setting is something else. BookWise_InvNo adds the book only
                    // when it is "Y".
                    if (TaxWise_InvNo == "Y" || TaxWise_InvNo.Tostring().Trim() == "")
                    {
                        cWhere = cWhere + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                    }
                    if (BookWise_InvNo == "Y")
                    {
                        cWhere = cWhere + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                    }
                    Object obj = BaseClass.FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(), GlobalVars.gCurDatabase, cWhere);
                    // Any match blocks the field. For example, number 15 with character A already
                    // saved on another sale of the same tax type cancels validation here.
                    if (obj != null)
                    {
                        MessageBox.Show("This number alreay Exists", "Contoso Traders : Alert box");
                        e.Cancel = true;
                    }
                }
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Enter or Escape commits the trimmed remarks to the record and moves focus to the
            // Save button, so saving can follow from the keyboard.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void cboDAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        private void cboCreditAccId_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        /// <summary>
        /// Sets CurrencyAmt to the net amount divided by the value in TextPurcSubDetId, rounded to
        /// 2 places with halves away from zero. For example, 1000 / 3 gives 333.33. If either value
        /// is 0 or less the result is 0.
        /// </summary>
        private void CalcCurrAmt()
        {
            double nCurrAmt = 0;
            if (txtNetAmt.Text.ToDouble() > 0 && TextPurcSubDetId.Text.ToDouble() > 0)
            {
                nCurrAmt = Math.Round(txtNetAmt.Text.ToDouble() / TextPurcSubDetId.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }

            // Writes only on change, so an equal value does not touch the bound record.
            if (((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).CurrencyAmt.ToDouble() != nCurrAmt)
            {
                ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).CurrencyAmt = nCurrAmt;
            }
        }

        /// <summary>
        /// Cancels deletion whenever the invoice has related data. No prompt is shown, so the
        /// delete just does not happen.
        /// </summary>
        private void frmSaleBrcdMst_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (bindingSource.Current != null && BaseClass.FindRelatedData(((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For each newly added grid row it moves the detail source to that index, so the current
        /// detail row changes as a side effect. Rows from RowIndex 3 with RowCount 2 visit rows 3
        /// and 4. The placeholder new row is skipped.
        /// </summary>
        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            for (int nRow = e.RowIndex; nRow <= e.RowIndex + e.RowCount - 1; nRow++)
            {
                bindingSourceDet.Position = nRow;
                if (bindingSourceDet.Position > -1)
                {
                    Transaction.Models.SaleMst.SaleDet saleDet = (SaleDet)bindingSourceDet.Current;
                    if (saleDet != null)
                    {
                        if (!grdPurc.Rows[nRow].IsNewRow)
                        {
                            DisplayUnBindFields(nRow);
                        }
                    }
                }
            }
        }

        private void DisplayUnBindFields(int nIndex)
        {
        }

        /// <summary>
        /// When the serial or item cell of an empty row is entered in add or edit mode, values are
        /// carried down from the row above. The writes go to bindingSourceDet.Current, which must
        /// therefore be the row being entered.
        /// </summary>
        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (grdPurc.CurrentRow != null)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColSrNo.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name)
                {
                    if ((nAddEditMode == 1 || nAddEditMode == 2))
                    {
                        // Needs a row below the first whose serial is 0 and whose previous row has
                        // a serial above 0. Row 0 never copies.
                        if (e.RowIndex > 0 && grdPurc.Rows[e.RowIndex].Cells[ColSrNo.Name].Value.ToInt32() == 0 && grdPurc.Rows[e.RowIndex - 1].Cells[ColSrNo.Name].Value.ToInt32() > 0)
                        {
                            if (grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32() > 0)
                            {
                                // The item is carried down only when the expiry column is hidden
                                // and the row above has an item above 0.
                                if (!ColExpDt.Visible)
                                {
                                    ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = grdPurc.Rows[e.RowIndex - 1].Cells[ColItemId.Name].Value.ToInt32();
                                }
                            }
                            // Pack, rates, VAT, cess and discount are copied only when the expiry
                            // column is hidden and the lRepeatGridRowValue switch is on. Rate per
                            // unit is copied only while its column is shown.
                            if (!ColExpDt.Visible && lRepeatGridRowValue)
                            {
                                ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).PackPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColPackPer.Name].Value.ToDouble();
                                if (ColRatePerUnit.Visible)
                                {
                                    ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).RatePerUnit = grdPurc.Rows[e.RowIndex - 1].Cells[ColRatePerUnit.Name].Value.ToDouble();
                                }
                                ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).MstRate = grdPurc.Rows[e.RowIndex - 1].Cells[ColMstRate.Name].Value.ToDouble();
                                ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).VatPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColVatPer.Name].Value.ToDouble();
                                ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).CessPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColCessPer.Name].Value.ToDouble();
                                ((Transaction.Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscPer = grdPurc.Rows[e.RowIndex - 1].Cells[ColDiscPer.Name].Value.ToDouble();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Warns when the book is blank and puts focus back, but does not cancel. The character
        /// fill below still runs.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboBookId.Focused)
            {
                if(cboBookId.Text == "")
                {
                    MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
            }
            if (cboBookId.Focused)
            {
                // In add mode, or when no character is set yet, the invoice character is taken
                // from the chosen book's BookChr in upper case, on both the text box and the
                // record.
                if (txtInvChr.Text.Tostring().Trim() == "" || nAddEditMode == 1)
                {
                    DataRowView drv = (DataRowView)cboBookId.SelectedItem;
                    if (drv != null)
                    {
                        txtInvChr.Text = drv["BookChr"].Tostring().Trim().ToUpper();
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvChr = drv["BookChr"].Tostring().Trim().ToUpper();
                    }
                }
            }
        }

        /// <summary>
        /// A date outside the financial year gets a warning and focus goes back, but the value is
        /// kept.
        /// </summary>
        private void txtInvDt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (txtInvDt.Focused)
            {
                if (txtInvDt.Text.ToDateTime() < GlobalVars.FyStartDate || txtInvDt.Text.ToDateTime() > GlobalVars.FyEndDate)
                {
                    MessageBox.Show(this, "Invoice Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    txtInvDt.Focus();
                }
                // While the due date box is shown, the due date is the invoice date plus the due
                // days. It is written to the screen and to the record whenever the date is
                // validated.
                if (txtDueDate.Visible)
                {
                    txtDueDate.Text = txtInvDt.Text.ToDateTime().AddDays(txtDueDays.Text.ToInt32()).ToShortDateString();
                    ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).DueDate = txtDueDate.Text.ToDateTime();
                }
            }
        }

        private void txtInvDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
                
        /// <summary>
        /// Only for the expiry column's editing box. Handlers are removed before they are added so
        /// that a reused editing control never holds two copies of each.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)) || grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(DataGridViewTextBoxColumn)))
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)))
                {
                    if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                    {
                        TextBox CurrencyTextBox = e.Control as TextBox;
                        CurrencyTextBox.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                        CurrencyTextBox.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                        CurrencyTextBox.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                        CurrencyTextBox.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                        CurrencyTextBox.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
                    }
                }
            }
        }
        /// <summary>
        /// Lets only digits and backspace into the expiry cell. After two digits, the next digit
        /// first gets a slash put before it, so typing 0526 builds MM/YY.
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox txtBox = (TextBox)sender;
            string cText;
            cText = txtBox.Text.Tostring().Trim();
            if (!e.KeyChar.IsNumeric() && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }
            else
            {
                // The slash is written into the text and the caret is placed after it so the year
                // digits follow. Backspace never adds a slash.
                if (cText.Length == 2 && e.KeyChar != (char)8)
                {
                    cText += "/";
                    txtBox.Text = cText;
                    txtBox.SelectionStart = 4;
                }
            }
        }
        /// <summary>
        /// Checks an MM/YY expiry entry. Anything non-blank that is not five characters is
        /// rejected, and a blank cell is allowed.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }
            TextBox txtBox = (TextBox)sender;
            bool Condn = true;
            if (txtBox.Text.Tostring().Trim().Length == 5)
            {
                int nMinYear;
                // The accepted two-digit years run from one year before the financial year's start
                // year up to ten years after that. A year starting in 2024 allows 23 to 33.
                nMinYear = GlobalVars.FyStartDate.Year - 2000 - 1;
                int nMaxYear;
                nMaxYear = nMinYear + 10 - 1 + 1;
                // The month is the first two characters and the year is characters 4 and 5. A
                // month below 1 or above 12 is rejected before the year is checked.
                if (txtBox.Text.Tostring().Trim().Substring(0, 2).ToInt32() > 12 || txtBox.Text.Tostring().Trim().Substring(0, 2).ToInt32() < 1)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true;
                    Condn = false;
                }
                else if (txtBox.Text.Tostring().Trim().Substring(3, 2).ToInt32() < nMinYear || txtBox.Text.Tostring().Trim().Substring(3, 2).ToInt32() > nMaxYear)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true;
                    Condn = false;
                }
            }
            else if (txtBox.Text.Tostring().Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true;
                Condn = false;
            }

            // On any failure both the grid cell and the editing box are cleared, so no bad date is
            // left behind.
            if (Condn == false)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }
                txtBox.Text = "";
            }
        }
        
        /// <summary>
        /// Joins the invoice date with the typed time into InvTime. Nothing is written if the date
        /// box does not hold a valid date.
        /// </summary>
        private void txtInvTime_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtInvTime.Focused)
            {
                if (txtInvDt.Text.IsDate())
                {
                    String cInvTime = txtInvDt.Text.ToDateTime().ToShortDateString() + " " + txtInvTime.Text.Tostring().Trim();
                    ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).InvTime = cInvTime.ToDateTime();
                }
            }
        }

        private void txtMobNo_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Lookups run only in add or edit mode with a current record and a non-blank mobile
            // number.
            if (nAddEditMode == 0 || ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current == null))
            {
                return;
            }
            if (txtMobNo.Focused && txtMobNo.Text.Tostring().Trim() != "")
            {
                // The name comes from the first HasteMst row with this mobile number. If no row is
                // found, the existing reference name is left as it is.
                using (DataTable HastableNameTable = new DataTable())
                {
                    string cQry = "Select isnull(HasteName,'') HasteName from " + GlobalVars.gCurDatabase + ".dbo.HasteMst where isnull(MobNo,'') = " + BaseClass.v2c(txtMobNo.Text,"C");
                    BaseClass.FillTable(HastableNameTable, cQry);
                    if (HastableNameTable.Rows.Count > 0)
                    {
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).RefName = HastableNameTable.Rows[0]["HasteName"].Tostring().Trim();
                        txtRefName.Text = HastableNameTable.Rows[0]["HasteName"].Tostring().Trim();
                    }
                }

                using (DataTable VehicleTable = new DataTable())
                {
                    // Takes the sale with the highest SaleId for this mobile number and copies its
                    // LrNo, ContainerNo and ContainerSealNo. The query names these VehicleNo,
                    // KiloMeter and VehicleKey. Each value is set on both the record and its text
                    // box, and only when a match exists.
                    string cLrQry = "Select top 1 isnull(LrNo,'') VehicleNo,isnull(ContainerNo,'') KiloMeter,isnull(ContainerSealNo,'') VehicleKey from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(MobNo,'') = " + BaseClass.v2c(txtMobNo.Text.Tostring().Trim(), "C") + " And isnull(MobNo,'') <> '' order by isnull(SaleMst.SaleId,0) Desc";
                    BaseClass.FillTable(VehicleTable, cLrQry);
                    if (VehicleTable.Rows.Count > 0)
                    {
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).LrNo = VehicleTable.Rows[0]["VehicleNo"].Tostring().Trim();
                        txtLrNo.Text = VehicleTable.Rows[0]["VehicleNo"].Tostring().Trim();
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).ContainerNo = VehicleTable.Rows[0]["KiloMeter"].Tostring().Trim();
                        txtContainerNo.Text = VehicleTable.Rows[0]["KiloMeter"].Tostring().Trim();
                        ((Transaction.Models.SaleMst.SaleMst)bindingSource.Current).ContainerSealNo = VehicleTable.Rows[0]["VehicleKey"].Tostring().Trim();
                        txtContainerSealNo.Text = VehicleTable.Rows[0]["VehicleKey"].Tostring().Trim();

                    }
                }
            }
        }
        #endregion
    }
}

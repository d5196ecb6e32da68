/*
 * Handles the detail grid of a bank or cash voucher entry form. Validating a grid cell copies the
 * five add/less settings held in the amount columns' Tags into the current BankDet line, then
 * reruns each field's formula and sums the results into add and less totals. Those totals and the
 * linked bill give the line's net outstanding and difference amounts. CalcAmt then rolls the
 * adjusted amounts of all grid rows into the header's Amount, AdjAmt and UnAdjAmt. Most handlers
 * read and write the line through bindingSourceDet.Current together with the grid's current row or
 * a given row, and several return at once while the navigator's Save or Cancel button is checked.
 */
namespace Liabrary
{
    #region Inherited Namespaces
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data;
    using Microsoft.EntityFrameworkCore;
    using Liabrary.Models.Services;
    using Liabrary.Models.BankMst;
    #endregion

    public partial class frmBankEntry : frmNavigation
    {
        #region Events
        /// <summary>
        /// Recalculates one line after a cell is validated. The body runs only while the current
        /// cell is in edit mode, or when e is null, which lets a direct call force the
        /// recalculation. A null e also changes how net outstanding is taken further down.
        /// </summary>
        private void grdBankDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skips all work while the Save or Cancel button is checked, so validation raised
            // during a commit or discard does not rewrite the line.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Every step below reads or writes cells of the current row, so there must be a
            // current row and a current cell.
            if (grdBankDet.CurrentRow == null || grdBankDet.CurrentCell == null)
            {
                return;
            }

            if (grdBankDet.IsCurrentCellInEditMode || e == null)
            {
                // Editing the Entry column only copies the trimmed text being typed
                // (EditedFormattedValue, not yet committed) into the line, and skips every amount
                // recalculation.
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColEntry.Name)
                {
                    ((BankDet)bindingSourceDet.Current).Entry = Extension.Tostring(grdBankDet.CurrentRow.Cells[ColEntry.Name].EditedFormattedValue).Trim();
                    return;
                }

                // lAddAmt gathers field amounts whose sign is "+"; laddLess gathers all others,
                // including those with an empty sign.
                double lAddAmt = 0, laddLess = 0;
                // Each ColFldNAmount column keeps its add/less setting in Tag as a string array,
                // read here as 0 caption, 1 default percentage, 2 sign, 3 account id, 4 formula.
                // When column 1 has no setting, the footer is refreshed, the user is told to save
                // the settings, and the line is left as it is.
                var sLine = ColFld1Amount.Tag as string[];
                if (sLine == null)
                {
                    CallFooterTotal();
                    MessageBox.Show("Save AddLess Settings", "Information box");
                    return;
                }
                ((BankDet)bindingSourceDet.Current).Fld1Caption = Extension.Tostring(sLine[0]).Trim();
                // The default percentage is copied only while the adjusted amount column is being
                // edited, the setting's percentage is positive, and the line's percentage is still
                // 0. A setting of 2 turns a line value of 0 into 2, but a line value of 1.5 stays
                // 1.5.
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColAdjAmt.Name && Extension.ToDouble(sLine[1]) > 0 && Extension.ToDouble(((BankDet)bindingSourceDet.Current).Fld1Perc) == 0)
                {
                    ((BankDet)bindingSourceDet.Current).Fld1Perc = Extension.ToDouble(sLine[1]);
                }

                ((BankDet)bindingSourceDet.Current).Fld1AdLsSign = Extension.Tostring(sLine[2]).Trim();
                ((BankDet)bindingSourceDet.Current).Fld1AccId = Extension.ToInt32(sLine[3]);
                ((BankDet)bindingSourceDet.Current).Fld1Formula = Extension.Tostring(sLine[4]).Trim();
                // Loads the linked bill when the row has a bill id but the bill is not yet
                // attached, or another bill was picked for the row.
                if (Extension.ToInt32(((BankDet)bindingSourceDet.Current).AdjBillId) > 0 && ((BankDet)bindingSourceDet.Current).AdjBill?.AdjBillId != ((BankDet)bindingSourceDet.Current).AdjBillId)
                {
                    BankmstService.Reference(((BankDet)bindingSourceDet.Current));
                }

                // Fills the TG amount cell from the bill before any field formula is evaluated.
                if (((BankDet)bindingSourceDet.Current).AdjBill != null)
                {
                    grdBankDet.CurrentRow.Cells[ColTGAmt.Name].Value = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.TGAmt);
                }

                // CalcAmtAsFormula writes field 1's amount into its cell. The lines after it read
                // that cell back, so the call must come first.
                CalcAmtAsFormula(1, sLine);

                var lVar = Extension.Tostring(sLine[2]).Trim();
                // With lBankGrdRndOff set, each field amount is rounded to whole units, midpoints
                // away from zero, before it is added: 12.5 adds 13, -12.5 adds -13, 12.4 adds 12.
                // Only the totals use the rounded value; the cell keeps the unrounded amount.
                if (lBankGrdRndOff)
                {
                    if (lVar == "+")
                        lAddAmt += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld1Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                    else
                        laddLess += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld1Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lVar == "+")
                        lAddAmt += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld1Amount.Name].Value);
                    else
                        laddLess += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld1Amount.Name].Value);
                }

                // Fields 2 to 5 repeat field 1's steps. Each reads its own column's Tag and writes
                // its own FldN properties into the line.
                sLine = ColFld2Amount.Tag as string[];
                ((BankDet)bindingSourceDet.Current).Fld2Caption = Extension.Tostring(sLine[0]).Trim();
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColAdjAmt.Name && Extension.ToDouble(sLine[1]) > 0 && Extension.ToDouble(((BankDet)bindingSourceDet.Current).Fld2Perc) == 0)
                {
                    ((BankDet)bindingSourceDet.Current).Fld2Perc = Extension.ToDouble(sLine[1]);
                }

                ((BankDet)bindingSourceDet.Current).Fld2AdLsSign = Extension.Tostring(sLine[2]).Trim();
                ((BankDet)bindingSourceDet.Current).Fld2AccId = Extension.ToInt32(sLine[3]);
                ((BankDet)bindingSourceDet.Current).Fld2Formula = Extension.Tostring(sLine[4]).Trim();

                // Computes field 2's amount into its cell before that cell is summed.
                CalcAmtAsFormula(2, sLine);
                lVar = Extension.Tostring(sLine[2]).Trim();
                if (lBankGrdRndOff)
                {
                    if (lVar == "+")
                        lAddAmt += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld2Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                    else
                        laddLess += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld2Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lVar == "+")
                        lAddAmt += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld2Amount.Name].Value);
                    else
                        laddLess += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld2Amount.Name].Value);
                }

                // Field 3 setting, formula and sum, as for field 1.
                sLine = ColFld3Amount.Tag as string[];
                ((BankDet)bindingSourceDet.Current).Fld3Caption = Extension.Tostring(sLine[0]).Trim();
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColAdjAmt.Name && Extension.ToDouble(sLine[1]) > 0 && Extension.ToDouble(((BankDet)bindingSourceDet.Current).Fld3Perc) == 0)
                {
                    ((BankDet)bindingSourceDet.Current).Fld3Perc = Extension.ToDouble(sLine[1]);
                }

                ((BankDet)bindingSourceDet.Current).Fld3AdLsSign = Extension.Tostring(sLine[2]).Trim();
                ((BankDet)bindingSourceDet.Current).Fld3AccId = Extension.ToInt32(sLine[3]);
                ((BankDet)bindingSourceDet.Current).Fld3Formula = Extension.Tostring(sLine[4]).Trim();

                CalcAmtAsFormula(3, sLine);
                lVar = Extension.Tostring(sLine[2]).Trim();
                if (lBankGrdRndOff)
                {
                    if (lVar == "+")
                        lAddAmt += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld3Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                    else
                        laddLess += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld3Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lVar == "+")
                        lAddAmt += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld3Amount.Name].Value);
                    else
                        laddLess += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld3Amount.Name].Value);
                }
                // Field 4 setting, formula and sum, as for field 1.
                sLine = ColFld4Amount.Tag as string[];
                ((BankDet)bindingSourceDet.Current).Fld4Caption = Extension.Tostring(sLine[0]).Trim();
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColAdjAmt.Name && Extension.ToDouble(sLine[1]) > 0 && Extension.ToDouble(((BankDet)bindingSourceDet.Current).Fld4Perc) == 0)
                {
                    ((BankDet)bindingSourceDet.Current).Fld4Perc = Extension.ToDouble(sLine[1]);
                }
                ((BankDet)bindingSourceDet.Current).Fld4AdLsSign = Extension.Tostring(sLine[2]).Trim();
                ((BankDet)bindingSourceDet.Current).Fld4AccId = Extension.ToInt32(sLine[3]);
                ((BankDet)bindingSourceDet.Current).Fld4Formula = Extension.Tostring(sLine[4]).Trim();

                CalcAmtAsFormula(4, sLine);
                lVar = Extension.Tostring(sLine[2]).Trim();
                if (lBankGrdRndOff)
                {
                    if (lVar == "+")
                        lAddAmt += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld4Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                    else
                        laddLess += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld4Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lVar == "+")
                        lAddAmt += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld4Amount.Name].Value);
                    else
                        laddLess += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld4Amount.Name].Value);
                }
                // Field 5 setting, formula and sum, as for field 1.
                sLine = ColFld5Amount.Tag as string[];
                ((BankDet)bindingSourceDet.Current).Fld5Caption = Extension.Tostring(sLine[0]).Trim();
                if (grdBankDet.CurrentCell.OwningColumn.Name == ColAdjAmt.Name && Extension.ToDouble(sLine[1]) > 0 && Extension.ToDouble(((BankDet)bindingSourceDet.Current).Fld5Perc) == 0)
                {
                    ((BankDet)bindingSourceDet.Current).Fld5Perc = Extension.ToDouble(sLine[1]);
                }
                ((BankDet)bindingSourceDet.Current).Fld5AdLsSign = Extension.Tostring(sLine[2]).Trim();
                ((BankDet)bindingSourceDet.Current).Fld5AccId = Extension.ToInt32(sLine[3]);
                ((BankDet)bindingSourceDet.Current).Fld5Formula = Extension.Tostring(sLine[4]).Trim();

                CalcAmtAsFormula(5, sLine);
                lVar = Extension.Tostring(sLine[2]).Trim();
                if (lBankGrdRndOff)
                {
                    if (lVar == "+")
                        lAddAmt += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld5Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                    else
                        laddLess += Math.Round(Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld5Amount.Name].Value), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lVar == "+")
                        lAddAmt += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld5Amount.Name].Value);
                    else
                        laddLess += Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColFld5Amount.Name].Value);
                }

                ((BankDet)bindingSourceDet.Current).AcEfctTotAdd = lAddAmt;
                ((BankDet)bindingSourceDet.Current).AcEfctTotLess = laddLess;

                // Both stay 0 when no bill is linked, so the difference cell is then cleared to 0
                // at the end.
                double lNetOsAmt = 0, lDiffAmt = 0;
                if (((BankDet)bindingSourceDet.Current).AdjBill != null)
                {
                    // Returns and receipts each combine the bill's earlier and current amounts.
                    double lPRetAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevReturnAmt) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.ReturnAmt);
                    double lPRecAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevRecAmt) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.RecAmt);

                    // A direct call (e null) keeps the net outstanding already in the grid.
                    // Otherwise it is bill amount minus returns and receipts: Amount 1000, returns
                    // 50+0 and receipts 200+100 give 1000 - 350 = 650.
                    if (e == null)
                    {
                        lNetOsAmt = Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColNetOsAmt.Name].Value);
                    }
                    else
                    {
                        lNetOsAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.Amount) - (lPRetAmt + lPRecAmt);
                    }
                    grdBankDet.CurrentRow.Cells[ColNetOsAmt.Name].Value = lNetOsAmt;

                    var lAdjAmt = Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColAdjAmt.Name].Value);

                    var lAddLess = lAddAmt - laddLess;
                    // Difference is net outstanding minus adjusted amount plus (adds - lesses).
                    // Net 650, adjusted 600, adds 10 and lesses 5 give 650 - 600 + 5 = 55.
                    lDiffAmt = (Extension.ToDouble(grdBankDet.CurrentRow.Cells[ColNetOsAmt.Name].Value) - lAdjAmt) + Extension.ToDouble(lAddLess);

                    grdBankDet.CurrentRow.Cells[ColDiffAmt.Name].Value = lDiffAmt;
                    grdBankDet.CurrentRow.Cells[ColTGAmt.Name].Value = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.TGAmt);
                }

                // CalcAmt must run after the line's totals and cells are set, because it sums the
                // adjusted and added-effect columns over every grid row.
                CalcAmt();

                // Redisplays the bill number, account name, date and amount from the linked bill
                // and its account.
                if (((BankDet)bindingSourceDet.Current).AdjBill != null)
                {
                    grdBankDet.CurrentRow.Cells[ColBillNo.Name].Value = Extension.Tostring(((BankDet)bindingSourceDet.Current).AdjBill.BillNoChr).Trim();
                    if (((BankDet)bindingSourceDet.Current).BillAcc != null)
                    {
                        grdBankDet.CurrentRow.Cells[ColAccName.Name].Value = Extension.Tostring(((BankDet)bindingSourceDet.Current).BillAcc.AccName);
                    }
                    grdBankDet.CurrentRow.Cells[ColBillDate.Name].Value = ((BankDet)bindingSourceDet.Current).AdjBill.Date;
                    grdBankDet.CurrentRow.Cells[ColBillAmt.Name].Value = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.Amount);
                }
                // The difference cell is written once more after CalcAmt and the bill fields.
                grdBankDet.CurrentRow.Cells[ColDiffAmt.Name].Value = lDiffAmt;
                CallFooterTotal();
            }
        }

        /// <summary>
        /// Passes the nine amount column names to BaseClass.UpdateFooterTotalNew to refresh the
        /// grid's footer totals. It does nothing while saving or cancelling.
        /// </summary>
        private void CallFooterTotal()
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            var stotal = new string[] { ColBillAmt.Name, ColNetOsAmt.Name, ColDiffAmt.Name, ColAdjAmt.Name, ColFld1Amount.Name, ColFld2Amount.Name, ColFld3Amount.Name, ColFld4Amount.Name, ColFld5Amount.Name };
            BaseClass.UpdateFooterTotalNew(grdBankDet, stotal);
        }

        /// <summary>
        /// Runs once editing of an existing voucher has begun. It locks the address and balance
        /// fields, sets TextNextSlip and txtAdjBill to "N", and disables the whole detail grid and
        /// footer, so existing lines cannot be changed. Focus then goes to the voucher number.
        /// </summary>
        private void frmBankEntry_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Only the BVP mode also locks the clearing date.
            if (cMode == "BVP")
            {
                txtClrDate.Enabled = txtClrDate.TabStop = false;
            }

            TextAddress.Enabled = TextCurBal.Enabled = TextBookCurBal.Enabled = false;
            TextNextSlip.Text = "N";
            txtAdjBill.Text = "N";
            TextNextSlip.Enabled = false;
            DisableGridFields();
            grpFooter.Enabled = false;
            txtAdjAmt.Enabled = txtUnAdjAmt.Enabled = false;
            grdBankDet.Enabled = false;
            ColAcEfctTotAdd.Visible = false;
            txtVoucherChr.Focus();
        }

        /// <summary>
        /// Makes the bill-derived and computed columns read-only and hides the bill id column.
        /// </summary>
        private void DisableGridFields()
        {
            ColBillNo.ReadOnly = ColAccName.ReadOnly = ColBillDate.ReadOnly = ColBillAmt.ReadOnly = ColNetOsAmt.ReadOnly = ColDiffAmt.ReadOnly = ColStatus.ReadOnly = true;
            ColAdjBillId.Visible = false;
        }

        /// <summary>
        /// Sums the adjusted amount and added-effect columns over every grid row, converting
        /// through decimal, and writes the results to the voucher header. Amount is filled in only
        /// in BVP or CVP mode, only while txtAmount.Tag is 0 (no amount typed by the user), and
        /// only when the adjusted total is positive. For example, adjusted 600 plus added 10 gives
        /// Amount 610 and UnAdjAmt 0. Once 1000 has been typed, UnAdjAmt becomes 1000 - 610 = 390.
        /// </summary>
        private void CalcAmt()
        {
            var lAdjAmt = Extension.ToDouble(grdBankDet.Rows.Cast<DataGridViewRow>().ToList().Sum(r => Extension.ToDecimal(r.Cells[ColAdjAmt.Name].Value)));
            var lAcEfctTotAdd = Extension.ToDouble(grdBankDet.Rows.Cast<DataGridViewRow>().ToList().Sum(r => Extension.ToDecimal(r.Cells[ColAcEfctTotAdd.Name].Value)));
            // Without a current voucher header there is nothing to write the totals into.
            if (bindingSource.Current != null)
            {
                if (Extension.ToDouble(txtAmount.Tag) == 0)
                {
                    if (cMode == "BVP" || cMode == "CVP")
                    {
                        if (lAdjAmt > 0)
                        {
                            ((Models.BankMst.BankMst)bindingSource.Current).Amount = Extension.ToDouble((lAdjAmt + lAcEfctTotAdd));
                            txtAmount.Text = (lAdjAmt + Extension.ToDouble(lAcEfctTotAdd)).ToString();
                        }
                    }
                }
                ((Models.BankMst.BankMst)bindingSource.Current).AdjAmt = Extension.ToDouble(lAdjAmt);
                ((Models.BankMst.BankMst)bindingSource.Current).UnAdjAmt = Extension.ToDouble(Extension.ToDouble(txtAmount.Text) - ((lAdjAmt) + (lAcEfctTotAdd)));
                // Refreshes the bound header controls so they show the new Amount, AdjAmt and
                // UnAdjAmt: their bindings read again (resetting the voucher's source would
                // rebuild its lines, and the grid with them while a line is being validated).
                foreach (Control ctl in new Control[] { txtAmount, txtAdjAmt, txtUnAdjAmt })
                {
                    foreach (Binding oBinding in ctl.DataBindings)
                    {
                        oBinding.ReadValue();
                    }
                }
            }
        }

        /// <summary>
        /// Fills net outstanding, difference and TG amount for a row being loaded. It reads the
        /// line from bindingSourceDet.Current, not from the row, so the caller must first move the
        /// binding source to that row. The caller must also make sure the line has a bill, since
        /// the formulas below read AdjBill without checking it.
        /// </summary>
        private void CalcDiffAmt(DataGridViewRow row)
        {
            if (row == null || bindingSourceDet.Current == null)
            {
                return;
            }
            // The bill is loaded only in add or edit mode; nAddEditMode 0 never loads it.
            if (Extension.ToInt32(((BankDet)bindingSourceDet.Current).AdjBillId) > 0 && nAddEditMode != 0 && ((BankDet)bindingSourceDet.Current).AdjBill == null)
            {
                BankmstService.Reference(((BankDet)bindingSourceDet.Current));
            }

            // Net effect of the bill's adds and lesses: previous, added-effect and current adds
            // minus the same three lesses.
            double lTmpAmt = Extension.ToDouble((Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevTotAdd) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.AcEfctTotAdd) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.TotAdd))) - Extension.ToDouble((Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevTotLess) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.AcEfctTotLess) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.TotLess)));
            // Net outstanding is bill amount minus returns minus receipts plus that net effect.
            // Amount 1000, returns 50, receipts 300, adds 20 and lesses 5 give 1000 - 50 - 300 +
            // 15 = 665.
            var lNetOsAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.Amount) - (Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.ReturnAmt) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevReturnAmt)) - (Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.PrevRecAmt) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.RecAmt)) + lTmpAmt;

            // Starts from the line's original adds minus lesses, then adds its added-effect and
            // current adds and subtracts the matching lesses. The difference is net outstanding
            // plus this amount.
            var lOrgTmpAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).OrgTotAdd);
            var lAmt = Extension.ToDouble(((BankDet)bindingSourceDet.Current).OrgTotLess);
            var lOrgAdjBillAmt = lOrgTmpAmt - lAmt;

            lOrgAdjBillAmt += Extension.ToDouble(((BankDet)bindingSourceDet.Current).AcEfctTotAdd) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).TotAdd);
            lOrgAdjBillAmt -= Extension.ToDouble(((BankDet)bindingSourceDet.Current).AcEfctTotLess) + Extension.ToDouble(((BankDet)bindingSourceDet.Current).TotLess);
            var lDiffAmt = lNetOsAmt + lOrgAdjBillAmt;

            // With nAddEditMode 0, the difference is always shown as 0.
            if (nAddEditMode == 0)
            {
                lDiffAmt = 0;
            }
            row.Cells[ColNetOsAmt.Name].Value = lNetOsAmt;
            row.Cells[ColDiffAmt.Name].Value = lDiffAmt;
            row.Cells[ColTGAmt.Name].Value = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.TGAmt);
        }

        /// <summary>
        /// Fills bill details for rows the grid has just added. Only Save being checked stops it,
        /// not Cancel. Grid row i and binding item i are treated as the same line, and the binding
        /// source is left at the last row handled.
        /// </summary>
        private void grdBankDet_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked)
            {
                return;
            }

            // Covers e.RowIndex to e.RowIndex + RowCount - 1. RowIndex 3 with RowCount 2 visits
            // rows 3 and 4.
            for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
            {
                DataGridViewRow row = grdBankDet.Rows[i];
                bindingSourceDet.Position = i;
                if (bindingSourceDet.Current != null)
                {
                    // The grid's new-row placeholder gets no bill data.
                    if (!row.IsNewRow)
                    {
                        if (Extension.ToInt32(((BankDet)bindingSourceDet.Current).AdjBillId) > 0 && nAddEditMode != 0 && ((BankDet)bindingSourceDet.Current).AdjBill == null)
                        {
                            BankmstService.Reference(((BankDet)bindingSourceDet.Current));
                        }
                        if (((BankDet)bindingSourceDet.Current).AdjBill != null)
                        {
                            CalcDiffAmt(row);
                            row.Cells[ColBillNo.Name].Value = Extension.Tostring(((BankDet)bindingSourceDet.Current).AdjBill.BillNoChr).Trim();
                            if (((BankDet)bindingSourceDet.Current).BillAcc != null)
                            {
                                row.Cells[ColAccName.Name].Value = Extension.Tostring(((BankDet)bindingSourceDet.Current).BillAcc.AccName);
                            }
                            row.Cells[ColBillDate.Name].Value = ((BankDet)bindingSourceDet.Current).AdjBill.Date;
                            row.Cells[ColBillAmt.Name].Value = Extension.ToDouble(((BankDet)bindingSourceDet.Current).AdjBill.Amount);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Checks a typed cash amount against the selected book's limit, then recalculates the
        /// header. Only when txtAmount itself has focus is the limit checked and the typed value
        /// kept in Tag. CalcAmt runs in every case except a rejected amount.
        /// </summary>
        private void txtAmount_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (txtAmount.Focused)
            {
                DataRowView row = (cboBookId.SelectedItem as DataRowView);
                // Only cash receipt (CVR) and cash payment (CVP) vouchers are limited. CVR uses
                // the book's DrLimit and CVP its CrLimit.
                if (cMode == "CVR" || cMode == "CVP")
                {
                    double lVarCrAmt = 0;
                    double lCrLimit = (cMode == "CVR" ? Extension.ToDouble(row["DrLimit"]) : Extension.ToDouble(row["CrLimit"]));
                    // The check runs only for a positive limit and a positive amount, and only in
                    // add or edit mode.
                    if (lCrLimit > 0 && Extension.ToDouble(txtAmount.Text) > 0 && nAddEditMode != 0)
                    {
                        using (var lDataTable = new DataTable())
                        {
                            // Sums the day's journal amounts for the selected account against
                            // accounts of type CASH, split by voucher code into DrAmount (CVR) and
                            // CrAmount (CVP).
                            var lQry = "Select isnull(sum(case when JournalMst.Code = 'CVR' THEN Amount else 0 end),0)  DrAmount, isnull(sum(case when JournalMst.Code = 'CVP' THEN Amount else 0 end),0) CrAmount from " + GlobalVars.gCurDatabase + ".dbo.JournalMst left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DrAcMst on DrAcMst.AccId = JournalMst.DrAcId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst CrAcMst on CrAcMst.AccId = JournalMst.CrAcId where ( ( isnull(JournalMst.DrAcId,0) = " + Extension.ToInt32(cboAccId.SelectedValue).ToString() + " And isnull(CrAcMst.AccType,'') = 'CASH' ) "
                            + "        or (isnull(JournalMst.CrAcId,0) = " + Extension.ToInt32(cboAccId.SelectedValue).ToString() + " And isnull(DrAcMst.AccType,'') = 'CASH' ) "
                            + "       ) And convert(date,JournalMst.Date,106) = " + BaseClass.v2c(Extension.Tostring(txtDate.Text), "D");
                            BaseClass.FillTable(lDataTable, lQry);
                            if (lDataTable.Rows.Count > 0)
                            {
                                lVarCrAmt = cMode == "CVP" ? Extension.ToDouble(lDataTable.Rows[0]["CrAmount"]) : Extension.ToDouble(lDataTable.Rows[0]["DrAmount"]);
                            }
                            lVarCrAmt += Extension.ToDouble(txtAmount.Text);
                            // The typed amount is added to the day's total. With limit 5000 and
                            // 4200 already paid, 1000 is rejected (5200) but 800 is accepted,
                            // because 5000 is not below the limit.
                            if ((lCrLimit) < (lVarCrAmt))
                            {
                                MessageBox.Show("Cash Limit Is : " + lCrLimit.ToString(), "Alert Message!");
                                // A rejected amount is reset to 0 and focus goes back to it. The
                                // method returns, so Tag and the totals are left unchanged.
                                txtAmount.Text = "0";
                                ((Models.BankMst.BankMst)bindingSource.Current).Amount = 0;
                                txtAmount.Focus();
                                return;
                            }
                        }
                    }
                }
                // Once Tag holds a non-zero typed amount, CalcAmt stops replacing Amount with the
                // grid totals. Typing 0 turns that automatic fill back on.
                txtAmount.Tag = Extension.ToDouble(txtAmount.Text);
            }
            CalcAmt();
        }

        /// <summary>
        /// Hides the footer panel once the grid has been validated after focus leaves it.
        /// </summary>
        private void grdBankDet_Validated(object sender, EventArgs e)
        {
            grpFooter.Visible = false;
        }

        /// <summary>
        /// Shows the footer only for the row that has become current, and not while saving or
        /// cancelling.
        /// </summary>
        private void grdBankDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (grdBankDet.CurrentRow != null)
            {
                if (e.RowIndex == grdBankDet.CurrentRow.Index)
                {
                    DisplayFooter();
                }
            }
        }
        #endregion Events
    }
}

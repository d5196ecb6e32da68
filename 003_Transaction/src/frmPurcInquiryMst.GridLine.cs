/*
 * Recalculates a purchase inquiry line whenever a grid cell is validated, then rolls the results
 * up into header totals, footer sums and a currency amount. Two objects are shared throughout:
 * bindingSource.Current is the header entity and bindingSourceDet.Current is the detail line, and
 * every step assumes the detail line matches the grid's current row. grdPurc_CellValidated does
 * the line work in a fixed order: defaults, net pieces, configured formulas, amount by rate basis,
 * tax shares, gross. It then calls UpdateValues, CallFooterTotal and CalcCurrAmt. Saving stamps
 * the user and time and creates or edits through PurcInqmstService; row deletion is handled by
 * hand rather than by the grid.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.Services;
namespace Transaction
{
    public partial class frmPurcInquiryMst : frmNavigation
    {
        #region void CallFooterTotal()
        /// <summary>
        /// Sends the quantity, tax and amount columns to BaseClass.UpdateFooterTotalNew, which
        /// works out the footer sums for grdPurc.
        /// </summary>
        private void CallFooterTotal()
        {
            // ColNetPcs, ColFNetPcs and ColGstGAmt are not in this list, so calling this method
            // does not refresh footer sums for them.
            string[] strCols = new string[] { colPCase.Name, ColPcs.Name, ColBox.Name,
                                            ColFBox.Name,ColFCase.Name,ColFPcs.Name,
                                            ColSGstAmt.Name,ColCGstAmt.Name,ColIGstAmt.Name,
                                            colAmount.Name,ColGAmt.Name};
            BaseClass.UpdateFooterTotalNew(this.grdPurc, strCols);
        }
        #endregion
        #region void UpdateValues()
        /// <summary>
        /// Sums the amount and gross amount cells over every grid row. The pre-tax sum goes to
        /// TAmt, and the gross sum goes to both TGAmt and NetAmt. For example, rows with amounts
        /// 100 and 200 and gross 118 and 236 give TAmt 300 and TGAmt = NetAmt = 354, shown as
        /// "354.00".
        /// </summary>
        private void UpdateValues()
        {
            double nPAmt = grdPurc.Rows == null ? 0 : grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble());
            double nGAmt = grdPurc.Rows == null ? 0 : grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble());
            // With no current header, both sums are discarded and nothing on screen changes.
            if (bindingSource.Current != null)
            {
                this.txtTGAmt.Text = nGAmt.ToString("0.00");
                this.txtNetAmt.Text = nGAmt.ToString("0.00");
                ((Transaction.Models.PurcInqMst.PurcInqMst)bindingSource.Current).TAmt = nPAmt;
                ((Transaction.Models.PurcInqMst.PurcInqMst)bindingSource.Current).TGAmt = nGAmt;
                ((Transaction.Models.PurcInqMst.PurcInqMst)bindingSource.Current).NetAmt = nGAmt;
            }
        }
        #endregion void UpdateValues()
        #region void CalcCurrAmt()
        /// <summary>
        /// Converts the line total into the foreign-currency figure shown in txtCurrencyAmt.
        /// </summary>
        private void CalcCurrAmt()
        {
            // The total is rounded to a whole number, away from zero, before division, so 1234.5
            // becomes 1235.
            double TAmt = Math.Round(grdPurc.Rows == null ? 0 : grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmount.Name].Value.ToDouble()), 0, MidpointRounding.AwayFromZero);
            double CurrAmt = 0;
            // The result stays 0 unless both the total and the rate are positive. For example,
            // 1235 at rate 82 gives 1235 / 82 = 15.0609..., rounded to 15.06.
            if (TAmt > 0 && txtCurrencyRate.Text.ToDouble() > 0)
            {
                CurrAmt = Math.Round(TAmt / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }            
            // The value is written back only when it differs from what the header already holds,
            // so an unchanged figure leaves the entity and text box untouched.
            if (((Transaction.Models.PurcInqMst.PurcInqMst)bindingSource.Current).CurrencyAmt.ToDouble() != CurrAmt)
            {
                ((Transaction.Models.PurcInqMst.PurcInqMst)bindingSource.Current).CurrencyAmt = CurrAmt;
                this.txtCurrencyAmt.Text = CurrAmt.ToDouble().ToString("0.00");
            }
        }
        #endregion
        #region void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        /// <summary>
        /// Drives the per-line calculation after a cell is validated; the first three checks end it
        /// early.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is recalculated while the navigator's Save or Cancel button is in its
            // checked state.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // View mode, or a grid with no bound detail line, also skips the whole calculation.
            if (bindingSourceDet.Current == null || nAddEditMode == ADDMODE.VIEW) return;
            if (grdPurc.CurrentRow == null) return;
            if (grdPurc.CurrentCell.ReadOnly)
            {
                // A read-only item id or item code cell calls cboGridItemUpdate before any
                // arithmetic.
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate();
                }
            }
            // Because && binds tighter than ||, this block runs for a read-only cell in that combo
            // column type, or for any cell still in edit mode.
            if (grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn) || grdPurc.IsCurrentCellInEditMode)
            {
                // A line that has an item but no rate basis gets the header text of the column
                // named by grdPurc.m_DefRateAppName. The text goes to both the cell and the detail
                // entity, and nothing is set when that name is empty.
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A serial number is assigned from the 1-based row position only when the cell is
                // zero, so numbers already set are kept as they are.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                    ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }
                #region get Net Pcs
                // Pack sizes come from the selected item's combo row: NetPcs multiplies the case
                // count and PcsPerBox multiplies the box count. All stay 0 when the line has no
                // item or the item is not among the combo items.
                double nNetPcs = 0, nPcPerBox = 0, nBoxPerCs = 0;
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                    DataGridViewComboBoxCell cboItem = ((DataGridViewComboBoxCell)grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name]);
                    DataRowView drItem = null;
                    try
                    {
                        // SingleOrDefault throws when the item list holds the same ItemId more
                        // than once; the catch then takes the first match instead.
                        drItem = cboItem.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        drItem = cboItem.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                    }
                    if (drItem != null)
                    {
                        nNetPcs = drItem["NetPcs"].ToDouble();
                        nPcPerBox = drItem["PcsPerBox"].ToDouble();
                        nBoxPerCs = drItem["BoxPerCase"].ToDouble();
                    }
                }
                #endregion
                #region Claculate Net Pcs
                string strColName = "";
                if (grdPurc.CurrentCell != null)
                {
                    strColName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Net pieces are recomputed only while ColNetPcs is visible and the cell just left
                // is an item or quantity column, so editing a rate or tax cell keeps the stored
                // net pieces.
                if (strColName != "" && ColNetPcs.Visible)
                {
                    if (strColName == colPCase.Name ||
                        strColName == ColItemCode.Name ||
                        strColName == ColItemId.Name ||
                        strColName == ColBox.Name ||
                        strColName == ColPcs.Name || strColName == ColFBox.Name ||
                        strColName == ColFCase.Name ||
                        strColName == ColFPcs.Name
                      )
                    {

                        // nPcs holds the case count from colPCase, and nPcs1 holds the loose
                        // pieces from ColPcs. nFPcs and nFPcs1 are their counterparts from
                        // ColFCase and ColFPcs.
                        double nPcs = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        double nBox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        double nFPcs = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        double nFBox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                        double nPcs1 = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        double nFPcs1 = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                        grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round((nNetPcs * nPcs) + (nPcPerBox * nBox) + (nPcs1), 2);
                        // ColFNetPcs is rewritten when any free quantity is above zero or the cell
                        // already holds a value.
                        if(nFPcs > 0 || nFBox > 0 || nFPcs1 > 0 || grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() != 0)
                        {
                            grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round((nNetPcs * nFPcs) + (nPcPerBox * nFBox) + (nFPcs1), 2);
                        }
                    }

                }
                #endregion

                #region Calculate Amount
                // The body runs twice. On the second pass the formulas read the amount, tax and
                // gross cells written during the first pass.
                int nRow = 0;
                do
                {
                    // Each entry in aFormulas names a target column in Item1 and holds formula
                    // text in Item3, with field names wrapped in # signs.
                    foreach (var t in this.aFormulas)
                    {
                        string strFormula = t.Item3.Trim();
                        // Each placeholder is replaced in turn until Between yields an empty name.
                        // Names starting with "txt" read the form text box of that name, and all
                        // others read the current row's cell. Values are formatted to four
                        // decimals, so "#Qty#*#Rate#" with 4 and 12.5 becomes "4.0000*12.5000",
                        // which evaluates to 50.
                        while (true)
                        {
                            string strFld = strFormula.Between("#", "#").Trim();
                            if (strFld == "") break;
                            string value = "";
                            if (strFld.Left(3) == "txt")
                            {
                                value = ((ZalverioTextBox)((ZalverioTextBox)this.Controls[strFld])).Text.ToDouble().ToString("0.0000");
                            }
                            else
                            {
                                value = grdPurc.CurrentRow.Cells[strFld].Value.ToDouble().ToString("0.0000");
                            }
                            strFormula = strFormula.Replace("#" + strFld + "#", value);
                        }
                        if (grdPurc.Columns[t.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            double nAmt = BaseClass.Evaluate(strFormula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[t.Item1].Value = nAmt;
                        }
                        else
                        {
                            double nAmt = BaseClass.Evaluate(strFormula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[t.Item1].Value = nAmt;
                        }
                    }
                    // The row's rate basis text is matched case-insensitively against the RateApp
                    // field of its combo items. FldName then names the grid column that the rate
                    // is charged on.
                    string RateApp = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                    var cboRateApp = (DataGridViewComboBoxCell)grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name];
                    var dRowView = cboRateApp.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();
                    if (dRowView != null)
                    {
                        string FldName = dRowView["FldName"].Tostring().Trim().ToUpper();
                        // The per-unit divisor applies only when ColRatePerUnit is visible, and
                        // zero is treated as 1. For example, a rate of 500 per 100 units on 250
                        // pieces gives 250 / 100 * 500 = 1250.
                        double nPerUnit = 1;
                        if (ColRatePerUnit.Visible)
                        {
                            nPerUnit = ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RatePerUnit.ToDouble();
                        }
                        if (nPerUnit == 0) nPerUnit = 1;
                        double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                        // Case basis first prices cases times rate. When net pieces are shown and
                        // known, it reprices at rate / NetPcs per piece, so loose boxes and pieces
                        // count too: 240 per case, NetPcs 24 and 71 net pieces give 10 * 71 = 710.
                        if (FldName == colPCase.Name.ToUpper())
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RateAppOnField = colPCase.DataPropertyName.Tostring();
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / nPerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            if (ColNetPcs.Visible && nNetPcs != 0 && nRate != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((nRate / nNetPcs) * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (FldName == ColBox.Name.ToUpper())
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RateAppOnField = ColBox.DataPropertyName.Tostring();
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / nPerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            // Box basis reprices the same way at rate / PcsPerBox per piece. For
                            // example, 60 per box with PcsPerBox 6 charges 10 per net piece.
                            if (ColNetPcs.Visible && nPcPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((nRate / nPcPerBox) * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (FldName == ColPcs.Name.ToUpper())
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RateAppOnField = ColPcs.DataPropertyName.Tostring();
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nPerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                        else if (FldName == ColNetPcs.Name.ToUpper())
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).RateAppOnField = ColNetPcs.DataPropertyName.Tostring();
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nPerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                    }
                    // nIAmt is the taxable base used for all three tax shares. When no rate basis
                    // matched, it is whatever the amount cell already held after the formulas.
                    double nIAmt = grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble();
                    ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).Amount = nIAmt;
                    #region If Inclusive
                    // For inclusive pricing, the amount is divided by (100 + SGst% + CGst% +
                    // IGst%) / 100, unrounded. For example, 1180 with
                    // 9% + 9% + 0% gives 1180 / 1.18 = 1000.
                    if (lInclusiveVat && nIAmt > 0)
                    {
                        double nPer = (100.00 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                        nIAmt = Math.Round(nIAmt / nPer, 2);
                    }
                    #endregion
                    #region SGst
                    // When the tax amount itself was just edited, the percentage is derived back
                    // from it: 90 on a base of 1000 gives 9%. Otherwise the amount comes from the
                    // percentage: 9% of 1000 is 90.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double nPer = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (nPer > 0 && nIAmt > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).SGstPer = Math.Round(nPer * 100 / nIAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 2);
                        if (nIAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).SGstAmt = Math.Round(nIAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).SGstAmt = 0;
                        }
                    }
                    #endregion
                    #region CGst
                    // CGst follows the same rule as SGst: an edited amount sets the percentage,
                    // and otherwise the percentage sets the amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double nPer = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (nPer > 0 && nIAmt > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).CGstPer = Math.Round(nPer * 100 / nIAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 2);
                        if (nIAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).CGstAmt = Math.Round(nIAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                    }
                    #endregion
                    #region IGst
                    // IGst follows the same rule, so a line carries whichever of the three shares
                    // have a non-zero percentage or amount.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double nPer = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (nPer > 0 && nIAmt > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).IGstPer = Math.Round(nPer * 100 / nIAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 2);
                        if (nIAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).IGstAmt = Math.Round(nIAmt * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                    }
                    #endregion
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = nIAmt;
                    ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).GstGAmt = nIAmt;
                    // Inclusive gross is the entered amount unchanged, since tax is already inside
                    // it. Exclusive gross adds the three tax cells: 1000 + 90 + 90 + 0 = 1180.
                    double nGAmt = 0;
                    if (lInclusiveVat)
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble(), 2);
                    }
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current).GAmt = nGAmt;
                    // GstGAmt, set just above, holds the taxable base rather than the gross.
                    nRow++;
                } while (nRow < 2);
                // The header totals, footer sums and currency amount are refreshed only after both
                // passes, so they see the final line values.
                UpdateValues();
                CallFooterTotal();
                CalcCurrAmt();
                #endregion
            }
        }
        #endregion void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        #region void frmPurcInquiryMst_SaveAfter_Click(object sender, CancelEventArgs e)
        /// <summary>
        /// Runs after a save is accepted. It stamps the user and time, writes the header through
        /// the service, may offer printing, and then reloads the view table.
        /// </summary>
        private void frmPurcInquiryMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            #region Set Add Edit Vars
            // Add mode stamps the creator fields and edit mode stamps the modifier fields. Both
            // use GlobalVars.gnUserID and the local clock.
            if (PurcInqmst != null && nAddEditMode == ADDMODE.ADD)
            {
                PurcInqmst.CrtBy = Liabrary.GlobalVars.gnUserID;
                PurcInqmst.CrtDate = System.DateTime.Now;
            }
            else if (PurcInqmst != null && nAddEditMode == ADDMODE.EDIT)
            {
                PurcInqmst.MdfBy = Liabrary.GlobalVars.gnUserID;
                PurcInqmst.MdfDate = System.DateTime.Now;
            }
            #endregion
            // A PurcInqId of 0 is treated as a new record, and any other value as an existing one
            // to edit.
            if (PurcInqmst.PurcInqId != 0)
            {
                PurcInqmstService.Edit(PurcInqmst);
            }
            else
            {
                PurcInqmstService.Create(PurcInqmst);
                // nSearchId takes whatever PurcInqId holds once Create has returned.
                nSearchId = PurcInqmst.PurcInqId.ToInt32();
            }
            // The print prompt appears only when lPrintAlert is set, and Yes is the default
            // button.
            if ((lPrintAlert) && (MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
            {
                CallPrint(sender);
            }
            // FillViewTable runs after every save, whatever was answered to the print prompt.
            FillViewTable();
        }
        #endregion void frmPurcInquiryMst_SaveAfter_Click(object sender, CancelEventArgs e)
        #region void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        /// <summary>
        /// Asks before a line is removed. No is the default button, and answering No cancels the
        /// deletion.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // With a current line, the grid's own removal is cancelled. The line is deleted
                // through the service and then taken out of bindingSourceDet, so the row
                // disappears through the binding.
                if (((BindingSource)bindingSourceDet).Current != null)
                {
                    e.Cancel = true;
                    #region Delete Data 
                    e.Cancel = true;
                    PurcInqmstService.DeletePurcInqDet(((Transaction.Models.PurcInqMst.PurcInqDet)bindingSourceDet.Current));
                    #endregion
                    bindingSourceDet.RemoveCurrent();
                    // Totals are refreshed only when rows remain. CalcCurrAmt is not called here,
                    // so the currency amount keeps its value until the next cell validation.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                // When Yes was chosen but there was no current line, e.Cancel is never set and the
                // grid removes the row itself.
                e.Cancel = true;
            }
        }
        #endregion void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
    }
}

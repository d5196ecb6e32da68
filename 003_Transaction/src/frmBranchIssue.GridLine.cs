/*
 * Recalculates one line of a branch stock issue each time a cell in the item grid passes
 * validation. Values are read from the grid's current row. Results are written either to grid
 * cells or to the IssueDet object that bindingSourceDet exposes as its current item. The handler
 * first fills defaults for the row and then derives net pieces. It runs the configured column
 * formulas, then the amount from the rate basis, then three chained discounts and the taxes. It
 * ends with the gross amount. Row totals and footer totals are refreshed only after this
 * calculation has run twice.
 */
using System;
using System.Windows.Forms;

using Liabrary;

using System.Linq;
using System.Data;
using Transaction.Models.IssueMst;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
    public partial class frmBranchIssue : frmNavigation
    {
        /// <summary>
        /// Handles CellValidated for grdPurc. Every later step assumes a current detail item, a
        /// current row and a current cell, so those are checked first.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Returns at once while the Save or Cancel navigator button is checked. Validation
            // that fires while an edit is being committed or abandoned then changes nothing.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked) { return; }
            // Calculation happens only while the form is in an add or edit mode (nAddEditMode not
            // 0) and a detail item is selected.
            if (this.bindingSourceDet.Current == null || nAddEditMode == 0) { return; }
            if (this.grdPurc.CurrentRow == null) { return; }
            // Despite its name, RowIndex holds the current cell's column index. The duplicate-item
            // check below uses it that way.
            int RowIndex = grdPurc.CurrentCell.ColumnIndex;

            // A read-only current cell whose validated column is the item id or item code column
            // leads to a cboGridItemUpdate(0) call before anything else is worked out.
            if (this.grdPurc.CurrentCell.ReadOnly)
            {
                if (this.grdPurc.Columns[e.ColumnIndex].Name == this.ColItemId.Name || this.grdPurc.Columns[e.ColumnIndex].Name == this.ColItemCode.Name)
                {
                    this.cboGridItemUpdate(0);
                }
            }

            // The duplicate check runs only when lSameItemAlert is set, the current column is the
            // item column and the grid has more than one row. It looks for another row, excluding
            // the current one, that carries the same item id. It only shows a message and does not
            // clear or block the entry.
            if (lSameItemAlert && this.grdPurc.Columns[RowIndex].Name == this.ColItemId.Name && this.grdPurc.Rows.Count > 1)
            { 
            int nCurRow = this.grdPurc.CurrentRow.Index;
            int nItemId = this.grdPurc.CurrentCell.Value.ToInt32();
            System.Windows.Forms.DataGridViewRow row = this.grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[this.ColItemId.Name].Value.ToInt32() == nItemId && p.Index != nCurRow).FirstOrDefault();
                if (row != null)
                {
                    MessageBox.Show("This Item already In current transaction", "Alert Message!");
                }
           }

            // Because && binds tighter than ||, this reads as (read-only cell in an
            // AarkComboColumn) or (any cell currently in edit mode). All of the recalculation lies
            // inside this block.
            if (this.grdPurc.CurrentCell.ReadOnly && this.grdPurc.CurrentCell.OwningColumn.GetType() == typeof(AarkComboColumn) || this.grdPurc.IsCurrentCellInEditMode)
            {
                // When an item is chosen and the rate basis cell is blank, the cell gets the
                // header text of the column named by m_DefRateAppName. This happens only if that
                // name is not empty.
                if (this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32() > 0 && this.grdPurc.CurrentRow.Cells[this.ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && this.grdPurc.m_DefRateAppName != "")
                {
                    this.grdPurc.CurrentRow.Cells[this.ColRateApp.Name].Value = this.grdPurc.Columns[this.grdPurc.m_DefRateAppName].HeaderText;
                }
                // A serial number is given only while it is still 0, and it is the row's position
                // counted from 1. The first row gets 1, and a number already set is never
                // renumbered.
                if (this.grdPurc.CurrentRow.Cells[this.ColSrNo.Name].Value.ToInt32() == 0)
                {
                    this.grdPurc.CurrentRow.Cells[this.ColSrNo.Name].Value = this.grdPurc.CurrentRow.Index + 1;
                }

                #region NetPcs

                // Item conversion factors: pieces per case (NetPcs), pieces per box and boxes per
                // case. They stay 0 when no item is chosen or the item is not found in the combo
                // list.
                double nNetPcs = 0;
                double nPcsPerBox = 0;
                double nBoxPerCase = 0;
                if (this.grdPurc.CurrentRow != null && this.grdPurc.Columns.Count > 0 && this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32() > 0)
                {
                    int nItemId = this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32();
                    DataGridViewComboBoxCell cbo = this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView v = null;
                    try
                    {
                        // SingleOrDefault throws when the combo list holds more than one row with
                        // this ItemId. The catch then falls back to the first match, so duplicate
                        // list rows still give a result.
                        v = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        v = cbo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                    }
                    if (v != null)
                    {
                        nNetPcs = v["NetPcs"].ToDouble();
                        nPcsPerBox = v["PcsPerBox"].ToDouble();
                        nBoxPerCase = v["BoxPerCase"].ToDouble();
                    }
                }

                // Holds the name of the column being validated. The net-pieces step and every
                // discount and tax step below use it to decide which value was typed and which
                // must be derived.
                string sCurrCell = "";
                if (this.grdPurc.CurrentCell != null)
                {
                    sCurrCell = this.grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Net pieces are rebuilt only when the NetPcs column is visible and the edited
                // column is the case, item code, item, box or pieces column. Edits to other
                // columns leave the stored net pieces as they are.
                if (sCurrCell != "" && this.ColNetPcs.Visible)
                {
                    if (sCurrCell == this.colPCase.Name || sCurrCell == this.ColItemCode.Name || sCurrCell == this.ColItemId.Name || sCurrCell == this.ColBox.Name ||
                        sCurrCell == this.ColPcs.Name)
                    {
                        double npCase = this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble();
                        double nBox = this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble();
                        double nPcs = this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble();
                        // Everything is converted to pieces. For example, with 24 pieces per case,
                        // 6 per box, 2 cases, 3 boxes and 5 loose pieces, the result is 24×2 + 6×3
                        // + 5 = 71.
                        this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value = System.Math.Round((nNetPcs * npCase) + (nPcsPerBox * nBox) + nPcs, 2);
                    }
                }

                #endregion
                // The body runs exactly twice. Values written on the first pass, such as formula
                // columns, amount and discounts, are then present when the second pass reads them
                // again.
                int nround = 0;
                do
                {
                    #region Formula
                    // Each entry in aFormulas names a target column in Item1 and an expression in
                    // Item3. In the expression, other values are written as #name# placeholders.
                    foreach (var vFormulas in this.aFormulas)
                    {
                        string s = vFormulas.Item3.Trim();
                        // Placeholders are resolved one at a time until none are left. A name
                        // starting with "txt" is read from a form text box, and any other name
                        // from the current row's cell of that name. Each value is written with six
                        // decimal places.
                        while (true)
                        {
                            string ss = s.Between("#", "#").Trim();
                            if (ss == "")
                            {
                                break;
                            }
                            string sv = "";
                            if (ss.Left(3) == "txt")
                            {
                                sv = ((AarkTextBox)this.Controls[ss]).Text.ToDouble().ToString("0.000000");
                            }
                            else
                            {
                                sv = this.grdPurc.CurrentRow.Cells[ss].Value.ToDouble().ToString("0.000000");
                            }
                            s = s.Replace("#" + ss + "#", sv);
                        }
                        // The substituted expression goes to BaseClass.Evaluate. Its result,
                        // converted to a double, is stored in the target column whatever that
                        // column's display format is.
                        if (this.grdPurc.Columns[vFormulas.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            double n = BaseClass.Evaluate(s, false).ToDouble();
                            this.grdPurc.CurrentRow.Cells[vFormulas.Item1].Value = n;
                        }
                        else
                        {
                            double n = BaseClass.Evaluate(s, false).ToDouble();
                            this.grdPurc.CurrentRow.Cells[vFormulas.Item1].Value = n;
                        }
                    }
                    #endregion
                    // Finds the rate basis entry whose RateApp text matches the row's rate basis
                    // cell, ignoring case and surrounding spaces. Its FldName says which quantity
                    // column the rate is priced on. When nothing matches, the amount cell is left
                    // as it was.
                    DataGridViewComboBoxCell cboRateApp = this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColRateApp.Name] as DataGridViewComboBoxCell;
                    DataRowView v1 = cboRateApp.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColRateApp.Name].Value.Tostring().Trim().ToUpper()).SingleOrDefault();
                    double nRateDiff = 0;
                    if (v1 != null)
                    {
                        string sFldName = v1["FldName"].Tostring().Trim().ToUpper();
                        double ncaseConv = 1;
                        double nRate = this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble();
                        // Priced per case, the amount is cases × rate. If net pieces are shown and
                        // known, a per-piece price is used instead. For example, a rate of 240
                        // with 24 pieces per case and 71 net pieces gives 240/24 × 71 = 710.
                        if (sFldName == this.colPCase.Name.ToUpper())
                        {
                            this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble() / ncaseConv) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
                            if (this.ColNetPcs.Visible && this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble() > 0 && nNetPcs > 0)
                            {
                                this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((nRate / nNetPcs) * this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (sFldName == this.ColBox.Name.ToUpper())
                        {
                            this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble() / ncaseConv) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
                            if (this.ColNetPcs.Visible && this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble() > 0 && nPcsPerBox > 0)
                            {
                                this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((nRate / nPcsPerBox) * this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (sFldName == this.ColPcs.Name.ToUpper())
                        {
                            this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() / ncaseConv) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
                        }
                        else if (sFldName == this.ColNetPcs.Name.ToUpper() && this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble() > 0)
                        {
                            this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = System.Math.Round((this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble() / ncaseConv) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
                        }
                    }

                    // From here on nAmt is the amount before discounts, copied to the detail item.
                    // The percentage and amount fields that follow are written to the detail item
                    // and not to the grid cells.
                    double nAmt = this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble();
                    ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Amt = nAmt;
                    #region Discount
                    // The main discount works in either direction. If the discount amount column
                    // was edited, the percentage is derived from it (100 on 1000 gives 10).
                    // Otherwise the amount is derived from the percentage (10% of 1000 gives 100).
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColDiscAmt.Name)
                    {
                        double ndAmt = this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble();
                        if (ndAmt > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscPer = System.Math.Round((ndAmt * 100) / nAmt, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double ndPer = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColDiscPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && ndPer > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt = System.Math.Round(nAmt * ndPer / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }
                    // The second discount applies to the amount left after the main discount. For
                    // example, 5% of (1000 − 100) gives 45. A typed Disc1Amt is turned back into a
                    // percentage of that same base. If neither a percentage (nor its edit) nor an
                    // edited amount is present, Disc1Amt keeps its value.
                    double nDisc1Per = this.grdPurc.CurrentRow.Cells[this.ColDisc1Per.Name].Value.ToDouble();
                    double nDisc1Amt = this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble();
                    if ((nDisc1Per > 0 || this.grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Per.Name) && this.grdPurc.CurrentCell.OwningColumn.Name != ColDisc1Amt.Name)
                    {
                        if (nAmt > 0 && nDisc1Per > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt = System.Math.Round((nAmt - ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble()) * nDisc1Per / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }
                    else if (nDisc1Amt > 0 && this.grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        if (nDisc1Amt > 0 && nAmt != ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble())
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Per = System.Math.Round((nDisc1Amt * 100) / (nAmt - ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble()), 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    // The third discount applies to what is left after the first two. For example,
                    // 2% of (1000 − 100 − 45) gives 17.10. It follows the same
                    // amount-or-percentage rule.
                    double nDisc2Per = this.grdPurc.CurrentRow.Cells[this.ColDisc2Per.Name].Value.ToDouble();
                    double nDisc2Amt = this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble();
                    if ((nDisc2Per > 0 || this.grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Per.Name) && this.grdPurc.CurrentCell.OwningColumn.Name != ColDisc2Amt.Name)
                    {
                        if (nAmt > 0 && nDisc2Per > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc2Amt = System.Math.Round((nAmt - (((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble())) * nDisc2Per / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc2Amt = 0;
                        }
                    }
                    else if (nDisc2Amt > 0 && this.grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        if (nDisc2Amt > 0 && nAmt != (((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble()))
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc2Per = System.Math.Round((nDisc2Amt * 100) / (nAmt - (((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble())), 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc2Per = 0;
                        }
                    }
                    // Net taxable amount after all three discounts. Continuing the example, 1000 −
                    // (100 + 45 + 17.10) = 837.90.
                    nAmt = System.Math.Round(nAmt - (((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble() + ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).Disc2Amt.ToDouble()), 2);
                    
                    #endregion
                    #region Gst, cess, vat, SGst, IGst, CGst
                    // In inclusive mode the net amount already contains tax, so VAT and cess are
                    // taken out first and then any GST. For example, with 5% VAT and 1% cess the
                    // divisor is 1.06, and 1060 / 1.06 gives 1000. A GST total of 18% then divides
                    // by 1.18.
                    if (lInclusiveVat && nAmt > 0)
                    {
                        double vDisc = (100 + this.grdPurc.CurrentRow.Cells[this.ColVatPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCessPer.Name].Value.ToDouble()) / 100;
                        nAmt = System.Math.Round(nAmt / vDisc, 2);
                        if (this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble() > 0)
                        {
                            vDisc = (100 + this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble()) / 100;
                            nAmt = System.Math.Round(nAmt / vDisc, 2);
                            nRateDiff = System.Math.Round(nRateDiff / vDisc, 2);
                        }
                    }
                    // VAT follows the same two-way rule as the discounts. An edited VAT amount
                    // gives a percentage of the taxable amount, and otherwise the percentage gives
                    // the amount, for example 5% of 1000 = 50. Missing or zero inputs set the
                    // derived field to 0.
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColVatAmt.Name)
                    {
                        double nvAmt = this.grdPurc.CurrentRow.Cells[this.ColVatAmt.Name].Value.ToDouble();
                        if (nvAmt > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).VatPer = System.Math.Round(nvAmt * 100 / nAmt, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).VatPer = 0;
                        }
                    }
                    else
                    {
                        double nVatPer = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColVatPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && nVatPer > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).VatAmt = System.Math.Round(nAmt * nVatPer / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).VatAmt = 0;
                        }
                    }
                    // Cess is worked out the same way as VAT, on the same taxable amount and with
                    // two-decimal percentages.
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColCessAmt.Name)
                    {
                        double ncAmt = this.grdPurc.CurrentRow.Cells[this.ColCessAmt.Name].Value.ToDouble();
                        if (ncAmt > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CessPer = System.Math.Round(ncAmt * 100 / nAmt, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CessPer = 0;
                        }
                    }
                    else
                    {
                        double nCessPer = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColCessPer.Name].Value.ToDouble(), 2);
                        if (nAmt > 0 && nCessPer > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CessAmt = System.Math.Round(nAmt * nCessPer / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CessAmt = 0;
                        }
                    }
                    // SGST, CGST and IGST each follow the same pattern on the same taxable amount.
                    // Their percentages are kept to three decimals, while tax amounts are rounded
                    // to two.
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColSGstAmt.Name)
                    {
                        double nAmt1 = this.grdPurc.CurrentRow.Cells[this.ColSGstAmt.Name].Value.ToDouble();
                        if (nAmt1 > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).SGstPer = System.Math.Round(nAmt1 * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double Per1 = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && Per1 > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).SGstAmt = System.Math.Round(nAmt * Per1 / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).SGstAmt = 0;
                        }
                    }
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColCGstAmt.Name)
                    {
                        double nAmt1 = this.grdPurc.CurrentRow.Cells[this.ColCGstAmt.Name].Value.ToDouble();
                        if (nAmt1 > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CGstPer = System.Math.Round(nAmt1 * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nCGstPer = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && nCGstPer > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CGstAmt = System.Math.Round(nAmt * nCGstPer / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).CGstAmt = 0;
                        }
                    }
                    if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColIGstAmt.Name)
                    {
                        double nAmt1 = this.grdPurc.CurrentRow.Cells[this.ColIGstAmt.Name].Value.ToDouble();
                        if (nAmt1 > 0 && nAmt > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).IGstPer = System.Math.Round(nAmt1 * 100 / nAmt, 3);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nIGstPer = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble(), 3);
                        if (nAmt > 0 && nIGstPer > 0)
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).IGstAmt = System.Math.Round(nAmt * nIGstPer / 100, 2);
                        }
                        else
                        {
                            ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).IGstAmt = 0;
                        }
                    }

                    // The same taxable amount is stored as the base for both VAT and GST, in the
                    // grid and on the detail item.
                    this.grdPurc.CurrentRow.Cells[this.ColVatGAmt.Name].Value = nAmt;
                    ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).VatGAmt = nAmt;

                    this.grdPurc.CurrentRow.Cells[this.ColGstGAmt.Name].Value = nAmt;
                    ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).GstGAmt = nAmt;

                    // The gross amount is rebuilt from grid cells and not from nAmt. In inclusive
                    // mode it is amount minus the three discounts, since tax is already inside. In
                    // exclusive mode all VAT, cess and GST amounts are added as well, for example
                    // 1000 − 162.10 + 150.88 tax = 988.78.
                    double nGAmt = 0;
                    if (lInclusiveVat)
                    {
                        nGAmt = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        nGAmt = System.Math.Round(this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColVatAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCessAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColSGstAmt.Name].Value.ToDouble() +
                            this.grdPurc.CurrentRow.Cells[this.ColCGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }

                    this.grdPurc.CurrentRow.Cells[this.ColGAmt.Name].Value = nGAmt;
                    ((Models.IssueMst.IssueDet)this.bindingSourceDet.Current).GAmt = nGAmt;
                    #endregion
                } while (++nround < 2);


                // Runs once, after both passes have settled the row: UpdateValues is called first,
                // then CallFooterTotal.
                this.UpdateValues();
                this.CallFooterTotal();
            }
        }
    }
}

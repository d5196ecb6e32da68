/*
 * Handles validation of a cell in the receipt detail grid. When a user edit is committed, it
 * recomputes the whole current line and writes the results both to the grid cells and to the bound
 * RcvdDet row object. The work runs in a fixed order. First it fills defaults and looks up the
 * item's packing sizes from the item combo. Then it derives net pieces, applies the configured
 * column formulas, and sets the amount from the rate-applies choice. After that it cascades the
 * discounts, computes VAT, cess and GST on the discounted amount, and sums the gross amount. The
 * line is recomputed twice before the document-level totals run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Transaction.Models.RcvdMst;
using System.ComponentModel;
using Liabrary;
namespace Transaction
{
    public partial class frmBranchRec : frmNavigation
    {
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Validation fires while the navigator's Save or Cancel button is in its checked
            // state. In that state the handler does nothing, so recalculation never overwrites
            // values that a save or cancel is working on.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            // With no current detail object there is nothing to cast to RcvdDet later. In Fill
            // mode the rows are being loaded, not edited, so the loaded values are left untouched.
            if (bindingSourceDet.Current == null || nAddEditMode == (int)EnumTransMode.Fill) return;
            if (grdPurc.CurrentRow == null) return;
            var nCol = grdPurc.CurrentCell.ColumnIndex;
            // A read-only item id or item code cell cannot enter edit mode. Because of that,
            // cboGridItemUpdate(0) is called directly here whenever one of those cells is
            // validated.
            if (grdPurc.CurrentCell.ReadOnly)
            {
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate(0);
                }
            }
            // This only warns. The row is kept and the calculation below still runs. The check
            // runs only when the same-item alert is switched on, the item column was validated,
            // and the grid holds more than one row.
            if (lSameItemAlert && grdPurc.Columns[nCol].Name == ColItemId.Name && grdPurc.Rows.Count > 1)
            {
                var nCurRow = grdPurc.CurrentRow.Index;
                var nItemId = grdPurc.CurrentCell.Value.ToInt32();
                // The current row is excluded by index, so a row never matches itself. Any other
                // row holding the same ItemId counts as a repeat.
                var oSameRow = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColItemId.Name].Value.ToInt32() == nItemId && p.Index != nCurRow).FirstOrDefault();
                if (oSameRow != null)
                {
                    MessageBox.Show("This Item already In current transaction", "Alert Message!");
                }
            }
            // Recalculation runs only for a real edit. That means the cell is in edit mode, or it
            // is a read-only cell of the grid's custom combo column type, where a value is picked
            // without entering edit mode.
            bool bOk = ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)))|| grdPurc.IsCurrentCellInEditMode;
            if (bOk == true)
            {
                // When an item is set but its rate-applies cell is blank, the cell is filled from
                // the grid's default. The value written is that column's header text, because the
                // rate-applies combo matches on that text later.
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }
                // A zero serial number is replaced by the 1-based row position, so the third row
                // gets 3. A number that is already set is kept.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                }
                int nId;
                double dNetPcs = 0;
                double dPcsBox = 0;
                double dBoxCase = 0;
                int nTag;
                // The packing sizes default to 0. If no item is chosen or the item is not found in
                // the combo, net pieces fall back to the loose pieces alone.
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    nId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                    var oCmb = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView drw = null;
                    try
                    {
                        // SingleOrDefault throws when the combo list holds the same ItemId more
                        // than once. In that case the handler takes the first match instead.
                        drw = oCmb.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nId).SingleOrDefault();
                    }
                    catch (Exception ex)
                    {
                        drw = oCmb.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nId).FirstOrDefault();
                    }
                    if (drw != null)
                    {
                        dNetPcs = drw["NetPcs"].ToDouble();
                        dPcsBox = drw["PcsPerBox"].ToDouble();
                        dBoxCase = drw["BoxPerCase"].ToDouble();
                    }
                }
                string fldName = "";
                if (grdPurc.CurrentCell != null)
                {
                    fldName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Net pieces are recomputed only while the net pieces column is visible. The edit
                // must also be in a case, box, piece or item column, since only those change the
                // count.
                if (fldName != "" && ColNetPcs.Visible==true)
                {
                    if (fldName == colPCase.Name || fldName == ColItemCode.Name || fldName == ColItemId.Name || fldName == ColBox.Name || fldName == ColPcs.Name)
                    {
                        var pCase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        var box = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        var pcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        // Net pieces are cases times the item's NetPcs, plus boxes times
                        // PcsPerBox, plus loose pieces. For example, with NetPcs 12, PcsPerBox 6,
                        // 2 cases, 1 box and 3 pieces: 24 + 6 + 3 = 33.
                        grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(((dNetPcs * pCase) + (dPcsBox * box) + pcs),2);
                    }
                }
                nTag = 0;
                // The body runs exactly twice. The second pass starts from the cells and the bound
                // row as the first pass left them. Formulas and totals that read values produced
                // later in the body therefore see the updated figures.
                do
                {

                    // Each formula's Item1 names the target column and Item3 holds expression text
                    // with #tag# placeholders. The formulas are applied in list order, so a later
                    // formula can read a cell that an earlier one just wrote.
                    foreach (var aFormula in aFormulas)
                    {
                        string sText = aFormula.Item3.Trim();

                        // Placeholders are replaced one at a time until none is left. Every
                        // occurrence of a tag is replaced at once, so a repeated tag needs only
                        // one lookup.
                        while (true)
                        {
                            string sTag1 = sText.Between("#", "#").Trim();
                            if (sTag1 == "")
                            {
                                break;
                            }
                            string sTagText = "";
                            // A tag starting with txt is read from the form text box of that name.
                            // Any other tag is read from the current row's cell of that name. Both
                            // are written with six decimals, so a Pcs cell holding 3 turns
                            // "#ColPcs#*2" into "3.000000*2".
                            if (sTag1.Left(3) == "txt")
                            {
                                sTagText = ((ZalverioTextBox)Controls[sTag1]).Text.ToDouble().ToString("0.000000");
                            }
                            else
                            {
                                sTagText = grdPurc.CurrentRow.Cells[sTag1].Value.ToDouble().ToString("0.000000");
                            }
                            sText = sText.Replace("#" + sTag1 + "#", sTagText);
                        }

                        if (grdPurc.Columns[aFormula.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            // BaseClass.Evaluate receives the fully substituted text. The result
                            // is converted to double before it is stored in the target cell.
                            var nResult = BaseClass.Evaluate(sText).ToDouble();
                            grdPurc.CurrentRow.Cells[aFormula.Item1].Value = nResult;
                        }
                        else
                        {
                            var dResult = BaseClass.Evaluate(sText).ToDouble();
                            grdPurc.CurrentRow.Cells[aFormula.Item1].Value = dResult;
                        }

                    }




                    // The rate-applies text is matched without regard to case against the combo's
                    // RateApp entries. The matched entry's FldName says which quantity column the
                    // rate is charged on.
                    string rateApp = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                    var vComboBox = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    var vResult11 = vComboBox.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == rateApp.ToUpper()).SingleOrDefault();
                    double amt1 = 0;
                    double dGrossAmt = 0;
                    // If no rate-applies entry matches, the amount cell keeps its earlier value.
                    // The rest of the line is still computed from that value.
                    if (vResult11 != null)
                    {
                        string fldName1 = vResult11["FldName"].Tostring().Trim().ToUpper();
                        double pcs1 = 1;
                        double rate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                        if (fldName1 == colPCase.Name.ToUpper())
                        {
                            // For a rate per case, the amount is cases times rate. When net pieces
                            // are known, the rate is spread per piece instead. With rate 120,
                            // NetPcs 12 and 33 net pieces: 120 / 12 * 33 = 330.
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / pcs1) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            if (ColNetPcs.Visible == true && grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() > 0 && dNetPcs > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(rate / dNetPcs * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (fldName1 == ColBox.Name.ToUpper())
                        {
                            // For a rate per box, the amount is boxes times rate. With net pieces
                            // shown and positive, the rate is spread over PcsPerBox and charged on
                            // net pieces. With rate 60, PcsPerBox 6 and 33 pieces: 10 * 33 = 330.
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / pcs1) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                            if (ColNetPcs.Visible == true && grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() > 0 && dPcsBox > 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(rate / dPcsBox * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble(), 2);
                            }
                        }
                        else if (fldName1 == ColPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / pcs1) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                        else if (fldName1 == ColNetPcs.Name.ToUpper() )
                        {
                            // A rate on net pieces changes the amount only when net pieces are
                            // above zero. Otherwise the amount keeps its value.
                            if (grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() > 0) grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round((grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / pcs1) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                        }
                    }
                    // Later steps read the amount back from the cell, not from a local value. This
                    // means a hand-entered amount is used as it stands when no rate rule applied.
                    amt1 = grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Amt = amt1;
                    // discount
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        var dDiscamt = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                        if (dDiscamt > 0 && amt1 > 0) ((RcvdDet)bindingSourceDet.Current).DiscPer = Math.Round((dDiscamt * 100) / amt1, 2); else ((RcvdDet)bindingSourceDet.Current).DiscPer = 0;
                    }
                    else
                    {
                        var dDiscper = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(),2);
                        if (amt1 > 0 && dDiscper > 0) ((RcvdDet)bindingSourceDet.Current).DiscAmt = Math.Round(((amt1 * dDiscper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).DiscAmt = 0;
                    }
                    var dDisc1Per = grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble();
                    var dDisc1Amt = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                    // The second discount applies to the amount left after the first. With amount
                    // 1000, first discount 100 and 5%, it is 5% of 900 = 45. When both fields are
                    // zero and the percent was not edited, neither branch runs and the stored
                    // values are kept.
                    if ((dDisc1Per > 0 || grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Per.Name) && grdPurc.CurrentCell.OwningColumn.Name != ColDisc1Amt.Name)
                    {
                        if (amt1 > 0 && dDisc1Per > 0) ((RcvdDet)bindingSourceDet.Current).Disc1Amt = Math.Round(((amt1 - ((RcvdDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * dDisc1Per) / 100, 2); else ((RcvdDet)bindingSourceDet.Current).Disc1Amt = 0;
                    }
                    else if (dDisc1Amt > 0 && grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        if (dDisc1Amt > 0) ((RcvdDet)bindingSourceDet.Current).Disc1Per = Math.Round((dDisc1Amt * 100) / (amt1 - ((RcvdDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 2); else ((RcvdDet)bindingSourceDet.Current).Disc1Per = 0;
                    }
                    var dDisc2Per = grdPurc.CurrentRow.Cells[ColDisc2Per.Name].Value.ToDouble();
                    var dDisc2Amt = grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble();
                    // The third discount applies to the amount left after the first two.
                    // Continuing the example, 2% of (1000 - 100 - 45) = 17.1, leaving 837.9 as the
                    // taxable amount.
                    if ((dDisc2Per > 0 || grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Per.Name) && grdPurc.CurrentCell.OwningColumn.Name != ColDisc2Amt.Name)
                    {
                        if (amt1 > 0 && dDisc2Per > 0) ((RcvdDet)bindingSourceDet.Current).Disc2Amt = Math.Round(((amt1 - (((RcvdDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((RcvdDet)bindingSourceDet.Current).Disc1Amt.ToDouble())) * dDisc2Per) / 100, 2); else ((RcvdDet)bindingSourceDet.Current).Disc2Amt = 0;
                    }
                    else if (dDisc2Amt > 0 && grdPurc.CurrentCell.OwningColumn.Name == ColDisc2Amt.Name)
                    {
                        if (dDisc2Amt > 0) ((RcvdDet)bindingSourceDet.Current).Disc2Per = Math.Round((dDisc2Amt * 100) / (amt1 - (((RcvdDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((RcvdDet)bindingSourceDet.Current).Disc1Amt.ToDouble())), 2); else ((RcvdDet)bindingSourceDet.Current).Disc2Per = 0;
                    }


                    //discount
                    //vat

                    amt1 = Math.Round(amt1 - (((RcvdDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((RcvdDet)bindingSourceDet.Current).Disc1Amt.ToDouble() + ((RcvdDet)bindingSourceDet.Current).Disc2Amt.ToDouble()), 2);
                    // With inclusive VAT, the discounted amount already contains the taxes, so
                    // they are divided out. First VAT plus cess is removed: 5% and 1% give a
                    // factor of 1.06, so 1060 becomes 1000. Then the GST factor is removed if any
                    // GST rate is set.
                    if (lInclusiveVat == true && amt1 > 0)
                    {
                        double iResult = (100 + grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble()+grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble())/100;
                        amt1 = Math.Round(amt1 / iResult, 2);
                        if (grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble()+grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble()+grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()> 0)
                        {
                            iResult = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                            amt1 = Math.Round(amt1 / iResult, 2);
                            dGrossAmt = Math.Round(dGrossAmt / iResult, 2);
                        }

                    }
                    // VAT, cess and the three GST parts all follow the same rule as the discounts.
                    // The edited amount column derives its percentage, and otherwise the amount is
                    // the percentage of the net amount. GST percentages keep three decimals, while
                    // VAT and cess keep two.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                    {
                        var dVatamt = grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble();
                        if (dVatamt > 0) ((RcvdDet)bindingSourceDet.Current).VatPer = Math.Round((dVatamt * 100) / amt1, 2); else ((RcvdDet)bindingSourceDet.Current).VatPer = 0;
                    }
                    else
                    {
                        var dVatper = Math.Round(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble(),2);
                        // The tax amount is taken only on a positive net amount with a positive
                        // rate. Otherwise it is set to zero. For example, 5% of 1000 gives 50.
                        if (amt1 > 0 && dVatper > 0) ((RcvdDet)bindingSourceDet.Current).VatAmt = Math.Round(((amt1 * dVatper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).VatAmt = 0;
                    }

                    //vat

                    //Cess
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name)
                    {
                        var dCessamt = grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble();
                        if (dCessamt > 0) ((RcvdDet)bindingSourceDet.Current).CessPer = Math.Round((dCessamt * 100) / amt1, 2); else ((RcvdDet)bindingSourceDet.Current).CessPer = 0;
                    }
                    else
                    {
                        var dCessper = Math.Round(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble(),2);
                        if (amt1 > 0 && dCessper > 0) ((RcvdDet)bindingSourceDet.Current).CessAmt = Math.Round(((amt1 * dCessper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).CessAmt = 0;
                    }
                    //Cess

                    //SGst
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        var dSGstamt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (dSGstamt > 0) ((RcvdDet)bindingSourceDet.Current).SGstPer = Math.Round((dSGstamt * 100) / amt1, 3); else ((RcvdDet)bindingSourceDet.Current).SGstPer = 0;
                    }
                    else
                    {
                        var dSGstper = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(),3);
                        if (amt1 > 0 && dSGstper > 0) ((RcvdDet)bindingSourceDet.Current).SGstAmt = Math.Round(((amt1 * dSGstper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).SGstAmt = 0;
                    }
                    //SGst

                    //CGst
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        var dCGstamt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (dCGstamt > 0) ((RcvdDet)bindingSourceDet.Current).CGstPer = Math.Round((dCGstamt * 100) / amt1, 3); else ((RcvdDet)bindingSourceDet.Current).CGstPer = 0;
                    }
                    else
                    {
                        var dCGstper = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(),3);
                        if (amt1 > 0 && dCGstper > 0) ((RcvdDet)bindingSourceDet.Current).CGstAmt = Math.Round(((amt1 * dCGstper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).CGstAmt = 0;
                    }
                    //CGst

                    //IGst
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        var dIGstamt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (dIGstamt > 0) ((RcvdDet)bindingSourceDet.Current).IGstPer = Math.Round((dIGstamt * 100) / amt1, 3); else ((RcvdDet)bindingSourceDet.Current).IGstPer = 0;
                    }
                    else
                    {
                        var dIGstper = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(),3);
                        if (amt1 > 0 && dIGstper > 0) ((RcvdDet)bindingSourceDet.Current).IGstAmt = Math.Round(((amt1 * dIGstper) / 100), 2); else ((RcvdDet)bindingSourceDet.Current).IGstAmt = 0;
                    }
                    //IGst
                    // Final
                    grdPurc.CurrentRow.Cells[ColVatGAmt.Name].Value = amt1;
                    ((RcvdDet)bindingSourceDet.Current).VatGAmt = amt1;
                    // The VAT and GST taxable values are both stored as the net amount after
                    // discounts. With inclusive VAT, that net amount has the taxes already
                    // removed.
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = amt1;
                    ((RcvdDet)bindingSourceDet.Current).GstGAmt = amt1;
                    var dResult4 = 0.0;
                    // With inclusive VAT, the taxes are already inside the amount, so the gross
                    // amount is the amount less the three discounts. With exclusive VAT, the tax
                    // amounts are added on top. For example, 1000 - 162.1 + 50 gives 887.9.
                    if (lInclusiveVat == true)
                    {
                        dResult4 = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        dResult4 = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble()
                            + grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble()
                            + grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble()
                            + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble()
                            + grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble()
                            + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble()
                            - grdPurc.CurrentRow.Cells[ColDisc2Amt.Name].Value.ToDouble(), 2);
                    }

                    // The gross amount is read from cells that the first pass may have updated.
                    // This is one reason the body runs a second time.
                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = dResult4;
                    ((RcvdDet)bindingSourceDet.Current).GAmt = dResult4;
                    nTag += 1;
                } while (nTag < 2);
                // Both calls run once, after the two passes. They therefore see the line's final
                // values before the footer totals are refreshed.
                UpdateValues();
                CallFooterTotal();
            }
        }

       



    }
}

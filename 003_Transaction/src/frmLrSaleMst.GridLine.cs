/*
 * Recalculates one sales line whenever a cell in the item grid is validated. The steps run in a
 * fixed order: fill in the rate basis and serial number, compute the gross amount, set scheme free
 * pieces, apply the two discounts, then the VAT, cess and GST figures. Each figure is worked out
 * on the net amount left after both discounts. The results are written to the current SaleDet
 * behind bindingSourceDet, which the grid row shows. After that, the line total is rebuilt from
 * the row's cells, user formulas from aFormulas are run over the row, and UpdateValues and
 * CallFooterTotal refresh the form's totals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmLrSaleMst : frmNavigation
    {
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            // No recalculation happens while the Save or Cancel navigator button is checked, or
            // while the form is in Disable mode.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                    ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            { return; }
            if (nAddEditMode == (int)enumFormMode.Disable) { return; }
            // The work runs only when e is null, the current cell is read-only, or a cell other
            // than the item column is being edited. In every other case the handler does nothing.
            if(e== null || grdPurc.CurrentCell.ReadOnly || ((grdPurc.IsCurrentCellInEditMode) && grdPurc.CurrentCell.OwningColumn.Name != ColItemId.Name))
            {
                // If an item is chosen but the rate basis is blank, the basis is set to the header
                // text of the grid's default rate column. It is set on both the cell and the bound
                // SaleDet, so the two stay in step.
                if(grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32()>0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    
                    ((SaleDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;                    
                }

                // A row with no serial number gets its 1-based position, so the third row gets 3.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index+1;
                }
                                
                // The basis text is matched against the combo's item list, trimmed and ignoring
                // case. SingleOrDefault throws if two entries share the same RateApp name, so
                // those names must be unique.
                string RateApp = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                DataGridViewComboBoxCell combo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                DataRowView data = (from DataRowView p in combo.Items
                                    where p.Row["RateApp"].Tostring().Trim().ToUpper() == RateApp.ToUpper()
                                    select p).SingleOrDefault();
                // The matched entry's FldName tells which column the rate is applied to. The
                // column value is multiplied by Rate, then rounded to 2 places.
                // For example, 12 pieces at rate 45.5 give 546. If nothing matches, colAmt keeps
                // its current value.
                if (data != null)
                {
                    string FldName = data["FldName"].Tostring().Trim().ToUpper();
                    if (FldName == colAmt.Name.ToUpper())
                    {
                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToInt32() * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(),2);
                    }
                    else if (FldName == ColPcs.Name.ToUpper())
                    {
                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToInt32() * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                    }
                    else if (FldName == ColQty.Name.ToUpper())
                    {
                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColQty.Name].Value.ToDouble() * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                    }
                    else if (FldName == ColWt.Name.ToUpper())
                    {
                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Math.Round(grdPurc.CurrentRow.Cells[ColWt.Name].Value.ToDouble() * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble(), 2);
                    }
                }

                // Amt starts as the gross line amount read back from the cell just set, and every
                // later step works from it.
                double Amt = (grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble());

                // Free pieces are only recalculated when the pieces column was edited and the item
                // has a free-pieces scheme. FPcs is Pcs times free per on-sale pieces, floored to
                // a whole number. With a scheme of 2 free per 10, 25 pcs give 5 free and 13 pcs
                // give 2.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name)
                {
                    double ScmFreePcs = ((SaleDet)bindingSourceDet.Current).ScmFreePcs.ToDouble();
                    double ScmOnSalePcs = ((SaleDet)bindingSourceDet.Current).ScmOnSalePcs.ToInt32();
                    double Pcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToInt32();
                    if (ScmFreePcs > 0 && Pcs>0)
                    {
                        double FPcs = Math.Floor(Math.Round(Pcs * ScmFreePcs / ScmOnSalePcs,2)).ToInt32();
                        ((SaleDet)bindingSourceDet.Current).FPcs = FPcs;
                    }
                }
                ((SaleDet)bindingSourceDet.Current).Amt = Amt;


                // The first discount runs in one direction or the other. Editing the amount
                // back-calculates the percent from Amt, while editing anything else derives the
                // amount from the percent. For example, Amt 1000 at 5% gives DiscAmt 50.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                {
                    double Discount = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                    if (Discount != 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscPer = Math.Round(Discount * 100 / Amt, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscPer = 0;
                    }
                }
                else
                {
                    double DiscPer = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(),2);
                    if (Amt != 0 && DiscPer != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscAmt = Math.Round(Amt * DiscPer / 100, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).DiscAmt = 0;
                    }
                }

                // The second discount is charged on the amount left after the first one. With Amt
                // 1000, DiscAmt 50 and Disc1Per 2, Disc1Amt becomes 19. Editing Disc1Amt instead
                // back-calculates Disc1Per on that same 950 base. Editing Disc1Amt to zero leaves
                // Disc1Per untouched.
                double Disc1Per = grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble();
                double Disc1Amt = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                if (grdPurc.CurrentCell.OwningColumn.Name != ColDisc1Amt.Name)
                {
                    if (Amt != 0 && Disc1Per != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).Disc1Amt = Math.Round((Amt - ((SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * Disc1Per / 100, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).Disc1Amt = 0;
                    }
                }
                else if (Disc1Amt != 0 && grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                {
                    if (Disc1Amt != 0 && Amt != ((SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble())
                    {
                        ((SaleDet)bindingSourceDet.Current).Disc1Per = Math.Round(Disc1Amt * 100 / (Amt - ((SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).Disc1Per = 0;
                    }
                }
                // From here on, Amt is the net amount after both discounts, which is 931 in the
                // example, and every tax below is worked out on it.
                Amt = Math.Round(Amt - (((SaleDet)bindingSourceDet.Current).DiscAmt.ToDouble() + ((SaleDet)bindingSourceDet.Current).Disc1Amt.ToDouble()), 2);



                // VAT follows the same two-way rule as the first discount, but on the net amount.
                // Editing VatAmt sets VatPer, and editing anything else sets VatAmt from VatPer.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColVatAmt.Name)
                {
                    double Discount = grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble();
                    if (Discount != 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).VatPer = Math.Round(Discount * 100 / Amt, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).VatPer = 0;
                    }
                }
                else
                {
                    double VatPer = Math.Round(grdPurc.CurrentRow.Cells[ColVatPer.Name].Value.ToDouble(), 2);
                    if (Amt != 0 && VatPer != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).VatAmt = Math.Round(Amt * VatPer / 100, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).VatAmt = 0;
                    }
                }

                // Cess works exactly like VAT, on the same net amount.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColCessAmt.Name)
                {
                    double Discount = grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble();
                    if (Discount != 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CessPer = Math.Round(Discount * 100 / Amt, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CessPer = 0;
                    }
                }
                else
                {
                    double CessPer = Math.Round(grdPurc.CurrentRow.Cells[ColCessPer.Name].Value.ToDouble(), 2);
                    if (Amt != 0 && CessPer != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CessAmt = Math.Round(Amt * CessPer / 100, 2);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CessAmt = 0;
                    }
                }


                // The three GST parts each keep both percent and amount to 3 decimal places, and
                // they react only to positive values. A zero or negative entry clears the other
                // field. With net 931 at SGST 9%, SGstAmt is 83.79.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                {
                    double SGstAmt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                    if (SGstAmt > 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstPer = Math.Round(SGstAmt * 100 / Amt, 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
                    }
                }
                else
                {
                    double SGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 3);
                    if (SGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstAmt = Math.Round(Amt * SGstPer / 100,3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).SGstAmt = 0;
                    }
                }

                // CGST follows the same rule as SGST, on the same net amount.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                {
                    double CGstAmt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                    if (CGstAmt > 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstPer = Math.Round(CGstAmt * 100 / Amt, 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
                    }
                }
                else
                {
                    double CGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 3);
                    if (CGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstAmt = Math.Round(Amt * CGstPer / 100,3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).CGstAmt = 0;
                    }
                }

                // IGST follows the same rule again. Each GST part is set on its own, so the code
                // does not stop SGST, CGST and IGST from being filled together.
                if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                {
                    double IGstAmt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                    if (IGstAmt > 0 && Amt != 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstPer = Math.Round(IGstAmt * 100 / Amt, 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
                    }
                }
                else
                {
                    double IGstPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 3);
                    if (IGstPer > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstAmt = Math.Round(Amt * IGstPer / 100, 3);
                    }
                    else
                    {
                        ((SaleDet)bindingSourceDet.Current).IGstAmt = 0;
                    }
                }


                // The line total is built from the row's cells, not from SaleDet. It takes the
                // gross colAmt, adds the taxes, hire figures and the other added amounts, then
                // subtracts both discounts.
                double GAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColVatAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColTVatAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColHireRate.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColTDiscAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColTDisc1Amt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColAddAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColHireAmt.Name].Value.ToDouble() +
                                            grdPurc.CurrentRow.Cells[ColCessAmt.Name].Value.ToDouble() -
                                            grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble() -
                                            grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble(), 2);
                grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = GAmt;

                ((SaleDet)bindingSourceDet.Current).GAmt = GAmt;
                // The formula list is run twice. A formula that reads a column set by a later
                // formula in the list therefore gets the updated value on the second pass.
                for (int Loop = 0; Loop <= 1; Loop++)
                {
                    foreach (Tuple<string, string, string> tuple in aFormulas)
                    {
                        // Each formula is text with column or control names wrapped in #…#. Every
                        // placeholder is swapped for its value to four decimals, so #Amt# becomes
                        // 1000.0000, and the loop stops once no #…# pair remains.
                        string Formula1 = tuple.Item3.Trim();
                        while (true)
                        {
                            string RawName = Formula1.Between("#", "#");
                            string FieldName = RawName.Trim();
                            if (FieldName == "") { break; }
                            string FieldValue = "";
                            // Names starting with "txt" are read from form controls, and all other
                            // names are read from the current row's cells.
                            if (FieldName.Left(3) == "txt")
                            {
                                FieldValue = ((ZalverioTextBox)Controls[FieldName]).Text.ToDouble().ToString("0.0000");
                            }
                            else
                            { FieldValue = grdPurc.CurrentRow.Cells[FieldName].Value.ToDouble().ToString("0.0000"); }
                            Formula1 = Formula1.Replace("#" + RawName + "#", FieldValue);
                        }
                        // The evaluated result goes into the column named by the tuple's first
                        // item, and both format branches store it as a double.
                        if(grdPurc.Columns[tuple.Item1].DefaultCellStyle.Format.Tostring().Trim()== "N0")
                        {
                            double ResultValue1 = BaseClass.Evaluate(Formula1, false).ToDouble();
                            grdPurc.CurrentRow.Cells[tuple.Item1].Value = ResultValue1;
                        }
                        else
                        {
                            double ResultValue = BaseClass.Evaluate(Formula1, false).ToDouble();
                            grdPurc.CurrentRow.Cells[tuple.Item1].Value = ResultValue;
                        }
                    }
                }

                // Form totals are refreshed only after the line and its formulas are final, so
                // they see the finished values.
                UpdateValues();
                CallFooterTotal();
            }
        }
        #region AddLess
        


        private void txtLessAmt_Validated(object sender, EventArgs e)
        {
            // Nothing is done while Save or Cancel is checked, and the handler has no other steps
            // either.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked ) { return; }
        }

        private void txtAddAmt_Validated(object sender, EventArgs e)
        {
            // This handler uses the same Save/Cancel guard as the less-amount handler and has no
            // other steps.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
        }
        #endregion 

    }
}

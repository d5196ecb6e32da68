/*
 * Handles the sales inquiry form's detail grid, saving, line deletion and customer selection. When
 * a grid cell is validated, the edited line is recalculated in full: net pieces, formula columns,
 * the amount from the rate basis, GST, the two discounts and the gross amount. Each result is
 * written both to the grid cells and to the SaleInqDet behind bindingSourceDet, and then the
 * footer totals are refreshed. Saving stamps the header with the user and time for add or edit
 * mode, creates or updates the record, offers to print and reloads the view. The detail handlers
 * read nAddEditMode and the navigator's Save and Cancel buttons, so they do nothing while a save
 * or cancel is running.
 */
using Liabrary;
using Transaction.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleInqMst;

namespace Transaction
{
    public partial class frmSaleInquiryMst : frmNavigation
    {
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // While Save or Cancel is checked on the navigator, rows are being committed or
            // discarded, so no recalculation should run against them.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // A missing detail object or nAddEditMode 0 means the form is only being viewed, and
            // nothing may be changed.
            if (bindingSourceDet.Current == null || nAddEditMode == 0)
            {
                return;
            }

            if (grdPurc.CurrentRow == null)
                return;
            if (grdPurc.CurrentCell.ReadOnly)
            {
                // A read-only item id or item code cell means the item was picked through the
                // combo, so cboGridItemUpdate syncs the rest of the line to it.
                if (grdPurc.Columns[e.ColumnIndex].Name == ColItemId.Name || grdPurc.Columns[e.ColumnIndex].Name == ColItemCode.Name)
                {
                    cboGridItemUpdate();
                }
            }


            // The calculation runs only after a real edit: either the cell was in edit mode, or it
            // is a read-only ZalverioComboColumn whose value was chosen from its list.
            if ((grdPurc.CurrentCell.ReadOnly && grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn)) || grdPurc.IsCurrentCellInEditMode)
            {
                // The default rate basis is applied only when an item is chosen, the rate basis
                // cell is blank and a default column is configured. The column's header text
                // becomes the basis, both in the cell and on the bound SaleInqDet.
                if (grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && grdPurc.m_DefRateAppName != "")
                {
                    grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).RateApp = grdPurc.Columns[grdPurc.m_DefRateAppName].HeaderText;
                }

                // Serial numbers follow the grid position, so the first row gets 1. A number
                // already set is kept.
                if (grdPurc.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurc.CurrentRow.Cells[ColSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }

                double nNetPcs = 0, nPcsPerBox = 0, nBoxPerCase = 0;
                // Reads the item's packing factors from the item combo's own list. They stay 0
                // when no item is chosen or no list row matches.
                if (grdPurc.CurrentRow != null && grdPurc.Columns.Count > 0 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
                {
                    int nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                    var combo = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColItemId.Name] as DataGridViewComboBoxCell;

                    DataRowView oDataRow = null;
                    // SingleOrDefault throws when several list rows share the id. The catch then
                    // takes the first of them, so duplicate ids resolve to the first match.
                    try
                    {
                        oDataRow = combo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception)
                    {
                        oDataRow = combo.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
                    };

                    if (oDataRow != null)
                    {
                        nNetPcs = oDataRow["NetPcs"].ToDouble();
                        nPcsPerBox = oDataRow["PcsPerBox"].ToDouble();
                        nBoxPerCase = oDataRow["BoxPerCase"].ToDouble();
                    }
                }

                string ColumnName = "";
                if (grdPurc.CurrentCell != null)
                {
                    ColumnName = grdPurc.CurrentCell.OwningColumn.Name;
                }
                // Calculate Net Pcs
                if (ColumnName != "" && ColNetPcs.Visible == true)
                {
                    // Net pieces are recomputed only when a quantity or item column changed, and
                    // only while the NetPcs column is shown. Example: NetPcs 24 per case,
                    // PcsPerBox 6, 2 cases, 3 boxes and 5 pieces give 48 + 18 + 5 = 71.
                    if (ColumnName == colPCase.Name || ColumnName == ColItemCode.Name || ColumnName == ColItemId.Name || ColumnName == ColBox.Name || ColumnName == ColPcs.Name || ColumnName == ColFBox.Name || ColumnName == ColFCase.Name || ColumnName == ColFPcs.Name)
                    {
                        double t_Mixcase = grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble();
                        double t_Mixbox = grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble();
                        double t_FMixcase = grdPurc.CurrentRow.Cells[ColFCase.Name].Value.ToDouble();
                        double t_FMixbox = grdPurc.CurrentRow.Cells[ColFBox.Name].Value.ToDouble();
                        double t_Mixpcs = grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble();
                        double t_FMixpcs = grdPurc.CurrentRow.Cells[ColFPcs.Name].Value.ToDouble();
                        grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value = Math.Round(((nNetPcs * t_Mixcase) + (nPcsPerBox * t_Mixbox) + t_Mixpcs), 2);

                        // Free net pieces are written when any free quantity is above 0 or the
                        // cell already holds a value.
                        if (t_FMixcase > 0 || t_FMixbox > 0 || t_FMixpcs > 0 || grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value.ToDouble() != 0)
                        {
                            grdPurc.CurrentRow.Cells[ColFNetPcs.Name].Value = Math.Round((nNetPcs * t_FMixcase) + (nPcsPerBox * t_FMixbox) + t_FMixpcs, 2);
                        }
                    }
                }

                // The whole line calculation runs twice. The formula columns, amount, GST and
                // discounts on the second pass can then read values written during the first pass.
                int i = 0;
                do
                {
                    // Formula Evaluation
                    foreach (var i2 in aFormulas)
                    {
                        // Item1 of each aFormulas entry names the target column and Item3 holds
                        // the expression. Each #name# placeholder is replaced with a number until
                        // Between returns an empty string.
                        string Formula = i2.Item3.Trim();
                        while (true)
                        {
                            string Asstr = Formula.Between("#", "#").Trim();
                            if (Asstr == "")
                                break;

                            string Tstr = "";
                            // A name starting with "txt" refers to a ZalverioTextBox on the form,
                            // and any other name to a cell in the current row. Both values are
                            // written with four decimals, so 12.5 becomes 12.5000 before
                            // evaluation.
                            if (Asstr.Left(3) == "txt")
                            {
                                Tstr = ((ZalverioTextBox)Controls[Asstr]).Text.ToDouble().ToString("0.0000");
                            }
                            else
                            {
                                Tstr = grdPurc.CurrentRow.Cells[Asstr].Value.ToDouble().ToString("0.0000");
                            }
                            Formula = Formula.Replace("#" + Asstr + "#", Tstr);
                        }

                        if (grdPurc.Columns[i2.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
                        {
                            // Both format branches store the same evaluated double in the target
                            // column.
                            double nVal = BaseClass.Evaluate(Formula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[i2.Item1].Value = nVal;
                        }
                        else
                        {
                            double nVal = BaseClass.Evaluate(Formula, false).ToDouble();
                            grdPurc.CurrentRow.Cells[i2.Item1].Value = nVal;
                        }
                    }

                    // No 4 Formula Based Calculation
                    var cstr1 = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name].Value.Tostring().Trim();
                    // The rate basis text is matched case-insensitively against the RateApp
                    // combo's list. FldName on the matching row names the quantity column that the
                    // rate applies to. At most one list row may match.
                    var cbo1 = grdPurc.Rows[grdPurc.CurrentRow.Index].Cells[ColRateApp.Name] as DataGridViewComboBoxCell;
                    var oDataRow1 = cbo1.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == cstr1.ToUpper()).SingleOrDefault();
                    if (oDataRow1 != null)
                    {
                        string cHeaderText = oDataRow1["FldName"].Tostring().Trim().ToUpper();

                        double nRatePerUnit = 1;
                        // RatePerUnit is used only while its column is visible, and a value of 0
                        // is treated as 1. A rate of 100 with RatePerUnit 10 and 50 boxes
                        // therefore gives 50 / 10 × 100 = 500.
                        if (ColRatePerUnit.Visible)
                        {
                            nRatePerUnit = ((Transaction.Models.SaleInqMst.SaleInqDet)(bindingSourceDet.Current)).RatePerUnit.ToDouble();
                        }
                        if (nRatePerUnit == 0)
                        {
                            nRatePerUnit = 1;
                        }

                        double nRate = grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble();
                        if (cHeaderText == colPCase.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((grdPurc.CurrentRow.Cells[colPCase.Name].Value.ToDouble() / nRatePerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                            // With net pieces shown, the case rate is turned into a per-piece rate
                            // over the item's NetPcs. Example: rate 240 with NetPcs 24 and 71 net
                            // pieces gives 10 × 71 = 710, which replaces the case-count amount.
                            if (ColNetPcs.Visible && nNetPcs != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((nRate / nNetPcs) * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble()), 2);
                            }
                        }
                        else if (cHeaderText == ColBox.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((grdPurc.CurrentRow.Cells[ColBox.Name].Value.ToDouble() / nRatePerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                            // The box rate is likewise spread over PcsPerBox. Example: rate 60
                            // with PcsPerBox 6 and 71 net pieces gives 710.
                            if (ColNetPcs.Visible && nPcsPerBox != 0)
                            {
                                grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((nRate / nPcsPerBox) * grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble()), 2);
                            }
                        }
                        else if (cHeaderText == ColPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() / nRatePerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                        }
                        else if (cHeaderText == ColNetPcs.Name.ToUpper())
                        {
                            grdPurc.CurrentRow.Cells[colAmount.Name].Value = Math.Round(((grdPurc.CurrentRow.Cells[ColNetPcs.Name].Value.ToDouble() / nRatePerUnit) * grdPurc.CurrentRow.Cells[ColRate.Name].Value.ToDouble()), 2);
                        }
                    }
                    // nTAmt is the taxable base for GST and discounts. The line amount itself is
                    // stored on the SaleInqDet as typed or computed.
                    double nTAmt = grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble();
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).Amount = nTAmt;

                    // 6 - 42 Wraper calculation
                    double nGAmt = 0;
                    // For GST-inclusive rates, the combined tax is taken out of the amount.
                    // Example: 1180 with SGST 9 and CGST 9 gives a factor of 1.18, so 1180 / 1.18
                    // = 1000.
                    if (lInclusiveVat && nTAmt > 0)
                    {
                        double nVatPer = (100 + grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble()) / 100;
                        nTAmt = Math.Round(nTAmt / nVatPer, 2);
                    }

                    // If the user typed the SGST amount, the percent is derived from it: 90 on a
                    // base of 1000 gives 9. Otherwise the amount is derived from the percent: 9 on
                    // 1000 gives 90. A zero or negative value on the typed side clears the other
                    // side.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColSGstAmt.Name)
                    {
                        double nAmt = grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble();
                        if (nAmt > 0 && nTAmt > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SGstPer = Math.Round(nAmt * 100 / nTAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColSGstPer.Name].Value.ToDouble(), 2);
                        if (nTAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SGstAmt = Math.Round((nTAmt * nPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).SGstAmt = 0;
                        }
                    }

                    // CGST uses the same rule as SGST: whichever of amount or percent was edited
                    // drives the other, based on nTAmt.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColCGstAmt.Name)
                    {
                        double nAmt = grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble();
                        if (nAmt > 0 && nTAmt > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).CGstPer = Math.Round(nAmt * 100 / nTAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).CGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColCGstPer.Name].Value.ToDouble(), 2);
                        if (nTAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).CGstAmt = Math.Round((nTAmt * nPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).CGstAmt = 0;
                        }
                    }

                    // IGST follows the same amount-or-percent rule on the same taxable base.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColIGstAmt.Name)
                    {
                        double nAmt = grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble();
                        if (nAmt > 0 && nTAmt > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).IGstPer = Math.Round(nAmt * 100 / nTAmt, 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).IGstPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColIGstPer.Name].Value.ToDouble(), 2);
                        if (nTAmt > 0 && nPer > 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).IGstAmt = Math.Round((nTAmt * nPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).IGstAmt = 0;
                        }
                    }

                    // The first discount follows the same two-way rule but accepts negative
                    // values, since only zero clears it. Its percent keeps five decimals, so 33 on
                    // 1000 gives 3.3.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDiscAmt.Name)
                    {
                        double nAmt = grdPurc.CurrentRow.Cells[ColDiscAmt.Name].Value.ToDouble();
                        if (nAmt != 0 && nTAmt != 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscPer = Math.Round(nAmt * 100 / nTAmt, 5);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscPer = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColDiscPer.Name].Value.ToDouble(), 5);
                        if (nTAmt != 0 && nPer != 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscAmt = Math.Round((nTAmt * nPer / 100), 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscAmt = 0;
                        }
                    }

                    // The second discount applies to what remains after the first discount.
                    // Example: base 1000, DiscAmt 100 and Disc1Per 5 give 900 × 5 / 100 = 45. A
                    // typed amount of 45 gives back 5%.
                    if (grdPurc.CurrentCell.OwningColumn.Name == ColDisc1Amt.Name)
                    {
                        double nAmt = grdPurc.CurrentRow.Cells[ColDisc1Amt.Name].Value.ToDouble();
                        if (nAmt != 0 && nTAmt - ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscAmt.ToDouble() != 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).Disc1Per = Math.Round(nAmt * 100 / (nTAmt - ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscAmt.ToDouble()), 5);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).Disc1Per = 0;
                        }
                    }
                    else
                    {
                        double nPer = Math.Round(grdPurc.CurrentRow.Cells[ColDisc1Per.Name].Value.ToDouble(), 5);
                        if (nTAmt != 0 && nPer != 0)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).Disc1Amt = Math.Round((nTAmt - ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).DiscAmt.ToDouble()) * nPer / 100, 2);
                        }
                        else
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).Disc1Amt = 0;
                        }
                    }

                    // GstGAmt records the taxable base. For inclusive rates, this is the amount
                    // with the tax already removed.
                    grdPurc.CurrentRow.Cells[ColGstGAmt.Name].Value = nTAmt;
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).GstGAmt = nTAmt;

                    nGAmt = 0;
                    // For inclusive rates, the gross equals the line amount, which already
                    // contains tax. Otherwise the three GST amounts are added: 1000 + 90 + 90 + 0
                    // gives 1180.
                    if (lInclusiveVat)
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble(), 2);
                    }
                    else
                    {
                        nGAmt = Math.Round(grdPurc.CurrentRow.Cells[colAmount.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColSGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColCGstAmt.Name].Value.ToDouble() + grdPurc.CurrentRow.Cells[ColIGstAmt.Name].Value.ToDouble(), 2);
                    }

                    grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = nGAmt;
                    ((Transaction.Models.SaleInqMst.SaleInqDet)bindingSourceDet.Current).GAmt = nGAmt;

                    i++;
                } while (i < 2);

                // Member Values Updations
                UpdateValues();

                // Runs only after both passes, so UpdateValues, CallFooterTotal and CalcCurrAmt
                // see the finished line.
                CallFooterTotal();
                CalcCurrAmt();
            }
        }

        /// <summary>
        /// Runs after the base save step with the current header in SaleInqmst. nAddEditMode 1 sets
        /// the creation stamps, 2 sets the modification stamps, and any other mode leaves the
        /// stamps unchanged.
        /// </summary>
        private void frmSaleInquiryMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (SaleInqmst != null && (nAddEditMode == 1))
            {
                SaleInqmst.CrtBy = Liabrary.GlobalVars.gnUserID;
                SaleInqmst.CrtDate = DateTime.Now;
            }
            else if (SaleInqmst != null && (nAddEditMode == 2))
            {
                SaleInqmst.MdfBy = Liabrary.GlobalVars.gnUserID;
                SaleInqmst.MdfDate = DateTime.Now;
            }

            // A SaleInqId of 0 means the header has not been stored yet, so it is created rather
            // than edited.
            if (SaleInqmst.SaleInqId != 0)
            {
                SaleInqmstService.Edit(SaleInqmst);
            }
            else
            {
                SaleInqmstService.Create(SaleInqmst);
                // The id is read back after Create into nSearchId, so that FillViewTable can
                // locate the new inquiry.
                nSearchId = SaleInqmst.SaleInqId.ToInt32(); ;
            }
            // The header shows the inquiry again, with the number the save gave it (the print reads it).
            bindingSource.ResetBindings(false);
             
            // The print question appears only when lPrintAlert is set, and Yes is the default
            // button.
            if (lPrintAlert && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            // FillViewTable runs whether or not the user printed.
            FillViewTable();
        }

        /// <summary>
        /// Deletion defaults to No, so pressing Enter does not remove a line by accident.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    // The grid's own deletion is cancelled. The line is deleted through
                    // SaleInqmstService and removed from bindingSourceDet, which takes the row off
                    // the grid.
                    e.Cancel = true;
                    SaleInqmstService.DeleteSaleInqDet(((Transaction.Models.SaleInqMst.SaleInqDet)(e.Row.DataBoundItem)));
                    
                    bindingSourceDet.Remove(e.Row.DataBoundItem);
                    // Totals are recomputed only while rows remain. Deleting the last line leaves
                    // the footer values as they were.
                    if (grdPurc.Rows.Count > 0)
                    {
                        // Member Values Updations
                        UpdateValues();

                        CallFooterTotal();
                    }
                }
            }
            else
            {
                // Answering No keeps the row.
                e.Cancel = true;
            }
        }

        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding during Save or Cancel changes the selection, and the customer's defaults
            // must not be applied then.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The address is cleared on every selection change, even when it is not refilled.
            TextAddress.Text = "";
            var oRow = (DataRowView)cboAccId.SelectedItem;
            // Only a selection the user makes with the combo focused fills in the details.
            // Selections made by binding or by code leave the header fields alone.
            if (cboAccId.Focused && oRow != null)
            {
                // The four address parts are joined with no separator between them.
                TextAddress.Text = oRow["CityName"].Tostring() + oRow["BlockNo"].Tostring() + oRow["Street"].Tostring() + oRow["LandMark"].Tostring();
                // The customer's transporter replaces the current one only when it differs and is
                // a positive id. A customer with no transporter keeps the existing choice.
                if (((Transaction.Models.SaleInqMst.SaleInqMst)(bindingSource.Current)).TransportId.ToInt32() != oRow["TransportId"].ToInt32())
                {
                    if (oRow["TransportId"].ToInt32() > 0)
                    {
                        cboTransportId.SelectedValue = oRow["TransportId"].ToInt32();
                        ((Transaction.Models.SaleInqMst.SaleInqMst)(bindingSource.Current)).TransportId = oRow["TransportId"].ToInt32();
                    }
                }
                // The agent is stored on the header only if the combo accepted the customer's
                // agent id, that is, when SelectedValue is not null after being set.
                if (((Transaction.Models.SaleInqMst.SaleInqMst)(bindingSource.Current)).AgentId.ToInt32() != oRow["AgentId"].ToInt32())
                {
                    if (oRow["AgentId"].ToInt32() > 0)
                    {
                        cboAgentId.SelectedValue = oRow["AgentId"].ToInt32();
                        if (cboAgentId.SelectedValue != null)
                        {
                            ((Transaction.Models.SaleInqMst.SaleInqMst)(bindingSource.Current)).AgentId = oRow["AgentId"].ToInt32();
                        }
                    }
                }
            }
        }
    }
}

/*
 * Recalculates the add/less charge grid and pushes the results onto the record held by
 * bindingSource.Current. UpdateAddLessGridValues walks aAddLessFormulas in order, substitutes
 * #token# values from grid rows, form text boxes or the footer grid, and evaluates each formula.
 * It then applies the row's percentage, amount-edit and NOCHANGE rules, rounds the result and
 * writes it back into grdAdLs before adding or subtracting it by sign. Because rows are updated as
 * the loop goes, a later formula that references an earlier row sees its freshly computed amount.
 * After the loop, AdLsGridToTable copies all rows into the nine AdLsFld slots, and the net amount
 * is stored before CalcCurrAmt runs.
 */
using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /// <summary>
        /// AdLsGrdColumn and nFocusOnRowIndex describe the cell being edited. With the defaults,
        /// row 0 counts as focused, so it enters the percentage branch even at zero percent, and
        /// its amount becomes zero unless tagged NOCHANGE.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0)
        {
            // calc add less amounts and update them later only
            double TaxableAmt = ((SaleRtnMst)bindingSource.Current).TGAmt.ToDouble();
            // Holds the signed running sum of every matched row's final amount: plus for "+" rows,
            // minus for all others.
            double dtotAdLsAmt = 0;
            foreach (var formula in aAddLessFormulas)
            {
                string FldName = formula.Item1.Trim();
                // Rows are matched by the ColAmount cell's Tag, ignoring case and padding. If no
                // row matches, the formula is still evaluated, but nothing is written back or
                // added to the total.
                DataGridViewRow AdLsGrdRow = grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper()).FirstOrDefault();
                string Formula = formula.Item2.Trim();
                // Replaces one #name# token per pass and ends once Between yields an empty name.
                while (true)
                {
                    string FieldName = Formula.Between("#", "#").Trim();
                    if (FieldName == "")
                    {
                        break;
                    }
                    string FormulaValue = "";
                    // The test ignores case, but the row number is always read as the single
                    // character at position 10. A token whose eleventh character is 3 reads grid
                    // row index 2. Only rows 1 to 9 can be addressed this way.
                    if (FieldName.ToUpper().Contains("ADLSFLD"))
                    {
                        int nGridRow = FieldName.Substring(10, 1).ToInt32() - 1;
                        // Substituted values are always fixed to two decimals before evaluation,
                        // whatever the row's own rounding setting.
                        FormulaValue = grdAdLs.Rows[nGridRow].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (this.Controls[FieldName] != null)
                    {
                        // Only direct child controls of the form are found by name here. A match
                        // must be a TextBox, or the cast throws.
                        FormulaValue = ((TextBox)this.Controls[FieldName]).Text.ToDouble().ToString("0.00");
                    }

                    else if (FieldName.Trim().Contains("txtT"))
                    {
                        // Names starting with txtT that are not form controls are read from row 0
                        // of the footer grid tied to grdPurc, using the token as the column name.
                        string GridName = "grdFooter_" + grdPurc.Name;

                        FormulaValue = ((DataGridView)this.Controls[GridName]).Rows[0].Cells[FieldName].Value.ToDouble().ToString("0.00");
                    }
                    // A token that matches none of the sources is replaced with an empty string.
                    // This still removes it, so the loop cannot stall on it.
                    Formula = Formula.Replace("#" + FieldName + "#", FormulaValue);
                }
                // Value now holds the formula result, the base that any percentage below is
                // applied to.
                double Value = BaseClass.Evaluate(Formula, false).ToDouble();

                if (AdLsGrdRow != null)
                {
                    double dPercent = AdLsGrdRow.Cells["ColPerc"].Value.ToDouble();
                    // Rows with no positive percentage are recalculated only when they are the
                    // edited row. Otherwise they fall to the zero-or-keep branch below.
                    if (dPercent > 0 || AdLsGrdRow.Index == nFocusOnRowIndex)
                    {
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && AdLsGrdRow.Index == nFocusOnRowIndex)
                        {
                            // Typing an amount back-solves the percentage from the formula base.
                            // For example, an amount of 360 on a base of 2000 gives 360 * 100 /
                            // 2000 = 18 percent, and the typed amount is kept.
                            if (AdLsGrdRow.Cells["ColAmount"].Value.ToDouble() > 0) // update percentage only in case of focus is on amount column and amount value is greater than zero
                            {
                                AdLsGrdRow.Cells["ColPerc"].Value = Value == 0 ? 0 : Math.Round(AdLsGrdRow.Cells["ColAmount"].Value.ToDouble() * 100 / Value, 5, MidpointRounding.AwayFromZero);
                                // A percentage of exactly 100 means the typed amount equals the
                                // formula result, so no percentage is stored for that row.
                                if (AdLsGrdRow.Cells["ColPerc"].Value.ToDouble() == 100)
                                {
                                    AdLsGrdRow.Cells["ColPerc"].Value = 0;
                                }
                                Value = AdLsGrdRow.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (AdLsGrdRow.Cells["ColAmount"].Value.ToDouble() == 0 && AdLsGrdRow.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                            {
                                // calc value from percentage
                                Value = Math.Round(AdLsGrdRow.Cells["ColPerc"].Value.ToDouble() * Value / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else if (AdLsGrdRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            // This also covers the edited row when another column was edited. For
                            // example, 5 percent of a base of 1000 gives 50.00. A zero percentage
                            // here gives zero.
                            Value = Math.Round((AdLsGrdRow.Cells["ColPerc"].Value.ToDouble() * Value / 100), 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // A NOCHANGE tag keeps the raw formula result as the amount; without it
                        // the row is cleared to zero.
                        if (AdLsGrdRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            Value = 0;
                        }
                    }
                    // Each row carries its own number of decimal places, applied after the
                    // two-decimal percentage step.
                    int RndOFf = AdLsGrdRow.Cells["ColRndOff"].Value.ToInt32();


                    Value = Math.Round(Value, RndOFf, MidpointRounding.AwayFromZero);
                    // Writing the amount back here is what later formulas and AdLsGridToTable
                    // read.
                    AdLsGrdRow.Cells["ColAmount"].Value = Value;
                    string strSign = AdLsGrdRow.Cells["ColSign"].Value.Tostring().Trim().ToUpper();

                    // Only an exact "+" adds; a blank or any other sign subtracts.
                    if (strSign == "+")
                    {
                        dtotAdLsAmt += Value;
                    }
                    else
                    {
                        dtotAdLsAmt -= Value;
                    }
                }

            }

            // Runs after all rows are final, so the record receives the rounded amounts and any
            // back-solved percentage.
            AdLsGridToTable();
            double NetAmt = Math.Round(TaxableAmt + dtotAdLsAmt, 0, MidpointRounding.AwayFromZero);
            // Both branches round to two decimals but break ties differently. 0.125 becomes 0.12
            // here, which rounds to even, and 0.13 in the else branch, which rounds away from
            // zero.
            if (!lNetAmtRndOff)
            {
                NetAmt = Math.Round(TaxableAmt + dtotAdLsAmt, 2);
            }
            else
            {
                NetAmt = Math.Round(TaxableAmt + dtotAdLsAmt, 2, MidpointRounding.AwayFromZero);
            }

            ((SaleRtnMst)bindingSource.Current).NetAmt = NetAmt;
            // The text box is set directly with two decimals, alongside the record's NetAmt
            // property.
            txtNetAmt.Text = NetAmt.ToString("0.00");

            // Called last, so it runs after NetAmt has been stored on the record.
            CalcCurrAmt();
        }

        /// <summary>
        /// Copies caption, sign, percentage, amount, formula and account id from each grid row into
        /// the record slot named by its ColAmount Tag (ADLSFLD1AMT to ADLSFLD9AMT). Rows with any
        /// other tag are skipped. If two rows share a tag, the later row wins, and slots with no
        /// matching row keep their previous values.
        /// </summary>
        private void AdLsGridToTable()
        {
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                // The amount is read once per row and reused for whichever slot the tag selects.
                double AdLsAmt = row.Cells["ColAmount"].Value.ToDouble();
                // Each branch writes the same six properties; only the slot number differs.
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld1AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld2AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld3AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld4AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld5AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld6AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld7AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld8AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9Amt = AdLsAmt;
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9Formula = row.Cells["ColFormula"].Value.Tostring().Trim().Tostring().Trim();
                    ((SaleRtnMst)bindingSource.Current).AdLsFld9AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }
    }
}

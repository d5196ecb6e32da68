/*
 * Works out the add/less charge rows of the sale form and, from them, the record's net amount.
 * UpdateAddLessGridValues goes through aAddLessFormulas in order. It fills each formula's #token#
 * placeholders from grid rows, form text boxes or the footer grid, then evaluates the formula. It
 * turns the result into the row's amount by percentage, by the user's typed amount or by a reset
 * to zero, and rounds it. AdLsGridToTable then copies every tagged grid row onto the current
 * SaleMst. Only after that is the net amount (gross plus signed charges) rounded, stored and
 * shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.SaleMst;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        /// <summary>
        /// AdLsGrdColumn names the grid column the user just edited and nFocusOnRowIndex the row
        /// being edited; with the defaults, no column is treated as edited and row 0 counts as the
        /// focus row.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0)
        {
            // Gross is read once before the loop, so charges do not alter it; they only feed
            // nAdLsAmt.
            double grossAmt = Extension.ToDouble(((SaleMst)bindingSource.Current).TGAmt);
            // Running signed total of the charges: rows with sign "+" add, rows with "-" subtract,
            // and any other sign leaves the total untouched.
            double nAdLsAmt = 0;

            // Formulas run in list order, so a formula that refers to another charge row reads
            // that row's amount as already updated in this pass if it came earlier, and as last
            // stored if it comes later.
            foreach (var item in aAddLessFormulas)
            {
                string FldName = item.Item1.Trim();
                // Matches the grid row whose ColAmount tag equals the formula's field name,
                // ignoring case and spaces; with no match the formula is still evaluated but its
                // result is discarded.
                DataGridViewRow AdLsRow = grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => Extension.Tostring(p.Cells["ColAmount"].Tag).Trim().ToUpper() == Extension.Tostring(FldName).Trim().ToUpper()).FirstOrDefault();

                string sCellFormula1 = item.Item2.Trim();
                double amount;

                // Each pass swaps one #name# token for a two-decimal number, until no token is
                // left.
                while (true)
                {
                    string cCntrlName = sCellFormula1.Between("#", "#").Trim();
                    if (cCntrlName == "")
                        break;
                    string cText = "";

                    // Tokens containing ADLSFLD read another charge row by position, not by tag:
                    // the single character at index 10 is taken as a one-based row number, so a 3
                    // there reads grid row index 2.
                    if (cCntrlName.ToUpper().Contains("ADLSFLD"))
                    {
                        int cnt = cCntrlName.Substring(10, 1).ToInt32() - 1;
                        cText = grdAdLs.Rows[cnt].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (Controls[cCntrlName] != null)
                    {
                        // A token naming a form control is taken as a TextBox and its text is
                        // turned into a number.
                        cText = ((TextBox)Controls[cCntrlName]).Text.ToDouble().ToString("0.00");
                    }
                    else if (cCntrlName.Trim().Contains("txtT"))
                    {
                        // Tokens containing txtT that are not form controls are read as a column
                        // of row 0 of the footer grid named after grdPurc.
                        var ctrlGrdFooter = "grdFooter_" + grdPurc.Name;
                        cText = ((DataGridView)Controls[ctrlGrdFooter]).Rows[0].Cells[cCntrlName].Value.ToDouble().ToString("0.00");
                    }

                    // A token that matches none of the branches is replaced by an empty string,
                    // which still removes it so the loop can move on.
                    sCellFormula1 = sCellFormula1.Replace("#" + cCntrlName + "#", cText);
                }
                // amount now holds the formula's base value, which the branches below use as the
                // base for percentages.
                amount = BaseClass.Evaluate(sCellFormula1, false).ToDouble();

                if (AdLsRow != null)
                {
                    // When the row's percentage is zero and it is not the focus row, the charge is
                    // zero unless its ColPerc tag is NOCHANGE.
                    double nPerc = AdLsRow.Cells["ColPerc"].Value.ToDouble();

                    if (nPerc > 0 || AdLsRow.Index == nFocusOnRowIndex)
                    {
                        // The user typed an amount on this row, so the percentage is worked back
                        // from it instead of the amount being recalculated.
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && AdLsRow.Index == nFocusOnRowIndex)
                        {
                            if (AdLsRow.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                // Percentage equals typed amount over base; for example 50 typed
                                // on a base of 2000 gives 2.5, kept to five decimals.
                                AdLsRow.Cells["ColPerc"].Value = amount == 0 ? 0 : Math.Round(AdLsRow.Cells["ColAmount"].Value.ToDouble() * 100 / amount, 5, MidpointRounding.AwayFromZero);
                                // An amount equal to the whole base stores a percentage of 0, so
                                // later recalculations go through the zero-percentage branch,
                                // which zeroes the row unless it is the focus row or its ColPerc
                                // tag is NOCHANGE.
                                if (AdLsRow.Cells["ColPerc"].Value.ToDouble() == 100)
                                {
                                    AdLsRow.Cells["ColPerc"].Value = 0;
                                }

                                amount = AdLsRow.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (AdLsRow.Cells["ColAmount"].Value.ToDouble() == 0 && AdLsRow.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                            {
                                // A cleared amount on a row that still has a percentage is rebuilt
                                // from it, to two decimals.
                                amount = Math.Round((AdLsRow.Cells["ColPerc"].Value.ToDouble() * amount) / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else if (Extension.Tostring(AdLsRow.Cells["ColPerc"].Tag).Trim() != "NOCHANGE")
                        {
                            // Normal case: the amount follows the percentage, for example 5
                            // percent of a base of 1000 gives 50. A NOCHANGE tag skips this and
                            // keeps the formula result as the amount.
                            amount = Math.Round(AdLsRow.Cells["ColPerc"].Value.ToDouble() * amount / 100, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (Extension.Tostring(AdLsRow.Cells["ColPerc"].Tag).Trim() != "NOCHANGE")
                    {
                        amount = 0;
                    }

                    // Each row has its own number of decimals; with 0, a value of 12.5 rounds away
                    // from zero to 13.
                    int rndOff = AdLsRow.Cells["ColRndOff"].Value.ToInt32();
                    amount = Math.Round(amount, rndOff, MidpointRounding.AwayFromZero);
                    AdLsRow.Cells["ColAmount"].Value = amount;

                    // The sign is read after rounding, so the total adds exactly the amount
                    // written to the grid.
                    string cSign = Extension.Tostring(AdLsRow.Cells["ColSign"].Value).Trim().ToUpper();

                    if (cSign == "+")
                    {
                        nAdLsAmt = nAdLsAmt + amount;
                    }
                    else if (cSign == "-")
                    {
                        nAdLsAmt = nAdLsAmt - amount;
                    }
                }
            }
            // Runs before the net amount is worked out, so the record holds the final charge
            // values by the time NetAmt is set.
            AdLsGridToTable();

            double amtNet = 0;
            // The flag picks the midpoint rule: without it Math.Round rounds halves to even (0.125
            // gives 0.12), with it away from zero (0.125 gives 0.13).
            if (lNetAmtRndOff == false)
            {
                amtNet = Math.Round((grossAmt + nAdLsAmt), 2);
            } else
            {
                amtNet = Math.Round((grossAmt + nAdLsAmt), 2, MidpointRounding.AwayFromZero);
            }

            ((SaleMst)bindingSource.Current).NetAmt = amtNet;
            // CalcCurrAmt is called only after NetAmt has been stored on the record.
            txtNetAmt.Text = amtNet.ToString("0.00");
            CalcCurrAmt();
        }
        /// <summary>
        /// Copies caption, sign, percentage, amount, formula and account id from each grid row onto
        /// the current SaleMst, choosing which field set by the row's ColAmount tag (ADLSFLD1AMT to
        /// ADLSFLD9AMT, case-insensitive). Rows with any other tag are skipped and their record
        /// fields keep their old values.
        /// </summary>
        private void AdLsGridToTable()
        {
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                // The amount is read before the tag test, so it is the value
                // UpdateAddLessGridValues last wrote and rounded for that row.
                double amount = row.Cells["ColAmount"].Value.ToDouble();

                if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld1Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld1Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld1Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld2Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld2Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld2Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld2Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld2Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld2AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld3Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld3Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld3Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld3Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld3Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld3AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld4Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld4Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld4Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld4Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld4Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld4AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld5Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld5Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld5Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld5Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld5Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld5AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld6Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld6Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld6Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld6Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld6Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld6AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld7Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld7Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld7Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld7Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld7Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld7AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld8Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld8Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld8Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld8Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld8Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld8AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (Extension.Tostring(row.Cells["ColAmount"].Tag).Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld9Caption = Extension.Tostring(row.Cells["ColCaption"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld9Sign = Extension.Tostring(row.Cells["ColSign"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld9Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld9Amt = amount;
                    ((SaleMst)bindingSource.Current).AdLsFld9Formula = Extension.Tostring(row.Cells["ColFormula"].Value).Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld9AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }

    }
}

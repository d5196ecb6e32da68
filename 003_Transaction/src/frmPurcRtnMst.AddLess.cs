/*
 * Recomputes every configured add/less charge row in the return screen's grid, then derives the
 * net amount and stores everything on the record currently selected in bindingSource.
 * UpdateAddLessGridValues walks the formula list in order, substitutes form and grid values into
 * each formula, and evaluates it to a base amount. A percentage or a typed amount then turns that
 * base into the row's amount, which is rounded, written back to the grid and added or subtracted
 * by its sign. AdLsGridToTable then copies the grid rows into the record's numbered slots, and the
 * signed total plus the taxable amount gives the rounded net amount.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        /// <summary>
        /// AdLsGrdColumn names the grid column the user just edited, and nFocusOnRowIndex is the
        /// row being edited; both only change how that one row is treated. With the defaults, every
        /// row follows its stored percentage.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0)
        {
            // The taxable amount is read once, before any row changes, and is only used at the end
            // for the net amount.
            double TaxableAmt = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).TGAmt.ToDouble();
            // This is the running signed total of all matched charge rows: "+" rows add and every
            // other sign subtracts.
            double TmpAdLsSum = 0;
            // Formulas are handled in list order, so a formula that refers to another charge row
            // sees that row's amount as already updated in this pass only if it came earlier in
            // the list.
            foreach (Tuple<string, string> TmpFormula in aAddLessFormulas)
            {
                string FldName = TmpFormula.Item1.Trim();
                // The grid row is matched by the ColAmount cell's Tag, ignoring case. When no row
                // matches, the formula is still evaluated, but its result is discarded and adds
                // nothing to the total.
                var currRow = grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper()).FirstOrDefault();

                string fml = TmpFormula.Item2.Trim();
                double Amt;
                // Each pass takes the first #...# placeholder and replaces it with a value
                // formatted to two decimals. A caption that matches none of the three sources is
                // replaced with an empty string. The loop stops once Between finds no more text
                // between # marks.
                while (true)
                {
                    string Caption = fml.Between("#", "#").Trim();
                    if (Caption == "")
                    {
                        break;
                    }
                    string val = "";
                    if (Caption.ToUpper().Contains("ADLSFLD"))
                    {
                        // The single character at offset 10 of the caption is read as a 1-based
                        // grid row number, so only rows 1 to 9 can be referenced this way.
                        int rowIndex = Caption.Substring(10, 1).ToInt32() - 1;
                        val = grdAdLs.Rows[rowIndex].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (this.Controls[Caption] != null)
                    {
                        // This branch is for a control placed directly on the form under that
                        // name; its text is converted to a number.
                        val = this.Controls[Caption].Text.ToDouble().ToString("0.00");
                    }
                    else if (Caption.Trim().Contains("txtT"))
                    {
                        // A caption containing "txtT" that is not a form control is read from the
                        // first row of the purchase grid's footer grid, using the caption as the
                        // column name.
                        string GrdControlName = "grdFooter_" + grdPurc.Name;
                        val = ((DataGridView)this.Controls[GrdControlName]).Rows[0].Cells[Caption].Value.ToDouble().ToString("0.00");
                    }
                    fml = fml.Replace("#" + Caption + "#", val);
                }
                // The substituted expression is evaluated to give the base amount for this row;
                // the percentage rules below apply to that base.
                Amt = (BaseClass.Evaluate(fml)).ToDouble();
                if (currRow != null)
                {
                    double Perc = currRow.Cells["ColPerc"].Value.ToDouble();
                    // A row is recalculated when it has a positive percentage or is the row being
                    // edited. Otherwise it falls to the zeroing branch below.
                    if (Perc > 0 || currRow.Index == nFocusOnRowIndex)
                    {
                        // When the user typed into the amount of this row, the typed amount wins
                        // over the percentage.
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && currRow.Index == nFocusOnRowIndex)
                        {
                            if (currRow.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                // The percentage is derived back from the typed amount. For
                                // example, a base of 2000 with 50 typed gives 50*100/2000 = 2.5,
                                // kept to 5 decimals.
                                currRow.Cells["ColPerc"].Value = Amt != 0 ? Math.Round((currRow.Cells["ColAmount"].Value.ToDouble() * 100) / Amt, 5, MidpointRounding.AwayFromZero) : 0;
                                // A typed amount equal to the whole base gives 100%, which is
                                // stored as 0 so that the row keeps no percentage.
                                if (currRow.Cells["ColPerc"].Value.ToDouble() == 100)
                                {
                                    currRow.Cells["ColPerc"].Value = 0;
                                }
                                Amt = currRow.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (currRow.Cells["ColAmount"].Value.ToDouble() == 0 && currRow.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                            {
                                // If the amount was cleared to 0 but a percentage remains, the
                                // amount is rebuilt from the percentage. In any other case, the
                                // amount stays equal to the formula base.
                                Amt = Math.Round(currRow.Cells["ColPerc"].Value.ToDouble() * Amt / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else if (currRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            // Rows not being typed into take percentage of base. For example, 5%
                            // of 1000 gives 50.00. A ColPerc Tag of "NOCHANGE" keeps the formula
                            // result unchanged.
                            Amt = Math.Round(currRow.Cells["ColPerc"].Value.ToDouble() * Amt / 100, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // A row with no positive percentage that is not being edited drops to 0,
                        // unless its ColPerc Tag is "NOCHANGE", in which case it keeps the formula
                        // result.
                        if (currRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            Amt = 0;
                        }
                    }
                    // ColRndOff gives each row's number of decimals, rounding half away from zero.
                    // For example, 50.5 with 0 decimals gives 51.
                    int ColRndOff = currRow.Cells["ColRndOff"].Value.ToInt32();
                    Amt = Math.Round(Amt, ColRndOff, MidpointRounding.AwayFromZero);
                    currRow.Cells["ColAmount"].Value = Amt;
                    string TmpSign = currRow.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    if (TmpSign == "+")
                    {
                        TmpAdLsSum += Amt;
                    }
                    else
                    {
                        TmpAdLsSum -= Amt;
                    }
                }
            }
            // The grid must hold its final amounts before they are copied into the record, so this
            // call comes after the loop.
            AdLsGridToTable();
            double nNetAmt = 0;
            // Without the flag, Math.Round rounds a midpoint to even; with it, a midpoint rounds
            // away from zero. For example, 10.125 becomes 10.12 without the flag and 10.13 with
            // it.
            if (!lNetAmtRndOff)
            {
                nNetAmt = Math.Round((TaxableAmt + TmpAdLsSum), 2);
            }
            else
            {
                nNetAmt = Math.Round((TaxableAmt + TmpAdLsSum), 2, MidpointRounding.AwayFromZero);
            }
            ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).NetAmt = nNetAmt;
            // The text box is set directly as well as the record's NetAmt.
            txtNetAmt.Text = nNetAmt.ToString("0.00");
            CalcCurrAmt();
        }

        /// <summary>
        /// Copies each grid row whose ColAmount Tag is ADLSFLD1AMT through ADLSFLD9AMT into the
        /// matching numbered caption, sign, percentage, amount, formula and account-id fields of
        /// the current record.
        /// </summary>
        private void AdLsGridToTable()
        {
            // Rows with any other tag are skipped, and if two rows share a tag, the later row's
            // values win.
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                // The amount is read from the grid as it stands, so it reflects the rounding
                // already applied by UpdateAddLessGridValues.
                double Amt = row.Cells["ColAmount"].Value.ToDouble();
                // The tag is compared after trimming and in upper case, the same way it is matched
                // when formulas are applied.
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld1AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld2AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld3AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld4AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld5AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld6AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld7AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld8AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT".ToUpper())
                {
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Amt = Amt;
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).AdLsFld9AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }
    }
}

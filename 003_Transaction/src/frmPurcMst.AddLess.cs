/*
 * Recalculates the additional charges and deductions grid of the purchase screen and pushes the
 * results onto the current PurcMst record. For each configured formula, the update method replaces
 * #token# references with values from grid rows, form text boxes or the footer grid. It evaluates
 * the resulting expression, then applies the row's percentage or a percentage derived from a typed
 * amount, and the row's rounding. Signed amounts are added to the record's TGAmt to give NetAmt.
 * AdLsGridToTable then copies every row into the record's numbered fields, and CalcCurrAmt derives
 * the currency amount from the net amount text box.
 */
namespace Transaction {
    using Liabrary;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Transaction.Models.PurcMst;

    public partial class frmPurcMst : frmNavigation {
        
        /// <summary>
        /// Walks aAddLessFormulas in order, so an ADLSFLD reference to a row processed earlier in
        /// the same pass sees its new amount, while a later row still shows its previous value.
        /// AdLsGrdColumn and nFocusOnRowIndex say which cell the user just edited; with the default
        /// 0, the first row takes the focused path even when its percentage is zero.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0) {

            #region [- Parameters -]

            // Without a current record there is no TGAmt to build on and nothing to write back, so
            // the grid is left untouched.
            if (bindingSource.Current == null) { return; }
            // TGAmt is read once before the loop and is the base to which every signed charge
            // amount is added.
            double dTGAmt = ((PurcMst)bindingSource.Current).TGAmt.ToDouble();
            double dAdLsValue = 0;

            #endregion

            #region [- Eval Each AddLess Formulas -]
            // Each entry pairs a field tag, matched case-insensitively against the Tag of a row's
            // ColAmount cell, with a formula; if no row carries that tag, the formula is still
            // evaluated but its result is dropped.
            foreach (var nAdLs in aAddLessFormulas) {
                //AddLess Address
                string strFldName = nAdLs.Item1.Trim();
                //Formula Address
                string strForm = nAdLs.Item2.Trim();
                //DataGridViewRow
                DataGridViewRow dr = grdAdLs.Rows.Cast<DataGridViewRow>().Where(
                    p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() ==
                    strFldName.Tostring().Trim().ToUpper()
                ).FirstOrDefault();                
                
                // Substitutes one #token# per pass until Between finds no more; a token matching
                // none of the branches is replaced by an empty string, so the loop still moves on.
                while (true) {
                    //Extract Value from which has s formula
                    string strCnvFrom = strForm.Between("#", "#").Trim();
                    if (strCnvFrom == "") { break; }

                    string strCnvWith = "";
                    if (strCnvFrom.ToUpper().Contains("ADLSFLD")) {
                        // Reads the single character at index 10 of the token as a 1-based row
                        // number, so a '3' there selects grid row index 2; only rows 1 to 9 can be
                        // reached this way.
                        int nIndx = (strCnvFrom.Substring(10, 1).ToInt32() - 1);
                        strCnvWith = grdAdLs.Rows[nIndx].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    } else if (this.Controls[strCnvFrom] != null) {
                        // Controls[name] looks up a direct child of the form by name; its text is
                        // parsed as a number and written back with two decimals.
                        strCnvWith = ((TextBox)this.Controls[strCnvFrom]).Text.ToDouble().ToString("0.00");
                    } else if (strCnvFrom.Trim().Contains("txtT")) {
                        string strGrdName = $"grdFooter_{grdPurc.Name}";
                        string strFooterCntrlName = strCnvFrom;
                        // Tokens containing "txtT" (case-sensitive) that are not form controls are
                        // taken from the first row of the footer grid named grdFooter_ plus the
                        // purchase grid's name, using the token as the column name.
                        strCnvWith = ((DataGridView)this.Controls[strGrdName]).Rows[0].Cells[strCnvFrom].Value.ToDouble().ToString("0.00");
                    }

                    strForm = strForm.Replace("#" + strCnvFrom + "#", strCnvWith);
                }
                // The fully substituted expression text is passed to BaseClass.Evaluate, and its
                // result becomes the base amount for the row.
                double dAmount = BaseClass.Evaluate(strForm, false).ToDouble();

                if (dr != null) {
                    double dPerc = dr.Cells["ColPerc"].Value.ToDouble();
                    // A row with a positive percentage, or the row the user is on, gets a computed
                    // amount; any other row is zeroed unless its percentage cell is tagged
                    // NOCHANGE.
                    if (dPerc > 0 || dr.Index == nFocusOnRowIndex) {
                        // When the user has just typed an amount into the focused row, the
                        // percentage is derived from that amount instead of the other way round.
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && dr.Index == nFocusOnRowIndex) { 
                            if (dr.Cells["ColAmount"].Value.ToDouble() > 0) {
                                // Back-calculates the percentage from the typed amount, for
                                // example 150 typed against a formula result of 2000 gives 150 ×
                                // 100 / 2000 = 7.5, kept to five decimals.
                                dr.Cells["ColPerc"].Value = dAmount != 0 ? Math.Round(dr.Cells["ColAmount"].Value.ToDouble() * 100 / dAmount, 5, MidpointRounding.AwayFromZero) : 0d;
                                // An amount equal to the whole base is stored as percentage 0
                                // rather than 100.
                                if (dr.Cells["ColPerc"].Value.ToDouble() == 100) { dr.Cells["ColPerc"].Value = 0; }
                                // The typed amount is kept as the row's amount rather than being
                                // replaced by the formula result.
                                dAmount = dr.Cells["ColAmount"].Value.ToDouble();

                            } else if (dr.Cells["ColAmount"].Value.ToDouble() == 0
                                && dr.Cells["ColPerc"].Value.ToDouble() > 0
                                && AdLsGrdColumn.ToUpper() == "COLAMOUNT") {
                                // Clearing the amount to zero while a percentage remains
                                // recomputes it from that percentage, for example 5% of 2000 gives
                                // 100.00.
                                dAmount = Math.Round(dr.Cells["ColPerc"].Value.ToDouble() * dAmount / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        } else {
                            // A percentage cell tagged NOCHANGE leaves the formula result as the
                            // amount without scaling it.
                            if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") {
                                dAmount = Math.Round(dr.Cells["ColPerc"].Value.ToDouble() * dAmount / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                    } else {
                        // Non-focused rows with no percentage are cleared, except NOCHANGE rows,
                        // which keep the raw formula result.
                        if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") {
                            dAmount = 0;
                        }
                    }
                    // ColRndOff gives the number of decimals for this row; with 0, an amount of
                    // 100.5 becomes 101 because midpoints round away from zero.
                    int nRndOff = dr.Cells["ColRndOff"].Value.ToInt32();
                    dAmount = Math.Round(dAmount, nRndOff, MidpointRounding.AwayFromZero);
                    dr.Cells["ColAmount"].Value = dAmount;

                    // Only "+" adds and only "-" subtracts; a row with any other sign still gets
                    // its amount but does not affect the net total.
                    string strSign = dr.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    if (strSign == "+") {
                        dAdLsValue += dAmount;
                    } else if (strSign == "-") {
                        dAdLsValue -= dAmount;
                    }
                }
            }
            #endregion

            // Runs after every row is final, so the record receives the same amounts that were
            // summed.
            AdLsGridToTable();

            double dNetAmt = 0;
            // lNetAmtRndOff only changes the midpoint rule at two decimals: default banker's
            // rounding when false, away from zero when true.
            if (!lNetAmtRndOff) {
                dNetAmt = Math.Round(dTGAmt + dAdLsValue, 2);
            } else {
                dNetAmt = Math.Round(dTGAmt + dAdLsValue, 2, MidpointRounding.AwayFromZero);
            }
            ((PurcMst)bindingSource.Current).NetAmt = dNetAmt;
            // CalcCurrAmt reads this text box rather than the record, so it must be set before
            // that call.
            txtNetAmt.Text = dNetAmt.ToString("0.00");            
            CalcCurrAmt();

        }

        /// <summary>
        /// Follows the same token substitution and percentage rules, but reads Current without
        /// checking it for null. Every sign other than "+" subtracts, and the net total is rounded
        /// to a whole number, for example 1074.5 becomes 1075.
        /// </summary>
        private void UpdateAddLessGridValuesold(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0) {
            #region [- Parameters -]

            double dTGAmt = ((PurcMst)bindingSource.Current).TGAmt.ToDouble();
            double dAdLsValue = 0;

            #endregion

            #region [- Eval Each AddLess Formulas -]
            foreach (var nAdLs in aAddLessFormulas) {
                //AddLess Address
                string strFldName = nAdLs.Item1.Trim();
                //Formula Address
                string strForm = nAdLs.Item2.Trim();
                //DataGridViewRow
                DataGridViewRow dr = grdAdLs.Rows.Cast<DataGridViewRow>().Where(
                    p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() ==
                    strFldName.Tostring().Trim().ToUpper()
                ).FirstOrDefault();
                while (true) {
                    //Extract Value from which has s formula
                    string strCnvFrom = strForm.Between("#", "#").Trim();
                    if (strCnvFrom == "") { break; }

                    string strCnvWith = "";
                    if (strCnvFrom.ToUpper().Contains("ADLSFLD")) {
                        int nIndx = (strCnvFrom.Substring(10, 1).ToInt32() - 1);
                        strCnvWith = grdAdLs.Rows[nIndx].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    } else if (this.Controls[strCnvFrom] != null) {
                        strCnvWith = ((TextBox)this.Controls[strCnvFrom]).Text.ToDouble().ToString("0.00");
                    } else if (strCnvFrom.Trim().Contains("txtT")) {
                        string strGrdName = $"grdFooter_{grdPurc.Name}";
                        string strFooterCntrlName = strCnvFrom;
                        strCnvWith = ((DataGridView)this.Controls[strGrdName]).Rows[0].Cells[strCnvFrom].Value.ToDouble().ToString("0.00");
                    }

                    strForm = strForm.Replace("#" + strCnvFrom + "#", strCnvWith);
                }
                double dAmount = BaseClass.Evaluate(strForm, false).ToDouble();
                if (dr != null) {
                    double dPerc = dr.Cells["ColPerc"].Value.ToDouble();
                    if (dPerc > 0 || dr.Index == nFocusOnRowIndex) {
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && dr.Index == nFocusOnRowIndex) {
                            if (dr.Cells["ColAmount"].Value.ToDouble() > 0) {
                                dr.Cells["ColPerc"].Value = Math.Round(dr.Cells["ColAmount"].Value.ToDouble() * 100 / dAmount, 5, MidpointRounding.AwayFromZero);
                                if (dr.Cells["ColPerc"].Value.ToDouble() == 100) { dr.Cells["ColPerc"].Value = 0; }
                                dAmount = dr.Cells["ColAmount"].Value.ToDouble();

                            } else if (dr.Cells["ColAmount"].Value.ToDouble() == 0
                                && dr.Cells["ColPerc"].Value.ToDouble() > 0
                                && AdLsGrdColumn.ToUpper() == "COLAMOUNT") {
                                dAmount = Math.Round(dr.Cells["ColPerc"].Value.ToDouble() * dAmount / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        } else {
                            if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") {
                                dAmount = Math.Round(dr.Cells["ColPerc"].Value.ToDouble() * dAmount / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                    } else {
                        if (dr.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") {
                            dAmount = 0;
                        }
                    }
                    int nRndOff = dr.Cells["ColRndOff"].Value.ToInt32();
                    dAmount = Math.Round(dAmount, nRndOff, MidpointRounding.AwayFromZero);
                    dr.Cells["ColAmount"].Value = dAmount;

                    string strSign = dr.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    if (strSign == "+") {
                        dAdLsValue += dAmount;
                    } else {
                        dAdLsValue -= dAmount;
                    }
                }
            }
            #endregion

            AdLsGridToTable();

            // Rounds to zero decimals away from zero, yet the text box still shows two decimals,
            // such as 1075.00.
            double dNetAmt = Math.Round(dTGAmt + dAdLsValue, 0, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).NetAmt = dNetAmt;
            txtNetAmt.Text = dNetAmt.ToString("0.00");
            CalcCurrAmt();

        }

        /// <summary>
        /// Converts the net amount into the foreign currency by dividing by the rate: a net of
        /// 1074.50 at rate 80 gives 13.43125, stored as 13.43.
        /// </summary>
        private void CalcCurrAmt() {
            double dAmt = 0; 
            // A zero or negative net amount or rate gives a currency amount of 0 rather than
            // dividing.
            if (txtNetAmt.Text.ToDouble() > 0 && txtCurrencyRate.Text.ToDouble() > 0) {
                dAmt = Math.Round(txtNetAmt.Text.ToDouble() / txtCurrencyRate.Text.ToDouble(), 2, MidpointRounding.AwayFromZero);
            }
            // The record and text box are written only when the value changes, so an unchanged
            // amount leaves txtCurrencyAmt as it is.
            if (((PurcMst)bindingSource.Current).CurrencyAmt.ToDouble() != dAmt) {
                ((PurcMst)bindingSource.Current).CurrencyAmt = dAmt;
                txtCurrencyAmt.Text = Extension.ToDouble(dAmt).ToString("0.00");
            }
        }

        /// <summary>
        /// Copies caption, sign, percentage, amount, formula and account id from each grid row into
        /// the numbered AdLsFld1 to AdLsFld9 fields of the current record, choosing the slot by the
        /// ColAmount cell's tag.
        /// </summary>
        private void AdLsGridToTable() {
            foreach (DataGridViewRow dr in grdAdLs.Rows) {
                double dAmount = dr.Cells["ColAmount"].Value.ToDouble();
                // Tags are compared after trimming and upper-casing; rows whose tag matches none
                // of the nine names are skipped, and if two rows share a tag the later row's
                // values overwrite the earlier ones.
                if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld1Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld1Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld1Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld1Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld1Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld1AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld2Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld2Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld2Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld2Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld2Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld2AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld3Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld3Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld3Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld3Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld3Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld3AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld4Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld4Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld4Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld4Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld4Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld4AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld5Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld5Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld5Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld5Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld5Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld5AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld6Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld6Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld6Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld6Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld6Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld6AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld7Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld7Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld7Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld7Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld7Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld7AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld8Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld8Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld8Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld8Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld8Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld8AcId = dr.Cells["ColAccId"].Value.ToInt32();
                } else if (dr.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT") {
                    ((PurcMst)bindingSource.Current).AdLsFld9Caption = dr.Cells["ColCaption"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld9Sign = dr.Cells["ColSign"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld9Perc = dr.Cells["ColPerc"].Value.ToDouble();
                    ((PurcMst)bindingSource.Current).AdLsFld9Amt = dAmount;
                    ((PurcMst)bindingSource.Current).AdLsFld9Formula = dr.Cells["ColFormula"].Value.Tostring().Trim();
                    ((PurcMst)bindingSource.Current).AdLsFld9AcId = dr.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }
    }
}

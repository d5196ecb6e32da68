/*
 * Recalculates the add/less charge rows of a sale invoice and keeps the current SaleMst record in
 * step with them. UpdateAddLessGridValues walks the configured formulas in order, fills each
 * formula's #token# placeholders with amounts from the grid, form text boxes or the purchase
 * footer grid, evaluates it, and turns the result into a percentage-based, entered or zeroed
 * amount. Each row is rounded and its amount is written back into grdAdLs before the next formula
 * runs, so later formulas can use earlier results. AdLsGridToTable then copies every numbered row
 * onto the record, and the signed total plus the taxable amount becomes the net amount shown in
 * txtNetAmt.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using System.Data.OleDb;
using Transaction.Models.SaleMst;


namespace Transaction
{
    public partial class frmSaleBrcdMst : Liabrary.frmNavigation
    {

        /// <summary>
        /// AdLsGrdColumn names the grid column the user just edited, and nFocusOnRowIndex is the
        /// row being edited; the default of row 0 means row 0 is always treated as the focused row.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "",  int nFocusOnRowIndex = 0)
        {


          
            // The taxable gross amount is the base that the signed add/less total is added to at
            // the end.
            double taxableAmt = ((SaleMst)bindingSource.Current).TGAmt.ToDouble();

            // Running total of the row amounts: a "+" row adds its amount and a "-" row subtracts
            // it.
            double nAdLsAmt = 0;
       

            // Each entry pairs a target field name (Item1) with its formula (Item2), and entries
            // are processed in list order, so a formula should refer only to rows computed before
            // it.
            foreach (var t in aAddLessFormulas)
            {
                string FldName = t.Item1.Trim();
                // The matching row has a ColAmount Tag equal to the field name, ignoring case.
                // SingleOrDefault gives null when no row matches and throws when two rows match.
                var row = (grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper())).SingleOrDefault();
                string f = t.Item2.Trim();
                // Replaces one #token# per pass until no delimited token remains, which turns the
                // formula into a plain expression for Evaluate.
                while (true)
                {
                    string tn = f.Between("#", "#").Trim();
                    if (tn == "")
                        break;
                    // A token that fits none of the branches below keeps this empty value, so it
                    // is simply removed from the formula.
                    string fv = "";
                    if (tn.ToUpper().Contains("ADLSFLD"))
                    {
                        // The single character at offset 10 of the token is read as a one-based
                        // row number. Only one digit is read, so this reaches grid rows 1 to 9.
                        int index = tn.Substring(10, 1).ToInt32() - 1;
                        // Reads the amount already in that row, which for rows earlier in the list
                        // is the value written in this same pass.
                        fv = grdAdLs.Rows[index].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else
                        if (Controls[tn] != null)
                    {
                        // A token that names a form control is taken as a TextBox and replaced by
                        // its text as a two-decimal number.
                        fv = (((TextBox)Controls[tn]).Text).ToDouble().ToString("0.00");
                    }
                    else if (tn.Trim().Contains("txtT"))
                    {
                        // Totals tokens are read from the first row of the footer grid attached to
                        // grdPurc, where the column name equals the token.
                        string grdName = "grdFooter_" + grdPurc.Name;
                        fv = ((((DataGridView)Controls[grdName]).Rows[0].Cells[tn].Value.ToDouble()).ToString("0.00"));

                    }

                    // Every occurrence of this token is replaced at once, so a repeated token
                    // costs only one pass.
                    f = f.Replace("#" + tn + "#", fv);

                }

                // xp starts as the formula result. The branches below replace it with a percentage
                // of that result, the amount the user entered, or zero.
                double xp = Liabrary.BaseClass.Evaluate(f, false).ToDouble();
                if (row != null)
                {
                    // A row with no percentage that is not being edited drops to zero below,
                    // unless its ColPerc Tag is NOCHANGE, in which case the formula result is
                    // kept.
                    if (row.Cells["ColPerc"].Value.ToDouble() > 0 || row.Index == nFocusOnRowIndex)
                    {
                        // Only when the user typed into the amount of the focused row is the
                        // amount taken as given and the percentage worked back from it.
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && row.Index == nFocusOnRowIndex)
                        {
                            if (row.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                // The percentage is derived from the typed amount against the
                                // formula base. For example, 50 typed against a base of 1000 gives
                                // 5.
                                row.Cells["ColPerc"].Value = xp == 0 ? 0 : Math.Round( row.Cells["ColAmount"].Value.ToDouble() * 100 / xp,5,MidpointRounding.AwayFromZero);
                                // An amount equal to the whole base, which works out to 100
                                // percent, is stored with percentage 0 so the row keeps the typed
                                // amount and is not later recalculated as a percentage.
                                if (row.Cells["ColPerc"].Value.ToDouble() == 100) row.Cells["ColPerc"].Value = 0;
                                // The typed amount wins over the formula result.
                                xp = row.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (row.Cells["ColAmount"].Value.ToDouble() == 0 && row.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                                xp = Math.Round(row.Cells["ColPerc"].Value.ToDouble() * (xp) / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                            if (row.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") xp = Math.Round(row.Cells["ColPerc"].Value.ToDouble() * (xp) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                        if (row.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE") xp = 0;

                    // ColRndOff gives the number of decimal places for this row. For example, 0
                    // turns 12.5 into 13, because halves round away from zero.
                    int roff = row.Cells["ColRndOff"].Value.ToInt32();
                    xp = Math.Round(xp, roff, MidpointRounding.AwayFromZero);
                    // The row amount is written back before the next formula runs, so formulas
                    // that refer to this row see the rounded value.
                    row.Cells["ColAmount"].Value = xp;
                    string sign = row.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    // Only "+" and "-" rows change the total. A row with any other sign is still
                    // calculated and stored but does not affect the net amount.
                    if (sign == "+")
                    {
                        nAdLsAmt = nAdLsAmt + xp;

                    }
                    else if (sign == "-")
                    {
                        nAdLsAmt = nAdLsAmt - xp;
                    }

                }


            }
            // Copies every grid row, including ones with no formula entry, onto the record before
            // the net amount is set.
            AdLsGridToTable();

            double amt = 0;
            // lNetAmtRndOff selects the midpoint rule: without it Math.Round rounds to even, so
            // 0.125 becomes 0.12, and with it 0.125 becomes 0.13.
            if (!lNetAmtRndOff)
            {
                amt = Math.Round(taxableAmt + nAdLsAmt, 2);
            }
            else
            {
                amt = Math.Round(taxableAmt + nAdLsAmt, 2, MidpointRounding.AwayFromZero);
            }
            ((SaleMst)bindingSource.Current).NetAmt = amt;

            txtNetAmt.Text = amt.ToString("0.00");

            // Runs after NetAmt and txtNetAmt are updated, so it sees the new net amount.
            CalcCurrAmt();

        }

        /// <summary>
        /// Maps grid rows to the record's nine numbered AdLsFld slots by the ColAmount Tag, copying
        /// caption, sign, percentage, amount, formula and account id.
        /// </summary>
        private void AdLsGridToTable()
        {
            // Rows whose Tag matches none of the nine slot names are skipped. If two rows share a
            // tag, the later row overwrites the earlier one.
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {

                // The amount is stored exactly as it stands in the grid, already rounded per row
                // by UpdateAddLessGridValues when that method calls this one.
                double xp = row.Cells["ColAmount"].Value.ToDouble();
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld1Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld1Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld1Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld1AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                    if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld2Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld2Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld2Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld2Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld2Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld2AcId = row.Cells["ColAccId"].Value.ToInt32();

                }

                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {

                    ((SaleMst)bindingSource.Current).AdLsFld3Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld3Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld3Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld3Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld3Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld3AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                    if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld4Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld4Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld4Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld4Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld4Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld4AcId = row.Cells["ColAccId"].Value.ToInt32();

                }
                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld5Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld5Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld5Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld5Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld5Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld5AcId = row.Cells["ColAccId"].Value.ToInt32();
                }

                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld6Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld6Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld6Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld6Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld6Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld6AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld7Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld7Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld7Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld7Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld7Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld7AcId = row.Cells["ColAccId"].Value.ToInt32();

                }

                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld8Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld8Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld8Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld8Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld8Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld8AcId = row.Cells["ColAccId"].Value.ToInt32();

                }
                else
                      if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((SaleMst)bindingSource.Current).AdLsFld9Caption = row.Cells["ColCaption"].Value.Tostring().Trim();

                    ((SaleMst)bindingSource.Current).AdLsFld9Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld9Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((SaleMst)bindingSource.Current).AdLsFld9Amt = xp;
                    ((SaleMst)bindingSource.Current).AdLsFld9Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((SaleMst)bindingSource.Current).AdLsFld9AcId = row.Cells["ColAccId"].Value.ToInt32();
                }


            }
        }






    }
}

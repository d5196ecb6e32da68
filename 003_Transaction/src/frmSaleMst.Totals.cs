/*
 * Recomputes the sale invoice's totals from its line grid each time UpdateValues runs. It sums
 * every amount column of grdPurc and recalculates the current line's net rate. It then groups
 * taxable value, VAT, cess and SGST/CGST/IGST by rate, and writes each result both onto the
 * SaleMst held by bindingSource and into the form's text boxes. After that it refreshes the
 * add/less grid and picks a TCS rate from the account's running sales total, which it reads with a
 * database query. It finishes with the final amount, rounded to whole units when lNetAmtRndOff is
 * set.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleMst;
using Microsoft.EntityFrameworkCore.Query.Internal;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        /// <summary>
        /// The steps must stay in this order: grid sums, the current line's GRate, per-rate
        /// buckets, storing on the record, the add/less refresh, then TCS and the final amount,
        /// which read txtNetAmt and txtTCSAmt. All results overwrite earlier ones, so calling it
        /// repeatedly is harmless.
        /// </summary>
        private void UpdateValues()
        {
            // Every later step casts bindingSource.Current to SaleMst and writes to it, so with no
            // current record nothing is computed or changed.
            if (this.bindingSource.Current == null)
                return;

            // Each total adds one column over every row of grdPurc, whatever its tax rate. The
            // sums stay unrounded doubles; only the per-rate buckets further down are rounded
            // before they are stored.
            double TAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value));
            double TDiscAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value));
            double TDisc1Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value));
            double TDisc2Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value));
            double TVatAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColVatAmt.Name].Value));
            double TCessAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColCessAmt.Name].Value));
            double TSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double TCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double TIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double TFSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColFSGstAmt.Name].Value));
            double TFCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColFCGstAmt.Name].Value));
            double TFIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColFIGstAmt.Name].Value));
            double TGAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));
            // Two gross totals come from different columns: TGAmt from ColGstGAmt and TAmtWoRCM
            // from ColGAmt. The reverse-charge flag further down picks which one becomes the
            // record's TGAmt.
            double TAmtWoRCM = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColGAmt.Name].Value));

            // These buckets stay zero unless a branch below fills them. A rate that is in no
            // bucket's list is left out of every bucket, though it still counts in the column
            // totals above.
            double TVat0PerAmt = 0.00;
            double TVat4PerAmt = 0.00;
            double TVat12PerAmt = 0.00;
            double TVat1_5PerAmt = 0.00;
            double TVat3PerAmt = 0.00;
            double TVat14PerAmt = 0.00;
            double TVat18PerAmt = 0.00;

            double Cess0Amt = 0.00;
            double Cess4Amt = 0.00;
            double Cess12Amt = 0.00;

            // The RdUrd column of the selected book row is trimmed and upper-cased. A value of
            // "INCLUSIVE" switches on the tax-inclusive branch just as lInclusiveVat does, and
            // with no book selected sTmp stays empty.
            DataRowView drVat = cboBookId.SelectedItem as DataRowView;
            String sTmp = "";
            if (drVat != null)
            {
                sTmp = Liabrary.Extension.Tostring(drVat["RdUrd"]).Trim().ToUpper();
            }

            // This step works on the grid's current row only, not on all rows, and writes to the
            // detail record in bindingSourceDet. The add and the three discounts are percentages
            // of the rate, each rounded to 2 places before they are combined. For example, rate
            // 100, AddPer 5, DiscPer 10, Disc1Per 2 and Disc2Per 0 give 100 + 5 - (10 + 2 + 0) =
            // 93. When the rate is zero or negative, GRate keeps its previous value.
            double dRate = Liabrary.Extension.ToDouble(this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value);
            if (dRate > 0)
            {
                double dAddAmt = Math.Round(Liabrary.Extension.ToDouble(this.grdPurc.CurrentRow.Cells[this.ColAddPer.Name].Value) * dRate / 100, 2);
                double dDiscAmt = Math.Round(Liabrary.Extension.ToDouble(this.grdPurc.CurrentRow.Cells[this.ColDiscPer.Name].Value) * dRate / 100, 2);
                double dDisc1Amt = Math.Round(Liabrary.Extension.ToDouble(this.grdPurc.CurrentRow.Cells[this.ColDisc1Per.Name].Value) * dRate / 100, 2);
                double dDisc2Amt = Math.Round(Liabrary.Extension.ToDouble(this.grdPurc.CurrentRow.Cells[this.ColDisc2Per.Name].Value) * dRate / 100, 2);
                (bindingSourceDet.Current as Models.SaleMst.SaleDet).GRate = Math.Round(dRate + dAddAmt - (dDiscAmt + dDisc1Amt + dDisc2Amt), 2);
            }

            // In the inclusive branch the buckets sum the gross columns ColVatGAmt or ColGstGAmt.
            // In the other branch they sum Amt less the three discounts.
            if (lInclusiveVat == true || sTmp == "INCLUSIVE")
            {
                // Rows are tested with exact double equality, so a percentage only lands here when
                // its cell converts to exactly 0.
                TVat0PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColVatGAmt.Name].Value));
                // The GST-based zero bucket is used only when the VAT zero-rate rows sum to zero.
                // A row qualifies only when all three of SGST, CGST and IGST are zero, so a row
                // with any GST stays out.
                if (TVat0PerAmt == 0)
                    TVat0PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));

                TVat4PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[this.ColVatGAmt.Name].Value));
                // A row goes into this bucket when SGST or CGST is 2.5 or IGST is 5. Where tests
                // the whole row, so a row with both SGST 2.5 and CGST 2.5 is added once, not
                // twice. The result is stored as gAmt5.
                TVat1_5PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 2.5 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 2.5 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));

                // VAT at 12.5 is tried first. The GST 6/6/12 rows fill this bucket only when no
                // 12.5 VAT value was found, and the result is stored as gAmt12.
                TVat12PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[this.ColVatGAmt.Name].Value));
                if (TVat12PerAmt == 0)
                    TVat12PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 6 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 6 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));

                // SGST 9, CGST 9 or IGST 18 rows go into TVat3PerAmt, which is stored as gAmt18.
                // TVat14PerAmt (14/14/28) becomes gAmt28 and TVat18PerAmt (20/20/40) becomes
                // gAmt40.
                TVat3PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 9 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 9 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));

                TVat14PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 14 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 14 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));

                TVat18PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 20 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 20 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[this.ColGstGAmt.Name].Value));
            }
            else
            {
                // The taxable value of a row is Amt minus all three discounts. For example, Amt
                // 1000, Disc 50, Disc1 20 and Disc2 0 give 1000 - (50 + 20 + 0) = 930.
                TVat0PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                 + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));
                // Same fallback as in the inclusive branch: GST-zero rows are used only when the
                // VAT-zero sum is exactly 0.
                if (TVat0PerAmt == 0)
                    TVat0PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 0
                                                                                        && Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));

                TVat4PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));
                TVat1_5PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 2.5 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 2.5 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));

                TVat12PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));
                // As in the inclusive branch, GST 6/6/12 rows fill the 12 bucket only when VAT
                // 12.5 rows sum to zero.
                if (TVat12PerAmt == 0)
                    TVat12PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 6 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 6 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));

                TVat3PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 9 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 9 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));

                TVat14PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 14 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 14 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));

                TVat18PerAmt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 20 ||
                                                                                Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 20 ||
                                                                                Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[this.colAmt.Name].Value) -
                                                                                (Extension.ToDouble(p.Cells[this.ColDiscAmt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc1Amt.Name].Value)
                                                                                + Extension.ToDouble(p.Cells[this.ColDisc2Amt.Name].Value)));
            }

            // VAT amounts are split only by ColVatPer at 0, 4 and 12.5. VAT on any other
            // percentage still counts in TVatAmt but in none of these three.
            double Vat0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColVatAmt.Name].Value));
            double Vat4Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[this.ColVatAmt.Name].Value));
            double Vat12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[this.ColVatAmt.Name].Value));

            // Cess is grouped by the row's VAT percentage, not by a cess rate, so cess on GST-only
            // rows lands in Cess0Amt whenever their VatPer is 0.
            Cess0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColCessAmt.Name].Value));
            Cess4Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[this.ColCessAmt.Name].Value));
            Cess12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[this.ColCessAmt.Name].Value));

            // The SGST and CGST buckets are keyed by half rates (0.75, 1.5, 2.5, 6, 9, 14, 20) and
            // IGST by full rates. A rate outside the list is not bucketed, but it is still in
            // TSGstAmt, TCGstAmt or TIGstAmt.
            double cSGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 0.75).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 2.5).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst6Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 6).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst9Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 9).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst14Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 14).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));
            double cSGst20Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColSGstPer.Name].Value) == 20).Sum(p => Extension.ToDouble(p.Cells[this.ColSGstAmt.Name].Value));

            double cCGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 2.5).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 0.75).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst6Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 6).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst9Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 9).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst14Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 14).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));
            double cCGst20Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColCGstPer.Name].Value) == 20).Sum(p => Extension.ToDouble(p.Cells[this.ColCGstAmt.Name].Value));

            double cIGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 3).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst18Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            double cIGst40Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));
            // On the record the half-rate buckets are stored under the combined rate: cSGst6Amt
            // becomes SGst12Amt, cSGst9Amt SGst18Amt, cSGst14Amt SGst28Amt and cSGst20Amt
            // SGst40Amt, and CGst follows the same pattern. Each bucket is rounded to 2 places
            // away from zero, so 10.125 becomes 10.13.
            double cIGst28Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[this.ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[this.ColIGstAmt.Name].Value));

            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt5 = Math.Round(TVat1_5PerAmt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt18 = Math.Round(TVat3PerAmt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt28 = Math.Round(TVat14PerAmt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt40 = Math.Round(TVat18PerAmt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).SGst0Amt = Math.Round(cSGst0Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst1_5Amt = Math.Round(cSGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst3Amt = Math.Round(cSGst3Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst5Amt = Math.Round(cSGst5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst12Amt = Math.Round(cSGst6Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst18Amt = Math.Round(cSGst9Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst40Amt = Math.Round(cSGst20Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).SGst28Amt = Math.Round(cSGst14Amt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).CGst0Amt = Math.Round(cCGst0Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst5Amt = Math.Round(cCGst5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst1_5Amt = Math.Round(cCGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst3Amt = Math.Round(cCGst3Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst12Amt = Math.Round(cCGst6Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst18Amt = Math.Round(cCGst9Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst40Amt = Math.Round(cCGst20Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).CGst28Amt = Math.Round(cCGst14Amt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).IGst0Amt = Math.Round(cIGst0Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst5Amt = Math.Round(cIGst5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst1_5Amt = Math.Round(cIGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst3Amt = Math.Round(cIGst3Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst12Amt = Math.Round(cIGst12Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst18Amt = Math.Round(cIGst18Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst40Amt = Math.Round(cIGst40Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).IGst28Amt = Math.Round(cIGst28Amt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt0 = Math.Round(TVat0PerAmt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt4 = Math.Round(TVat4PerAmt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).gAmt12 = Math.Round(TVat12PerAmt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).Vat0Amt = Math.Round(Vat0Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).Vat4Amt = Math.Round(Vat4Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).Vat12Amt = Math.Round(Vat12Amt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).Cess0Amt = Math.Round(Cess0Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).Cess4Amt = Math.Round(Cess4Amt, 2, MidpointRounding.AwayFromZero);
            (bindingSource.Current as Models.SaleMst.SaleMst).Cess12Amt = Math.Round(Cess12Amt, 2, MidpointRounding.AwayFromZero);

            (bindingSource.Current as Models.SaleMst.SaleMst).TAmt = TAmt;
            // The text boxes show the totals formatted to 2 decimals, while the record just above
            // keeps the unrounded sum.
            this.txtTAmt.Text = TAmt.ToString("0.00");
            this.txtTGAmt.Text = (TAmtWoRCM).ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TDiscAmt = TDiscAmt;
            // Each discount total goes to both the record and its text box. The two copies must
            // agree, because the record is what is saved and the text box is what the user sees.
            this.txtTDiscAmt.Text = TDiscAmt.ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TDisc1Amt = TDisc1Amt;
            this.txtTDisc1Amt.Text = TDisc1Amt.ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TDisc2Amt = TDisc2Amt;
            this.txtTDisc2Amt.Text = TDisc2Amt.ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TVatAmt = TVatAmt;
            this.txtTVatAmt.Text = TVatAmt.ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TCessAmt = TCessAmt;
            (bindingSource.Current as Models.SaleMst.SaleMst).TSGstAmt = TSGstAmt + TFSGstAmt;
            (bindingSource.Current as Models.SaleMst.SaleMst).TCGstAmt = TCGstAmt + TFCGstAmt;
            (bindingSource.Current as Models.SaleMst.SaleMst).TIGstAmt = TIGstAmt + TFIGstAmt;
            // The SGST, CGST and IGST totals shown and stored include the F-column amounts. Those
            // F amounts are also kept separately in TFSGstAmt, TFCGstAmt and TFIGstAmt, so they
            // appear twice on the record.
            this.txtTSGstAmt.Text = Liabrary.Extension.ToDouble(TSGstAmt + TFSGstAmt).ToString("0.00");
            this.txtTCGstAmt.Text = Liabrary.Extension.ToDouble(TCGstAmt + TFCGstAmt).ToString("0.00");
            this.txtTIGstAmt.Text = Liabrary.Extension.ToDouble(TIGstAmt + TFIGstAmt).ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TFSGstAmt = TFSGstAmt;
            (bindingSource.Current as Models.SaleMst.SaleMst).TFCGstAmt = TFCGstAmt;
            (bindingSource.Current as Models.SaleMst.SaleMst).TFIGstAmt = TFIGstAmt;

            this.txtTCessAmt.Text = TCessAmt.ToString("0.00");

            (bindingSource.Current as Models.SaleMst.SaleMst).TGAmt = TAmtWoRCM;
            // The reverse-charge flag is trimmed and compared case-insensitively, so "y" counts as
            // well. Anything else, including an empty box, falls back to the ColGAmt total, which
            // overwrites whatever txtTGAmt showed earlier.
            if (Extension.Tostring(txtIsRcm.Text).Trim().ToUpper() == "Y")
            {
                (bindingSource.Current as Models.SaleMst.SaleMst).TGAmt = TGAmt;
                this.txtTGAmt.Text = TGAmt.ToString("0.00");
            }
            else
            {
                (bindingSource.Current as Models.SaleMst.SaleMst).TGAmt = TAmtWoRCM;
                this.txtTGAmt.Text = TAmtWoRCM.ToString("0.00");
            }

            // This is called after the line totals are on the record and the text boxes, and
            // before txtNetAmt is read for TCS and the final amount. Keep it in that place when
            // moving steps around.
            UpdateAddLessGridValues("", 0);

            // Both flags default to an empty string when no account or book is selected. The test
            // below treats an empty account flag as allowing TCS, but an empty book flag as
            // refusing it.
            DataRowView dr = cboAccId.SelectedItem as DataRowView;
            String sApplyTcs = "";
            if (dr != null)
            {
                sApplyTcs = Liabrary.Extension.Tostring(dr["ApplyTcs"]);
            }

            DataRowView drBook = cboBookId.SelectedItem as DataRowView;
            String lCheckTcs = "";
            if (drBook != null)
            {
                lCheckTcs = Liabrary.Extension.Tostring(drBook["ApplyTcs"]);
            }

            // When the boxes read exactly "0.000" or "0.00", the record's TCSPer or TCSAmt is
            // reset to 0 so that it matches the display. Any other text leaves the stored value
            // alone.
            if (Liabrary.Extension.Tostring(txtTCSPer.Text) == "0.000")
            {
                txtTCSPer.Text = "0.000";
                (bindingSource.Current as Models.SaleMst.SaleMst).TCSPer = 0;
            }
            if (Liabrary.Extension.Tostring(txtTCSAmt.Text) == "0.00")
            {
                txtTCSAmt.Text = "0.00";
                (bindingSource.Current as Models.SaleMst.SaleMst).TCSAmt = 0;
            }
            // The invoice date must be strictly after this cutoff for TCS to be checked at all.
            DateTime dtRTCSAplyDt = Extension.ToDateTime("2020-09-30");
            string sAccType = "";
            DataRowView dr1 = cboAccId.SelectedItem as DataRowView;
            if (dr1 != null)
            {
                // AccType is trimmed but not upper-cased, so only the exact text "SALES" passes
                // the test below.
                sAccType = dr1["AccType"].ToString().Trim();
            }
            // TCS is worked out only when all of these hold: the book's ApplyTcs is "Y", the
            // invoice date is after the cutoff, the account type is "SALES", and the account's
            // ApplyTcs is not "N". Otherwise the TCS boxes keep their current values, and
            // txtTCSAmt is still added into the final amount.
            if (lCheckTcs == "Y" && Extension.ToDateTime(txtInvDt.Text) > dtRTCSAplyDt && sAccType != "CASH" && sAccType == "SALES" && sApplyTcs != "N")
            {
                string strPAN = "";
                DataRowView drPan = cboAccId.SelectedItem as DataRowView;
                if (drPan != null)
                {
                    strPAN = Liabrary.Extension.Tostring(drPan["PAN"]);
                }
                string strAdharNo = "";
                DataRowView drAdharNo = cboAccId.SelectedItem as DataRowView;
                if (drAdharNo != null)
                {
                    strAdharNo = Liabrary.Extension.Tostring(drAdharNo["AdharNo"]);
                }

                String lPanAdharNoAvail = "";
                // A PAN or AdharNo that is not blank after trimming counts as available. Only when
                // both are blank does the higher rate apply further down.
                if (strPAN.Trim() != "" || strAdharNo.Trim() != "")
                {
                    lPanAdharNoAvail = "Y";
                }

                // The query sums NetAmt over this account's other invoices: it excludes the
                // current SaleId, rows whose Code is 'OPEN', and books whose ApplyTcs is not 'Y'.
                // Together with this invoice's own net amount, that gives the running total.
                String strQry = " Select isnull(sum(NetAmt), 0) NetAmt from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(AccId, 0) = " + Liabrary.Extension.ToInt32(cboAccId.SelectedValue) + " And isnull(SaleId,0) <> " + Liabrary.Extension.ToInt32((bindingSource.Current as Models.SaleMst.SaleMst).SaleId) + " And isnull(Code,'') <> 'OPEN' And isnull(BookId,0) in  (select isnull(AccId, 0) from AccMst where isnull(ApplyTcs, '') = 'Y')";
                DataTable dt = new DataTable();
                Liabrary.BaseClass.FillTable(dt, strQry);
                Double dTCSPerRate = 0.00;
                Double dTotTCSNetAmt = 0.00;
                if (dt.Rows.Count > 0)
                {
                    // The current invoice's txtNetAmt is added to the stored total. For example,
                    // 4,900,000 already booked plus 150,000 now gives 5,050,000, which is over the
                    // threshold.
                    dTotTCSNetAmt = Liabrary.Extension.ToDouble(dt.Rows[0]["NetAmt"]) + Liabrary.Extension.ToDouble(txtNetAmt.Text);
                }
                DateTime dtRTCSAplyDt1 = Extension.ToDateTime("2021-03-31");

                // Above the threshold the rate is fixed by the code. It is 1.000 without PAN or
                // AdharNo, 0.075 up to the second cutoff date, and 0.100 after it. At or below the
                // threshold the rate typed in txtTCSPer is used unchanged.
                if (dTotTCSNetAmt > 5000000)
                {
                    if (lPanAdharNoAvail != "Y")
                    {
                        dTCSPerRate = 1.000;
                    }
                    else if (Extension.ToDateTime(txtInvDt.Text) <= dtRTCSAplyDt1)
                    {
                        dTCSPerRate = 0.075;
                    }
                    else if (Extension.ToDateTime(txtInvDt.Text) > dtRTCSAplyDt1)
                    {
                        dTCSPerRate = 0.100;
                    }
                }
                else
                {
                    dTCSPerRate = Liabrary.Extension.ToDouble(txtTCSPer.Text);
                }

                // TCS is the percentage of this invoice's net amount only, rounded to 2 places.
                // For example, a net of 100,000 at 0.100 gives 100,000 * 0.1 / 100 = 100.00. A
                // zero rate leaves both boxes untouched.
                if (dTCSPerRate > 0 && dTotTCSNetAmt > 0)
                {
                    txtTCSPer.Text = dTCSPerRate.ToString("0.000");
                    (bindingSource.Current as Models.SaleMst.SaleMst).TCSPer = dTCSPerRate;
                    txtTCSAmt.Text = (Math.Round(Liabrary.Extension.ToDouble(txtNetAmt.Text) * dTCSPerRate / 100, 2)).ToString("0.00");
                }
            }

            // The final amount is net plus TCS. Without lNetAmtRndOff it is rounded to 2 places
            // using Math.Round's default mode, which rounds a midpoint to the even digit.
            Double dRndOff = 0.00;
            Double dNetAmt = Liabrary.Extension.ToDouble(txtNetAmt.Text);
            if (!lNetAmtRndOff)
            {
                dRndOff = Math.Round(Liabrary.Extension.ToDouble(txtNetAmt.Text) + Liabrary.Extension.ToDouble(txtTCSAmt.Text), 2);
                (this.bindingSource.Current as Models.SaleMst.SaleMst).FinalAmt = dRndOff;
            }
            else
            {
                // With lNetAmtRndOff set, the sum is rounded to a whole number with midpoints away
                // from zero, so 1234.50 becomes 1235 and 1234.49 becomes 1234.
                dRndOff = Math.Round(Liabrary.Extension.ToDouble(txtNetAmt.Text) + Liabrary.Extension.ToDouble(txtTCSAmt.Text), 0, MidpointRounding.AwayFromZero);
                (this.bindingSource.Current as Models.SaleMst.SaleMst).FinalAmt = dRndOff;
            }
            // The box always shows 2 decimals, so a whole-number result appears as, for example,
            // 1235.00.
            this.txtFinalAmt.Text = dRndOff.ToString("0.00");
        }
    }
}

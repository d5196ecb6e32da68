/*
 * Totals the sale grid's rows into the sale record bound as the current item, which must be a
 * SaleMst or every cast below throws InvalidCastException. Each total is a separate LINQ pass over
 * all grid rows, filtered by a rate column and summed over an amount column. Slab taxable values
 * come from either the grid's stored per-row values or amount minus discounts, depending on
 * lInclusiveVat. Slab figures are rounded as they are stored, while overall totals are stored
 * unrounded. The add/less refresh runs only after every total has been written.
 */
using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        /// <summary>
        /// Recomputes every total from scratch on each call, so it can run again after any row edit
        /// without clearing state first. Nothing is accumulated between calls; each result depends
        /// only on the grid's current cell values and the lInclusiveVat flag.
        /// </summary>
        private void UpdateValues()
        {
            // With no current record there is nowhere to write, so the method leaves both the
            // record and txtTGAmt untouched.
            if (bindingSource.Current == null)
            {
                return;
            }

            // Every row in grdPurc.Rows is enumerated, not just selected ones, and each column is
            // summed in its own pass over the rows.
            var amt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[colAmt.Name].Value.ToDouble());

            var discAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColDiscAmt.Name].Value.ToDouble());

            var disc1Amt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColDisc1Amt.Name].Value.ToDouble());

            var disc2Amt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColDisc2Amt.Name].Value.ToDouble());

            var vatAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble());

            var cessAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble());

            // The plain GST sums are not stored alone; further down they are added to the matching
            // F-column sums to form the record's GST totals.
            var sgstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var cgstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            var igstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            var fsgstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColFSGstAmt.Name].Value.ToDouble());

            var fcgstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColFCGstAmt.Name].Value.ToDouble());

            var figstAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColFIGstAmt.Name].Value.ToDouble());



            // This total goes both to the record and, formatted, to txtTGAmt.
            var tgAmt = grdPurc.Rows.Cast<DataGridViewRow>()
                .Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble());

            // Slab taxable values all start at zero. vatAmt5, vatAmt18 and vatAmt28 only ever
            // match GST rates; vatAmt4 only ever matches the VAT rate.
            var vatAmt0 = 0d;
            var vatAmt4 = 0d;
            var vatAmt12 = 0d;
            var vatAmt5 = 0d;
            var vatAmt18 = 0d;
            var vatAmt28 = 0d;

            // When lInclusiveVat is true, each slab takes the taxable value already held per row
            // in ColVatGAmt or ColGstGAmt. Otherwise it is worked out as amount minus the three
            // discounts.
            if (lInclusiveVat)
            {
                // Rates are compared with exact double equality, so a row whose rate matches none
                // of the listed values falls into no slab, though it still counts in the overall
                // sums above.
                vatAmt0 = grdPurc.Rows.Cast<DataGridViewRow>()
                  .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0
                  && p.Cells[ColSGstPer.Name].Value.ToDouble() == 0
                  && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0
                  && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0)
                  .Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble());

                // The GST zero-rate rows are used only when the VAT 0% sum is exactly zero. If VAT
                // 0% rows sum to 100, GST zero-rate rows are not added and gAmt0 stays 100. If
                // they sum to 0, rows with SGST, CGST and IGST all 0 are summed instead.
                if (vatAmt0 == 0)
                {
                    vatAmt0 = grdPurc.Rows.Cast<DataGridViewRow>()
                        .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0
                        && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0
                        && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0)
                        .Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());
                }

                // The 4% slab only ever matches the VAT rate.
                vatAmt4 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4)
                    .Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble());

                // The OR means a row counts once even when both SGST and CGST are 2.5. A row with
                // 2.5 and 2.5 and a GstGAmt of 200 adds 200, not 400.
                vatAmt5 = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5
                || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5)
                .Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());

                // The 12 slab is shared: VAT 12.5% rows are summed first, and GST 6/6/12 rows fill
                // it only if that sum is exactly zero. gAmt12 therefore holds one or the other,
                // never both.
                vatAmt12 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5)
                    .Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble());

                if (vatAmt12 == 0)
                {
                    vatAmt12 = grdPurc.Rows.Cast<DataGridViewRow>()
                        .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6
                        || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 ||
                        p.Cells[ColIGstPer.Name].Value.ToDouble() == 12)
                        .Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());

                }

                // The 18% and 28% slabs have no VAT counterpart and are matched only on SGST 9 /
                // CGST 9 / IGST 18, and on 14 / 14 / 28.
                vatAmt18 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9
                    || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18)
                    .Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());

                vatAmt28 = grdPurc.Rows.Cast<DataGridViewRow>()
                   .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14
                   || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 28)
                   .Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());

            }
            else
            {
                // Each row's taxable value is amount minus the sum of its three discounts. For
                // example, amount 1000 with discounts 50, 20 and 30 gives 900.
                vatAmt0 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0
                    && p.Cells[ColSGstPer.Name].Value.ToDouble() == 0
                    && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0
                    && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0)
                    .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));

                // This fallback follows the same rule as the inclusive branch: GST zero-rate rows
                // are used only when the VAT 0% sum is exactly zero.
                if (vatAmt0 == 0)
                {
                    vatAmt0 = grdPurc.Rows.Cast<DataGridViewRow>()
                        .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0
                        && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0
                        && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0)
                        .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));
                }

                vatAmt4 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4)
                    .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));

                // As in the inclusive branch, a row matching on either SGST or CGST is counted
                // once. An amount of 500 with 2.5/2.5 and no discounts adds 500.
                vatAmt5 = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5
                || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5)
                .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));



                vatAmt12 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5)
                    .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));


                // This fallback works like the inclusive one: GST 6/6/12 rows are summed only when
                // no VAT 12.5% value was found.
                if (vatAmt12 == 0)
                {
                    vatAmt12 = grdPurc.Rows.Cast<DataGridViewRow>()
                        .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6
                        || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 ||
                        p.Cells[ColIGstPer.Name].Value.ToDouble() == 12)
                        .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));

                }

                // The 18% and 28% slabs are built the same way as the 5% slab, from amount minus
                // discounts.
                vatAmt18 = grdPurc.Rows.Cast<DataGridViewRow>()
                    .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9
                    || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18)
                    .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));

                vatAmt28 = grdPurc.Rows.Cast<DataGridViewRow>()
                          .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14
                          || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 28)
                          .Sum(p => p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble()
                    + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble()));

            }

            // VAT and cess amounts per slab are grouped by ColVatPer alone, whatever the row's GST
            // rates. This holds in both branches, since these sums do not depend on lInclusiveVat.
            var vatAmt0Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                  .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0)
                  .Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble());

            var vatAmt4Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4)
                  .Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble());

            var vatAmt12Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5)
                  .Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble());

            // Cess is split on the VAT rate column (0, 4 and 12.5), not on the GST rate.
            var cessAmt0Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                  .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0)
                  .Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble());

            var cessAmt4Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4)
                  .Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble());

            var cessAmt12Cess = grdPurc.Rows.Cast<DataGridViewRow>()
                .Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5)
                  .Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble());

            // SGST, CGST and IGST amounts are each grouped by their own rate column. A row with
            // SGST 9 and IGST 0 adds its SGST to the 18 group and its IGST to the 0 group.
            var SGstAmt0Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0)
              .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var CGstAmt0Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 0)
              .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            var IGstAmt0Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 0)
              .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            // The 5 slab matches SGST and CGST at 2.5 and IGST at 5. The 12, 18 and 28 slabs below
            // pair 6, 9 and 14 with IGST 12, 18 and 28 in the same way.
            var SGstAmt5Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5)
             .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var CGstAmt5Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5)
             .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            var IGstAmt5Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 5)
             .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            var SGstAmt12Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6)
              .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var CGstAmt12Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 6)
              .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            var IGstAmt12Cess = grdPurc.Rows.Cast<DataGridViewRow>()
              .Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 12)
              .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            var SGstAmt18Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9)
             .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var CGstAmt18Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 9)
             .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            var IGstAmt18Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 18)
             .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            var SGstAmt28Cess = grdPurc.Rows.Cast<DataGridViewRow>()
            .Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14)
            .Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble());

            var CGstAmt28Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 14)
             .Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble());

            // This is the last slab sum. The block after it writes the slab values to the record:
            // GST-slab figures are rounded to 2 decimals and the 0/4/12 slab, VAT and cess figures
            // to whole units, both with MidpointRounding.AwayFromZero. For example, 0.125 becomes
            // 0.13, and 2.5 becomes 3 rather than 2.
            var IGstAmt28Cess = grdPurc.Rows.Cast<DataGridViewRow>()
             .Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 28)
             .Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble());

            ((SaleMst)bindingSource.Current).gAmt5 = Math.Round(vatAmt5, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).gAmt18 = Math.Round(vatAmt18, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).gAmt28 = Math.Round(vatAmt28, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).SGst0Amt = Math.Round(SGstAmt0Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).SGst5Amt = Math.Round(SGstAmt5Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).SGst12Amt = Math.Round(SGstAmt12Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).SGst18Amt = Math.Round(SGstAmt18Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).SGst28Amt = Math.Round(SGstAmt28Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).CGst0Amt = Math.Round(CGstAmt0Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).CGst5Amt = Math.Round(CGstAmt5Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).CGst12Amt = Math.Round(CGstAmt12Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).CGst18Amt = Math.Round(CGstAmt18Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).CGst28Amt = Math.Round(CGstAmt28Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).IGst0Amt = Math.Round(IGstAmt0Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).IGst5Amt = Math.Round(IGstAmt5Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).IGst12Amt = Math.Round(IGstAmt12Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).IGst18Amt = Math.Round(IGstAmt18Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).IGst28Amt = Math.Round(IGstAmt28Cess, 2, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).gAmt0 = Math.Round(vatAmt0, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).gAmt4 = Math.Round(vatAmt4, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).gAmt12 = Math.Round(vatAmt12, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Vat0Amt = Math.Round(vatAmt0Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Vat4Amt = Math.Round(vatAmt4Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Vat12Amt = Math.Round(vatAmt12Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Cess0Amt = Math.Round(cessAmt0Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Cess4Amt = Math.Round(cessAmt4Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).Cess12Amt = Math.Round(cessAmt12Cess, 0, MidpointRounding.AwayFromZero);
            ((SaleMst)bindingSource.Current).TAmt = amt;
            // The text box shows the unrounded sum with two decimals, so 1234.5 displays as
            // "1234.50", using the current culture's decimal separator. The totals written around
            // it are also left unrounded. Each stored GST total is the plain sum plus the F-column
            // sum; for example, SGST 90 and FSGST 10 give a TSGstAmt of 100, while TFSGstAmt alone
            // is 10.
            txtTGAmt.Text = tgAmt.ToString("0.00");
            ((SaleMst)bindingSource.Current).TDiscAmt = discAmt;
            ((SaleMst)bindingSource.Current).TDisc1Amt = disc1Amt;
            ((SaleMst)bindingSource.Current).TDisc2Amt = disc2Amt;
            ((SaleMst)bindingSource.Current).TVatAmt = vatAmt;
            ((SaleMst)bindingSource.Current).TCessAmt = cessAmt;
            ((SaleMst)bindingSource.Current).TSGstAmt = sgstAmt + fsgstAmt;
            ((SaleMst)bindingSource.Current).TCGstAmt = cgstAmt + fcgstAmt;
            ((SaleMst)bindingSource.Current).TIGstAmt = igstAmt + figstAmt;
            ((SaleMst)bindingSource.Current).TFSGstAmt = fsgstAmt;
            ((SaleMst)bindingSource.Current).TFCGstAmt = fcgstAmt;
            ((SaleMst)bindingSource.Current).TFIGstAmt = figstAmt;
            ((SaleMst)bindingSource.Current).TGAmt = tgAmt;
            // This is called only after every total above is on the record, so the add/less
            // refresh runs against the updated values.
            UpdateAddLessGridValues("", 0);
        }
    }
}

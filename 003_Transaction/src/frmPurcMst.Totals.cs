/*
 * Recalculates the current purchase bill from its item grid and writes the results to both the
 * bound PurcMst record and the form's total text boxes. Column totals and per-rate taxable and tax
 * amounts are summed from the grid rows. The bill and RCM GST parts are combined, the net amount
 * is adjusted, and TDS is derived when it has not been entered. The final amount, with TCS when
 * the selected book asks for it, is rounded, and TDS is then subtracted to give the payable
 * amount. Text boxes act as shared state, because later steps read values that earlier steps or
 * earlier runs wrote into them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcMst;
using System.Data.SqlClient;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        #region Grid related events

        #region UpdateValues

        /// <summary>
        /// Rebuilds every bill-level total from the grid in one pass, and can be called again
        /// whenever a line changes. All the sums are read again from grdPurc.Rows each time, so
        /// nothing builds up from earlier calls except the values the method reads back from text
        /// boxes (net, round-off, TDS, TCS, final).
        /// </summary>
        private void UpdateValues()
        {
            // With no current record there is no PurcMst to write to, so the method stops before
            // it touches any total or text box.
            if (bindingSource.Current == null)
            {
                // Stopping here leaves all existing totals and text boxes as they were.
                return;
            }
            double sumAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[colAmt.Name].Value.ToDouble()).Sum();
            double sumAddAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColAddAmt.Name].Value.ToDouble()).Sum();
            double sumDiscAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColDiscAmt.Name].Value.ToDouble()).Sum();
            double sumDisc1Amt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColDisc1Amt.Name].Value.ToDouble()).Sum();
            double sumDisc2Amt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColDisc2Amt.Name].Value.ToDouble()).Sum();
            double sumVatAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColVatAmt.Name].Value.ToDouble()).Sum();
            double sumCessAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColCessAmt.Name].Value.ToDouble()).Sum();
            double sumSGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            // These RCM sums are kept apart from the normal GST sums so that they can be shown
            // combined in the totals but also stored on their own in the TF fields further down.
            double sumRCMSGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColFSGstAmt.Name].Value.ToDouble()).Sum();  // RCM
            double sumRCMCGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColFCGstAmt.Name].Value.ToDouble()).Sum();  // RCM
            double sumRCMIGstAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColFIGstAmt.Name].Value.ToDouble()).Sum();  // RCM
            double sumRCMAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColGstGAmt.Name].Value.ToDouble()).Sum();  // RCM
            double sum5RCMAmt = (from DataGridViewRow p in grdPurc.Rows select p.Cells[ColGAmt.Name].Value.ToDouble()).Sum();  // RCM

            // Taxable-value buckets keyed by rate, filled by one of the two branches below; a
            // bucket that no row matches stays 0.
            double sumgAmt0 = 0;
            double sumgAmt4 = 0;
            double sumgAmt12 = 0;
            double sumgAmt5 = 0;
            double sumgAmt18 = 0;
            double sumgAmt28 = 0;
            double sumgAmt40 = 0;



            // lInclusiveVat selects the taxable base: when it is true, the stored per-line taxable
            // columns (ColVatGAmt for VAT rates, ColGstGAmt for GST rates) are summed; otherwise
            // the base is worked out from amount minus the three discounts.
            if (lInclusiveVat)
            {
                // The zero bucket first takes rows with VAT rate 0, and only when that sum is
                // exactly 0 does it fall back to rows whose SGST, CGST and IGST rates are all 0;
                // for example, VAT-0 rows summing to 0 and zero-GST rows summing to 250 give gAmt0
                // = 250.
                sumgAmt0 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 0 select p.Cells[ColVatGAmt.Name].Value.ToDouble()).Sum();
                if (sumgAmt0 == 0)
                {
                    sumgAmt0 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0 select p.Cells[ColGstGAmt.Name].Value.ToDouble()).Sum();
                }
                // The 4 bucket is fed only by the VAT rate 4 and has no GST fallback.
                sumgAmt4 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 4 select p.Cells[ColVatGAmt.Name].Value.ToDouble()).Sum();
                // The where test runs once per row, so a row with SGST 2.5 and CGST 2.5 adds its
                // taxable value only once, not twice; IGST 5 matches inter-state rows at the same
                // combined rate.
                sumgAmt5 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5
           || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5 select p.Cells[ColGstGAmt.Name].Value.ToDouble()).Sum();

                // Like the zero bucket, the 12 bucket uses VAT 12.5 rows first and uses GST 6/6/12
                // rows only when the VAT sum is exactly 0.
                sumgAmt12 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5 select p.Cells[ColVatGAmt.Name].Value.ToDouble()).Sum();
                if (sumgAmt12 == 0)
                {
                    sumgAmt12 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 12 select p.Cells[ColGstGAmt.Name].Value.ToDouble()).Sum();
                }
                // The 18, 28 and 40 buckets take GST rows only, matching half the rate on SGST or
                // CGST, or the full rate on IGST.
                sumgAmt18 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 9
                 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18 select p.Cells[ColGstGAmt.Name].Value.ToDouble()).Sum();

                sumgAmt28 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 14
            || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name.ToString()].Value.ToDouble() == 28 select p.Cells[ColGstGAmt.Name.ToString()]
            .Value.ToDouble()).Sum();

                sumgAmt40 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 20
           || p.Cells[ColCGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColIGstPer.Name.ToString()].Value.ToDouble() == 40 select p.Cells[ColGstGAmt.Name.ToString()]
           .Value.ToDouble()).Sum();
            }
            else
            {
                // Taxable value per line is the amount less all three discounts, for example
                // amount 1000 with discounts 50, 20 and 10 gives 920.
                sumgAmt0 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 0 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();
                if (sumgAmt0 == 0)
                {
                    // This fallback works the same way as in the inclusive branch, but it sums the
                    // amount less the three discounts instead of a stored taxable column.
                    sumgAmt0 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();
                }
                // Rates are compared with exact double equality, so only a row whose stored rate
                // converts to exactly 4 is counted here.
                sumgAmt4 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 4 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();
                sumgAmt5 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5
              || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();

                // The 12 bucket keeps the same VAT-first, GST-fallback order as in the inclusive
                // branch.
                sumgAmt12 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();
                if (sumgAmt12 == 0)
                {
                    sumgAmt12 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 12 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();
                }
                sumgAmt18 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 9
                 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18 select p.Cells[colAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).Sum();

                sumgAmt28 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 14
        || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name.ToString()].Value.ToDouble() == 28 select p.Cells[colAmt.Name.ToString()]
        .Value.ToDouble() - (p.Cells[ColDiscAmt.Name.ToString()].Value.ToDouble() + p.Cells[ColDisc1Amt.Name.ToString()].Value.ToDouble() + p.Cells[ColDisc2Amt.Name.ToString()].Value.ToDouble())).Sum();

                // Here the 40 bucket sums the line amount less the three discounts, like the
                // other buckets in this branch.
                sumgAmt40 = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 20
           || p.Cells[ColCGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColIGstPer.Name.ToString()].Value.ToDouble() == 40 select p.Cells[colAmt.Name.ToString()].Value.ToDouble() - (p.Cells[ColDiscAmt.Name.ToString()].Value.ToDouble() + p.Cells[ColDisc1Amt.Name.ToString()].Value.ToDouble() + p.Cells[ColDisc2Amt.Name.ToString()].Value.ToDouble())).Sum();
            }


            // The VAT and cess buckets below group rows by the VAT rate column, so cess is split
            // by the VAT rate of its row, not by a cess rate.
            double sumVat0Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 0 select p.Cells[ColVatAmt.Name].Value.ToDouble()).Sum();
            double sumVat4Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 4 select p.Cells[ColVatAmt.Name].Value.ToDouble()).Sum();
            double sumVat12Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5 select p.Cells[ColVatAmt.Name].Value.ToDouble()).Sum();
            double sumCess0Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 0 select p.Cells[ColCessAmt.Name].Value.ToDouble()).Sum();
            double sumCess4Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 4 select p.Cells[ColCessAmt.Name].Value.ToDouble()).Sum();
            double sumCess12Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5 select p.Cells[ColCessAmt.Name].Value.ToDouble()).Sum();
            // Each GST component is grouped by its own rate column, at half the combined rate for
            // SGST and CGST; for example, a row with SGST 9 and CGST 9 adds its SGST amount to
            // sumSGst18Amt and its CGST amount to sumCGst18Amt.
            double sumSGst0Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 0 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst0Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 0 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst0Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 0 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            // The 1.5 bucket matches SGST and CGST at 0.75 and IGST at 1.5; the 3 bucket just
            // below uses 1.5 and 3 in the same way.
            double sumSGst1_5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 0.75 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst1_5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 0.75 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst1_5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 1.5 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst3Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 1.5 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst3Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 1.5 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst3Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 3 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst5Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 5 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst12Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 6 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst12Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst12Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 12 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst18Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 9 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst18Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst18Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 18 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst28Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 14 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst28Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst28Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 28 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();
            double sumSGst40Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColSGstPer.Name].Value.ToDouble() == 20 select p.Cells[ColSGstAmt.Name].Value.ToDouble()).Sum();
            double sumCGst40Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColCGstPer.Name].Value.ToDouble() == 20 select p.Cells[ColCGstAmt.Name].Value.ToDouble()).Sum();
            double sumIGst40Amt = (from DataGridViewRow p in grdPurc.Rows where p.Cells[ColIGstPer.Name].Value.ToDouble() == 40 select p.Cells[ColIGstAmt.Name].Value.ToDouble()).Sum();

            ((PurcMst)bindingSource.Current).gAmt5 = Math.Round(sumgAmt5, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt18 = Math.Round(sumgAmt18, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt28 = Math.Round(sumgAmt28, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt40 = Math.Round(sumgAmt40, 2, MidpointRounding.AwayFromZero);

            ((PurcMst)bindingSource.Current).SGst0Amt = Math.Round(sumSGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst1_5Amt = Math.Round(sumSGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst3Amt = Math.Round(sumSGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst5Amt = Math.Round(sumSGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst12Amt = Math.Round(sumSGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst18Amt = Math.Round(sumSGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst28Amt = Math.Round(sumSGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).SGst40Amt = Math.Round(sumSGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst0Amt = Math.Round(sumCGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst1_5Amt = Math.Round(sumCGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst3Amt = Math.Round(sumCGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst5Amt = Math.Round(sumCGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst12Amt = Math.Round(sumCGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst18Amt = Math.Round(sumCGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst28Amt = Math.Round(sumCGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).CGst40Amt = Math.Round(sumCGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst0Amt = Math.Round(sumIGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst1_5Amt = Math.Round(sumIGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst3Amt = Math.Round(sumIGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst5Amt = Math.Round(sumIGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst12Amt = Math.Round(sumIGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst18Amt = Math.Round(sumIGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst28Amt = Math.Round(sumIGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).IGst40Amt = Math.Round(sumIGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt0 = Math.Round(sumgAmt0, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt4 = Math.Round(sumgAmt4, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).gAmt12 = Math.Round(sumgAmt12, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Vat0Amt = Math.Round(sumVat0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Vat4Amt = Math.Round(sumVat4Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Vat12Amt = Math.Round(sumVat12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Cess0Amt = Math.Round(sumCess0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Cess4Amt = Math.Round(sumCess4Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).Cess12Amt = Math.Round(sumCess12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).TAmt = sumAmt;
            // The bound field keeps the unrounded sum while the text box shows it to two decimals,
            // so the two can differ past the second decimal.
            txtTAmt.Text = sumAmt.ToString("0.00");
            ((PurcMst)bindingSource.Current).TDiscAmt = sumDiscAmt;
            // The discount, VAT and cess totals follow the same pattern, with the unrounded sum on
            // the record and a two-decimal display.
            txtTDiscAmt.Text = sumDiscAmt.ToString("0.00");
            ((PurcMst)bindingSource.Current).TDisc1Amt = sumDisc1Amt;
            txtTDisc1Amt.Text = sumDisc1Amt.ToString("0.00");
            ((PurcMst)bindingSource.Current).TDisc2Amt = sumDisc2Amt;
            txtTDisc2Amt.Text = sumDisc2Amt.ToString("0.00");
            ((PurcMst)bindingSource.Current).TVatAmt = sumVatAmt;
            txtTVatAmt.Text = sumVatAmt.ToString("0.00");
            ((PurcMst)bindingSource.Current).TCessAmt = sumCessAmt;
            txtTCessAmt.Text = sumCessAmt.ToString("0.00");
            // The RCM flag is trimmed and upper-cased before comparing, so " y" also counts; when
            // it is set, TGAmt sums ColGstGAmt, and otherwise it sums ColGAmt.
            if (txtIsRcm.Text.ToString().Trim().ToUpper() == "Y")
            {
                ((PurcMst)bindingSource.Current).TGAmt = sumRCMAmt;
                // In the RCM case, sumRCMAmt is also the default base for TDS further down.
                txtTGAmt.Text = sumRCMAmt.ToString("0.00");
            }
            else
            {
                ((PurcMst)bindingSource.Current).TGAmt = sum5RCMAmt;
                // In the other case, TGAmt takes sum5RCMAmt, the ColGAmt total.
                txtTGAmt.Text = sum5RCMAmt.ToString("0.00");
            }
            ((PurcMst)bindingSource.Current).TSGstAmt = sumSGstAmt + sumRCMSGstAmt;
            ((PurcMst)bindingSource.Current).TCGstAmt = sumCGstAmt + sumRCMCGstAmt;
            ((PurcMst)bindingSource.Current).TIGstAmt = sumIGstAmt + sumRCMIGstAmt;


            // The GST text boxes show normal plus RCM tax, read back from the record fields just
            // set, while the TF fields below hold only the RCM part.
            txtTSGstAmt.Text = ((PurcMst)bindingSource.Current).TSGstAmt.ToDouble().ToString("0.00");
            txtTCGstAmt.Text = ((PurcMst)bindingSource.Current).TCGstAmt.ToDouble().ToString("0.00");
            txtTIGstAmt.Text = ((PurcMst)bindingSource.Current).TIGstAmt.ToDouble().ToString("0.00");

            ((PurcMst)bindingSource.Current).TFSGstAmt = sumRCMSGstAmt;
            ((PurcMst)bindingSource.Current).TFCGstAmt = sumRCMCGstAmt;
            ((PurcMst)bindingSource.Current).TFIGstAmt = sumRCMIGstAmt;
            



            // The net amount is read from its own text box and the round-off text box's value is
            // added to it, then the result is written back both to the box and to the record.
            double netAmt = txtNetAmt.Text.ToDouble() + txtRndOff.Text.ToDouble();
            // The record's NetAmt is then taken from this two-decimal text, not from the unrounded
            // sum.
            txtNetAmt.Text = netAmt.ToString("0.00");
            ((PurcMst)bindingSource.Current).NetAmt = txtNetAmt.Text.ToDouble();

            // Starts empty so that TCS is applied only when a book row is found and its flag is
            // exactly "Y".
            string lTcsOnNetAmt = "";
            // Runs after NetAmt is stored and before the TDS, TCS and final amounts are read from
            // the text boxes.
            UpdateAddLessGridValues("", 0);

            // The default TDS base is the RCM taxable total (sumRCMAmt); with TdsOnNetAmt set to
            // "Y", the base switches to the final amount currently shown.
            double lVatAmt = sumRCMAmt;
            if (txtTdsOnNetAmt.Text.ToString().Trim().ToUpper() == "Y")
            {
                // txtFinalAmt is rewritten further down, so the value read here is the final
                // amount left in the box before this pass updates it.
                lVatAmt = txtFinalAmt.Text.ToDouble();
            }

            // TDS is derived only when no amount is present but a rate is, so an amount typed in
            // by hand is kept; the result is rounded to whole units, for example 2% of 12345 is
            // 246.9, which becomes 247.00.
            if (txtTDSAmt.Text.ToDouble() == 0 && txtTDSPer.Text.ToDouble() != 0)
            {
                txtTDSAmt.Text = (Math.Round((txtTDSPer.Text.ToDouble() * lVatAmt / 100), 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                ((PurcMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
            }

            // TDS is read back from the text box so that both a derived and an entered amount feed
            // the payable figure in the same way.
            double lTdsAmt = txtTDSAmt.Text.ToDouble();
            double finalAmt = 0;
            // The selected book's data row says whether TCS applies; with no selection, rv is null
            // and the flag stays empty.
            DataRowView rv = cboBookId.SelectedItem as DataRowView;
            if (rv != null)
            {
                lTcsOnNetAmt = rv["ApplyTcs"].Tostring();  /// Check if Book Need Tcs
            }
            if (lTcsOnNetAmt == "Y")
            {
                // With TCS, the final amount is net plus round-off plus the TCS amount from its
                // text box; the round-off is added on top of the net amount again here.
                finalAmt = txtNetAmt.Text.ToDouble() + txtRndOff.Text.ToDouble() + txtTCSAmt.Text.ToDouble();
                ((PurcMst)bindingSource.Current).FinalAmt = finalAmt;
            }

            else
            {
                // Without TCS, the final amount is net plus round-off only.
                finalAmt = txtNetAmt.Text.ToDouble() + txtRndOff.Text.ToDouble();
                ((PurcMst)bindingSource.Current).FinalAmt = Math.Round(finalAmt, 2).ToDouble();
            }

            // The record's FinalAmt is set here in both cases, replacing the value stored in the
            // branch above: when lNetAmtRndOff is false, it is rounded to two decimals with
            // Math.Round's default midpoint handling (to even).
            if (!lNetAmtRndOff)
            {
                finalAmt = Math.Round(finalAmt, 2);
                ((PurcMst)bindingSource.Current).FinalAmt = finalAmt;
            }
            else
            {
                // When lNetAmtRndOff is true, the amount is rounded to a whole number with halves
                // going away from zero, for example 1234.50 becomes 1235.
                finalAmt = Math.Round(finalAmt, 0, MidpointRounding.AwayFromZero);
                ((PurcMst)bindingSource.Current).FinalAmt = finalAmt;
            }

            // This text becomes the starting point for the TdsOnNetAmt base on the next call.
            txtFinalAmt.Text = finalAmt.ToString("0.00");

            // Payable is the displayed final amount less TDS, rounded to two decimals; for
            // example, a final amount of 10000 with TDS of 247 gives 9753.00.
            double lPaybleAmt = Math.Round(txtFinalAmt.Text.ToDouble() - lTdsAmt, 2, MidpointRounding.AwayFromZero);
            ((PurcMst)bindingSource.Current).PaybleAmt = lPaybleAmt;
            // The payable amount goes to both the record and its text box, which completes the
            // recalculation.
            txtPaybleAmt.Text = lPaybleAmt.ToString("0.00");

        }
        #endregion UpdateValues

        #endregion
    }
}

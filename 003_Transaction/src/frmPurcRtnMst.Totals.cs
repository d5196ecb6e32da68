/*
 * Recomputes every total of the purchase-return document bound to bindingSource from the rows of
 * the grdPurc grid, and writes each result onto the PurcRtnMst model and into the form's text
 * boxes. UpdateValues first sums each amount column across all rows. It then buckets taxable
 * amounts, VAT, cess and SGST/CGST/IGST by rate slab, choosing gross or rebuilt net amounts
 * depending on the inclusive-VAT setting. After storing those, it calls the add/less and
 * difference routines, reads the net amount back from its text box, and derives TDS, final amount
 * and payable amount from text-box values. The text boxes are shared state: later steps read what
 * earlier steps, or an earlier run, wrote into them.
 */
using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.PurcRtnMst;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        /// <summary>
        /// Needs bindingSource.Current to hold a PurcRtnMst, because every write below casts it; a
        /// null or another type makes the cast or member access throw. Each total is its own full
        /// pass over the grid rows, so the work grows with the number of rows times the number of
        /// sums.
        /// </summary>
        private void UpdateValues()
        {
            double lTAmt;
            lTAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmt.Name].Value.ToDouble()).ToDouble();
            double lAddAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColAddAmt.Name].Value.ToDouble()).ToDouble();
            double lTDiscAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColDiscAmt.Name].Value.ToDouble()).ToDouble();
            double lTDisc1Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColDisc1Amt.Name].Value.ToDouble()).ToDouble();
            double lTDisc2Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColDisc2Amt.Name].Value.ToDouble()).ToDouble();
            double lTVatAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble()).ToDouble();
            double lTCessAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble()).ToDouble();
            double lTSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lTCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lTIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            // The F-prefixed GST columns are totalled apart from the plain ones. They are later
            // stored on their own and are also added into the combined SGST/CGST/IGST totals.
            double lTFSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColFSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lTFCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColFCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lTFIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColFIGstAmt.Name].Value.ToDouble()).ToDouble();
            // There are two gross totals, one from the GST gross column and one from the plain
            // gross column. The RCM flag further down decides which one becomes TGAmt.
            double lTGstG = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
            double lTG = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble()).ToDouble();

            // These hold the taxable base per slab, named by the combined rate. gAmt12 is shared
            // by the VAT 12.5 rows and the GST 12 rows.
            double lgAmt0 = 0, lgAmt4 = 0, lgAmt12 = 0, lgAmt5 = 0, lgAmt18 = 0, lgAmt28 = 0, lgAmt40 = 0;
            // With inclusive VAT the slab bases come from the stored gross columns. Otherwise each
            // row's base is rebuilt as Amt + AddAmt - (Disc + Disc1 + Disc2), e.g. 1000 + 50 -
            // (100 + 20 + 0) = 930.
            if (lInclusiveVat == true)
            {
                lgAmt0 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble()).ToDouble();
                // VAT rows are tried first. Only when the VAT-0 rows sum to exactly zero does the
                // zero slab switch to rows whose SGST, CGST and IGST rates are all zero, summed
                // from the GST gross column. A grid mixing VAT-0 and GST-0 rows therefore counts
                // only the VAT ones here.
                if (lgAmt0 == 0)
                {
                    lgAmt0 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble());
                }
                // The 4% slab matches only the VAT rate; there is no GST test for it.
                lgAmt4 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4).Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble()).ToDouble();
                // A row joins the 5% slab if any one of SGST 2.5, CGST 2.5 or IGST 5 matches.
                // Where tests each row once, so a row carrying both 2.5 halves is still counted
                // once. The 18, 28 and 40 slabs use the same pattern.
                lgAmt5 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
                lgAmt12 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5).Sum(p => p.Cells[ColVatGAmt.Name].Value.ToDouble()).ToDouble();
                // This follows the same fallback as the zero slab. VAT 12.5 rows win, and GST 12%
                // rows (6 and 6, or IGST 12) count only when the VAT figure is exactly zero.
                if (lgAmt12 == 0)
                {
                    lgAmt12 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 12).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
                }
                lgAmt18 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
                lgAmt28 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 28).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
                lgAmt40 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 40).Sum(p => p.Cells[ColGstGAmt.Name].Value.ToDouble()).ToDouble();
            }
            else
            {
                // The slab rules match the inclusive branch, but the base is rebuilt per row from
                // amount, additions and the three discounts instead of read from a gross column.
                lgAmt0 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                if (lgAmt0 == 0)
                {
                    lgAmt0 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColCGstPer.Name].Value.ToDouble() == 0 && p.Cells[ColIGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                }
                lgAmt4 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                lgAmt5 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 5).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                lgAmt12 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                if (lgAmt12 == 0)
                {
                    lgAmt12 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 6 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 12).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                }
                lgAmt18 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 9 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 18).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                lgAmt28 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 14 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 28).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
                lgAmt40 = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColCGstPer.Name].Value.ToDouble() == 20 || p.Cells[ColIGstPer.Name].Value.ToDouble() == 40).Sum(p => p.Cells[colAmt.Name].Value.ToDouble() + p.Cells[ColAddAmt.Name].Value.ToDouble() - (p.Cells[ColDiscAmt.Name].Value.ToDouble() + p.Cells[ColDisc1Amt.Name].Value.ToDouble() + p.Cells[ColDisc2Amt.Name].Value.ToDouble())).ToDouble();
            }
            // VAT and cess are bucketed by the row's VAT rate. So a row with VAT 4% and cess 10
            // adds 10 to the 4 slab of cess, whatever its GST rates are.
            double lVat0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble()).ToDouble();
            double lVat4Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4).Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble()).ToDouble();
            double lVat12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5).Sum(p => p.Cells[ColVatAmt.Name].Value.ToDouble()).ToDouble();
            double lCess0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble()).ToDouble();
            double lCess4Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 4).Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble()).ToDouble();
            double lCess12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColVatPer.Name].Value.ToDouble() == 12.5).Sum(p => p.Cells[ColCessAmt.Name].Value.ToDouble()).ToDouble();
            // Each GST component is bucketed by its own rate, and the variable name carries the
            // combined rate. SGST and CGST therefore test half of it: the 1.5 slab matches SGST
            // 0.75, CGST 0.75 or IGST 1.5, and the 18 slab matches 9, 9 or 18. The comparisons are
            // exact double equality, so a cell holding 8.999 lands in no slab.
            double lSGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst0Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 0).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 0.75).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 0.75).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst1_5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 1.5).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 1.5).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 1.5).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst3Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 3).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 2.5).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 2.5).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst5Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 5).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 6).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 6).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst12Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 12).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst18Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 9).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst18Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 9).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst18Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 18).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst28Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 14).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst28Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 14).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst28Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 28).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();
            double lSGst40Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColSGstPer.Name].Value.ToDouble() == 20).Sum(p => p.Cells[ColSGstAmt.Name].Value.ToDouble()).ToDouble();
            double lCGst40Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColCGstPer.Name].Value.ToDouble() == 20).Sum(p => p.Cells[ColCGstAmt.Name].Value.ToDouble()).ToDouble();
            double lIGst40Amt = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[ColIGstPer.Name].Value.ToDouble() == 40).Sum(p => p.Cells[ColIGstAmt.Name].Value.ToDouble()).ToDouble();

            ((PurcRtnMst)bindingSource.Current).gAmt5 = Math.Round(lgAmt5, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).gAmt18 = Math.Round(lgAmt18, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).gAmt28 = Math.Round(lgAmt28, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).gAmt40 = Math.Round(lgAmt40, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst0Amt = Math.Round(lSGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst1_5Amt = Math.Round(lSGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst3Amt = Math.Round(lSGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst5Amt = Math.Round(lSGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst12Amt = Math.Round(lSGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst18Amt = Math.Round(lSGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst28Amt = Math.Round(lSGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).SGst40Amt = Math.Round(lSGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst0Amt = Math.Round(lCGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst1_5Amt = Math.Round(lCGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst3Amt = Math.Round(lCGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst5Amt = Math.Round(lCGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst12Amt = Math.Round(lCGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst18Amt = Math.Round(lCGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst28Amt = Math.Round(lCGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).CGst40Amt = Math.Round(lCGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst0Amt = Math.Round(lIGst0Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst1_5Amt = Math.Round(lIGst1_5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst3Amt = Math.Round(lIGst3Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst5Amt = Math.Round(lIGst5Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst12Amt = Math.Round(lIGst12Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst18Amt = Math.Round(lIGst18Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst28Amt = Math.Round(lIGst28Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).IGst40Amt = Math.Round(lIGst40Amt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).gAmt0 = Math.Round(lgAmt0, 0, MidpointRounding.AwayFromZero);
            // The GST slab fields above are stored at 2 decimals. The zero, 4 and 12 bases and the
            // VAT and cess slabs are stored at whole units, rounding midpoints away from zero, and
            // their boxes show the same value, e.g. 12.5 shows as 13.00.
            txtgAmt0.Text = Math.Round(lgAmt0, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).gAmt4 = Math.Round(lgAmt4, 0, MidpointRounding.AwayFromZero);
            txtgAmt4.Text = Math.Round(lgAmt4, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).gAmt12 = Math.Round(lgAmt12, 0, MidpointRounding.AwayFromZero);
            txtgAmt12.Text = Math.Round(lgAmt12, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Vat0Amt = Math.Round(lVat0Amt, 0, MidpointRounding.AwayFromZero);
            txtVat0Amt.Text = Math.Round(lVat0Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Vat4Amt = Math.Round(lVat4Amt, 0, MidpointRounding.AwayFromZero);
            txtVat4Amt.Text = Math.Round(lVat4Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Vat12Amt = Math.Round(lVat12Amt, 0, MidpointRounding.AwayFromZero);
            txtVat12Amt.Text = Math.Round(lVat12Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Cess0Amt = Math.Round(lCess0Amt, 0, MidpointRounding.AwayFromZero);
            txtCess0Amt.Text = Math.Round(lCess0Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Cess4Amt = Math.Round(lCess4Amt, 0, MidpointRounding.AwayFromZero);
            txtCess4Amt.Text = Math.Round(lCess4Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).Cess12Amt = Math.Round(lCess12Amt, 0, MidpointRounding.AwayFromZero);
            txtCess12Amt.Text = Math.Round(lCess12Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TAmt = lTAmt;
            ((PurcRtnMst)bindingSource.Current).AddAmt = lAddAmt;
            // Document totals are stored unrounded and only formatted to two places in their
            // boxes. AddAmt is stored but gets no box here.
            txtTAmt.Text = lTAmt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TDiscAmt = lTDiscAmt;
            txtTDiscAmt.Text = lTDiscAmt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TDisc1Amt = lTDisc1Amt;
            txtTDisc1Amt.Text = lTDisc1Amt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TDisc2Amt = lTDisc2Amt;
            txtTDisc2Amt.Text = lTDisc2Amt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TVatAmt = lTVatAmt;
            // After this box, the stored SGST, CGST and IGST totals include their F columns, while
            // the TF fields keep the F parts alone. For example, SGST 90 with FSGST 5 stores 95
            // and 5.
            txtTVatAmt.Text = lTVatAmt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TSGstAmt = lTSGstAmt + lTFSGstAmt;
            ((PurcRtnMst)bindingSource.Current).TCGstAmt = lTCGstAmt + lTFCGstAmt;
            ((PurcRtnMst)bindingSource.Current).TIGstAmt = lTIGstAmt + lTFIGstAmt;
            ((PurcRtnMst)bindingSource.Current).TFSGstAmt = lTFSGstAmt;
            ((PurcRtnMst)bindingSource.Current).TFCGstAmt = lTFCGstAmt;
            ((PurcRtnMst)bindingSource.Current).TFIGstAmt = lTFIGstAmt;
            ((PurcRtnMst)bindingSource.Current).TCessAmt = lTCessAmt;
            txtTCessAmt.Text = lTCessAmt.ToString("0.00");
            ((PurcRtnMst)bindingSource.Current).TGAmt = lTG;
            // TGAmt was just set to the plain gross total and is overwritten here in both
            // branches. The RCM flag is trimmed and upper-cased first, so " y" also counts. On "Y"
            // the gross total comes from the GST gross column; otherwise it comes from the plain
            // gross column.
            if (txtIsRcm.Text.ToString().Trim().ToUpper() == "Y")
            {
                ((PurcRtnMst)bindingSource.Current).TGAmt = lTGstG;
                txtTGAmt.Text = lTGstG.ToString("0.00");
            }
            else
            {
                ((PurcRtnMst)bindingSource.Current).TGAmt = lTG;
                txtTGAmt.Text = lTG.ToString("0.00");
            }
            // The GST box shows SGST + CGST + IGST rounded to 2 places, without the F columns that
            // the stored totals include.
            this.TextGstAmt.Text = Math.Round(lTSGstAmt + lTCGstAmt + lTIGstAmt, 2).ToDouble().ToString("0.00");
            // This call runs before the net amount is read. Whatever it leaves in the
            // net-amount box is what the TDS, final and payable steps below see.
            UpdateAddLessGridValues("", 0);
            double lOrgAmt = txtNetAmt.Text.ToDouble();
            // The default TDS base is the net amount minus the grid GST, with the F columns
            // excluded. For example, a net of 1180.00 with GST of 180.00 gives a base of 1000.00.
            double lDiffAmt = Math.Round(lOrgAmt - (lTSGstAmt + lTCGstAmt + lTIGstAmt), 2);
            double lFinalAmt = 0;
            string lTcsApply = "";
            // The selected book row's ApplyTcs column picks the first final amount. With nothing
            // selected, lTcsApply stays empty and the non-TCS branch runs.
            var selectedItem = this.cboBookId.SelectedItem as DataRowView;
            if (selectedItem != null)
            {
                lTcsApply = selectedItem["ApplyTcs"].Tostring();
            }
            if (lTcsApply == "Y")
            {
                // With TCS, the TCS box is added to the net amount unrounded. Without it, only the
                // net amount rounded to 2 places is stored.
                lFinalAmt = txtNetAmt.Text.ToDouble() + txtTCSAmt.Text.ToDouble();
                ((PurcRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            else
            {
                lFinalAmt = Math.Round(txtNetAmt.Text.ToDouble(), 2).ToDouble();
                ((PurcRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            // When TDS-on-net is "Y", the base becomes the final amount just computed from the
            // net amount of this run.
            if (txtTdsOnNetAmt.Text.ToString().Trim().ToUpper() == "Y")
            {
                lDiffAmt = lFinalAmt;
            }
            // TDS is computed only when the amount box is zero and a percentage is set, so a typed
            // or previously computed amount is left alone. The result is rounded to whole units
            // away from zero: 1.5% of 1234 = 18.51 gives 19.00, and 2% of 1000 gives 20.00.
            if (txtTDSAmt.Text.ToDouble() == 0 && txtTDSPer.Text.ToDouble() != 0)
            {
                txtTDSAmt.Text = Math.Round((txtTDSPer.Text.ToDouble() * lDiffAmt) / 100, 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((PurcRtnMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
            }
            // The deduction is read back from the box, so a typed amount takes precedence over the
            // percentage.
            double lTdsAmt = txtTDSAmt.Text.ToDouble();
            // This interim payable uses the not-yet-refreshed final-amount box and is rounded to
            // whole units. It is replaced below once the final amount is rewritten.
            double lPaybleAmt = Math.Round(txtFinalAmt.Text.ToDouble() - lTdsAmt, 0, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).PaybleAmt = lPaybleAmt;
            // Both branches replace the FinalAmt chosen by the ApplyTcs check, and both add the
            // TCS box to the net amount. With round-off off, the sum keeps 2 places; with it on,
            // the sum goes to whole units away from zero. For example, 1049.60 + 1.05 = 1050.65
            // stays 1050.65 or becomes 1051.
            if (lNetAmtRndOff != true)
            {
                lFinalAmt = Math.Round(txtNetAmt.Text.ToDouble() + txtTCSAmt.Text.ToDouble(), 2);
                ((PurcRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            else
            {
                lFinalAmt = Math.Round(txtNetAmt.Text.ToDouble() + txtTCSAmt.Text.ToDouble(), 0, MidpointRounding.AwayFromZero);
                ((PurcRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            txtFinalAmt.Text = lFinalAmt.ToString("0.00");
            UpdateDiffAmt();
            // The final payable reads the final amount back from its freshly formatted box and
            // subtracts TDS at 2 places, e.g. 1051.00 - 19.00 = 1032.00. This is the value the
            // model and the payable box keep.
            lPaybleAmt = Math.Round(txtFinalAmt.Text.ToDouble() - lTdsAmt, 2, MidpointRounding.AwayFromZero);
            ((PurcRtnMst)bindingSource.Current).PaybleAmt = lPaybleAmt;
            txtPaybleAmt.Text = lPaybleAmt.ToString("0.00");
        }
    }
}

/*
 * Recomputes every total of the current sales-return voucher from the rows of the grdPurc line
 * grid, and writes each result both onto the SaleRtnMst held in bindingSource.Current and into the
 * summary text boxes. UpdateValues first sums whole columns, then splits taxable value by rate
 * slab in one of two ways chosen by lInclusiveVat, then sums tax per slab, and rounds and stores
 * everything. It then calls UpdateAddLessGridValues, works out TCS, TDS, final and payable
 * amounts from text-box values and, once the final amount is on screen, UpdateDiffAmt, so the
 * order of its reads and writes matters and a SaleRtnMst must be current.
 */
using Liabrary;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleRtnMst;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ToolTip;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /// <summary>
        /// Each call rebuilds everything from the grid rows and nothing carries over between calls,
        /// except what sits in the text boxes it reads. Cells are looked up by each column object's
        /// Name, so the grid's column names and these column fields must stay in step.
        /// </summary>
        private void UpdateValues()
        {
            // Plain column totals over every grid row, with no rate filter. The amount, discount,
            // VAT, cess and gross sums feed the T-prefixed fields further down, and the SGST, CGST
            // and IGST sums are also taken off the net amount to form the TDS base. Example: two
            // rows with Amt 1000 and 500 give lAmt 1500.
            Double lAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[colAmt.Name].Value));
            Double lDiscAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value));
            Double lDisc1Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value));
            Double lDisc2Amt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value));
            Double lSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value));
            Double lCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value));
            Double lIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value));
            // The F-prefixed SGST, CGST and IGST columns are summed separately. They are added to
            // the line tax in TSGstAmt, TCGstAmt and TIGstAmt, but left out of TextGstAmt and out
            // of the TDS base.
            Double lFSGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFSGstAmt.Name].Value));
            Double lFCGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFCGstAmt.Name].Value));
            Double lFIGstAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFIGstAmt.Name].Value));
            Double lVatAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColVatAmt.Name].Value));
            Double lCessAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColCessAmt.Name].Value));
            Double lGAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGAmt.Name].Value));
            // lGstGAmt is used only when the RCM flag is Y, where it replaces lGAmt as the gross
            // total.
            Double lGstGAmt = grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value));

            // The per-slab variable names carry the combined GST rate, while the filters below
            // match SGST and CGST at half that rate and IGST at the full rate; for example the 18
            // slab takes SGST 9, CGST 9 or IGST 18. The 0, 4 and 12 slabs are shared between VAT
            // and GST bases, and cess is split only by VAT rate.
            Double lVat0Amt = 0;
            Double lVat4Amt = 0;
            Double lVat12Amt = 0;
            Double lgAmt0 = 0;
            Double lgAmt4 = 0;
            Double lgAmt12 = 0;
            Double GstGAmt5 = 0;
            Double GstGAmt18 = 0;
            Double GstGAmt28 = 0;
            Double GstGAmt40 = 0;
            Double lCess0Amt = 0;
            Double lCess4Amt = 0;
            Double lCess12Amt = 0;
            Double SGstAmt0 = 0;
            Double SGstAmt1_5 = 0;
            Double SGstAmt3 = 0;
            Double SGstAmt5 = 0;
            Double SGstAmt12 = 0;
            Double SGstAmt18 = 0;
            Double SGstAmt40 = 0;
            Double SGstAmt28 = 0;
            Double CGstAmt0 = 0;
            Double CGstAmt1_5 = 0;
            Double CGstAmt3 = 0;
            Double CGstAmt5 = 0;
            Double CGstAmt12 = 0;
            Double CGstAmt18 = 0;
            Double CGstAmt40 = 0;
            Double CGstAmt28 = 0;
            Double IGstAmt0 = 0;
            Double IGstAmt1_5 = 0;
            Double IGstAmt3 = 0;
            Double IGstAmt5 = 0;
            Double IGstAmt12 = 0;
            Double IGstAmt18 = 0;
            Double IGstAmt28 = 0;
            Double IGstAmt40 = 0;
            // lInclusiveVat picks where a row's taxable value comes from. When it is set, the
            // value is read ready-made from the VatGAmt or GstGAmt column; otherwise it is rebuilt
            // as Amt minus the three discounts. Both branches fill the same seven slab variables
            // with the same rate filters.
            if (lInclusiveVat)
            {
                // Zero-rated base: rows whose VAT rate is 0 are tried first. Only if their VatGAmt
                // total is exactly 0 does the code fall back to rows with all three GST rates at
                // 0, summing GstGAmt instead. Example: no VAT lines and one GST-exempt line with
                // GstGAmt 250 give lgAmt0 of 250.
                lgAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColVatGAmt.Name].Value)));
                if (lgAmt0 == 0)
                {
                    lgAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                }
                // The 4 slab has no GST fallback, so it only ever holds the VAT 4 base.
                lgAmt4 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[ColVatGAmt.Name].Value)));
                // A row joins a GST slab if any one of its three rates matches, so it is counted
                // once even when both SGST and CGST match. The rates must equal the listed values
                // exactly, so a rate such as 2.49 falls into no slab.
                GstGAmt5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 2.5 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 2.5 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                // gAmt12 holds the VAT 12.5 base when those rows total non-zero, and otherwise the
                // GST 12 base (SGST 6, CGST 6 or IGST 12). The two are never added together.
                lgAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 12.50).Sum(p => Extension.ToDouble(p.Cells[ColVatGAmt.Name].Value)));
                if (lgAmt12 == 0)
                {
                    lgAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 6 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 6 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                }
                // The 18, 28 and 40 slabs are GST only and have no VAT counterpart or fallback.
                GstGAmt18 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 9 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 9 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                GstGAmt28 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 14 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 14 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
                GstGAmt40 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 20 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 20 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[ColGstGAmt.Name].Value)));
            }
            else
            {
                // Exclusive mode: each row contributes Amt minus (Disc + Disc1 + Disc2), its value
                // before tax. Example: Amt 1000 with discounts 50, 20 and 10 contributes 920.
                lgAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                // This is the same fallback as in the inclusive branch. GST-exempt rows are used
                // only when the VAT-0 rows net to exactly 0, which also happens when their
                // discounts cancel their amount.
                if (lgAmt0 == 0)
                {
                    lgAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 0 && Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                }
                lgAmt4 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                GstGAmt5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 2.5 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 2.5 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                lgAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 12.50).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                // As above, the GST 12 base is used only when the VAT 12.5 base nets to exactly 0.
                if (lgAmt12 == 0)
                {
                    lgAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 6 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 6 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                }
                GstGAmt18 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 9 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 9 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                GstGAmt28 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 14 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 14 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
                GstGAmt40 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 20 || Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 20 || Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[colAmt.Name.ToString()].Value) - (Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value) + Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value))));
            }
            //Vat
            lVat0Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColVatAmt.Name].Value)));
            // VAT and cess are bucketed only by the VAT rate column, into the 0, 4 and 12.5 slabs,
            // in both modes. A row with any other VAT rate still counts toward TVatAmt and
            // TCessAmt but toward no slab.
            lVat4Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[ColVatAmt.Name].Value)));
            lVat12Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[ColVatAmt.Name].Value)));
            // Cess is split by the row's VAT rate, not its GST rate, so a GST row whose VAT rate
            // is 0 adds its cess to Cess0Amt.
            lCess0Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColCessAmt.Name].Value)));
            lCess4Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 4).Sum(p => Extension.ToDouble(p.Cells[ColCessAmt.Name].Value)));
            lCess12Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColVatPer.Name].Value) == 12.5).Sum(p => Extension.ToDouble(p.Cells[ColCessAmt.Name].Value)));



            //Gst
            SGstAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            // Tax per slab is summed per component, each on its own rate, unlike the taxable
            // bases, which match a row on any of the three rates. Example: a row with SGST rate 9
            // and SGST amount 90 adds 90 to SGstAmt18.
            CGstAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt0 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 0).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            // Half-rate pairs: SGST and CGST at 0.75 belong to the 1.5 slab and at 1.5 to the 3
            // slab, while IGST uses the full 1.5 and 3. These two slabs get tax totals but no
            // taxable-base field.
            SGstAmt1_5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 0.75).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt1_5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 0.75).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt1_5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt3 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt3 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 1.5).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt3 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 3).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 2.5).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 2.5).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt5 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 5).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 6).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 6).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt12 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 12).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt18 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 9).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt18 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 9).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt18 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 18).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt28 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 14).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt28 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 14).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt28 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 28).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            SGstAmt40 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColSGstPer.Name].Value) == 20).Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            CGstAmt40 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColCGstPer.Name].Value) == 20).Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            IGstAmt40 = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToDouble(p.Cells[ColIGstPer.Name].Value) == 40).Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));

            ((SaleRtnMst)bindingSource.Current).gAmt5 = Math.Round(GstGAmt5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).gAmt18 = Math.Round(GstGAmt18, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).gAmt28 = Math.Round(GstGAmt28, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).gAmt40 = Math.Round(GstGAmt40, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst0Amt = Math.Round(SGstAmt0, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst1_5Amt = Math.Round(SGstAmt1_5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst3Amt = Math.Round(SGstAmt3, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst5Amt = Math.Round(SGstAmt5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst12Amt = Math.Round(SGstAmt12, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst18Amt = Math.Round(SGstAmt18, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst40Amt = Math.Round(SGstAmt40, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).SGst28Amt = Math.Round(SGstAmt28, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst0Amt = Math.Round(CGstAmt0, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst1_5Amt = Math.Round(CGstAmt1_5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst3Amt = Math.Round(CGstAmt3, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst5Amt = Math.Round(CGstAmt5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst12Amt = Math.Round(CGstAmt12, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst18Amt = Math.Round(CGstAmt18, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst40Amt = Math.Round(CGstAmt40, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).CGst28Amt = Math.Round(CGstAmt28, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst0Amt = Math.Round(IGstAmt0, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst1_5Amt = Math.Round(IGstAmt1_5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst3Amt = Math.Round(IGstAmt3, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst5Amt = Math.Round(IGstAmt5, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst12Amt = Math.Round(IGstAmt12, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst18Amt = Math.Round(IGstAmt18, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst28Amt = Math.Round(IGstAmt28, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).IGst40Amt = Math.Round(IGstAmt40, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).gAmt0 = Math.Round(lgAmt0, 0, MidpointRounding.AwayFromZero);
            // The GST slab bases and taxes above are stored to two decimals. From here the 0, 4
            // and 12 bases, VAT and cess are stored as whole numbers rounded half away from zero;
            // for example lgAmt0 of 1234.6 is stored as 1235. Each text box is filled by its own
            // Math.Round of the same variable, formatted with two decimals.
            txtgAmt0.Text = Math.Round(lgAmt0, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).gAmt4 = Math.Round(lgAmt4, 0, MidpointRounding.AwayFromZero);
            txtgAmt4.Text = Math.Round(lgAmt4, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).gAmt12 = Math.Round(lgAmt12, 0, MidpointRounding.AwayFromZero);
            txtgAmt12.Text = Math.Round(lgAmt12, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Vat0Amt = Math.Round(lVat0Amt, 0, MidpointRounding.AwayFromZero);
            // The VAT and cess slab values follow the same whole-number rounding as the bases
            // above.
            txtVat0Amt.Text = Math.Round(lVat0Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Vat4Amt = Math.Round(lVat4Amt, 0, MidpointRounding.AwayFromZero);
            txtVat4Amt.Text = Math.Round(lVat4Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Vat12Amt = Math.Round(lVat12Amt, 0, MidpointRounding.AwayFromZero);
            txtVat12Amt.Text = Math.Round(lVat12Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Cess0Amt = Math.Round(lCess0Amt, 0, MidpointRounding.AwayFromZero);
            txtCess0Amt.Text = Math.Round(lCess0Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Cess4Amt = Math.Round(lCess4Amt, 0, MidpointRounding.AwayFromZero);
            txtCess4Amt.Text = Math.Round(lCess4Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).Cess12Amt = Math.Round(lCess12Amt, 0, MidpointRounding.AwayFromZero);
            txtCess12Amt.Text = Math.Round(lCess12Amt, 0, MidpointRounding.AwayFromZero).ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TAmt = lAmt;
            // The unbucketed totals are stored unrounded and only formatted to two places on
            // screen, so the stored TAmt can carry more decimals than txtTAmt shows. Example: lAmt
            // 1500.456 is stored as is and shown as 1500.46.
            txtTAmt.Text = lAmt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TDiscAmt = lDiscAmt;
            txtTDiscAmt.Text = lDiscAmt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TDisc1Amt = lDisc1Amt;
            txtTDisc1Amt.Text = lDisc1Amt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TDisc2Amt = lDisc2Amt;
            txtTDisc2Amt.Text = lDisc2Amt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TVatAmt = lVatAmt;
            txtTVatAmt.Text = lVatAmt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TCessAmt = lCessAmt;
            txtTCessAmt.Text = lCessAmt.ToString("0.00");
            ((SaleRtnMst)bindingSource.Current).TGAmt = lGAmt;
            // Reverse-charge switch: when txtIsRcm reads Y after trimming and upper-casing, the
            // gross total becomes the GstGAmt column sum instead of GAmt, both in the model and on
            // screen. Any other text keeps GAmt.
            if (Extension.Tostring(txtIsRcm.Text).Trim().ToUpper() == "Y")
            {
                ((SaleRtnMst)bindingSource.Current).TGAmt = lGstGAmt;
                txtTGAmt.Text = lGstGAmt.ToString("0.00");
            }
            else
            {
                ((SaleRtnMst)bindingSource.Current).TGAmt = lGAmt;
                txtTGAmt.Text = lGAmt.ToString("0.00");
            }

            ((SaleRtnMst)bindingSource.Current).TSGstAmt = lSGstAmt + lFSGstAmt;
            ((SaleRtnMst)bindingSource.Current).TCGstAmt = lCGstAmt + lFCGstAmt;
            ((SaleRtnMst)bindingSource.Current).TIGstAmt = lIGstAmt + lFIGstAmt;
            ((SaleRtnMst)bindingSource.Current).TFSGstAmt = lFSGstAmt;
            ((SaleRtnMst)bindingSource.Current).TFCGstAmt = lFCGstAmt;
            ((SaleRtnMst)bindingSource.Current).TFIGstAmt = lFIGstAmt;
            // TextGstAmt shows only the line SGST, CGST and IGST, rounded to two places. The
            // F-column tax included in TSGstAmt and the others is not part of it.
            TextGstAmt.Text = Extension.ToDouble(Math.Round((lSGstAmt + lCGstAmt + lIGstAmt), 2)).ToString("0.00");
            // The add/less grid is refreshed after the totals reach the model and before
            // txtNetAmt is read. That way any change this call makes to txtNetAmt is seen by the
            // TDS base and the final amount below.
            UpdateAddLessGridValues("", 0);
            Double lNetAmtSum = Extension.ToDouble(txtNetAmt.Text);
            // This is the TDS base unless overridden below: net amount less line GST, to two
            // decimals. Example: net 11800 with 1800 of line GST gives 10000.
            Double lNetAmt = Math.Round(lNetAmtSum - (lSGstAmt + lCGstAmt + lIGstAmt), 2);

            // lFinalAmt is first set by the TCS rule and stored, then set again further down by
            // the round-off rule. The second value is the one written to txtFinalAmt.
            Double lFinalAmt = 0;
            string lApplyTcs = "";
            // ApplyTcs is read from the DataRowView behind the book selected in cboBookId. With
            // nothing selected, or with a selected item that is not a DataRowView, lApplyTcs stays
            // empty and the non-TCS branch runs.
            DataRowView selectedRow = cboBookId.SelectedItem as DataRowView;
            if (selectedRow != null)
            {
                lApplyTcs = Extension.Tostring(selectedRow["ApplyTcs"]);
            }

            // This is an exact, case-sensitive match on Y. With TCS, the final amount is net plus
            // txtTCSAmt, unrounded; without it, the final amount is net rounded to two decimals.
            if (lApplyTcs == "Y")
            {
                lFinalAmt = Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text);
                ((SaleRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            else
            {
                lFinalAmt = Extension.ToDouble(Math.Round(Extension.ToDouble(txtNetAmt.Text), 2));
                ((SaleRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }

            // When TDS is charged on the net amount, the base switches to the final amount just
            // worked out by the TCS rule above from this call's totals.
            if (Extension.Tostring(txtTdsOnNetAmt.Text).Trim().ToUpper() == "Y")
            {
                lNetAmt = lFinalAmt;
            }

            // TDS is worked out only when no TDS amount is present but a rate is. It is rounded to
            // a whole number half away from zero and written to both the text box and the model.
            // Example: 1% of 10050 is 100.5, stored as 101.00. Once non-zero, txtTDSAmt is not
            // recomputed on later calls even if the totals change.
            if (Extension.ToDouble(txtTDSAmt.Text) == 0 && Extension.ToDouble(txtTDSPer.Text) != 0)
            {
                txtTDSAmt.Text = Math.Round((Extension.ToDouble(txtTDSPer.Text) * lNetAmt / 100), 0, MidpointRounding.AwayFromZero).ToString("0.00");
                ((SaleRtnMst)bindingSource.Current).TDSAmt = Extension.ToDouble(txtTDSAmt.Text);


            }

            // lTDSAmt is read back from the text box, so a worked-out value and a typed one are
            // treated alike.
            Double lTDSAmt = Extension.ToDouble(txtTDSAmt.Text);
            // First payable figure: the txtFinalAmt value from before this call minus TDS, rounded
            // to a whole number. It is stored, then replaced below once txtFinalAmt has been
            // refreshed.
            Double lPaybleAmt = Math.Round((Extension.ToDouble(txtFinalAmt.Text)) - lTDSAmt, 0, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).PaybleAmt = lPaybleAmt;

            // Round-off rule for the final amount: net plus TCS, either to two decimals or, when
            // lNetAmtRndOff is true, to a whole number half away from zero. Example: 10449.50 with
            // no TCS gives 10450 with round-off on and 10449.50 with it off.
            if (lNetAmtRndOff != true)
            {
                lFinalAmt = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 2);
                ((SaleRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            else
            {
                lFinalAmt = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 0, MidpointRounding.AwayFromZero);
                ((SaleRtnMst)bindingSource.Current).FinalAmt = lFinalAmt;
            }
            // The final amount is written to the text box before the payable amount is worked out,
            // because that step reads it back from txtFinalAmt as formatted to two decimals.
            txtFinalAmt.Text = lFinalAmt.ToString("0.00");
            UpdateDiffAmt();
            // Final payable: the refreshed final amount minus TDS, to two decimals half away from
            // zero, replacing the whole-number figure stored above. Example: final 10450.00 and
            // TDS 101.00 give 10349.00.
            lPaybleAmt = Math.Round((Extension.ToDouble(txtFinalAmt.Text)) - lTDSAmt, 2, MidpointRounding.AwayFromZero);
            ((SaleRtnMst)bindingSource.Current).PaybleAmt = lPaybleAmt;
            txtPaybleAmt.Text = lPaybleAmt.ToString("0.00");
        }
    }
}

using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleChlnMst;

namespace Transaction
{
    public partial class frmSaleChlnMst : frmNavigation
    {
        private void CallFooterTotal()
        {
            // These are the grid columns whose sums the footer shows; the F-prefixed GST columns
            // summed in UpdateValues are not in this list.
            string[] lstText = new string[] { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name, colAmt.Name, ColGAmt.Name, ColDiscAmt.Name, ColVatAmt.Name, ColCessAmt.Name, ColDisc1Amt.Name, ColDisc2Amt.Name, ColCGstAmt.Name, ColSGstAmt.Name, ColIGstAmt.Name };
            BaseClass.UpdateFooterTotalNew(grdPurc, lstText);
        }

        private void CalcCurrAmt()
        {
            // The line-amount total is rounded to a whole number with halves going away from zero,
            // so 1234.5 becomes 1235.
            double TAmt = Math.Round(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[colAmt.Name].Value)),0,MidpointRounding.AwayFromZero);
            double CurAmt = 0;

            // A total or rate of zero or below leaves CurAmt at 0, so the division below never
            // runs with a zero rate.
            if (TAmt > 0 && Extension.ToDouble(txtCurrencyRate.Text) > 0)
            {
                // For example, 1235 at a rate of 82.5 gives 14.9697, which is stored as 14.97.
                CurAmt = Math.Round(Extension.ToDouble(TAmt / Extension.ToDouble(txtCurrencyRate.Text)), 2, MidpointRounding.AwayFromZero);
            }

            // The record and the text box are written only when the amount has changed.
            if (Extension.ToDouble(((SaleChlnMst)bindingSource.Current).CurrencyAmt) != CurAmt)
            {
                ((SaleChlnMst)bindingSource.Current).CurrencyAmt = CurAmt;
                txtCurrencyAmt.Text = Extension.ToDouble(CurAmt).ToString("0.00");
            }
        }

        private void UpdateValues()
        {
            // These column sums are not rounded; only the net amount below is.
            var TAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[colAmt.Name].Value)));
            var TDiscAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDiscAmt.Name].Value)));
            var TDisc1Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDisc1Amt.Name].Value)));
            var TDisc2Amt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColDisc2Amt.Name].Value)));
            var TSGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColSGstAmt.Name].Value)));
            var TCGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColCGstAmt.Name].Value)));
            var TIGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColIGstAmt.Name].Value)));
            var TFSGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFSGstAmt.Name].Value)));
            var TFCGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFCGstAmt.Name].Value)));
            var TFIGstAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColFIGstAmt.Name].Value)));
            var TVatAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColVatAmt.Name].Value)));
            var TCessAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColCessAmt.Name].Value)));
            var TGAmt = Extension.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColGAmt.Name].Value)));

            ((SaleChlnMst)bindingSource.Current).TAmt = TAmt;
            ((SaleChlnMst)bindingSource.Current).TDiscAmt = TDiscAmt;
            ((SaleChlnMst)bindingSource.Current).TDisc1Amt = TDisc1Amt;
            ((SaleChlnMst)bindingSource.Current).TDisc2Amt = TDisc2Amt;
            ((SaleChlnMst)bindingSource.Current).TVatAmt = TVatAmt;
            ((SaleChlnMst)bindingSource.Current).TCessAmt = TCessAmt;
            ((SaleChlnMst)bindingSource.Current).TGAmt = TGAmt;

            // The net amount starts from the gross total alone; the discount and tax sums are
            // stored but not added to or taken from it.
            var TNetAmt = TGAmt;
            ((SaleChlnMst)bindingSource.Current).TSGstAmt = (TSGstAmt + TFSGstAmt);
            ((SaleChlnMst)bindingSource.Current).TCGstAmt = (TCGstAmt + TFCGstAmt);
            ((SaleChlnMst)bindingSource.Current).TIGstAmt = (TIGstAmt + TFIGstAmt);
            ((SaleChlnMst)bindingSource.Current).TFSGstAmt = TFSGstAmt;
            ((SaleChlnMst)bindingSource.Current).TFCGstAmt = TFCGstAmt;
            ((SaleChlnMst)bindingSource.Current).TFIGstAmt = TFIGstAmt;

            if (lNetAmtRndOff == false)
            {
                // Math.Round with only a digit count uses MidpointRounding.ToEven, unlike the
                // whole-number branch below.
                TNetAmt = Math.Round(Extension.ToDouble(TNetAmt), 2);
                ((SaleChlnMst)bindingSource.Current).NetAmt = TNetAmt;
            }
            else
            {

                // With round-off on, 1499.5 becomes 1500.
                TNetAmt = Math.Round(Extension.ToDouble(TNetAmt), 0, MidpointRounding.AwayFromZero);
                ((SaleChlnMst)bindingSource.Current).NetAmt = TNetAmt;
            }

            // ToString() has no format here, so 1500 shows as "1500", not "1500.00".
            txtNetAmt.Text = TNetAmt.ToString();
        }
    }

}

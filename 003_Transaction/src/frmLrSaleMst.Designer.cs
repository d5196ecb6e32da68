using System;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    partial class frmLrSaleMst : frmNavigation
    {

        private void UpdateValues()
        {
            double TGAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[colAmt.Name].Value.ToDouble()));
            double TDiscAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColDiscAmt.Name].Value.ToDouble()));
            double TDisc1Amt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColDisc1Amt.Name].Value.ToDouble()));
            double TGrAmt = Convert.ToDouble(grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColGAmt.Name].Value.ToDouble()));

            ((Models.SaleMst.SaleMst)bindingSource.Current).TAmt = TGAmt;
            this.txtTAmt.Text = TGAmt.ToString("0.00");

            this.txtTGAmt.Text = TGrAmt.ToString("0.00");

            ((Models.SaleMst.SaleMst)bindingSource.Current).TDiscAmt = TDiscAmt;
            this.txtTDiscAmt.Text = TDiscAmt.ToString("0.00");

            ((Models.SaleMst.SaleMst)bindingSource.Current).TDisc1Amt = TDisc1Amt;
            this.txtTDisc1Amt.Text = TDisc1Amt.ToString("0.00");

            ((Models.SaleMst.SaleMst)bindingSource.Current).TGAmt = TGrAmt;

            UpdateAddLessGridValues();
            CallFooterTotal();
        }

        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0)
        {

            double TGAmt = ((Models.SaleMst.SaleMst)bindingSource.Current).TGAmt.ToDouble();
            double TAddLess = 0;
            double nNetAmt = 0;
            foreach (var aFormula in aAddLessFormulas)
            {
                string FldName = aFormula.Item1.Trim();
                DataGridViewRow grdAdLsRow = grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper()).FirstOrDefault();
                string aFormulaValue = aFormula.Item2.Trim();

                while (aFormulaValue.Between("#", "#").Trim() != "")
                {
                    string aFormulaPart = aFormulaValue.Between("#", "#").Trim();
                    string aValue = "";
                    if (aFormulaPart.ToUpper().Contains("ADLSFLD"))
                    {
                        int nRow = aFormulaPart.Substring(10, 1).ToInt32() - 1;
                        aValue = grdAdLs.Rows[nRow].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (this.Controls[aFormulaPart] != null)
                    {
                        aValue = Controls[aFormulaPart].Text.ToDouble().ToString("0.00");
                    }
                    else if (aFormulaPart.Trim().Contains("txtT"))
                    {
                        string Fname = "grdFooter_" + grdPurc.Name;
                        aValue = ((DataGridView)this.Controls[Fname]).Rows[0].Cells[aFormulaPart].Value.ToDouble().ToString("0.00");
                    }

                    aFormulaValue = aFormulaValue.Replace("#" + aFormulaPart + "#", aValue);
                }

                double AddLess = Liabrary.BaseClass.Evaluate(aFormulaValue, false).ToDouble();
                if (grdAdLsRow != null)
                {
                    double nPerc = grdAdLsRow.Cells["ColPerc"].Value.ToDouble();

                    // If Perc Not Equal to 0 OR Last Row Then Irrespective of Entered in Amount and Cal.
                    // ELSE Set 0 
                    if (nPerc > 0 || grdAdLsRow.Index == nFocusOnRowIndex)
                    {
                        // If Entered By User THEN Calc. Perc On It.
                        // If Perc Not Equal to 0 then Perc Will Take Higher Priority then Amount.
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && grdAdLsRow.Index == nFocusOnRowIndex)
                        {
                            if (grdAdLsRow.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                grdAdLsRow.Cells["ColPerc"].Value = AddLess == 0 ? 0.0 : Math.Round(grdAdLsRow.Cells["ColAmount"].Value.ToDouble() * 100 / AddLess, 5, MidpointRounding.AwayFromZero);
                                if (grdAdLsRow.Cells["ColPerc"].Value.ToDouble() == 100.0)
                                {
                                    grdAdLsRow.Cells["ColPerc"].Value = 0;
                                }

                                AddLess = grdAdLsRow.Cells["ColAmount"].Value.ToDouble();
                            }
                            else
                            if (grdAdLsRow.Cells["ColAmount"].Value.ToDouble() == 0 && grdAdLsRow.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                            {
                                AddLess = Math.Round(grdAdLsRow.Cells["ColPerc"].Value.ToDouble() * AddLess / 100.0, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        if (grdAdLsRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            AddLess = Math.Round(grdAdLsRow.Cells["ColPerc"].Value.ToDouble() * AddLess / 100.0, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        if (grdAdLsRow.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                            AddLess = 0;
                    }

                    int nRndOff = grdAdLsRow.Cells["ColRndOff"].Value.ToInt32();
                    AddLess = Math.Round(AddLess, nRndOff, MidpointRounding.AwayFromZero);
                    grdAdLsRow.Cells["ColAmount"].Value = AddLess;

                    string aSign = grdAdLsRow.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    if (aSign == "+")
                    {
                        TAddLess = TAddLess + AddLess;
                    }
                    else
                    if (aSign == "-")
                    {
                        TAddLess = TAddLess - AddLess;
                    }
                }
            }
            AdLsGridToTable();

            nNetAmt = Math.Round(TGAmt + TAddLess, 0, MidpointRounding.AwayFromZero);
            ((Models.SaleMst.SaleMst)bindingSource.Current).NetAmt = nNetAmt;
            txtNetAmt.Text = nNetAmt.ToString("0.00");

            CalcCurrAmt();
        }

        private void AdLsGridToTable()
        {
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                double aAmt = row.Cells["ColAmount"].Value.ToDouble();
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld1AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld2AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld3AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld4AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld5AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld6AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld7AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld8AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
                else
                if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Caption = row.Cells["ColCaption"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Sign = row.Cells["ColSign"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Perc = row.Cells["ColPerc"].Value.ToDouble();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Amt = aAmt;
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9Formula = row.Cells["ColFormula"].Value.Tostring().Trim();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AdLsFld9AcId = row.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }

    }
}

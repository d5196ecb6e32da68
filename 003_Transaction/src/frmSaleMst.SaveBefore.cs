/*
 * Runs a chain of checks before a sale invoice is saved, then prepares the bound SaleMst record
 * and its grid rows for saving, and totals the grid columns into the footer. Each check that fails
 * shows a message, sets e.Cancel and returns, so later steps run only if every earlier check
 * passed. The passing path fixes dates and the GrSrNo, rounds the final amount, resolves the
 * referrer id, assigns an invoice number, copies session values, commits the edit, renumbers the
 * detail rows and builds BillNoStr. All steps read and write the same bindingSource.Current
 * record, and the row loop works on bindingSourceDet.Current by moving the grid's current cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Liabrary;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Storage;
using System.ComponentModel;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        #region Entry Condition


        /// <summary>
        /// Order matters here: blocking checks come first, and the record is changed only after
        /// they pass. A cancel after record changes have been made leaves those changes on the
        /// bound object.
        /// </summary>
        private void frmSaleMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // Only edit mode is blocked once an e-invoice exists; add mode passes this check.
            if (IsEInvGenrated && nAddEditMode == EnumData.enumAddEditMode.EditMode)
            {
                MessageBox.Show("After EInvoice generated edit not possible. If you want to edit, please Close this module and Reopen it.", "Alert Message!");
                e.Cancel = true;
                return;
            }
            // A customer or book whose selected value converts to 0 counts as not chosen.
            if (Extension.ToInt32(cboAccId.SelectedValue) == 0 || Extension.ToInt32(cboBookId.SelectedValue) == 0)
            {
                MessageBox.Show("Customer or Book Must be enter \n Saving not possible", "Alert Message!");
                e.Cancel = true;
                return;
            }
            #region EInvdelete_Check

            // Only a positive invoice number is looked up in SaleMst_EInvDel. Any row with the
            // same number, and the same prefix when one is typed, blocks the save. The inner test
            // repeats the outer one, so the InvNo filter is always added.
            if (Extension.ToInt32(txtInvNo.Text) > 0)
            {
                using (DataTable dtGetData1 = new DataTable())
                {
                    string sSql1 = "";
                    if (Extension.ToInt32(txtInvNo.Text) > 0)
                    {
                        sSql1 = sSql1 + " And isnull(SaleMst_EInvDel.InvNo, 0) = " + Extension.ToInt32(txtInvNo.Text).ToString();
                    }
                    if (Extension.Tostring(txtInvChr.Text) != "")
                    {
                        sSql1 = sSql1 + " And isnull(SaleMst_EInvDel.InvChr, 0) = " + BaseClass.v2c(Extension.Tostring(txtInvChr.Text), "C");
                    }

                    // "where 1 = 1" lets each optional filter above be appended with a leading
                    // And.
                    string sSql = "Select * From " + GlobalVars.gCurDatabase + ".dbo.SaleMst_EInvDel" +
                        " where 1 = 1 " + sSql1;
                    
                    BaseClass.FillTable(dtGetData1, sSql);

                    if (dtGetData1.Rows.Count > 0)
                    {
                        MessageBox.Show("EInvoice No " + Extension.Tostring(txtInvNo.Text) + Extension.Tostring(txtInvChr.Text) + " is already generated."
                                + "\nSaving Not possible", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            #endregion

            #region SaveBefore


            // EDate and SDate whose year is below 2000 are stored as null.
            if (((SaleMst)bindingSource.Current).EDate.ToDateTime().Year < 2000)
            {
                ((SaleMst)bindingSource.Current).EDate = null;
            }
            if (((SaleMst)bindingSource.Current).SDate.ToDateTime().Year < 2000)
            {
                ((SaleMst)bindingSource.Current).SDate = null;
            }

            // ApplyGrSrNo comes from the selected book row. "N" or empty clears GrSrNo, "Y" with
            // an empty box builds a default, and "Y" with text keeps the text. Nothing changes
            // when the box is hidden. For example, InvChr "A", InvNo "12", and years "2023" and
            // "2024" give "A/12/2324".
            string sApplyGrSrNo = "";
            DataRowView drv = cboBookId.SelectedItem as DataRowView;
            if (drv != null)
            {
                sApplyGrSrNo = drv["ApplyGrSrNo"].Tostring();
            }
            string p = "";
            string q = "";
            if (Extension.Tostring(txtInvChr.Text).Trim() != "")
            {
                p = Extension.Tostring(txtInvChr.Text).Trim() + "/";
            }
            if (Extension.Tostring(txtInvNo.Text).Trim() != "")
            {
                q = Extension.Tostring(txtInvNo.Text).Trim() + "/";
            }

            var a = Extension.Right(Extension.Tostring(GlobalVars.sYear), 2) + Extension.Right(Extension.Tostring(GlobalVars.eYear), 2);
            string r = p + q + a;
            if (sApplyGrSrNo == "N" || sApplyGrSrNo == "")
            {
                if (txtGrSrNo.Visible == true)
                {
                    ((SaleMst)bindingSource.Current).GrSrNo = "";
                }
            }
            else if (sApplyGrSrNo == "Y" && txtGrSrNo.Visible == true && txtGrSrNo.Text == "")
            {
                ((SaleMst)bindingSource.Current).GrSrNo = r;
            }
            else if (sApplyGrSrNo == "Y" && txtGrSrNo.Visible == true && txtGrSrNo.Text != "")
            {
                ((SaleMst)bindingSource.Current).GrSrNo = txtGrSrNo.Text;
            }
            // FinalAmt is NetAmt plus TCSAmt. With lNetAmtRndOff false it is rounded to 2
            // decimals, otherwise to a whole number. Both the text box and the record are set. For
            // example, 1000.40 + 1.25 gives 1001.65, or 1002.00 when rounding off.
            if (lNetAmtRndOff == false)
            {
                txtFinalAmt.Text = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 2).ToString("0.00");
                ((SaleMst)bindingSource.Current).FinalAmt = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 2);
            }
            else
            {
                txtFinalAmt.Text = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 0).ToString("0.00");
                ((SaleMst)bindingSource.Current).FinalAmt = Math.Round(Extension.ToDouble(txtNetAmt.Text) + Extension.ToDouble(txtTCSAmt.Text), 0);
            }
            // The credit check runs only when the customer's DrLimit is positive. In add mode this
            // invoice's net amount is added to CurBal, while edit mode compares CurBal alone.
            // Example: limit 50000, balance 48000 and a new invoice of 3000 gives 51000, which
            // exceeds the limit. Non-admin users are stopped, and admins may choose to continue.
            DataRowView drv1 = cboAccId.SelectedItem as DataRowView;
            if (drv1 != null && drv1["DrLimit"].ToDouble() > 0)
            {
                double dCurBal = drv1["CurBal"].ToDouble();
                if (nAddEditMode == EnumData.enumAddEditMode.AddMode)
                {
                    dCurBal = dCurBal + txtNetAmt.Text.ToDouble();
                }
                if (drv1["DrLimit"].ToDouble() < dCurBal)
                {
                    if (GlobalVars.IsAdminUser == false)
                    {
                        MessageBox.Show("Transaction Limit for " + drv1["AccName"].Tostring().Trim() + " is " + drv1["DrLimit"].ToDouble().ToString("0.00") +
                      "\nPlease Contact your Administrator.", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                    if (MessageBox.Show(this, "Transaction Limit for " + drv1["AccName"].Tostring().Trim() + " is " + drv1["DrLimit"].ToDouble().ToString("0.00")
                        + "\nDo you want to continue ?", "Bluefield Systems", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

            }
            // SGST or CGST together with IGST on the same invoice is rejected. SGST and CGST
            // together, or IGST alone, pass.
            if (bindingSource.Current != null)
            {
                if (((SaleMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((SaleMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((SaleMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details" + "\n" + "SGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }

                }
            }

            // The referrer name is resolved to a HasteId. If no row with that name exists in the
            // current database, one is inserted into the company database with the mobile number,
            // read back and passed to UpdateInCurrent. The loop then queries the current database
            // again. It exits only when that lookup finds a row.
            using (DataTable dtGetData1 = new DataTable())
            {
                if (Extension.Tostring(txtRefName.Text).Trim() != "")
                {
                    while (true)
                    {
                        string sSql = "Select isnull(HasteMst.HasteId,0) HasteId from " + GlobalVars.gCurDatabase + ".dbo.HasteMst" +
                            " Where isnull(HasteMst.HasteName,'') = " + BaseClass.v2c(Extension.Tostring(txtRefName.Text).Trim(), "C");
                        
                        BaseClass.FillTable(dtGetData1, sSql);
                        if (dtGetData1.Rows.Count > 0)
                        {
                            ((SaleMst)bindingSource.Current).HasteId = dtGetData1.Rows[0]["HasteId"].ToInt32();
                            break;
                        }
                        else
                        {
                            sSql = "Insert into " + GlobalVars.gComDatabase + ".dbo.HasteMst(HasteName,MobNo) Values(" + BaseClass.v2c(Extension.Tostring(txtRefName.Text).Trim(), "C") +
                                "," + BaseClass.v2c(Extension.Tostring(txtMobNo.Text), "C") + ")";

                            BaseClass.ExecuteSQL(sSql);

                            using (DataTable dtCheck = new DataTable())
                            {
                                sSql = "Select isnull(HasteId,0) HasteId from " + GlobalVars.gComDatabase + ".dbo.HasteMst" +
                                " Where isnull(HasteName,'') = " + BaseClass.v2c(Extension.Tostring(txtRefName.Text).Trim(), "C");

                                BaseClass.FillTable(dtCheck, sSql);
                                if (dtCheck.Rows.Count > 0)
                                {
                                    BaseClass.UpdateInCurrent("HasteMst", "HasteId", Extension.ToInt32(dtCheck.Rows[0]["HasteId"]));
                                }
                            }
                        }
                    }
                }
            }

            

            // A typed number is checked against other invoices with the same Entry, Code, InvNo
            // and InvChr, excluding this SaleId. Tax type is added to the match when TaxWise_InvNo
            // is "Y" or blank, and BookId when BookWise_InvNo is "Y". Answering Yes clears the
            // number so the next block assigns one, and No keeps it.
            bool lNewInvNo = false;
            if (Extension.ToInt32(txtInvNo.Text) > 0)
            {
                string sAppCondStr = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") +
                    " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                    " And isnull(InvNo,0) = " + Extension.ToInt32(txtInvNo.Text).ToString() +
                    " And isnull(InvChr,'') = " + BaseClass.v2c(Extension.Tostring(txtInvChr.Text).Trim(), "C") +
                    " And isnull(SaleId,0) <> " + Extension.ToInt32(((SaleMst)bindingSource.Current).SaleId).ToString();
                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    sAppCondStr = sAppCondStr + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }
                if (BookWise_InvNo == "Y")
                {
                    sAppCondStr = sAppCondStr + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue).ToString();
                }
                var fooDuplicate = BaseClass.FindByPrimKey("SaleMst", "InvNo", Extension.ToInt32(txtInvNo.Text), GlobalVars.gCurDatabase, sAppCondStr);
                if (fooDuplicate != null)
                {
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtInvNo.Text = "";
                        lNewInvNo = true;
                    }
                }

            }

            // New invoices without a number, and invoices whose number was cleared above, get
            // GetMaxNumber for InvNo. It is scoped by the same
            // Entry, Code, tax type and book rules as the duplicate check, so each scope keeps its
            // own series.
            if ((nAddEditMode == EnumData.enumAddEditMode.AddMode || lNewInvNo) && Extension.ToInt32(txtInvNo.Text) == 0)
            {
                string sSql = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") +
                    " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    sSql = sSql + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }
                if (BookWise_InvNo == "Y")
                {
                    sSql = sSql + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue).ToString();
                }
                int id = BaseClass.GetMaxNumber("SaleMst", "InvNo", sSql);
                ((SaleMst)bindingSource.Current).InvNo = id;
            }
            // Session currency and branch are copied to the record only when positive. Otherwise
            // the record keeps its own values.
            if (Extension.ToInt32(GlobalVars.gCurrRateCurrencyId) > 0)
            {
                ((SaleMst)bindingSource.Current).CurrencyId = Extension.ToInt32(GlobalVars.gCurrRateCurrencyId);
            }
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                ((SaleMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }
            ((SaleMst)bindingSource.Current).Entry = Entry;
            ((SaleMst)bindingSource.Current).Code = Code;
            // Commits the pending field changes to the bound SaleMst before the detail rows and
            // bill number are handled.
            bindingSource.EndEdit();
            // LastDate is stored only for new invoices, while the other Last values are stored on
            // every save.
            if (nAddEditMode == EnumData.enumAddEditMode.AddMode)
            {
                LastDate = Extension.ToDateTime(txtInvDt.Text);
            }
            LastBookId = Extension.ToInt32(cboBookId.SelectedValue);
            LastAccId = Extension.ToInt32(cboAccId.SelectedValue);
            LastAgentId = Extension.ToInt32(cboAgentId.SelectedValue);
            LastTransportId = Extension.ToInt32(cboTransportId.SelectedValue);
            LastAreaId = Extension.ToInt32(cboAreaId.SelectedValue);
            // The selected driver's mobile number is copied into TextDrivMobNo.
            DataRowView drv3 = cboDriverId.SelectedItem as DataRowView;
            if (drv3 != null)
            {
                TextDrivMobNo.Text = drv3["MobNo"].Tostring().Trim();
            }
            // Only non-new rows whose SrNo is already positive are visited. Setting CurrentCell
            // moves bindingSourceDet.Current to that row's SaleDet. A visible column is chosen
            // because a hidden cell cannot be made current.
            foreach (DataGridViewRow item in grdPurc.Rows)
            {
                if (!item.IsNewRow && Extension.ToInt32(item.Cells[ColSrNo.Name].Value) > 0)
                {
                    if (ColSrNo.Visible == true)
                    {
                        grdPurc.CurrentCell = grdPurc[ColSrNo.Name, item.Index];
                    }
                    else
                    {
                        grdPurc.CurrentCell = grdPurc[ColItemId.Name, item.Index];

                    }
                    // A row with no item has ItemId set to null and Rate set to 0. A row with an
                    // item gets SrNo equal to its row index plus one, so rows at indexes 0, 1 and
                    // 2 become 1, 2 and 3.
                    if (Extension.ToInt32(((SaleDet)bindingSourceDet.Current).ItemId) == 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).ItemId = null;
                        ((SaleDet)bindingSourceDet.Current).Rate = 0;

                    }
                    if (Extension.ToInt32(((SaleDet)bindingSourceDet.Current).ItemId) > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    }
                }
            }
            #region Billno

            // The company symbol is read from CompMst in the company database for the current
            // CompId. It stays empty if no row is found.
            string sCompSymbol = "";
            using (DataTable dtgetCompSymbol = new DataTable())
            {
                string sSql = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst" +
                    " where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
                BaseClass.FillTable(dtgetCompSymbol, sSql);
                if (dtgetCompSymbol.Rows.Count > 0)
                {
                    sCompSymbol = dtgetCompSymbol.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }
            // BillNoStr is built as [symbol/]month/number/FY start year-FY end year. The month
            // name comes from the invoice date using the current culture. Numbers shorter than 5
            // characters are zero-padded, and longer ones are used as they are. Example: symbol
            // "AB", a March date, InvNo 42 and FY 2023–2024 give "AB/Mar/00042/2023-2024".
            var sMonth = Extension.ToDateTime(txtInvDt.Text).ToString("MMM");
            string sPrefix = Extension.Tostring(GlobalVars.FyStartDate.Year).Trim() + "-"
            + Extension.Tostring(GlobalVars.FyEndDate.Year).Trim();
            string sDln = "";
            if (Extension.Tostring(((SaleMst)bindingSource.Current).InvNo).Trim().Length < 5)
            {
                sDln = Extension.Tostring(((SaleMst)bindingSource.Current).InvNo.ToInt32().ToString()).PadLeft(5, '0');
            }
            else
            {
                sDln = Extension.Tostring(((SaleMst)bindingSource.Current).InvNo.ToInt32()).Trim();
            }
            var sOutStr = sCompSymbol;
            if (sOutStr != "")
            {
                sOutStr = sOutStr + "/";
            }
            sOutStr = sOutStr + sMonth + "/" + sDln + "/" + sPrefix;
            ((SaleMst)bindingSource.Current).BillNoStr = sOutStr;
            // InvDt is taken from the text box only when its year is above 1911. Otherwise the
            // record's InvDt is left unchanged.
            DateTime sInvDt = new DateTime();
            sInvDt = Extension.ToDateTime(txtInvDt.Text).Date;
            if (sInvDt.Year > 1911)
            {
                ((SaleMst)bindingSource.Current).InvDt = sInvDt;
            }
            #endregion


            #endregion SaveBefore end
        }




        #endregion

        #region Other Events Function


        /// <summary>
        /// Passes grdPurc and the names of its quantity, amount, tax and discount columns to
        /// UpdateFooterTotalNew, which totals only the listed columns. A column missing from this
        /// array gets no footer total.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] sColname = { colPCase.Name, ColPcs.Name, ColBox.Name, ColFBox.Name, ColFCase.Name, ColFPcs.Name, colAmt.Name, ColGAmt.Name, ColSGstAmt.Name, ColCGstAmt.Name,
            ColIGstAmt.Name, ColGstGAmt.Name, ColVatAmt.Name, ColCessAmt.Name, ColDisc1Amt.Name, ColDisc2Amt.Name, ColDiscAmt.Name};
            BaseClass.UpdateFooterTotalNew(grdPurc, sColname);
        }
        #endregion 
    }
}

/*
 * Validates and completes a barcode sale before it is saved; any failed check shows a message and
 * sets e.Cancel, which stops the save at that step. After the book, mode and bank checks, it fills
 * the sale's account, finds or registers the referrer in HasteMst, rejects mixed GST, and checks
 * or assigns the invoice number within its series. It then commits the bound edits, remembers the
 * entry values, renumbers the detail rows through the grid and builds BillNoStr. The order matters
 * because the number series, EndEdit and BillNoStr each use values set by earlier steps.
 */
#region

using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using System.Data.SqlClient;
using Transaction.Models.SaleMst;

#endregion

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        #region End User Code
        /// <summary>
        /// Runs before the save; setting e.Cancel to true and returning ends the handler and stops
        /// the save, so later steps run only when every earlier check has passed.
        /// </summary>
        private void frmSaleBrcdMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // A book id of zero counts as no book selected.
            if (cboBookId.SelectedValue.ToInt32() == 0)
            {
                MessageBox.Show("Book is mendatory \n Saving not possible", "Alert Message!");
                cboBookId.Focus();
                e.Cancel = true;
                return;
            }

            if (cboMode.Text.Tostring().Trim() == "")
            {
                MessageBox.Show("Mode is mendatory \n Saving not possible", "Alert Message!");
                cboMode.Focus();
                e.Cancel = true;
                return;
            }

            // Only CARD sales need a bank account; CASH and CREDIT get their account in the next
            // step.
            if (((SaleMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CARD" &&
                cboAccId.SelectedValue.ToInt32() == 0)
            {
                MessageBox.Show("Please select Bank Account", "Saving Not Possible");
                e.Cancel = true;
                return;
            }

            // CASH sales always post to the account returned for CASH A/C. CREDIT sales post to an
            // account named after the upper-cased referrer name, but only when a referrer is
            // typed. Otherwise AccId keeps whatever the binding gave it.
            if (((SaleMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                ((SaleMst)bindingSource.Current).AccId = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
            }
            else if (((SaleMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CREDIT" &&
                     txtRefName.Text.Tostring().Trim() != "")
            {
                string Name = txtRefName.Text.Tostring().Trim().ToUpper();
                ((SaleMst)bindingSource.Current).AccId = BaseClass.AddNewAccount(Name, "SALES", "SUNDRY DEBTORS", "");
            }

            using (DataTable dt = new DataTable())
            {
                if (txtRefName.Text.Tostring().Trim() != "")
                {
                    // The loop ends only when the current database returns a HasteMst row for the
                    // referrer name. After each insert it runs the lookup again, so the HasteId
                    // always comes from the current database.
                    while (true)
                    {
                        // The lookup reads the current database (gCurDatabase), but the insert and
                        // the read-back below use the company database (gComDatabase).
                        string str = "Select isnull(HasteMst.HasteId,0) HasteId from " +
                                     GlobalVars.gCurDatabase + ".dbo.HasteMst Where isnull(HasteMst.HasteName,'') = " +
                                     BaseClass.v2c(txtRefName.Text.Tostring().Trim(), "C");
                        BaseClass.FillTable(dt, str);
                        if (dt.Rows.Count > 0)
                        {
                            ((SaleMst)bindingSource.Current).HasteId = dt.Rows[0]["HasteId"].ToInt32();
                            break;
                        }

                        string sSQL = "Insert into " + GlobalVars.gComDatabase + ".dbo.HasteMst(HasteName,MobNo) " +
                                      " Values(" +
                                      BaseClass.v2c(txtRefName.Text.Tostring().Trim(), "C") + "," +
                                      BaseClass.v2c(txtMobNo.Text.Tostring(), "C") +
                            ")";

                        // The new referrer row is written to the company database first.
                        // UpdateInCurrent is then given the new HasteId.
                        BaseClass.ExecuteSQL(sSQL);

                        using (DataTable dtAERPAutoId = new DataTable())
                        {
                            string str2 = "Select isnull(HasteId,0) HasteId from " +
                                          GlobalVars.gComDatabase +
                                          ".dbo.HasteMst Where isnull(HasteName,'') = " +
                                          BaseClass.v2c(txtRefName.Text.Tostring().Trim(), "C");
                            BaseClass.FillTable(dtAERPAutoId, str2);
                            if (dtAERPAutoId.Rows.Count > 0)
                            {
                                BaseClass.UpdateInCurrent("HasteMst", "HasteId",
                                    dtAERPAutoId.Rows[0]["HasteId"].ToInt32());
                            }
                        }
                    }
                }
            }

            if (bindingSource.Current != null)
            {
                // SGST or CGST together with IGST is rejected; either kind alone passes.
                if (((SaleMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 ||
                    ((SaleMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((SaleMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show(
                            "Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice",
                            "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }

            bool GenNewNumber = false;
            if (txtInvNo.Text.ToInt32() > 0)
            {
                // Limits the duplicate search to this Entry, Code, InvNo and InvChr. It also
                // excludes this sale's own SaleId, so an edited bill is not matched against
                // itself.
                string Cond = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") +
                              " And isnull(Code,'') = " +
                              BaseClass.v2c(Code, "C") +
                              " And isnull(InvNo,0) = " + txtInvNo.Text.ToInt32().ToString() +
                              " And isnull(InvChr,'') = " +
                              BaseClass.v2c(txtInvChr.Text.Tostring().Trim(), "C") +
                              " And isnull(SaleId,0) <> " +
                              ((SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();

                // A blank TaxWise_InvNo setting is treated like "Y", so by default each tax type
                // keeps its own number series.
                if (TaxWise_InvNo == "Y" || TaxWise_InvNo.Tostring().Trim() == "")
                {
                    Cond = Cond + " And isnull(TaxType,'') = " +
                           BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }

                if (BookWise_InvNo == "Y")
                {
                    // The book id is appended without quoting, so when BookWise_InvNo is "Y" each
                    // book keeps its own number series.
                    Cond = Cond + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                object obj = BaseClass.FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(),
                    GlobalVars.gCurDatabase, Cond);
                if (obj != null)
                {
                    // Answering Yes clears the number so the next block can assign one. Answering
                    // No keeps the number and the save continues.
                    if (MessageBox.Show(this, "This number alreay Exists. " + "\n" + " Generate New Number ?", "Alert Message!",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtInvNo.Text = "";
                        GenNewNumber = true;
                    }
                }
            }


            // A number is generated in add mode (nAddEditMode 1) when the number is zero, or in
            // any mode when it was cleared above. The same series filters are used, so the number from
            // GetMaxNumber belongs to the same series the duplicate check used.
            if ((nAddEditMode == 1 || GenNewNumber) && txtInvNo.Text.ToInt32() == 0)
            {
                string Cond = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " +
                              BaseClass.v2c(Code, "C");

                if (TaxWise_InvNo == "Y" || TaxWise_InvNo.Tostring().Trim() == "")
                {
                    Cond = Cond + " And isnull(TaxType,'') = " +
                           BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }

                if (BookWise_InvNo == "Y")
                {
                    Cond = Cond + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }

                int Num = BaseClass.GetMaxNumber("SaleMst", "InvNo", Cond);
                ((SaleMst)bindingSource.Current).InvNo = Num;
            }

            ((SaleMst)bindingSource.Current).Entry = Entry;
            ((SaleMst)bindingSource.Current).Code = Code;

            // EndEdit commits the values typed into the bound controls to the current SaleMst
            // before the Last values are read and the bill string is built.
            bindingSource.EndEdit();

            LastDate = txtInvDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
            LastAgentId = cboAgentId.SelectedValue.ToInt32();
            LastMode = cboMode.Text.Tostring().Trim();
            LastTaxType = cboTaxType.Text.Tostring().Trim();
            LastDueDays = txtDueDays.Text.ToInt32();


            // Selecting each row's cell makes that row current, and the loop reads its SaleDet
            // through bindingSourceDet.Current. Rows with SrNo zero or empty are skipped.
            foreach (DataGridViewRow grdRow in grdPurc.Rows)
            {
                if (!grdRow.IsNewRow)
                {
                    if (grdRow.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                    {
                        // A hidden column's cell cannot become the current cell, so the item
                        // column is used when ColSrNo is hidden.
                        if (ColSrNo.Visible)
                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, grdRow.Index];
                        else
                            grdPurc.CurrentCell = grdPurc[ColItemId.Name, grdRow.Index];

                        // An item id of zero is stored as null with a zero rate, and the row is
                        // then left out of renumbering.
                        if (((SaleDet)bindingSourceDet.Current).ItemId.ToInt32() == 0)
                        {
                            ((SaleDet)bindingSourceDet.Current).ItemId = null;
                            ((SaleDet)bindingSourceDet.Current).Rate = 0;
                        }

                        // Rows with an item get SrNo from their grid position, so the third row
                        // becomes 3.
                        if (((SaleDet)bindingSourceDet.Current).ItemId.ToInt32() > 0)
                            ((SaleDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    }
                }
            }

            // Dash stays empty when the company has no CompMst row or no symbol.
            string Dash = "";
            using (DataTable dt = new DataTable())
            {
                string str = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase +
                             ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
                BaseClass.FillTable(dt, str);
                if (dt.Rows.Count > 0)
                {
                    Dash = dt.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }

            string Month = txtInvDt.Text.ToDateTime().ToString("MMM");
            string Year = GlobalVars.FyStartDate.Year.Tostring().Trim() + "-" +
                          GlobalVars.FyEndDate.Year.Tostring().Trim();
            string InvNoStr = "";
            // Numbers shorter than five digits are zero-padded: 42 becomes 00042, while 123456
            // stays 123456.
            if (((SaleMst)bindingSource.Current).InvNo.Tostring().Trim().Length < 5)
                InvNoStr = ((SaleMst)bindingSource.Current).InvNo.ToInt32().Tostring().PadLeft(5, '0');
            else
                InvNoStr = ((SaleMst)bindingSource.Current).InvNo.ToInt32().Tostring().Trim();

            string MiddlePart = Dash;

            // The slash is added only after a non-empty symbol. With symbol XY the bill reads
            // XY/month/00042/startyear-endyear; without a symbol it begins at the month.
            if (MiddlePart != "")
                MiddlePart = MiddlePart + "/";

            MiddlePart = MiddlePart + Month + "/" + InvNoStr + "/" + Year;
            ((SaleMst)bindingSource.Current).BillNoStr = MiddlePart;



            // BranchId is set only when a branch is active; otherwise the sale keeps its existing
            // value.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
                ((SaleMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;

        }


        #endregion

    }
}

/*
 * Drives the serial-number side of a sale bill. A floating sub-grid over the item grid collects
 * product numbers for the current item row. F2 offers purchased or challan-received numbers of
 * that item that no sale row uses yet, and a typed number that already sits on another sale row of
 * the same item raises a warning. Escape joins the numbers into the item row's SubString, and the
 * piece count written during editing then flows through the item grid's validation and footer
 * totals. The insert and edit handlers lock the computed fields, and a new bill also gets the last
 * used book, mode, tax type, agent, date and due days plus freshly loaded add/less formulas.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {

        /// <summary>
        /// Configures the serial sub-grid once and leaves it hidden, placed over grdPurc at the
        /// same top and 100 px to the right. Its width is 350 plus the four extra columns, which
        /// gives 350 + 4 × 140 = 910 when lVisibleSubGridFields is true. Otherwise the width is
        /// plain 350 and those columns are hidden and read-only. The four handlers are attached
        /// with +=, so each further call attaches them again.
        /// </summary>
        private void SetSubGrid()
        {
            int exWidth;
            foreach (DataGridViewColumn dc in grdSubDet.Columns)
            {
                if (dc.Name == "SrNo" || dc.Name == "ProdNo" || dc.Name == "Remarks" || dc.Name == "EngineNo" || dc.Name == "ChasisNo" || dc.Name == "Colour" || dc.Name == "KeyNo")
                {
                    dc.Visible = true;
                }
                else
                {
                    dc.Visible = false;
                }
            }

            // The columns below are looked up by name, so each name must exist in the grid. A
            // missing name returns null and the property access that follows throws.
            grdSubDet.DataSource = bindingSourceSubDet;

            // DisplayIndex only changes the on-screen order, so ProdNo appears first. All code
            // still reaches cells by column name.
            grdSubDet.Columns["ProdNo"].DisplayIndex = 0;
            grdSubDet.Columns["SrNo"].DisplayIndex = 1;
            grdSubDet.Columns["Remarks"].DisplayIndex = 2;
            grdSubDet.Columns["EngineNo"].DisplayIndex = 3;
            grdSubDet.Columns["ChasisNo"].DisplayIndex = 4;
            grdSubDet.Columns["Colour"].DisplayIndex = 5;
            grdSubDet.Columns["KeyNo"].DisplayIndex = 6;

            grdSubDet.Columns["SrNo"].Width = 40;
            grdSubDet.Columns["ProdNo"].Width = 140;
            grdSubDet.Columns["EngineNo"].Width = 140;
            grdSubDet.Columns["ChasisNo"].Width = 140;
            grdSubDet.Columns["Colour"].Width = 140;
            grdSubDet.Columns["KeyNo"].Width = 140;
            // SrNo is filled by code from the row index (the first row gets 1) in both the F2 pick
            // and CellValidated, so the user cannot type into it.
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            grdSubDet.Visible = false;

            exWidth = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;

            // When the extra fields are off, exWidth drops to 0, so the grid shrinks back to its
            // base width.
            if (lVisibleSubGridFields == false)
            {
                exWidth = 0;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }


            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + exWidth;
            grdSubDet.Height = 200;
            grdSubDet.KeyPress += grdSubDet_KeyPress;
            grdSubDet.KeyDown += GrdSubDet_KeyDown;
            grdSubDet.CellValidated += grdSubDet_CellValidated;
            grdSubDet.RowEnter += grdSubDet_RowEnter;
        }

       

        /// <summary>
        /// F2 works only on a ProdNo cell while grdPurc has a current row. The item id comes from
        /// that grdPurc row, so the list shows only numbers bought for the item being billed.
        /// </summary>
        private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                if (grdSubDet.CurrentCell.OwningColumn.Name == "ProdNo" && grdPurc.CurrentRow != null)
                {
                    Int32 nItemId = grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32();

                    // The union reads two sources. The first is purchase sub-rows that no
                    // SaleSubDet points at; the second is challan sub-rows referenced by neither
                    // SaleSubDet nor SaleChlnSubDet. An unmatched left join yields a null id, and
                    // isnull turns it into 0, which is how an unsold number is detected. Each
                    // branch returns 0 in the other branch's id column, so at most one id per
                    // result row is nonzero, and that marks where the number came from.
                    string sSql = " select A.ProdNo,A.Remarks,A.PurcSubDetId,A.PurcChlnSubDetId From ( " +
                                  " Select isnull( PurcSubDet.ProdNo,'') ProdNo, isnull( PurcSubDet.Remarks,'') Remarks, isnull(PurcSubdet.PurcSubDetId,0) PurcSubDetId,0 PurcChlnSubDetId " +
                                  " From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet on SaleSubDet.PurcSubDetId = PurcSubDet.PurcSubDetId " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId " +
                                  " where isnull(SaleSubDet.PurcSubDetId,0) = 0 " +
                                  " and isnull(PurcDet.ItemId,0) =  " + nItemId.ToString() +
                                  " Union All " +

                                  " Select isnull( PurcChlnSubDet.ProdNo,'') ProdNo, isnull( PurcChlnSubDet.Remarks,'') Remarks,0 PurcSubDetId, isnull(PurcChlnSubdet.PurcChlnSubdetId,0) PurcChlnSubDetId " +
                                  " From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnSubDet " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet on SaleSubDet.PurcChlnSubDetId = PurcChlnSubDet.PurcChlnSubDetId " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnSubDet on SaleChlnSubDet.PurcChlnSubDetId = PurcChlnSubDet.PurcChlnSubDetId " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcChlnDetId = PurcChlnSubDet.PurcChlnDetId " +
                                  " where isnull(SaleSubDet.PurcChlnSubDetId,0) = 0 " +
                                  " And isnull(SaleChlnSubDet.PurcChlnSubDetId,0) = 0 " +
                                  " and isnull(PurcChlnDet.ItemId,0) =  " + nItemId.ToString() + ") A order by A.ProdNo ";

                    // ShowDialog blocks until the list closes, so Result is read only after the
                    // user has chosen or cancelled.
                    frmSelectionList f1 = new frmSelectionList(sSql, this.Name, Code, grdSubDet.CurrentCell.OwningColumn.Name);
                    f1.ShowDialog();

                    // Only the first selected row is used. Only the id that is above zero is
                    // written, and the other id cell is reset to 0.
                    if (f1.Result != null && f1.Result.Count > 0)
                    {
                        // SrNo follows the row position, so a pick on the third row stores 3.
                        grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                        Int32 nPcs = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                        grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value = nPcs.ToDouble();
                        grdSubDet.CurrentRow.Cells["ProdNo"].Value = f1.Result[0]["ProdNo"].Tostring().Trim();
                        grdSubDet.CurrentRow.Cells["Remarks"].Value = f1.Result[0]["Remarks"].Tostring().Trim();
                        if (f1.Result[0]["PurcSubDetId"].ToInt32() > 0)
                        {
                            grdSubDet.CurrentRow.Cells["PurcSubDetId"].Value = BaseClass.v2c(f1.Result[0]["PurcSubDetId"].ToString(), "N");
                            grdSubDet.CurrentRow.Cells["PurcChlnSubDetId"].Value = 0;

                        }
                        if (f1.Result[0]["PurcChlnSubDetId"].ToInt32() > 0)
                        {
                            grdSubDet.CurrentRow.Cells["PurcChlnSubDetId"].Value = BaseClass.v2c(f1.Result[0]["PurcChlnSubDetId"].ToString(), "N");
                            grdSubDet.CurrentRow.Cells["PurcSubDetId"].Value = 0;

                        }
                    }
                }
            }

        }

        private void grdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The body runs only while the cell is still in edit mode, so plain navigation through the
        /// sub-grid triggers neither the recount nor the duplicate check.
        /// </summary>
        private void grdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (grdSubDet.IsCurrentCellInEditMode == true)
            {


                // Typing into a new row gives it a serial equal to its position, in the same way
                // as the F2 pick.
                if (grdSubDet.CurrentRow.Cells["SrNo"].Value.ToInt32() == 0)
                {
                    grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                }

                // The piece count is the number of rows whose SrNo is above zero. Three numbered
                // rows therefore give 3, whatever their ProdNo holds.
                Int32 nPcs = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();

                // The count is written into the current item row's Pcs cell, which keeps the item
                // quantity equal to the number of serial rows.
                grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value = nPcs.ToDouble();

                if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo")
                {
                    if (bindingSourceSubDet.Current != null)
                    {
                        // The current row's own SaleSubDetId is excluded from the check, so a
                        // saved row never matches itself. A row that has not been saved yet, with
                        // id 0, is compared against every stored row.
                        Int32 nSaleSubDetId = ((SaleSubDet)bindingSourceSubDet.Current).SaleSubDetId.ToInt32();

                        string sProdNo = grdSubDet.CurrentRow.Cells["ProdNo"].Value.Tostring().Trim();

                        Int32 nItemId = ((SaleDet)bindingSourceDet.Current).ItemId.ToInt32();

                        // An empty ProdNo skips the database check altogether.
                        if (sProdNo != "")
                        {
                            using (System.Data.DataTable dt_validtn = new System.Data.DataTable())
                            {


                                // The query looks for any other sale sub-row of the same item with
                                // the same trimmed ProdNo and returns its bill's InvNo. The InvNo
                                // is 0 when the left join finds no SaleMst.
                                string sql = "Select isnull(SaleMst.InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet" +
                                    " Left Join " + GlobalVars.gCurDatabase + ".dbo.SaleDet On SaleDet.SaleDetId = SaleSubDet.SaleDetId" +
                                    " Left Join " + GlobalVars.gCurDatabase + ".dbo.SaleMst On SaleMst.SaleId = SaleDet.SaleId" +
                                    " Where isnull(SaleSubDet.ProdNo,'') = " + BaseClass.v2c(sProdNo, "C") +
                                    " And isnull(SaleDet.ItemId,0) = " + nItemId.ToString() +
                                    " And isnull(SaleSubDet.SaleSubDetId,0) <> " + nSaleSubDetId.ToString();

                                BaseClass.FillTable(dt_validtn, sql);

                                // On a match only the first bill found is reported. The return
                                // also skips the two Tab presses, so focus stays on the ProdNo
                                // cell.
                                if (dt_validtn.Rows.Count > 0)
                                {
                                    MessageBox.Show("This ProdNo already Exists in Bill  Noj : " + dt_validtn.Rows[0]["InvNo"].Tostring());
                                    return;
                                }
                            }
                        }


                    }

                    // Two Tab presses follow the display order set in SetSubGrid, moving from
                    // ProdNo past SrNo to the next field.
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                }
            }
        }

        /// <summary>
        /// Escape closes the sub-grid. Before that it stores the product numbers, comma-joined and
        /// with the new row left out, on the current SaleDet. For example, rows holding A1 and A2
        /// give "A1,A2". A blank first row adds no comma, while a blank later row leaves a trailing
        /// comma, as in "A1,".
        /// </summary>
        private void grdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                if (grdPurc.CurrentRow != null)
                {
                    string sSubString = "";
                    foreach (DataGridViewRow dr in grdSubDet.Rows)
                    {
                        if (dr.IsNewRow == false)
                        {
                            if (sSubString.Trim() != "")
                            {
                                sSubString = sSubString + ",";
                            }
                            sSubString = sSubString + dr.Cells["ProdNo"].Value.Tostring().Trim();
                        }
                    }

                    ((SaleDet)bindingSourceDet.Current).SubString = sSubString;

                }
                // The sub-grid is hidden and focus returns to the item grid. grdPurc_CellValidated
                // is then called directly with null sender and arguments, after the Pcs value has
                // changed.
                grdSubDet.Visible = false;
                grdPurc.Focus();
                grdPurc_CellValidated(null,null);
                // Focus moves to the Pcs cell only when that column is visible, because a hidden
                // cell cannot become current.
                if (grdPurc.CurrentRow != null && this.ColPcs.Visible == true)
                {
                    grdPurc.CurrentCell = grdPurc[this.ColPcs.Name, grdPurc.CurrentRow.Index];
                }
            }
        }


        /// <summary>
        /// F8 on the navigator, after a Yes answer (No is the default button), writes every column
        /// name of the print table into column 1 of a new sheet as a #Name# marker, one per row
        /// starting at row 1. The third column, for example, lands in row 3. F8 returns whatever
        /// the answer is, and other keys pass through untouched.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable dt = GetPrintTable(0, 0, "", "");
                    ExcelReport r = new ExcelReport(false, "", 1);

                    Int32 rowCount = dt.Rows.Count;

                    Int32 rowIndex = 1;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        string columnName = "#" + dc.ColumnName + "#";
                        r.addData(rowIndex, 1, columnName, null, enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        rowIndex = rowIndex + 1;
                    }

                    r.Open();


                }
                return;
            }
        }

        private void GrdAdLs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Loads the add/less grid layout for this form and then rebuilds aAddLessFormulas from
        /// scratch. Without the Clear, repeated calls would stack duplicate pairs. Each pair holds
        /// the row's ColAmount tag and its formula, and rows with an empty formula are left out.
        /// </summary>
        private void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs);

            aAddLessFormulas.Clear();
            foreach (DataGridViewRow dr in this.grdAdLs.Rows)
            {
                string sColAmount, sFormula;

                sColAmount = dr.Cells["ColAmount"].Tag.Tostring().Trim();
                sFormula = dr.Cells["ColFormula"].Value.Tostring().Trim();

                if (sFormula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(sColAmount, sFormula));

                    // A formula that only names the row's own amount column gets the NOCHANGE tag
                    // on its ColPerc cell. For a tag X, that formula is exactly #ColX#.
                    string sColFormula = "#Col" + sColAmount + "#";

                    if (sFormula == sColFormula)
                    {
                        dr.Cells["ColPerc"].Tag = "NOCHANGE";
                    }
                }
            }
        }

        /// <summary>
        /// Only a real edit recomputes anything. The edited add/less row is updated first, by
        /// column name and row index, and UpdateValues runs after it.
        /// </summary>
        private void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdAdLs.IsCurrentCellInEditMode == true)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateValues();
            }
        }

        /// <summary>
        /// Escape takes focus from the add/less grid to the remarks box. The grdAddLessGrid control
        /// is looked up by name, and since the lookup returns null when the control is absent, the
        /// selection is cleared only if it exists.
        /// </summary>
        private void grdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.bindingNavigator.Items.Count > 0)
                {
                    if (this.Controls["grdAddLessGrid"] != null)
                    {
                        ((AddLessGridView)this.Controls["grdAddLessGrid"]).ClearSelection();
                    }

                    this.txtRemarks.Focus();
                }
            }
        }


        /// <summary>
        /// Runs after a new record is created, and does nothing while the save or cancel button is
        /// checked. The handler is async void, so the code after the await runs once FilterSaleMst
        /// completes. After that it locks the computed fields, fills the bill defaults and reloads
        /// the add/less rows.
        /// </summary>
        private async void frmSaleBrcdMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            nSearchId = -1;
            await FilterSaleMst();

            TextPurcSubDetId.Text = "";
            // The three currency managers are refreshed so that the bound header, item and serial
            // controls show the current objects after the filter.
            this.bindingSource.CurrencyManager.Refresh();
            this.bindingSourceDet.CurrencyManager.Refresh();
            this.bindingSourceSubDet.CurrencyManager.Refresh();


            grdPurc.Enabled = true;
            grdPurc.ReadOnly =grdAdLs.ReadOnly= false;
            // Totals, invoice numbering, balance credit and the item detail boxes are disabled and
            // removed from the tab order, so they can only be changed by code.
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;
            txtTGAmt.TabStop = txtNetAmt.TabStop = false;

            txtInvChr.Enabled = txtInvNo.Enabled = txtInvTime.Enabled = false;
            txtInvChr.TabStop = txtInvNo.TabStop = txtInvTime.TabStop = false;

            this.TextBalCredit.Enabled = false;
            this.TextBalCredit.TabStop = false;

            ComboItemId.Enabled = TextAmt.Enabled = TextDiscAmt.Enabled = TextDiscPer.Enabled =
                TextGstAmt.Enabled = TextGstPer.Enabled = TextGAmt.Enabled = false;
            ComboItemId.TabStop = TextAmt.TabStop = TextDiscAmt.TabStop = TextDiscPer.TabStop =
                TextGstAmt.TabStop = TextGstPer.TabStop = TextGAmt.TabStop = false;


            this.ColGAmt.ReadOnly = true;
            this.ColSchemeItemDetId.Visible = false;
            this.Controls["grdAddLessGrid"].Enabled = true;

            #region

            // The book first defaults to the first list entry. LastBookId further down overrides
            // it when one is stored.
            if (this.cboBookId.Items.Count > 0)
            {
                this.cboBookId.SelectedIndex = 0;
                ((SaleMst)this.bindingSource.Current).BookId = this.cboBookId.SelectedValue.ToInt32();
            }

            this.cboStatus.Text = "P";
            ((SaleMst)this.bindingSource.Current).Status = "P";

            ((SaleMst)this.bindingSource.Current).DueDays = LastDueDays;
            // InvDt is replaced only when LastDate's year is above 1911; otherwise the record
            // keeps its own date.
            if (LastDate.Year > 1911)
            {
                ((SaleMst)this.bindingSource.Current).InvDt = LastDate;
            }

            // Setting SelectedValue to an id that is not in the list leaves SelectedValue null.
            // The check therefore copies AgentId only when the combo found a match.
            if (LastAgentId > 0)
            {
                this.cboAgentId.SelectedValue = LastAgentId;
                if (this.cboAgentId.SelectedValue != null)
                {
                    ((SaleMst)this.bindingSource.Current).AgentId = LastAgentId;
                }
            }

            // Both combos are reset to their first item before the remembered values are applied.
            this.cboTaxType.SelectedIndex = this.cboMode.SelectedIndex = 0;

            // With no remembered mode, "Cash" is assumed. It is applied to the record and combo
            // only when the combo's items contain it, and the same rule holds for the tax type
            // below.
            if (LastMode == "")
            {
                LastMode = "Cash";
            }

            if (this.cboMode.Items.IndexOf(LastMode) > -1)
            {
                ((SaleMst)this.bindingSource.Current).Mode = LastMode;
                this.cboMode.Text = LastMode;
            }

            if (LastTaxType == "")
            {
                LastTaxType = "TAX INVOICE";
            }

            if (this.cboTaxType.Items.IndexOf(LastTaxType) > -1)
            {
                ((SaleMst)this.bindingSource.Current).TaxType = LastTaxType;
                this.cboTaxType.Text = LastTaxType;
            }
            if (LastBookId > 0)
            {
                this.cboBookId.SelectedValue = LastBookId;
                if (this.cboBookId.SelectedValue != null)
                {
                    ((SaleMst)this.bindingSource.Current).BookId = LastBookId;
                }
            }
            // The header shows what was carried over (the line's GST reads the date box).
            this.bindingSource.ResetBindings(false);

            this.cboBookId.Focus();

            // AdLsGridSetup runs after AdLsTableToGrid and reads ColAmount tags and ColFormula
            // values from whatever rows the grid holds at that point.
            AdLsTableToGrid();
            AdLsGridSetup();



            // The footer is recomputed so that the new bill's grid totals start from its current
            // rows.
            this.CallFooterTotal();
            #endregion

        }

        /// <summary>
        /// Applies the same field lockdown as the insert handler when an existing bill is opened
        /// for editing. It sets no defaults and does not reload the add/less rows, so the saved
        /// values stay as they are.
        /// </summary>
        private void frmSaleBrcdMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = grdAdLs.ReadOnly = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;
            txtTGAmt.TabStop = txtNetAmt.TabStop = false;

            txtInvChr.Enabled = txtInvNo.Enabled = txtInvTime.Enabled = false;
            txtInvChr.TabStop = txtInvNo.TabStop = txtInvTime.TabStop = false;

            this.TextBalCredit.Enabled = false;
            this.TextBalCredit.TabStop = false;

            ComboItemId.Enabled = TextAmt.Enabled = TextDiscAmt.Enabled = TextDiscPer.Enabled =
                TextGstAmt.Enabled = TextGstPer.Enabled = TextGAmt.Enabled = false;
            ComboItemId.TabStop = TextAmt.TabStop = TextDiscAmt.TabStop = TextDiscPer.TabStop =
                TextGstAmt.TabStop = TextGstPer.TabStop = TextGAmt.TabStop = false;


            this.ColGAmt.ReadOnly = true;
            this.ColSchemeItemDetId.Visible = false;
            this.Controls["grdAddLessGrid"].Enabled = true;


            this.cboBookId.Focus();
        }

        private void CallFooterTotal()
        {
            // The column names are read from the column objects rather than typed as text, so the
            // list stays in step with the designer names. It covers piece, case and box
            // quantities, amounts, GST parts, VAT, cess and discounts.
            string[] arrayColumns = { this.colPCase.Name, this.ColPcs.Name, this.ColBox.Name, this.ColFBox.Name, this.ColFCase.Name, this.ColFPcs.Name, this.colAmt.Name, this.ColGAmt.Name, this.ColSGstAmt.Name, this.ColCGstAmt.Name, this.ColIGstAmt.Name, this.ColGstGAmt.Name, this.ColVatAmt.Name, this.ColCessAmt.Name, this.ColDisc1Amt.Name, this.ColDisc2Amt.Name, this.ColDiscAmt.Name };
            BaseClass.UpdateFooterTotalNew(grdPurc, arrayColumns);

        }


    }
}

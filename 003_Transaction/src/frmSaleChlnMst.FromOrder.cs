/*
 * Runs the sale challan form's field events. It checks challan numbers for duplicates, copies
 * pending sale-order lines into the detail grid, and fills delivery details from the chosen party.
 * It also checks month/year expiry entries typed in the grid and removes detail rows left without
 * a header after a delete. Most handlers return at once while the navigator's Save or Cancel
 * button is checked. The challan header is the SaleChlnMst in bindingSource.Current and the grid
 * lines are SaleChlnDet items in bindingSourceDet. ListFromOrder clears and rebuilds those lines,
 * runs grdPurc_CellValidated for each new line and calls UpdateValues once at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using Transaction.Models.Services;
using Transaction.Models.SaleChlnMst;

namespace Transaction
{
    public partial class frmSaleChlnMst : Liabrary.frmNavigation
    {
        #region Events
        /// <summary>
        /// Stops focus from leaving the challan number box when another challan already uses the
        /// same number. That other challan must share the same Entry, Code and ChlChr, and the same
        /// tax type and book when those numbering modes apply.
        /// </summary>
        private void txtChlNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While Save or Cancel is checked the duplicate check is skipped, so leaving the box
            // during those actions raises no prompt.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            int chlno = Liabrary.Extension.ToInt32(((TextBox)sender).Text);
            // A zero or negative number skips the check entirely.
            if (chlno > 0)
            {
                // The last condition leaves out the current record's own SaleChlnId. Re-validating
                // an edited challan therefore does not count it as its own duplicate: editing
                // record 17 with ChlNo 5 fails only if some other record also has ChlNo 5.
                string str_where = " And isnull(Entry,'') = " + Liabrary.BaseClass.v2c(Entry, "C")
                                  + " And isnull(Code,'') = " + Liabrary.BaseClass.v2c(Code, "C")
                                  + " And isnull(ChlNo,0) = " + chlno.ToString()
                                  + " And isnull(ChlChr,'') = " + Liabrary.BaseClass.v2c(Liabrary.Extension.Tostring(txtChlChr.Text).Trim(), "C")
                                  + " And isnull(SaleChlnId,0) <> " + Liabrary.Extension.ToInt32(((SaleChlnMst)bindingSource.Current).SaleChlnId).ToString();
                // When TaxWise_InvNo is "Y" or blank, numbers run per tax type, so the same ChlNo
                // may exist once for each tax type.
                if (TaxWise_InvNo == "Y" || Liabrary.Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    str_where += " And isnull(TaxType,'') = " + Liabrary.BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }
                // With BookWise_InvNo set to "Y", numbers are also scoped per sales book.
                if (BookWise_InvNo == "Y")
                {
                    str_where += " And isnull(BookId,0) = " + Liabrary.Extension.ToInt32(cboBookId.SelectedValue).ToString();
                }
                // FindByPrimKey searches ChlNo with the extra filter appended. Any non-null result
                // means the number clashes.
                var vDub = Liabrary.BaseClass.FindByPrimKey("SaleChlnMst", "ChlNo", Liabrary.Extension.ToInt32(txtChlNo.Text), Liabrary.GlobalVars.gCurDatabase, str_where);
                if (vDub != null)
                {
                    MessageBox.Show("This number alreay Exists", "Sample Vendor : Alert box");
                    // Cancelling keeps focus in the number box until a free number is entered.
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Reacts to the choice in the "from" combo when focus leaves it: "DIRECT" lets lines be
        /// typed, and "ORDER" fills the grid from open orders of the chosen customer.
        /// </summary>
        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // Acts only while the combo still reports focus. Otherwise the handler does nothing.
            if (!cboFromOrdChl.Focused)
                return;

            // Any non-blank choice enables the detail grid before the mode is checked.
            if (cboFromOrdChl.Text.Trim() != "")
            {
                grdPurc.Enabled = true;
            }

            // Direct entry needs no customer. For every other choice a customer must be picked
            // first, so focus is sent to the customer combo when none is selected.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "DIRECT")
            {
                grdPurc.AllowUserToAddRows = true;
            }
            else if (Liabrary.Extension.ToInt32(cboAccId.SelectedValue) == 0)
            {
                cboAccId.Focus();
                return;
            }
            else if (cboFromOrdChl.Text.Trim().ToUpper() == "ORDER")
            {
                // The returned flag is not used here.
                var result = this.ListFromOrder();
            }
        }
        /// <summary>
        /// Lists unfinished order lines for the chosen customer in a picker dialog and replaces all
        /// grid lines with the rows picked there. Returns true in every case.
        /// </summary>
        private bool ListFromOrder()
        {
            bool returnvalue = true;
            // For each order detail the balance is the ordered quantity minus the sum already
            // challaned for it: ordered 10 boxes with challans totalling 4 gives BalBox 6. Lines
            // already linked from SaleDet and lines with Status 'C' are left out. Only orders
            // dated on or before the challan date are included, and HAVING keeps lines where any
            // of cases, boxes or pieces is still positive. OrdDate is formatted by SQL Server
            // style 3 as dd/mm/yy.
            string str_query = "Select 0 ColChk, isnull(SaleOrdMst.OrdNo,0) OrdNo,isnull(SaleOrdMst.OrdChr,'') OrdChr, "
                            + " convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDate, isnull(SaleOrdMst.PtyRefNo,'') PtyRefNo, isnull(ItemMst.ItemName,'') ItemName, "
                            + "round(isnull(SaleOrdDet.PCase,0) - isnull(Sum(SaleChlnDet.PCase),0),0) BalPCase, "
                            + "round( isnull(SaleOrdDet.Box,0) - isnull(Sum(SaleChlnDet.Box),0),0) BalBox, "
                            + "round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleChlnDet.Pcs),0),3) BalPcs, "
                            + "isnull(SaleOrdDet.Rate,0) Rate,isnull(SaleOrdDet.RateApp,'') RateApp, isnull(SaleOrdDet.ItemId,0) ItemId, "
                            + "isnull(SaleOrdDet.SaleOrdDetId,0) SaleOrdDetId "
                            + "From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleOrdDet "
                            + "left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId "
                            + "left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                            + "left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                            + "left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleOrdDet.ItemId where "
                            + "isnull(SaleOrdMst.AccId,0) = " + Liabrary.Extension.ToInt32(cboAccId.SelectedValue).ToString()
                            + " And isnull(SaleDet.SaleOrdDetId,0) = 0 "
                            + " And isnull(SaleOrdDet.Status,'') <> 'C' "
                            + " And convert(date,SaleOrdMst.OrdDt,106) <= " + Liabrary.BaseClass.v2c(txtChlDt.Text, "D") + " "
                            + "group by isnull(SaleOrdMst.OrdNo,0),isnull(SaleOrdMst.OrdChr,''),convert(varchar(10),SaleOrdMst.OrdDt,3),isnull(ItemMst.ItemName,''), "
                            + "isnull(SaleOrdMst.OrdNoStr,''),isnull(SaleOrdDet.Rate,0),isnull(SaleOrdDet.RateApp,''),isnull(SaleOrdDet.ItemId,0), "
                            + "isnull(SaleOrdMst.PtyRefNo,''),isnull(SaleOrdDet.PCase,0),isnull(SaleOrdDet.Box,0),isnull(SaleOrdDet.Pcs,0), "
                            + "isnull(SaleOrdDet.SaleOrdDetId,0) having ( round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleChlnDet.Pcs),0),3) > 0 "
                            + " or round( isnull(SaleOrdDet.PCase,0) - isnull(sum(SaleChlnDet.PCase),0),3) > 0 "
                            + " or round( isnull(SaleOrdDet.Box,0) - isnull(sum(SaleChlnDet.Box),0),3) >0 ) ";

            // The picker receives the query, this form's name, Code and the combo's name.
            // ShowDialog blocks until the picker closes.
            Liabrary.frmSelectionList oselection = new Liabrary.frmSelectionList(str_query, this.Name, Code, cboFromOrdChl.Name);
            oselection.ShowDialog();
            // A null or empty selection leaves the current grid lines untouched.
            if (oselection.Result != null && oselection.Result.Count > 0)
            {
                // Turning off AllowUserToAddRows before the loop keeps the placeholder new row
                // from being counted as a line.
                grdPurc.AllowUserToAddRows = false;
                int row_count = grdPurc.Rows.Count;
                // Rows are walked from last to first so each removal does not shift the rows still
                // to be visited. Each row is first made the current cell so that
                // bindingSourceDet.Current is that line when it is deleted through the service and
                // then removed.
                for (int i = row_count; i >= 1; i--)
                {
                    if (grdPurc.Rows[i - 1].IsNewRow == false)
                    {
                        grdPurc.CurrentCell = grdPurc[0, i - 1];
                        SaleChlnmstService.DeleteSaleChlnDet((SaleChlnDet)bindingSourceDet.Current);
                        bindingSourceDet.RemoveCurrent();
                    }
                }
                bindingSourceDet.CurrencyManager.Refresh();
                int SrNo = 0;
                // The grid is disabled while lines are added and its earlier state is restored
                // once all lines are in.
                bool oldEnabled = grdPurc.Enabled;
                grdPurc.Enabled = false;
                // The header's order number comes only from the first picked row's PtyRefNo, even
                // when the picked rows belong to several orders.
                if (oselection.Result.Count > 0 && bindingSource.Current != null)
                {
                    ((SaleChlnMst)bindingSource.Current).OrderNo = Liabrary.Extension.Tostring(oselection.Result[0]["PtyRefNo"]).Trim();
                    txtOrderNo.Text = Liabrary.Extension.Tostring(oselection.Result[0]["PtyRefNo"]).Trim();
                }
                // Each picked row becomes one new detail line, numbered 1, 2, 3 in pick order,
                // with its quantities set to the remaining balances.
                foreach (DataRowView orow in oselection.Result)
                {
                    bindingSourceDet.AddNew();
                    if (Liabrary.Extension.ToInt32(orow["ItemId"]) > 0)
                    {
                        ((SaleChlnDet)bindingSourceDet.Current).ItemId = Liabrary.Extension.ToInt32(orow["ItemId"]);
                        // An item id is stored and passed to cboGridItemUpdate only when it is
                        // positive.
                        this.cboGridItemUpdate(Liabrary.Extension.ToInt32(orow["ItemId"]));
                    }
                    // Storing SaleOrdDetId links the line to its order detail. The query above
                    // joins on this field, so the quantity counts against the balance the next
                    // time orders are listed.
                    if (Liabrary.Extension.ToInt32(orow["SaleOrdDetId"]) > 0)
                    {
                        ((SaleChlnDet)bindingSourceDet.Current).SaleOrdDetId = Liabrary.Extension.ToInt32(orow["SaleOrdDetId"]);
                    }
                    ((SaleChlnDet)bindingSourceDet.Current).SrNo = ++SrNo;
                    ((SaleChlnDet)bindingSourceDet.Current).PCase = Liabrary.Extension.ToDouble(orow["BalPCase"]);
                    ((SaleChlnDet)bindingSourceDet.Current).Box = Liabrary.Extension.ToDouble(orow["BalBox"]);
                    ((SaleChlnDet)bindingSourceDet.Current).Pcs = Liabrary.Extension.ToDouble(orow["BalPcs"]);
                    ((SaleChlnDet)bindingSourceDet.Current).Rate = Liabrary.Extension.ToDouble(orow["Rate"]);
                    ((SaleChlnDet)bindingSourceDet.Current).RateApp = Liabrary.Extension.Tostring(orow["RateApp"]).Trim();
                    // The amount uses whichever quantity's column header text equals RateApp,
                    // ignoring case and spaces. If no header matches, the amount stays 0.
                    // Math.Round with no mode rounds halves to even, so 6 boxes at 12.25 gives
                    // 73.5, which becomes 74, while 12.5 becomes 12.
                    double Camount = 0;
                    if (Liabrary.Extension.Tostring(orow["RateApp"]).Trim().ToUpper() == ((DataGridViewColumn)this.colPCase).HeaderText.Trim().ToUpper())
                    {
                        Camount = Math.Round(Liabrary.Extension.ToDouble(orow["BalPCase"]) * Liabrary.Extension.ToDouble(orow["Rate"]), 0);
                    }
                    else if (Liabrary.Extension.Tostring(orow["RateApp"]).Trim().ToUpper() == ((DataGridViewColumn)this.ColBox).HeaderText.Trim().ToUpper())
                    {
                        Camount = Math.Round(Liabrary.Extension.ToDouble(orow["BalBox"]) * Liabrary.Extension.ToDouble(orow["Rate"]), 0);
                    }
                    else if (Liabrary.Extension.Tostring(orow["RateApp"]).Trim().ToUpper() == ((DataGridViewColumn)this.ColPcs).HeaderText.Trim().ToUpper())
                    {
                        Camount = Math.Round(Liabrary.Extension.ToDouble(orow["BalPcs"]) * Liabrary.Extension.ToDouble(orow["Rate"]), 0);
                    }
                    ((SaleChlnDet)bindingSourceDet.Current).Amt = Camount;
                    // The line's GST and gross are worked out as for a line typed in.
                    this.grdPurc_CellValidated(null, null);
                }
                // The grid's earlier Enabled state is put back before the edit is committed.
                grdPurc.Enabled = oldEnabled;
                // EndEdit commits the last added line before UpdateValues runs once over the
                // finished set of lines.
                bindingSourceDet.EndEdit();
                this.UpdateValues();
            }

            return returnvalue;
        }
        /// <summary>
        /// When the delivery party changes, shows its address and, in add or edit mode, copies its
        /// transport and station to the header.
        /// </summary>
        private void cboDAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // Changes made while the combo is hidden are ignored.
            if (!cboDAccId.Visible)
            {
                return;
            }
            // The address is cleared first, so it stays blank when no row is selected.
            TextAddress.Text = "";
            DataRowView orow = (DataRowView)cboDAccId.SelectedItem;
            if (orow != null)
            {
                // The parts are joined in the order CityName, BlockNo, Street, LandMark, with no
                // separators between them.
                TextAddress.Text = Liabrary.Extension.Tostring(orow["CityName"]) + Liabrary.Extension.Tostring(orow["BlockNo"]) + Liabrary.Extension.Tostring(orow["Street"]) + Liabrary.Extension.Tostring(orow["LandMark"]);
                // A nonzero nAddEditMode means the record is being added or edited. A party's
                // transport or station overwrites the header only when it is positive and differs
                // from the current value, so a zero on the party keeps the existing choice.
                if (nAddEditMode != 0)
                {
                    if (Liabrary.Extension.ToInt32(((SaleChlnMst)bindingSource.Current).TransportId) != Liabrary.Extension.ToInt32(orow["TransportId"]) && Liabrary.Extension.ToInt32(orow["TransportId"]) > 0)
                    {
                        cboTransportId.SelectedValue = Liabrary.Extension.ToInt32(orow["TransportId"]);
                        ((SaleChlnMst)bindingSource.Current).TransportId = Liabrary.Extension.ToInt32(orow["TransportId"]);
                    }
                    if (Liabrary.Extension.ToInt32(((SaleChlnMst)bindingSource.Current).StationId) != Liabrary.Extension.ToInt32(orow["StationId"]) && Liabrary.Extension.ToInt32(orow["StationId"]) > 0)
                    {
                        cboStationId.SelectedValue = Liabrary.Extension.ToInt32(orow["StationId"]);
                        ((SaleChlnMst)bindingSource.Current).StationId = Liabrary.Extension.ToInt32(orow["StationId"]);
                    }
                }
            }
        }

        private void txtInvChr_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Checks the customer as focus leaves its combo, but only when the combo still reports
        /// focus.
        /// </summary>
        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboAccId.Focused)
            {
                DataRowView orow = (DataRowView)cboAccId.SelectedItem;
                // For a blacklisted party, answering No cancels validation and keeps focus on the
                // combo.
                if (orow != null && Liabrary.Extension.Tostring(orow["BlackList"]).Trim().ToUpper() == "Y")
                {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Sample Vendor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // A blank customer only shows a message and refocuses the combo. It does not
                // cancel validation.
                if (Liabrary.Extension.Tostring(cboAccId.Text) == "")
                {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cboAccId.Focus();
                }
            }
        }

        /// <summary>
        /// After an area is chosen, reloads the customer list with that area's COMMON, SALES,
        /// PURCHASE and CASH accounts. An area of zero loads accounts from every area.
        /// </summary>
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (cboAreaId.Focused)
            {
                int areaId = Liabrary.Extension.ToInt32(cboAreaId.SelectedValue);
                // The selected customer id is captured before DataSource is replaced, because
                // rebinding resets the selection.
                int accId = Liabrary.Extension.ToInt32(cboAccId.SelectedValue);
                string whereClause = "";
                if (areaId > 0)
                {
                    whereClause = " And isnull(AM.AreaId,0) = " + Liabrary.Extension.ToInt32(cboAreaId.SelectedValue).ToString();
                }

                DataTable dt = new DataTable();
                string queryloadacc = "select  AM.AccName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName, "
                                       + " isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category, "
                                       + " isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station, "
                                       + " isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(Am.AgentId,0) AgentId, "
                                       + " isnull(AM.DiscPer,0) DiscPer,isnull(AM.Interest,0) Interest, AM.AccId,isnull(AM.CategoryId,0) CategoryId,"
                                       + " isnull(AM.TransportId,0) TransportId, isnull(AM.NewGstNo,'') NewGstNo,isnull(AM.AcGrpId,0) AcGrpId, "
                                       + " isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr,isnull(AM.MobNo,'') MobNo, "
                                       + " isnull(AM.IsDnd,'') IsDnd,isnull(AM.StationId,0) StationId, "
                                       + " isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, "
                                       + " isnull(AM.AccType,'') AccType,isnull(AM.CategoryType,'') CategoryType,"
                                       + " isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range "
                                       + " from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst AM "
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId"
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId "
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId "
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId "
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId"
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId"
                                       + " left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId"
                                       + " where AM.AccType In ('COMMON','SALES','PURCHASE','CASH')" + whereClause
                                       + " order by AM.AccName";
                Liabrary.BaseClass.FillTable(dt, queryloadacc);
                // DisplayMember and ValueMember are set before DataSource so the new binding uses
                // them straight away.
                cboAccId.DisplayMember = "AccName";
                cboAccId.ValueMember = "AccId";
                cboAccId.DataSource = dt;
                // The earlier customer is reselected only if one was chosen and the combo's text
                // still prefix-matches an entry. FindString returns -1 when nothing matches.
                if (accId > 0)
                {
                    if (cboAccId.FindString(cboAccId.Text.Trim(), 0) > -1)
                    {
                        cboAccId.SelectedValue = accId;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks editing a challan when FindRelatedData reports linked data for its SaleChlnId.
        /// </summary>
        private void frmSaleChlnMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null && Liabrary.BaseClass.FindRelatedData(Liabrary.Extension.ToInt32(((SaleChlnMst)bindingSource.Current).SaleChlnId), "SALECHLNMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the same linked-data check as editing, here blocking the delete.
        /// </summary>
        private void frmSaleChlnMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null && Liabrary.BaseClass.FindRelatedData(Liabrary.Extension.ToInt32(((SaleChlnMst)bindingSource.Current).SaleChlnId), "SALECHLNMST", Entry, Code))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Requires a sales book and copies its BookChr, trimmed and upper-cased, into the challan
        /// character.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            
            if (cboBookId.Focused && Liabrary.Extension.Tostring(cboBookId.Text) == "")
            {
                MessageBox.Show(this, "Sales Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cboBookId.Focus();
            }
            if (cboBookId.Focused)
            {
                // The book's character is copied when the character is blank or when nAddEditMode
                // is 1. Otherwise an existing character is kept.
                if (Liabrary.Extension.Tostring(txtChlChr.Text).Trim() == "" || nAddEditMode == 1)
                {
                    DataRowView orow = (DataRowView)cboBookId.SelectedItem;
                    if (orow != null)
                    {
                        txtChlChr.Text = Liabrary.Extension.Tostring(orow["BookChr"]).Trim().ToUpper();
                        ((SaleChlnMst)bindingSource.Current).ChlChr = Liabrary.Extension.Tostring(orow["BookChr"]).Trim().ToUpper();
                    }
                }
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void cboDAccId_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Attaches key and validation handlers to the editor of the expiry column. Removing each
        /// handler before adding it leaves a single subscription, because the grid reuses the same
        /// editing control across cells.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The type comparison is exact, so a column of a derived type does not match.
            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(Liabrary.ZalverioTextBoxColumn)))
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                {
                    // The editor is renamed after the owning column, "txt" plus the column name.
                    TextBox txt = e.Control as TextBox;
                    txt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;
                    txt.KeyPress -= TxtGridExpDt_KeyPress;
                    txt.KeyPress += TxtGridExpDt_KeyPress;
                    txt.Validating -= TxtGridExpDt_Validating;
                    txt.Validating += TxtGridExpDt_Validating;
                }
            }
        }
        /// <summary>
        /// Restricts expiry input to digits and backspace and inserts the slash of an MM/YY value
        /// automatically.
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdPurc.CurrentCell.OwningColumn.Name != this.ColExpDt.Name)
                return;

            TextBox txt = (TextBox)sender;
            string str = Liabrary.Extension.Tostring(txt.Text).Trim();
            // Key code 8 is treated as backspace. Any other non-numeric key is swallowed.
            if (!Liabrary.Extension.IsNumeric(e.KeyChar) && e.KeyChar != 8)  // 8 = Back key
            {
                e.Handled = true;
                return;
            }
            else
            {
                // Once two characters are present, typing a third digit first appends "/" and
                // moves the caret to the end. Typing "0", "5", "2" gives "05/2".
                if (str.Length == 2 && e.KeyChar != 8)
                {
                    str = str + "/";
                    txt.Text = str;
                    txt.SelectionStart = 4;
                }
            }
        }
        /// <summary>
        /// Accepts a blank entry or a five-character MM/YY value whose month is 1 to 12 and whose
        /// year falls between curryear and ten years beyond it.
        /// </summary>
        private void TxtGridExpDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (grdPurc.CurrentCell.OwningColumn.Name != this.ColExpDt.Name)
                return;
            TextBox txt = (TextBox)sender;
            bool blnactive = true;
            if (Liabrary.Extension.Tostring(txt.Text).Trim().Length == 5)
            {
                int maxdate;
                int prevyear;
                int curryear;
                // Two-digit years are taken relative to the financial year start. With FyStartDate
                // in 2024, curryear is 23 and maxdate is 33, so "06/25" passes and "06/40" fails.
                curryear = Liabrary.GlobalVars.FyStartDate.Year - 2000 - 1;
                prevyear = Liabrary.GlobalVars.FyStartDate.Year - 2000 - 1;
                maxdate = prevyear + 10;
                // Substring(0, 2) reads the month and Substring(3, 2) reads the year. The
                // character at index 2 is not checked.
                if (Liabrary.Extension.ToInt32(Liabrary.Extension.Tostring(txt.Text).Trim().Substring(0, 2)) > 12 || Liabrary.Extension.ToInt32(Liabrary.Extension.Tostring(txt.Text).Trim().Substring(0, 2)) < 1)
                {
                    MessageBox.Show("Invalid Month of expiry date", "Alert Message!");
                    e.Cancel = true; blnactive = false;
                }
                else if (Liabrary.Extension.ToInt32(Liabrary.Extension.Tostring(txt.Text).Trim().Substring(3, 2)) < curryear || Liabrary.Extension.ToInt32(Liabrary.Extension.Tostring(txt.Text).Trim().Substring(3, 2)) > maxdate)
                {
                    MessageBox.Show("Invalid Year Of Expiry date", "Alert Message!");
                    e.Cancel = true; blnactive = false;
                }
            }
            else if (Liabrary.Extension.Tostring(txt.Text).Trim() != "")
            {
                MessageBox.Show("Invalid Expiry Date", "Alert Message!");
                e.Cancel = true; blnactive = false;
            }

            // On any failure both the cell value and the editor text are cleared, while e.Cancel
            // keeps focus in the cell.
            if (blnactive == false)
            {
                if (grdPurc.CurrentCell != null && grdPurc.CurrentCell.OwningColumn.Name == ColExpDt.Name)
                {
                    grdPurc.CurrentCell.Value = "";
                }
                txt.Text = "";
            }
        }
        private void cboCurrencyId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Combines the challan date with the typed time into the header's ChlTime. This happens
        /// only while the time box has focus and the date parses.
        /// </summary>
        private void txtChlTime_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            if (txtChlTime.Focused && Liabrary.Extension.IsDate(txtChlDt.Text))
            {
                // The value is built as short date text plus the time text, then parsed back into
                // one DateTime.
                string dtReceiveTime = Liabrary.Extension.ToDateTime(txtChlDt.Text).ToShortDateString() + " " + Liabrary.Extension.Tostring(txtChlTime.Text).Trim();
                ((SaleChlnMst)bindingSource.Current).ChlTime = Liabrary.Extension.ToDateTime(dtReceiveTime);
            }
        }

        private void txtChlTime_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // Entering the time box with a valid date overwrites its text with the current time in
            // 12-hour "hh:mm tt" form.
            if (Liabrary.Extension.IsDate(txtChlDt.Text))
            {
                txtChlTime.Text = DateTime.Now.ToString("hh:mm tt");
            }
        }
        /// <summary>
        /// After a delete, removes the challan through the service on a background task, refreshes
        /// the view table, then deletes detail rows left without a header.
        /// </summary>
        private async void frmSaleChlnMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // The handler is async void, so its caller continues at this await before the delete
            // and the clean-up below finish.
            await Task.Run(() => { SaleChlnmstService.Delete(Liabrary.Extension.ToInt32(SaleChlnmst.SaleChlnId)); });
            this.FillViewTable();

            using (DataTable dt = new DataTable())
            {
                // The query picks every SaleChlnDet row whose SaleChlnId matches no header. This
                // covers orphans from any challan, not only the one just deleted.
                string str_query = "Select isnull(SaleChlnDet.SaleChlnDetId,0) SaleChlnDetId "
                                + "From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnDet "
                                + "where isnull(SaleChlnDet.SaleChlnId,0) not in "
                                + "   (Select isnull(SaleChlnMst.SaleChlnId,0) from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnMst)";
                Liabrary.BaseClass.FillTable(dt, str_query);
                // Each orphan is deleted by its own statement, keyed on SaleChlnDetId.
                foreach (DataRow orow in dt.Rows)
                {
                    int SaleChlnDetId = Liabrary.Extension.ToInt32(orow["SaleChlnDetId"]);
                    string str_delete_stmt = "Delete from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnDet where isnull(SaleChlnDetId,0) = " + SaleChlnDetId;
                    Liabrary.BaseClass.ExecuteSQL(str_delete_stmt);
                }
            }
        }

        /// <summary>
        /// Warns when the chosen delivery party has no state while the company has a GST number
        /// set. The warning only shows a message and does not cancel.
        /// </summary>
        private void cboDAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // The check runs only in add or edit mode and only while the visible combo has focus.
            if (cboDAccId.Visible && cboDAccId.Focused && nAddEditMode != 0)
            {
                DataRowView dr = cboDAccId.SelectedItem as DataRowView;
                if (dr != null && Liabrary.Extension.Tostring(dr["StateName"]) == "" && Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcCompNewGstNo) != "")
                {
                    MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }

        #endregion Events
    }
}

/*
 * Runs the purchase-return form's field events. Leaving the supplier combo fills defaults on the
 * bound PurcRtnMst header and reloads the agent, transport and delivery lists. The serial number
 * is checked against other PurcRtnMst rows. Choosing BILL in cboFromOrdChl enables btnAdjust,
 * which rebuilds the PurcRtnAdjDet rows in bindingSourceSubDet from the supplier's open AdjBillMst
 * rows, and the grid validators cap each adjusted amount. The handlers share bindingSource.Current
 * for the header and bindingSourceSubDet for the adjustment rows, whose position must match the
 * grid row being handled. Most handlers return early while the btnSave or btnCancel navigator
 * button is Checked, so saving or cancelling is never blocked by a field check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcRtnMst;


namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        /// <summary>
        /// Fires after the supplier combo validates. Every block that writes defaults is guarded by
        /// cboAccId.Focused, so it runs only when the user is leaving this combo. Other validation
        /// passes leave the record's agent, transport, mode and delivery account untouched.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)cboAccId.SelectedItem;
            if (dr != null)
            {
                if (bindingSource.Current != null)
                {
                    if (cboAccId.Focused == true)
                    {
                        // A TaxType set on the selected book takes precedence over anything
                        // derived from the supplier.
                        DataRowView Row = cboBookId.SelectedItem as DataRowView;
                        if (Row != null && Extension.Tostring(Row["TaxType"]).Trim() != "")
                        {
                            cboTaxType.Text = Extension.Tostring(Row["TaxType"]).Trim();
                        }
                        else
                        {
                            // The supplier's GST number is read only when PartyTaxType is "Y".
                            // TaxWise_InvNo "Y" reads GstNo and "N" reads NewGstNo, and any other
                            // combination leaves GstNo empty; both outcomes below set the same
                            // text.
                            string GstNo = "";
                            if (TaxWise_InvNo.ToString().Trim() == "Y" && PartyTaxType == "Y")
                            {
                                GstNo = Extension.Tostring(dr["GstNo"]).Trim();
                            }
                            else if (TaxWise_InvNo.ToString().Trim() == "N" && PartyTaxType == "Y")
                            {
                                GstNo = Extension.Tostring(dr["NewGstNo"]).Trim();
                            }
                            if (GstNo != "")
                            {
                                cboTaxType.Text = "TAX INVOICE";
                            }
                            else
                            {
                                cboTaxType.Text = "TAX INVOICE";
                            }
                        }
                        ((PurcRtnMst)bindingSource.Current).TaxType = cboTaxType.Text.Trim();

                        // The supplier's agent replaces the current one only when they differ and
                        // the supplier has a positive AgentId, so a supplier with no agent keeps
                        // whatever agent is already chosen.
                        if (Extension.ToInt32(cboAgentId.SelectedValue) != Extension.ToInt32(dr["AgentId"]))
                        {
                            if (Extension.ToInt32(dr["AgentId"]) > 0)
                            {
                                cboAgentId.SelectedValue = Extension.ToInt32(dr["AgentId"]);
                                // If the agent id is not in the combo's list, the selection does
                                // not take and SelectedValue stays null, so the record keeps its
                                // old AgentId.
                                if (cboAgentId.SelectedValue != null)
                                {
                                    ((PurcRtnMst)bindingSource.Current).AgentId = Extension.ToInt32(dr["AgentId"]);
                                }
                            }
                        }

                        // Same rule as the agent: a supplier with TransportId 0 leaves the current
                        // transport alone. Here the record is written without checking that the
                        // combo accepted the id.
                        if (Extension.ToInt32(cboTransportId.SelectedValue) != Extension.ToInt32(dr["TransportId"]))
                        {
                            if (Extension.ToInt32(dr["TransportId"]) > 0)
                            {
                                cboTransportId.SelectedValue = Extension.ToInt32(dr["TransportId"]);
                                ((PurcRtnMst)bindingSource.Current).TransportId = Extension.ToInt32(dr["TransportId"]);
                            }
                        }

                        // Mode is Cash when the book's display text contains CASH, for example
                        // "CASH PURCHASE", or when the supplier's AccType is CASH. Every other
                        // case becomes Credit.
                        if (cboBookId.Text.ToString().Trim().ToUpper().Contains("CASH") || dr["AccType"].ToString().Trim().ToUpper() == "CASH")
                        {
                            cboMode.Text = "Cash";
                            ((PurcRtnMst)bindingSource.Current).Mode = "Cash";
                        }
                        else
                        {
                            cboMode.Text = "Credit";
                            ((PurcRtnMst)bindingSource.Current).Mode = "Credit";
                        }
                    }

                    // The agent list is requeried on every supplier change. The current agent is
                    // captured first because assigning DataSource moves the selection to the first
                    // row.
                    if (cboAccId.Focused == true)
                    {
                        //Fill Agent 
                        int currAgnt = Extension.ToInt32(cboAgentId.SelectedValue);
                        DataTable dtAgnt = new DataTable();
                        string Agntquery = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                        BaseClass.FillTable(dtAgnt, Agntquery);
                        cboAgentId.DataSource = dtAgnt;
                        cboAgentId.DisplayMember = "AgentName";
                        cboAgentId.ValueMember = "AgentId";
                        // When no agent was selected before, the first row of the fresh list
                        // (lowest AccName) becomes the agent. So an empty agent falls back to the
                        // first listed agent.
                        if (currAgnt == 0)
                            if (Extension.ToInt32(cboAgentId.SelectedValue) > 0)
                            {
                                currAgnt = Extension.ToInt32(cboAgentId.SelectedValue);
                            }
                        if (currAgnt > 0)
                        {
                            cboAgentId.SelectedValue = currAgnt;
                        }
                    }
                    // Transport list reload, with the same capture-and-restore pattern as the
                    // agent list. An empty transport falls back to the first TransportName in
                    // order.
                    if (cboAccId.Focused == true)
                    {
                        //Fill Transport
                        int currTrans = Extension.ToInt32(cboTransportId.SelectedValue);
                        DataTable dtTrans = new DataTable();
                        string Transquery = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                        BaseClass.FillTable(dtTrans, Transquery);
                        cboTransportId.DataSource = dtTrans;
                        cboTransportId.DisplayMember = "TransportName";
                        cboTransportId.ValueMember = "TransportId";
                        if (currTrans == 0)
                            if (Extension.ToInt32(cboTransportId.SelectedValue) > 0)
                            {
                                currTrans = Extension.ToInt32(cboTransportId.SelectedValue);
                            }
                        if (currTrans > 0)
                        {
                            cboTransportId.SelectedValue = currTrans;
                        }
                    }
                    // Delivery account reload. Unlike the agent and transport lists, an empty
                    // delivery account falls back to the supplier itself, and the chosen id is
                    // written to the record.
                    if (cboAccId.Focused == true)
                    {
                        //Fill Delivery Address
                        int currDAcc = Extension.ToInt32(cboDAccId.SelectedValue);
                        DataTable dtDAcc = new DataTable();
                        // Delivery candidates are accounts whose AccType is COMMON, SALES,
                        // PURCHASE or CASH, joined to their city, area, agent, category,
                        // transport, station and state names for display.
                        string DAccquery = " select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,'') AreaName,CM.CityName, isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category, isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station, isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range, AM.AccId as DAccId, isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on CM.CityId = AM.CityId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AM.AreaId where isnull(AM.AccType,'') In ('COMMON','SALES','PURCHASE','CASH') order by AM.AccName";
                        BaseClass.FillTable(dtDAcc, DAccquery);
                        cboDAccId.DataSource = dtDAcc;
                        cboDAccId.DisplayMember = "DelName";
                        cboDAccId.ValueMember = "DAccId";
                        if (currDAcc == 0)
                            if (Extension.ToInt32(cboAccId.SelectedValue) > 0)
                            {
                                currDAcc = Extension.ToInt32(cboAccId.SelectedValue);
                            }
                        if (currDAcc > 0)
                        {
                            cboDAccId.SelectedValue = currDAcc;
                            ((PurcRtnMst)bindingSource.Current).DAccId = currDAcc;
                        }
                    }
                }
            }
            // Runs on every validation, focused or not. It only warns and never cancels, when the
            // supplier has no state and the company has a GST number.
            if (dr != null)
            {
                if (Extension.Tostring(dr["StateName"]) == "" && Extension.Tostring(GlobalVars.gcCompNewGstNo) != "")
                {
                    MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Rejects a serial number already used by another purchase return with the same Entry and
        /// Code.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            // Skipped while save or cancel is pressed, so those buttons can still take focus from
            // a duplicate number.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            int invno = Extension.ToInt32(((ZalverioTextBox)sender).Text);
            // Zero or non-numeric text converts to 0 and is not checked.
            if (txtSerialNo.Focused == true && invno > 0)
            {
                // Excludes the current record's own PurcRtnId so re-saving an existing return does
                // not match itself. For example, editing return 12 with serial 5 passes unless a
                // different return already holds 5.
                string Cond = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialNo,0) = " + invno + " And isnull(PurcRtnId,0) <> " + Extension.ToInt32(((PurcRtnMst)bindingSource.Current).PurcRtnId);
                // With book-wise numbering the same serial may repeat across books, so the search
                // is narrowed to the selected book.
                if (BookWise_InvNo == "Y")
                {
                    Cond = Cond + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                // Any non-null result is a clash. Cancelling keeps focus in the serial box until
                // the number changes.
                object val = BaseClass.FindByPrimKey("PurcRtnMst", "SerialNo", Extension.ToInt32(txtSerialNo.Text), GlobalVars.gCurDatabase, Cond);
                if (val != null)
                {
                    MessageBox.Show("This number alreay Exists", "Orbit Systems : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// For each added row, moves bindingSourceSubDet to the same index so Current is that row's
        /// PurcRtnAdjDet. It then loads its references and fills the unbound display columns. The
        /// binding position is left on the last added row.
        /// </summary>
        private void grdAdjBill_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // While saving, rows added by the save are not redisplayed.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true) { return; }
            for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
            {
                bindingSourceSubDet.Position = i;
                if (bindingSourceSubDet.Position > -1)
                {
                    if ((PurcRtnAdjDet)bindingSourceSubDet.Current != null)
                    {
                        if (grdAdjBill.Rows[i].IsNewRow == false)
                        {
                            PurcRtnmstService.Reference((PurcRtnAdjDet)bindingSourceSubDet.Current);
                            DisplayUnBindFieldsAdj(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads bindingSourceSubDet.Current, not row nIndex, so the caller must position the
        /// binding source on nIndex first. Nothing is written when the bill reference is not
        /// loaded.
        /// </summary>
        private void DisplayUnBindFieldsAdj(int nIndex)
        {
            if (((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill != null)
            {
                grdAdjBill[ColInvNo.Name, nIndex].Value = Extension.ToInt32(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.VouNo);
                grdAdjBill[ColNetAmt.Name, nIndex].Value = Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.Amount);
                // Received is every amount already set against the bill, rounded to 2 places. For
                // example, PrevRecAmt 100 + RecAmt 50 + PrevReturnAmt 0 + ReturnAmt 20 = 170.
                double ReceivedAmt = Math.Round(Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.PrevRecAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.RecAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.PrevReturnAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.ReturnAmt), 2);
                grdAdjBill[ColRecAmt.Name, nIndex].Value = ReceivedAmt;
                grdAdjBill[ColBalAmt.Name, nIndex].Value = Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.BalAmt);
                grdAdjBill[ColStatus.Name, nIndex].Value = Extension.Tostring(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.Status).Trim();
            }
        }

        /// <summary>
        /// Checks a typed adjusted amount against the bill's remaining balance before the cell
        /// value is committed.
        /// </summary>
        private void grdAdjBill_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (grdAdjBill.IsCurrentCellInEditMode == true)
            {
                if (grdAdjBill.Columns[e.ColumnIndex].Name == ColAdjAmt.Name)
                {
                    // EditedFormattedValue is the text being typed, which is not yet in the bound
                    // PurcRtnAdjDet.
                    double TotADJAmt = Extension.ToDouble(grdAdjBill.CurrentCell.EditedFormattedValue);
                    double BalAmt = 0;

                    if (((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill == null)
                    {
                        PurcRtnmstService.Reference((((PurcRtnAdjDet)bindingSourceSubDet.Current)));
                    }

                    if (((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill != null)
                    {
                        // Rereads ReturnAmt, BalAmt and Status from AdjBillMst so the balance
                        // reflects returns saved elsewhere since the row was loaded.
                        using (DataTable dt = new DataTable())
                        {
                            string qry = "Select isnull(ReturnAmt,0) RetAmt,isnull(BalAmt,0) BalAmt,isnull(Status,'') Status from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst where isnull(AdjBillId,0) = " + Extension.ToInt32(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBillId).ToString() + "";
                            BaseClass.FillTable(dt, qry);
                            if (dt.Rows.Count > 0)
                            {
                                ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.ReturnAmt = Extension.ToDouble(dt.Rows[0]["RetAmt"]);
                                ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.BalAmt = Extension.ToDouble(dt.Rows[0]["BalAmt"]);
                                ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.Status = Extension.Tostring(dt.Rows[0]["Status"]).Trim().ToUpper();
                            }
                        }
                        // Pending is the bill amount less everything received or returned. For
                        // example, Amount 1000 − (PrevRecAmt 300 + RecAmt 0 + PrevReturnAmt 100 +
                        // ReturnAmt 50) = 550.
                        double PendAmt = Math.Round(Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.Amount) - (Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.PrevRecAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.RecAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.PrevReturnAmt) + Extension.ToDouble(((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.ReturnAmt)), 2);
                        BalAmt = PendAmt;
                        // The grid shows the balance after this adjustment. With 550 pending and
                        // 200 typed, it shows 350.
                        PendAmt = PendAmt - TotADJAmt;
                        grdAdjBill.CurrentRow.Cells[ColBalAmt.Name].Value = PendAmt;
                        // A balance of zero or less marks the row closed with status C. The
                        // purchase and bill objects are marked only when the purchase reference is
                        // loaded.
                        if (PendAmt <= 0)
                        {
                            grdAdjBill.CurrentRow.Cells[ColStatus.Name].Value = "C";
                            if (((PurcRtnAdjDet)bindingSourceSubDet.Current).Purc != null)
                            {
                                ((PurcRtnAdjDet)bindingSourceSubDet.Current).Purc.Status = "C";
                                ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBill.Status = "C";
                            }
                        }
                    }

                    // BalAmt stays 0 when no bill reference could be loaded, so any positive
                    // amount is rejected in that case. An amount of 0 or less is always accepted.
                    if (TotADJAmt > 0)
                    {
                        // For example, 600 against a pending 550 is refused and the cell stays in
                        // edit.
                        if (TotADJAmt > BalAmt)
                        {
                            MessageBox.Show("Adjust Amount cannot be > Balance Amount", "Alert Message!");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks, when leaving the grid with a cell still in edit, that the adjustments together
        /// do not exceed the return's net amount.
        /// </summary>
        private void grdAdjBill_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (grdAdjBill.IsCurrentCellInEditMode == true)
            {
                // Sums the AdjAmt value of every row, including the empty new row, which counts as
                // 0. For example, rows of 300 and 400 total 700 and are refused against a net
                // amount of 600.
                double TotADJAmt = grdAdjBill.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[ColAdjAmt.Name].Value));
                if (TotADJAmt > 0)
                {
                    if (TotADJAmt > Extension.ToDouble(txtNetAmt.Text))
                    {
                        MessageBox.Show("Adjust amount cannot be > Net Return Amount", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the highlight when focus leaves the item grid.
        /// </summary>
        private void grdPurc_Leave(object sender, EventArgs e)
        {
            grdPurc.ClearSelection();
        }

        /// <summary>
        /// Same for the adjustment grid.
        /// </summary>
        private void grdAdjBill_Leave(object sender, EventArgs e)
        {
            grdAdjBill.ClearSelection();
        }

        /// <summary>
        /// Rebuilds the adjustment grid with the supplier's unclosed purchase bills. It acts only
        /// when cboFromOrdChl reads BILL.
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            string lstAdjstr = cboFromOrdChl.Text.Trim().ToUpper();
            if (lstAdjstr == "BILL")
            {
                // Does nothing while the current adjustment row already shows a bill number, so an
                // existing list is not replaced.
                if (grdAdjBill.Rows.Count > 0 && grdAdjBill.CurrentRow != null)
                {
                    if (Extension.ToInt32(grdAdjBill.CurrentRow.Cells[ColInvNo.Name].Value) > 0)
                    {
                        return;
                    }
                }
                #region Adjustment
                string ItemIdStr = "";
                // Answering Yes limits bills to items in the return's item grid. For item ids 4
                // and 9 the filter becomes In (0,4,9), where 0 keeps bills not tied to any item.
                if (MessageBox.Show(this, "Only Selected Items Bill ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (DataGridViewRow dr in grdPurc.Rows)
                    {
                        if (dr.IsNewRow == false)
                        {
                            int ItemId = Extension.ToInt32(dr.Cells[ColItemId.Name].Value);
                            if (ItemId > 0)
                            {
                                if (ItemIdStr != "")
                                {
                                    ItemIdStr += ",";
                                }
                                ItemIdStr += Extension.Tostring(ItemId);
                            }
                        }
                    }
                }
                string ItemDet = "";
                if (ItemIdStr != "")
                {
                    ItemDet = " And isnull(AdjBillMst.ItemId,0) In ( 0," + ItemIdStr + ")";
                }

                // The display columns are taken out of the tab order so tabbing moves between
                // editable cells.
                ColInvNo.TabStop = ColNetAmt.TabStop = ColRecAmt.TabStop = ColBalAmt.TabStop = ColStatus.TabStop = false;
                grdAdjBill.Enabled = false;
                DataTable dt = new DataTable();
                int PurcRtnIds = Extension.ToInt32(((PurcRtnMst)bindingSource.Current).PurcRtnId);
                // Lists the supplier's purchase bills (Entry PURC) that are not closed and whose
                // credit account is not a CASH account, ordered by VouNo. The left join to
                // PurcRtnAdjDet for this return brings back amounts already adjusted, with ColChk
                // set to 1.
                string qry = "Select " +
                "case " +
                "when isnull(PurcRtnAdjDet.PurcRtnAdjDetId,0) > 0 then 1 else 0 end ColChk," +
                "isnull(AdjBillMst.BillNoChr,'') InvNo," +
                "convert(varchar(10),AdjBillMst.Date,3) InvDate," +
                "isnull(AccMst.AccName,'') AccName," +
                "isnull(PurcRtnAdjDet.AdjAmt,0) AdjAmt," +
                "isnull(AdjBillMst.RecordId,0) PurcId," +
                "isnull(AdjBillMst.AdjBillId,0) AdjBillId," +
                "isnull(AdjBillMst.ReturnAmt,0) RetAmt," +
                "isnull(AdjBillMst.Amount,0) NetAmt," +
                "isnull(AdjBillMst.BalAmt,0) BalAmt," +
                "isnull(AdjBillMst.PrevRecAmt,0) PrevRecAmt," +
                "isnull(AdjBillMst.RecAmt,0) RecAmt," +
                "isnull(AdjBillMst.PrevReturnAmt,0) PrevReturnAmt," +
                "isnull(AdjBillMst.ReturnAmt,0) ReturnAmt," +
                "isnull(AdjBillMst.Status,'') Status " +
                "From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                "on PurcMst.PurcId = AdjBillMst.RecordId " +
                "And isnull(AdjBillMst.Entry,'') = 'PURC' " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                "on AccMst.AccId = PurcMst.AccId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst CrAcMst " +
                "on CrAcMst.AccId = AdjBillMst.CrAcId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnAdjDet " +
                "on PurcRtnAdjDet.AdjBillId = AdjBillMst.AdjBillId " +
                "And PurcRtnAdjDet.PurcRtnId = " + PurcRtnIds + " where isnull(PurcMst.AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue) + " And isnull(AdjBillMst.Entry,'') = 'PURC' And isnull(CrAcMst.AccType,'') <> 'CASH' And isnull(AdjBillMst.Status,'') <> 'C' " + ItemDet + " order by isnull(AdjBillMst.VouNo,0)";
                BaseClass.FillTable(dt, qry);
                // No placeholder row, so every grid row maps to a PurcRtnAdjDet during the delete
                // loop.
                grdAdjBill.AllowUserToAddRows = false;
                int NoR = grdAdjBill.Rows.Count;
                // Deletes from the last row up. Each step sets CurrentCell to move the binding
                // position onto that row, then deletes and removes it. Going backwards keeps the
                // remaining indices valid.
                for (int i = NoR; i >= 1; i--)
                {
                    if (grdAdjBill.Rows[i - 1].IsNewRow == false)
                    {
                        grdAdjBill.CurrentCell = grdAdjBill[0, i - 1];
                        PurcRtnmstService.DeletePurcRtnAdjDet((PurcRtnAdjDet)(bindingSourceSubDet.Current));
                        bindingSourceSubDet.RemoveCurrent();
                    }
                }
                bindingSourceSubDet.CurrencyManager.Refresh();
                // Enabled was already set false above, so the value restored after the loop is
                // false. The grid is turned on again only by the check after the loop.
                bool IsVisibleCol = grdAdjBill.Enabled;
                grdAdjBill.Enabled = false;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The grid was emptied, so the row added here has index i. Its display columns
                    // are then written directly from query row i.
                    bindingSourceSubDet.AddNew();
                    ((PurcRtnAdjDet)bindingSourceSubDet.Current).PurcId = Extension.ToInt32(dt.Rows[i]["PurcId"]);
                    ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjBillId = Extension.ToInt32(dt.Rows[i]["AdjBillId"]);
                    ((PurcRtnAdjDet)bindingSourceSubDet.Current).AdjAmt = Extension.ToDouble(dt.Rows[i]["AdjAmt"]);
                    // The bill number is shown as the bill's text number (BillNoChr), not VouNo.
                    grdAdjBill[ColInvNo.Name, i].Value = Extension.Tostring(dt.Rows[i]["InvNo"]).Trim();
                    grdAdjBill[ColNetAmt.Name, i].Value = Extension.ToDouble(dt.Rows[i]["NetAmt"]);
                    double ReceivedAmt = Math.Round(Extension.ToDouble(dt.Rows[i]["PrevRecAmt"]) + Extension.ToDouble(dt.Rows[i]["RecAmt"]) + Extension.ToDouble(dt.Rows[i]["PrevReturnAmt"]) + Extension.ToDouble(dt.Rows[i]["ReturnAmt"]), 2);
                    grdAdjBill[ColRecAmt.Name, i].Value = ReceivedAmt;
                    grdAdjBill[ColBalAmt.Name, i].Value = Extension.ToDouble(dt.Rows[i]["BalAmt"]);
                    grdAdjBill[ColStatus.Name, i].Value = Extension.Tostring(dt.Rows[i]["Status"]).Trim();
                }
                grdAdjBill.Enabled = IsVisibleCol;
                // Enables the grid and puts the cursor on the third column of the first row only
                // when at least one bill was listed.
                if (grdAdjBill.Rows.Count > 0 && Extension.Tostring(grdAdjBill.CurrentRow.Cells[ColInvNo.Name].Value).Trim() != "")
                {
                    grdAdjBill.Focus();
                    grdAdjBill.CurrentCell = grdAdjBill[2, 0];
                    grdAdjBill.Enabled = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// Enables btnAdjust only when the user leaves this combo with BILL chosen. Any other
        /// choice, or leaving during save or cancel, leaves it disabled.
        /// </summary>
        private void cboFromOrdChl_Validated(object sender, EventArgs e)
        {
            btnAdjust.Enabled = false;
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (cboFromOrdChl.Focused == true)
            {
                string off = cboFromOrdChl.Text.Trim().ToUpper();
                if (off == "BILL")
                {
                    btnAdjust.Enabled = true;
                    bool flag = ListFromChallan();
                }
            }
        }

        /// <summary>
        /// Enter writes the trimmed remarks straight to the record and moves focus on to the TCS
        /// percentage box by way of the navigator.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
            if (e.KeyCode == Keys.Return)
            {
                ((PurcRtnMst)bindingSource.Current).Remarks = Extension.Tostring(txtRemarks.Text).Trim();
                bindingNavigator.Focus();
                txtTCSPer.Focus();
            }
        }

        /// <summary>
        /// Returns during save or cancel; no other key handling is done here.
        /// </summary>
        private void grdAdjBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true ||
                 ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) { return; }
        }
    }
}

/*
 * Handles the purchase bill header as the user moves between its fields. When a supplier is picked
 * and left, cboAccId_Validated fills tax type, agent, transport and payment mode into the combos
 * and the current PurcMst record. It then reloads the agent and transport lists, keeping their
 * selections, and shows warnings about a large purchase total, a changed state and missing GST or
 * state. txtSerialNo_Validating blocks a bill number already used in the same entry and code, and
 * in the same book when numbering is per book. cboFromOrdChl_Leave unlocks the item grid and fills
 * it from a challan, an order or a summary.
 */
#nullable disable

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Liabrary;
using System.Linq;

namespace Transaction
{    
    public partial class frmPurcMst : Liabrary.frmNavigation
    {
        private void cboAccId_Validated(System.Object sender, System.EventArgs e)
        {
            // Nothing runs while the navigator's Save or Cancel button is checked, so pressing
            // those buttons does not trigger lookups or prompts.
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            { return; }

            if (nAddEditMode == 0)
            { return; }

            System.Data.DataRowView drv = (System.Data.DataRowView)((System.Windows.Forms.ComboBox)this.cboAccId).SelectedItem;

            if (drv != null)
            {
                // Defaulting runs only while cboAccId still reports focus, so a validation raised
                // while focus is elsewhere leaves the other fields alone.
                if (((System.Windows.Forms.Control)this.cboAccId).Focused)
                {                    
                    System.Data.DataRowView drvpurc1 = ((System.Windows.Forms.ComboBox)this.cboBookId).SelectedItem as System.Data.DataRowView;
                    // A tax type on the selected book always wins. Only when the book has none is
                    // the type taken from the supplier's GST number.
                    if (drvpurc1 != null && Extension.Tostring(drvpurc1["TaxType"]).Trim() != "")
                    {
                        ((System.Windows.Forms.ComboBox)this.cboTaxType).Text = Extension.Tostring(drvpurc1["TaxType"]).Trim();
                    }
                    else
                    {
                        string vGstNo = "";
                        // Which GST column counts depends on TaxWise_InvNo. E.g. book TaxType
                        // blank, TaxWise_InvNo "N", PartyTaxType "Y", NewGstNo filled gives TAX.
                        // If PartyTaxType is not "Y", vGstNo stays empty and the type is RETAIL.
                        if (this.TaxWise_InvNo.ToString().Trim() == "Y" && this.PartyTaxType == "Y")
                        { vGstNo = Extension.Tostring(drv["GstNo"]).Trim(); }
                        else if (this.TaxWise_InvNo.ToString().Trim() == "N" && this.PartyTaxType == "Y")
                        { vGstNo = Extension.Tostring(drv["NewGstNo"]).Trim(); }

                        if (vGstNo != "")
                        { ((System.Windows.Forms.ComboBox)this.cboTaxType).Text = "TAX"; }
                        else
                        { ((System.Windows.Forms.ComboBox)this.cboTaxType).Text = "RETAIL"; }
                    }
                    ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).TaxType = ((System.Windows.Forms.Control)this.cboTaxType).Text.Trim();

                    // The supplier's agent replaces the current one only when it differs and is
                    // positive, so a supplier with no agent keeps the agent already chosen.
                    if (Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue) != Extension.ToInt32(drv["AgentId"])
                        && Extension.ToInt32(drv["AgentId"]) > 0)
                    {
                        ((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue = Extension.ToInt32(drv["AgentId"]);
                        // SelectedValue stays null when the id is not in the agent list, and then
                        // the record's AgentId is left unchanged.
                        if (((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue != null)
                        {
                            ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).AgentId = Extension.ToInt32(drv["AgentId"]);
                        }
                    }

                    // Transport follows the same rule as agent: it is set only for a positive,
                    // different id and written to the record only if the combo accepts it.
                    if (Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue) != Extension.ToInt32(drv["TransportId"])
                         && Extension.ToInt32(drv["TransportId"]) > 0)
                    {
                        ((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue = Extension.ToInt32(drv["TransportId"]);
                        if (((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue != null)
                        {
                            ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).TransportId = Extension.ToInt32(drv["TransportId"]);
                        }
                    }

                    // Mode becomes Cash when the book name contains CASH or the supplier's AccType
                    // is CASH, and Credit otherwise. It is written both to the combo and to the
                    // bound record.
                    if (((System.Windows.Forms.Control)this.cboBookId).Text.ToString().Trim().ToUpper().Contains("CASH") || drv["AccType"].ToString().Trim().ToUpper() == "CASH")
                    {
                        ((System.Windows.Forms.Control)this.cboMode).Text = "Cash";
                        ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).Mode = "Cash";
                    }
                    else
                    {
                        ((System.Windows.Forms.Control)this.cboMode).Text = "Credit";
                        ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).Mode = "Credit";
                    }                    
                }

                if (((System.Windows.Forms.Control)this.cboAccId).Focused)
                {
                    // The agent id is read before the list is rebound, so the default set just
                    // above survives the reload.
                    int nId = Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue);
                    System.Data.DataTable dtAgent = new System.Data.DataTable();
                    string strAgent = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                    BaseClass.FillTable(dtAgent, strAgent);

                    ((System.Windows.Forms.ComboBox)this.cboAgentId).DataSource = dtAgent;
                    ((System.Windows.Forms.ListControl)this.cboAgentId).DisplayMember = "AgentName";
                    ((System.Windows.Forms.ListControl)this.cboAgentId).ValueMember = "AgentId";
                    // With no earlier agent, the id left selected after binding the new DataSource
                    // is kept as the selection.
                    if (nId == 0 && Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue) > 0)
                    {
                        nId = Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue);
                    }
                    if (nId > 0)
                    {
                        ((System.Windows.Forms.ListControl)this.cboAgentId).SelectedValue = nId;
                    }
                }

                if (((System.Windows.Forms.Control)this.cboAccId).Focused)
                {
                    // The transport id is captured before rebinding so the reload does not lose
                    // the current choice, as with agents.
                    int nIdTrans = Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue);
                    System.Data.DataTable dtTrans = new System.Data.DataTable();
                    string strTrans = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(dtTrans, strTrans);

                    ((System.Windows.Forms.ComboBox)this.cboTransportId).DataSource = dtTrans;
                    ((System.Windows.Forms.ListControl)this.cboTransportId).DisplayMember = "TransportName";
                    ((System.Windows.Forms.ListControl)this.cboTransportId).ValueMember = "TransportId";
                    if (nIdTrans == 0 && Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue) > 0)
                    {
                        nIdTrans = Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue);
                    }
                    if (nIdTrans > 0)
                    {
                        ((System.Windows.Forms.ListControl)this.cboTransportId).SelectedValue = nIdTrans;
                    }
                }

                if (((System.Windows.Forms.Control)this.cboAccId).Focused)
                {
                    using (System.Data.DataTable dtFinalAmt = new System.Data.DataTable())
                    {
                        // Sums FinalAmt over all of this supplier's purchase bills except those
                        // with Code 'OPEN'.
                        string strFinalAmt = " Select isnull(sum(PurcMst.FinalAmt),0) FinalAmt  From " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(PurcMst.AccId,0) = " + Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAccId).SelectedValue).ToString() + " And isnull(Code,'') <> 'OPEN' " ;
                        BaseClass.FillTable(dtFinalAmt, strFinalAmt);

                        // Above 5000000 the user is asked to confirm. Answering No only puts focus
                        // back on the supplier; it does not clear it or cancel anything.
                        if (dtFinalAmt.Rows.Count > 0 && Extension.ToInt32(dtFinalAmt.Rows[0]["FinalAmt"]) > 5000000)
                        {
                            if (System.Windows.Forms.MessageBox.Show(this, "Purchase Limit for " + Extension.Tostring(((System.Windows.Forms.Control)this.cboAccId).Text).Trim() + " is Greter then 50 Lakh.\nDo you want to continue ?", "Bluefin Traders", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                            {
                                ((System.Windows.Forms.Control)this.cboAccId).Focus();
                            }
                        }
                    }
                }

                // Only in edit mode: the newly picked supplier's state is compared with the state
                // of the supplier stored on the saved bill.
                if (drv != null && nAddEditMode == (int)enumObject.EditMode && this.bindingSource.Current != null)
                {
                    string vState = Extension.Tostring(drv["StateName"]).Trim().ToUpper();

                    using (System.Data.DataTable dtAccState = new System.Data.DataTable())
                    {
                        // Looks up the saved bill by PurcId and joins its stored supplier to
                        // AccMst and StateMst to get that supplier's state name.
                        string strAccState = "Select isnull(StateMst.StateName,'') StateName  From " + GlobalVars.gCurDatabase + ".dbo.PurcMst left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId where isnull(PurcMst.PurcId,0) = " + Extension.ToInt32(((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).PurcId).ToString();
                        BaseClass.FillTable(dtAccState, strAccState);

                        // Both names are trimmed and upper-cased before comparing. E.g. saved
                        // "Gujarat" against picked "MAHARASHTRA" shows the alert; "gujarat"
                        // against "GUJARAT" does not.
                        if (dtAccState.Rows.Count > 0 && vState != Extension.Tostring(dtAccState.Rows[0]["StateName"]).Trim().ToUpper())
                        {
                            System.Windows.Forms.MessageBox.Show("State of this account is differ\nPlease delete the bill and add again\n or select Every Item one by one then save.\n To avoid Gst calculation mismatch", "Alert Message!");
                        }
                    }
                }
            }

            // A blank supplier leaves cboAccId_Validated only after the message, with focus sent
            // back to the supplier box.
            if (((System.Windows.Forms.Control)this.cboAccId).Focused && Extension.Tostring(((System.Windows.Forms.Control)this.cboAccId).Text).Trim() == "")
            {
                MessageBox.Show(this, "Supplier should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                ((System.Windows.Forms.Control)this.cboAccId).Focus();
            }

            // Warns whenever the supplier's NewGstNo is empty, whatever tax type was chosen above.
            // Input is not blocked.
            if (((System.Windows.Forms.Control)this.cboAccId).Focused && drv != null && Extension.Tostring(drv["NewGstNo"]).Trim() == "")
            {
                MessageBox.Show(this, "GstNo can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // A missing state is reported only when the company itself has a NewGstNo set.
            if (((System.Windows.Forms.Control)this.cboAccId).Focused && drv != null && Extension.Tostring(drv["StateName"]) == "" && Extension.Tostring(GlobalVars.gcCompNewGstNo) != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void txtRemarks_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The same Save/Cancel guard as the supplier handler, so the remark is not written
            // during those actions.
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The remark reaches the bound record only when Enter is pressed in the box. Text
            // typed and left without Enter is not copied by txtRemarks_KeyDown.
            if (e.KeyCode == Keys.Return)
            {
                ((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).Remarks = Extension.Tostring(((System.Windows.Forms.Control)this.txtRemarks).Text).Trim() ;
            }
        }

        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            { return; }

            // A value of 0 or less skips the duplicate check.
            int nCurr = Extension.ToInt32(((Liabrary.ZalverioTextBox)sender).Text);

            if ((((System.Windows.Forms.Control)this.txtSerialNo).Focused && nCurr > 0))
            {
                // The filter matches the same Entry and Code and excludes the bill being edited by
                // PurcId, so an unchanged number on that bill does not clash with itself.
                string strFilter = " And isnull(Entry,'') = " + BaseClass.v2c(this.Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(this.Code, "C") + " And isnull(SerialNo,0) = " + nCurr.ToString() + " And isnull(PurcId,0) <> " + Extension.ToInt32(((Transaction.Models.PurcMst.PurcMst)this.bindingSource.Current).PurcId).ToString();

                // With BookWise_InvNo "Y" the check is limited to the selected book, so the same
                // number may appear once in each book.
                if (this.BookWise_InvNo == "Y")
                {
                    strFilter += " And isnull(BookId,0) = " + Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboBookId).SelectedValue).ToString();
                }

                // Any non-null result from BaseClass.FindByPrimKey is treated as an existing bill
                // with this number.
                object strExists = BaseClass.FindByPrimKey("PurcMst", "SerialNo", Extension.ToInt32(((System.Windows.Forms.Control)this.txtSerialNo).Text), GlobalVars.gCurDatabase, strFilter);
                if (strExists != null)
                {
                    MessageBox.Show("This number alreay Exists",
                        "Bluefin Traders : Alert box");
                    // Cancelling validation keeps focus in the serial box until a free number is
                    // entered.
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void cboFromOrdChl_Leave(System.Object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The source is acted on only when the user leaves the combo while it still has focus.
            if (!((System.Windows.Forms.Control)this.cboFromOrdChl).Focused)
            { return; }

            // Any non-blank choice enables the item grid, including DIRECT.
            if (((System.Windows.Forms.Control)this.cboFromOrdChl).Text.Trim() != "")
            {
                ((System.Windows.Forms.Control)this.grdPurc).Enabled = true;
            }

            // DIRECT lets the user type lines straight into the grid and loads nothing.
            if (((System.Windows.Forms.Control)this.cboFromOrdChl).Text.Trim().ToUpper() == "DIRECT")
            {
                ((System.Windows.Forms.DataGridView)this.grdPurc).AllowUserToAddRows = true;
                return;
            }

            // Challan, order and summary loading all need a supplier, so with none selected focus
            // goes back to cboAccId.
            if (Extension.ToInt32(((System.Windows.Forms.ListControl)this.cboAccId).SelectedValue) == 0)
            {
                ((System.Windows.Forms.Control)this.cboAccId).Focus();
                return;
            }

            // Bill lines come from ListFromChallan, ListFromOrder or ListFromSummary_TravelAgency
            // according to the chosen text, compared upper-cased. Any other text loads nothing.
            if (((System.Windows.Forms.Control)this.cboFromOrdChl).Text.Trim().ToUpper() == "CHALLAN")
            {
                bool bListChallanOK = ListFromChallan();
            }
            else if (((System.Windows.Forms.Control)this.cboFromOrdChl).Focused && ((System.Windows.Forms.Control)this.cboFromOrdChl).Text.Trim().ToUpper() == "ORDER")
            {
                bool bListOrderOK = ListFromOrder();
            }
            else if (((System.Windows.Forms.Control)this.cboFromOrdChl).Enabled && ((System.Windows.Forms.Control)this.cboFromOrdChl).Text.Trim().ToUpper() == "SUMMARY")
            {
                bool bListOrderOK = ListFromSummary_TravelAgency();
            }
        }
    }
}

/*
 * Handles party selection, order lookup, numbering, date checks and printing for the sales-order
 * form. Most handlers return at once while the navigator's Save or Cancel button is checked. They
 * read and write the same current SaleOrdMst record through bindingSource. The party combo's
 * selected DataRowView feeds the address box, the agent and transport combos, the GST state
 * warning and the mobile number used when printing. Printing goes from the Print event to
 * CallPrint, which shows a print-option dialog for each print file and builds its rows with
 * GetPrintTable for the order range chosen there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Liabrary;
using System.Linq;
using System.Windows.Forms;
using Models = Transaction.Models;
using Transaction.Models.SaleOrdMst;
using System.Data.SqlClient;

namespace Transaction
{
    public partial class frmSaleOrdMst : Liabrary.frmNavigation
    {

        #region EVENTS   
        /// <summary>
        /// Fills the address box and copies the party's default transport and agent into both the
        /// combos and the current record. This happens only while the party combo has focus, so a
        /// selection changed by code or by rebinding only clears the address.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                     ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // The address is cleared first, so it stays blank when nothing is selected or the
            // combo lacks focus.
            TextAddress.Text = "";
            DataRowView rowSelect = (DataRowView)cboAccId.SelectedItem;
            if (((ZalverioMultiCombo)cboAccId).Focused == true && rowSelect != null)
            {
                // The four parts are joined with no separator. For example, CityName "Pune" and
                // BlockNo "12" give "Pune12".
                TextAddress.Text = Extension.Tostring(rowSelect["CityName"]) + Extension.Tostring(rowSelect["BlockNo"])
                    + Extension.Tostring(rowSelect["Street"]) + Extension.Tostring(rowSelect["LandMark"]);
                // A transport is copied only when the party has a positive TransportId that
                // differs from the record's. A party with no transport never overwrites one
                // already chosen.
                if (Extension.ToInt32(((SaleOrdMst)bindingSource.Current).TransportId) != Extension.ToInt32(rowSelect["TransportId"])
                       && Extension.ToInt32(rowSelect["TransportId"]) > 0)
                {
                    cboTransportId.SelectedValue = Extension.ToInt32(rowSelect["TransportId"]);
                    ((SaleOrdMst)bindingSource.Current).TransportId = Extension.ToInt32(rowSelect["TransportId"]);
                }
                if (Extension.ToInt32(((SaleOrdMst)bindingSource.Current).AgentId) != Extension.ToInt32(rowSelect["AgentId"])
                          && Extension.ToInt32(rowSelect["AgentId"]) > 0)
                {
                    cboAgentId.SelectedValue = Extension.ToInt32(rowSelect["AgentId"]);
                    // The record's AgentId is written only when the agent combo's SelectedValue is
                    // not null after the assignment, so an id the combo did not take is not
                    // stored.
                    if (cboAgentId.SelectedValue != null)
                    {
                        ((SaleOrdMst)bindingSource.Current).AgentId = Extension.ToInt32(rowSelect["AgentId"]);
                    }
                }
            }
        }

        /// <summary>
        /// When lRefreshAllList is set, the item combo columns are refilled before a new record is
        /// started. ItemCode is refilled only while its column is visible, and ItemId is always
        /// refilled.
        /// </summary>
        private void frmSaleOrdMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList == true)
            {
                UnitOfWork unitOfWork = new UnitOfWork();
                if (ColItemCode.Visible == true)
                {
                    unitOfWork.FillCombo(null, ColItemCode, null, null, null);
                }
                unitOfWork.FillCombo(null, ColItemId, null, null, null);
            }
        }

        /// <summary>
        /// Chooses the order to show as nSearchId, awaits FilterSaleOrdMst, and then leaves the
        /// form in a browse state with a read-only grid. The id can come from ParamCombo, from a
        /// filter string on the View button's Tag, or from a selection dialog.
        /// </summary>
        private async void frmSaleOrdMst_View_Click(object sender, CancelEventArgs e)
        {
            string cFilterStr = Extension.Tostring(((ToolStripButton)bindingNavigator.Items["btnView"]).Tag).Trim();
            // A null sender or a non-blank Tag filter takes the path with no user input. Otherwise
            // sender is cast to ToolStripButton for the selection dialog.
            if (sender == null || cFilterStr != "")
            {
                if (ParamCombo != null)
                {
                    // The third entry of ParamCombo's Items is taken as the SaleOrdId.
                    nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
                }
                else
                {
                    // A filter that ends in ")" gets the Code condition inside its last
                    // parenthesis. For example, " And (OrdNo = 5)" becomes " And (OrdNo = 5 And
                    // isnull(SaleOrdMst.Code,'') = " followed by the quoted Code and ")".
                    if (cFilterStr != "" && cFilterStr.Substring(cFilterStr.Trim().Length - 1) == ")")
                    {
                        cFilterStr = cFilterStr.Remove(cFilterStr.Trim().Length - 1);
                        cFilterStr = (cFilterStr + (" And isnull(SaleOrdMst.Code,'') = " + BaseClass.v2c(Code, "C")) + ")");
                    }
                    using (DataTable tbl = new DataTable())
                    {
                        string cStr;
                        string cCompanyStr = "";
                        // The branch condition is added only when a positive branch id is set, so
                        // a zero branch sees orders of every branch.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cCompanyStr = cCompanyStr + " And isnull(SaleOrdMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId).ToString();
                        }
                        // "Where 1 = 1" lets each later condition start with And. Rows are ordered
                        // by OrdNo, so the lowest matching order number is the one chosen.
                        cStr = "Select isnull(SaleOrdMst.SaleOrdId,0) SaleOrdId From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst Where 1 = 1 "
                              + " And isnull(SaleOrdMst.Code,'') = " + BaseClass.v2c(this.Code, "C") + cCompanyStr
                                 + cFilterStr + " Order By isnull(SaleOrdMst.OrdNo,0)";
                        BaseClass.FillTable(tbl, cStr);
                        // With no matching row, nSearchId keeps its earlier value.
                        if (tbl.Rows.Count > 0)
                        {
                            nSearchId = Extension.ToInt32(tbl.Rows[0]["SaleOrdId"]);
                        }
                    }
                }
            }
            else
            {
                frmSelectionList oSelection = new frmSelectionList("", this.Name, "",
                                          ((ToolStripButton)sender).Name, null, '\0', default(Point), null,
                                          TblSaleOrdMst, null, "", null, true);
                oSelection.ShowDialog();
                // Closing the dialog with no result also leaves nSearchId unchanged.
                if (oSelection.Result != null && oSelection.Result.Count > 0)
                {
                    nSearchId = Extension.ToInt32(oSelection.Result[0]["SaleOrdId"]);
                }
            }
            // Focus moves to Edit, and the grid and address box are locked, only after the
            // filtered record has loaded.
            await FilterSaleOrdMst();
            this.bindingNavigator.Focus();
            this.bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            CallFooterTotal();
        }
        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region Grid Events
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                     ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        #endregion

        private void txtChlNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                    ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // A number is proposed only when the order-number box has focus and holds zero or text
            // that converts to zero, so a number typed earlier is never replaced.
            if (((TextBox)(txtOrdNo)).Focused == true && Extension.ToInt32(txtOrdNo.Text) == 0)
            {
                // Numbering is kept per Entry, Code and the order character in txtOrdChr, so each
                // character has its own sequence.
                string cStr = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdChr,'') = " + BaseClass.v2c(txtOrdChr.Text.Trim(), "C");
                int nOrdNo = BaseClass.GetMaxNumber("SaleOrdMst", "OrdNo", cStr);
                // The number is written to both the text box and the current record, so the record
                // has it even before the binding pushes the text.
                this.txtOrdNo.Text = Extension.Tostring(nOrdNo);
                ((SaleOrdMst)bindingSource.Current).OrdNo = Extension.ToInt32(txtOrdNo.Text);
            }
        }

        private void cboAccId_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a party is chosen, fills the agent and transport combos from the party's defaults,
        /// reloads both lists while the party combo has focus, and then warns about a blank
        /// customer or a missing state.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                    ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            DataRowView rowSelect = (DataRowView)cboAccId.SelectedItem;
            if (rowSelect != null)
            {
                // Defaults are copied only when no agent is selected yet. The transport copy below
                // sits inside this check, so an order with an agent already set never gets the
                // party's transport here.
                if (Extension.ToInt32(cboAgentId.SelectedValue) == 0)
                {
                    if (Extension.ToInt32(cboAgentId.SelectedValue) != Extension.ToInt32(rowSelect["AgentId"])
                   && Extension.ToInt32(rowSelect["AgentId"]) > 0)
                    {
                        cboAgentId.SelectedValue = Extension.ToInt32(rowSelect["AgentId"]);
                        if (cboAgentId.SelectedValue != null)
                        {
                            ((SaleOrdMst)bindingSource.Current).AgentId = Extension.ToInt32(rowSelect["AgentId"]);
                        }
                    }
                    if (Extension.ToInt32(cboTransportId.SelectedValue) != Extension.ToInt32(rowSelect["TransportId"])
                   && Extension.ToInt32(rowSelect["TransportId"]) > 0)
                    {
                        cboTransportId.SelectedValue = Extension.ToInt32(rowSelect["TransportId"]);
                        ((SaleOrdMst)bindingSource.Current).TransportId = Extension.ToInt32(rowSelect["TransportId"]);
                    }
                    if (((ZalverioMultiCombo)cboAccId).Focused == true)
                    {
                        // The current agent id is saved before the list is rebound and is selected
                        // again afterwards.
                        int nAgentId = Extension.ToInt32(cboAgentId.SelectedValue);
                        DataTable tblAgent = new DataTable();
                        string cStr;
                        cStr = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from "
                             + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                        BaseClass.FillTable(tblAgent, cStr);
                        // DataSource is set before DisplayMember and ValueMember here, and
                        // SelectedValue is read only after all three are set.
                        cboAgentId.DataSource = tblAgent;
                        cboAgentId.DisplayMember = "AgentName";
                        cboAgentId.ValueMember = "AgentId";
                        // When no agent was chosen before and rebinding selected a positive one,
                        // that agent is kept instead of being reset to zero.
                        if (nAgentId == 0 && Extension.ToInt32(cboAgentId.SelectedValue) > 0)
                        {
                            nAgentId = Extension.ToInt32(cboAgentId.SelectedValue);
                        }
                        cboAgentId.SelectedValue = nAgentId;
                    }
                    if (((ZalverioMultiCombo)cboAccId).Focused == true)
                    {
                        int nTransportId = Extension.ToInt32(cboTransportId.SelectedValue);
                        DataTable tblTransport = new DataTable();
                        string cStr;
                        cStr = " select  TransportName, TransportId from "
                             + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                        BaseClass.FillTable(tblTransport, cStr);
                        cboTransportId.DataSource = tblTransport;
                        cboTransportId.DisplayMember = "TransportName";
                        cboTransportId.ValueMember = "TransportId";
                        // The transport list follows the same rule: a blank earlier choice takes
                        // whatever rebinding selected.
                        if (nTransportId == 0 && Extension.ToInt32(cboTransportId.SelectedValue) > 0)
                        {
                            nTransportId = Extension.ToInt32(cboTransportId.SelectedValue);
                        }
                        cboTransportId.SelectedValue = nTransportId;
                    }
                }
            }
            // A blank party only shows a message and returns focus. Validated cannot cancel, so
            // the focus change is undone by Focus().
            if (((ZalverioMultiCombo)cboAccId).Focused == true && Extension.Tostring(cboAccId.Text) == "")
            {
                MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboAccId.Focus();
            }
            // The missing-state warning is shown only while editing, when the party row has no
            // StateName and the company has a new GST number. It does not stop the user.
            if (cboAccId.Visible == true && ((ZalverioMultiCombo)cboAccId).Focused == true && nAddEditMode != (int)EnumClass.enmAddMode.View
                     && rowSelect != null && Extension.Tostring(rowSelect["StateName"]) == "" && Extension.Tostring(GlobalVars.gcCompNewGstNo) != "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                    ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                     ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Pressing Enter commits the trimmed remarks to the record and moves focus to the Save
            // button.
            if (e.KeyCode == Keys.Return)
            {
                ((SaleOrdMst)bindingSource.Current).Remarks = Extension.Tostring(txtRemarks.Text).Trim();
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void frmSaleOrdMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>
        /// Returns one row per detail line for every order whose OrdNo lies in the given range,
        /// inclusive, and that matches the form's Entry and Code and the given order character.
        /// Company fields are embedded as literals. Because SaleOrdDet is left-joined, an order
        /// with no detail lines gives a single row with null item fields.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
        {
            DataTable tbl = new DataTable();
            string cStr;
            // For a financial year whose start year is 2024 and end year is 2025, InvYear is
            // "2024-2025", FinStart and FStart are "24", and EinStart and EStart are "25".
            cStr = "Select isnull(SaleOrdMst.SaleOrdId,0) SaleOrdId, " + BaseClass.v2c(GlobalVars.gcCompName, "C") + " as CompanyName," + BaseClass.v2c(GlobalVars.gcCompAdd1, "C") + " as CompAdd1,"
                      + BaseClass.v2c(GlobalVars.gcCompAdd2, "C") + " as CompAdd2," + BaseClass.v2c(GlobalVars.gcCompAdd3, "C") + " as CompAdd3," + BaseClass.v2c(GlobalVars.gcCompCity, "C") + " as CompCity," + BaseClass.v2c(GlobalVars.gcCompState, "C") + " as CompState,"
                     + BaseClass.v2c(GlobalVars.gcCompRemarks, "C") + " as CompRemarks," + BaseClass.v2c(GlobalVars.gcCompCaption, "C") + " as CompCaption," + BaseClass.v2c(GlobalVars.gcCompCountry, "C") + " as CompCountry,"
                     + BaseClass.v2c(GlobalVars.gcCompBankName, "C") + " as CompBankName," + BaseClass.v2c(GlobalVars.gcCompBankBranch, "C") + " as CompBankBranch," + BaseClass.v2c(GlobalVars.gcCompBankAcNo, "C") + " as CompBankAcNo," + BaseClass.v2c(GlobalVars.gcCompBankIFSC, "C") + " as CompBankIFSC,"
                     + BaseClass.v2c(GlobalVars.gcCompPhoneNo, "C") + " as CompPhone," + BaseClass.v2c(GlobalVars.gcCompCstNo, "C") + " as CompCstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompCstDate).ToShortDateString() + "',3) as CompCstDt,"
                     + BaseClass.v2c(GlobalVars.gcCompGstNo, "C") + " as CompGstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompGstDate).ToShortDateString() + "',3) as CompGstDt,"
                     + BaseClass.v2c(GlobalVars.gcCompNewGstNo, "C") + " as NewCompGstNo, " + BaseClass.v2c(GlobalVars.gcCompPinCode, "C") + " as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-"
                     + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart,"
                     + "'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,"
                     + "convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompNewGstDate).ToShortDateString() + "',3) as NewCompGstDt,"
                     + BaseClass.v2c(GlobalVars.gcCompPAN, "C") + " as CompPAN,isnull(UserMst.UserName,'') UserName, ( select CompLogo from "
                     + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo,"
                     + "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp, ( select isnull(CIN,'') From"
                     + "  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN,"
                     + " isnull(SaleOrdMst.OrdNo,0) OrdNo,isnull(SaleOrdMst.OrdChr,'') OrdChr,convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDt,"
                     + " isnull(SaleOrdMst.OrdNoStr,'') OrdNoStr, isnull(BookMst.AccName,'') BookName,"
                     + "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.CategoryType,'') CategoryType,"
                     + "isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,"
                     + "isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName,"
                     + "isnull(HasteMst.HasteName,'') HasteName,isnull(StationMst.CityName,'') StationName,isnull(SaleOrdMst.PtyRefNo,'') RefBy,"
                     + "isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate,"
                     + "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,"
                     + "isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo,"
                     + "isnull(AgentMst.AccName,'') AgentName,isnull(SaleOrdMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,"
                     + "isnull(SaleOrdMst.LocalOgs,'') LocalOgs,isnull(SaleOrdMst.LrNo,'') LrNo,"
                     + "isnull(CurrencyMst.CurrencyName,'') CurrencyName,isnull(SaleOrdMst.CurrencyRate,0) CurrencyRate,isnull(SaleOrdMst.CurrencyAmt,0) CurrencyAmt,"
                     + "isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,"
                     + "isnull(SaleOrdDet.SrNo,0) SrNo, isnull(SaleOrdDet.PCase,0) PCase,isnull(SaleOrdDet.Box,0) Box,isnull(SaleOrdDet.Pcs,0) Pcs,isnull(SaleOrdDet.NetPcs,0) NetPcs,"
                     + "convert(varchar(10),SaleOrdDet.DispDate,3) DispDate,"
                     + "isnull(SaleOrdDet.FCase,0) FCase,isnull(SaleOrdDet.FBox,0) FBox,isnull(SaleOrdDet.FPcs,0) FPcs,isnull(SaleOrdDet.FNetPcs,0) FNetPcs,"
                     + "isnull(SaleOrdDet.Rate,0) Rate,isnull(SaleOrdDet.MstRate,0) MstRate,isnull(SaleOrdDet.PackPer,0) PackPer,isnull(SaleOrdDet.RateApp,'') RateApp,"
                     + "isnull(SaleOrdDet.Amount,0) Amount,isnull(SaleOrdDet.Remarks,'') GridRemarks,"
                     + " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs,"
                     + " SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs,"
                     + " SumDet.TotAmt"
                     + "  From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst left join "
                     + "  " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleOrdMst.CrtBy "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet on SaleOrdDet.SaleOrdId = SaleOrdMst.SaleOrdId"
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleOrdMst.BookId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleOrdMst.AccId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleOrdMst.AgentId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleOrdDet.ItemId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleOrdMst.HasteId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = SaleOrdMst.StationId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleOrdMst.TransportId "
                     + " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleOrdMst.CurrencyId "
                     + " left join (" + " select sumDet.SaleOrdId,"
                     + "isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, "
                     + "                   isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,"
                     + "isnull(Sum(SumDet.Amount),0) TotAmt "
                     + "             From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet SumDet "
                     + "              left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SumDet.SaleOrdId "
                     + "             where SumDet.SaleOrdId = SaleOrdMst.SaleOrdId group by SumDet.SaleOrdId)"
                     + "             SumDet on SumDet.SaleOrdId = SaleOrdMst.SaleOrdId "
                     + "where isnull(SaleOrdMst.OrdNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And isnull(SaleOrdMst.Entry,'') = " + BaseClass.v2c(Entry, "C")
                     + " And isnull(SaleOrdMst.Code,'') = " + BaseClass.v2c(Code, "C")
                     + " And isnull(SaleOrdMst.OrdChr,'') = " + BaseClass.v2c(Extension.Tostring(cInvChr).Trim(), "C");
            // The SumDet subquery totals case, box, piece and amount values per SaleOrdId. It
            // joins back on SaleOrdId, so every detail row of an order repeats the same totals.
            BaseClass.FillTable(tbl, cStr);
            return tbl;
        }

        /// <summary>
        /// Prints the current order once for each print file name returned by GetPrintFileName,
        /// asking the print-option dialog each time for range, copies and output type. Preview,
        /// printing and the PDF and PDFWA outputs go to OpenExcelPrint, while Mail goes to the
        /// email dialog.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> lstPFileName = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0, 0);
            foreach (string cPrintFilename in lstPFileName)
            {
                DataRow oFormRow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cPrintFilename);
                string cPrinterName = "";
                int nCopy = 1;
                // The form's default copies and printer are used only when DefCopy is positive.
                // Otherwise one copy goes to a blank printer name.
                if (oFormRow != null && Extension.ToInt32(oFormRow["DefCopy"]) > 0)
                {
                    nCopy = Extension.ToInt32(oFormRow["DefCopy"]);
                    cPrinterName = Extension.Tostring(oFormRow["DefPrinter"]).Trim();
                }
                // An empty file name ends the whole method, so no later file is printed.
                if (cPrintFilename == "")
                {
                    return;
                }

                int nBookId = Extension.ToInt32(((SaleOrdMst)bindingSource.Current).BookId);
                string cmbFilter = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                // The dialog opens with the current OrdNo as both the first and last number, so
                // the default is this order alone.
                frmPrintOption oPrint = new frmPrintOption(sender, Extension.ToInt32(txtOrdNo.Text), Extension.ToInt32(txtOrdNo.Text), Extension.Tostring(txtOrdChr.Text).Trim(), "", nCopy, nBookId, cmbFilter, 0, 0, "", "", 0, 0, 0, 0);
                oPrint.ShowDialog();
                // A blank or Cancel result also ends the loop for all remaining files.
                if (Extension.Tostring(oPrint.Tag).Trim() == "" || Extension.Tostring(oPrint.Tag).Trim() == "Cancel")
                {
                    return;
                }
                bool bPreview = false;
                if (Extension.Tostring(oPrint.Tag).Trim() == "Preview")
                {
                    bPreview = true;
                }
                int nCopyCount = oPrint.nCopy;
                int nFInvNo = oPrint.nFInvNo;
                // The rows come from the range and character chosen in the dialog, not from the
                // current record.
                DataTable tbl = GetPrintTable(oPrint.nFInvNo, oPrint.nTInvNo, oPrint.cInvChr);
                if (Extension.Tostring(oPrint.Tag).Trim() == "Mail")
                {
                    frmeMailStatus oeMail = new frmeMailStatus(tbl, cPrintFilename, "SaleOrdId");
                    oeMail.ShowDialog();
                    // Mail sends the rows through the email dialog and goes on to the next print
                    // file without printing.
                    continue;
                }
                string cPDFFilename = "";
                // The PDF name always uses the current record's Entry and the number and character
                // shown on the form, even when the dialog range covers other orders.
                cPDFFilename = BaseClass.PDF_BillNoChr(Extension.Tostring(((SaleOrdMst)bindingSource.Current).Entry), Extension.Tostring(txtOrdNo.Text).Trim(), Extension.Tostring(txtOrdChr.Text).Trim());
                bool bPDF = false;
                bool bPDFWA = false;
                string cMobileNo = "";
                if (Extension.Tostring(oPrint.Tag).Trim() == "PDF")
                {
                    bPDF = true;
                }
                else if (Extension.Tostring(oPrint.Tag).Trim().ToUpper() == "PDFWA")
                {
                    bPDFWA = true;
                    // The mobile number comes from the selected party row. With no party selected,
                    // a message is shown and nothing more is printed.
                    DataRowView rowSelect = (DataRowView)cboAccId.SelectedItem;
                    if (rowSelect != null)
                    {
                        cMobileNo = rowSelect["MobNo"].ToString().Trim();
                    }
                    else
                    {
                        MessageBox.Show("Mobile Number not found. ");
                        return;
                    }

                    // A ten-character number gets "91" in front, so it becomes twelve characters.
                    // Numbers of any other length are passed as they are.
                    if (Extension.ToInt32(cMobileNo.Length) == 10)
                    {
                        cMobileNo = "91" + cMobileNo;
                    }
                }
                PrintExcelFile.OpenExcelPrint(tbl, cPrintFilename, "SaleOrdId", bPreview, nCopyCount, false, "", cPrinterName, true, bPDF, bPDFWA, false, false, cMobileNo, cPDFFilename);
            }
        }

        private void txtChlDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // For Code OPEN, the date must fall before the financial year starts. For any other
            // Code, it must lie between FyStartDate and FyEndDate, both included. A date outside
            // the range cancels validation, so focus stays in the box.
            DateTime OrdDt = Extension.ToDateTime(((ZalverioMaskTextBox)sender).Text);
            if (this.Code == "OPEN")
            {
                if (OrdDt >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year"); e.Cancel = true; return;
                }
            }
            else
            {
                if (OrdDt < GlobalVars.FyStartDate || OrdDt > GlobalVars.FyEndDate)
                {
                    MessageBox.Show("Date must be within financial year"); e.Cancel = true; return;
                }
            }
        }

        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                                ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // A date whose year is before 1911 is treated as unset and replaced with today, in
            // both the box and the record. OPEN entries keep their date so that an earlier date
            // can be entered.
            if (Extension.ToDateTime(txtOrdDt.Text).Year < 1911 && this.Code != "OPEN")
            {
                txtOrdDt.Text = DateTime.Now.ToShortDateString();
                ((SaleOrdMst)bindingSource.Current).OrdDt = Extension.ToDateTime(DateTime.Now);
            }
        }
        #endregion
    }
}

/*
 * Runs the purchase inquiry form, which is bound through bindingSource to a current PurcInqMst
 * record and scoped by the form's Entry and Code values. Most handlers first return when the
 * navigator's Save or Cancel button is checked, and several do nothing when nAddEditMode is 0. The
 * view handler resolves a PurcInqId into nSearchId, either from a filter or from a selection list,
 * then calls FilterPurcInqMst to load it and puts the form into a read-only state. Printing runs
 * from CallPrint through frmPrintOption to GetPrintTable, which builds one flat master-detail
 * table that is then mailed or handed to PrintExcelFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Liabrary;
using Transaction.Models;
using Transaction.Models.PurcInqMst;

namespace Transaction
{
    public partial class frmPurcInquiryMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Rebuilds the read-only address box from the chosen supplier row by joining CityName,
        /// BlockNo, Street and LandMark end to end, with no separators between them.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {                   
            // While Save or Cancel is checked, the combo may be changing because the binding is
            // being reset, so the address is left untouched.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // The box is cleared first, so a null selection leaves it empty rather than showing
            // the previous supplier's address.
            TextAddress.Text = "";
            DataRowView dr = (DataRowView)cboAccId.SelectedItem;
            if (dr != null)
            {
                TextAddress.Text = dr["CityName"].Tostring() + dr["BlockNo"].Tostring() + dr["Street"].Tostring() + dr["LandMark"].Tostring() ;
            }
        }
        /// <summary>
        /// Before a new record is inserted, and only when lRefreshAllList is set, the grid's item
        /// combo columns are refilled through UnitOfWork.FillCombo. The code column is refilled
        /// only when it is visible, but the id column is always refilled within that branch.
        /// </summary>
        private void frmPurcInquiryMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork unitOfWork = new UnitOfWork();

                if (ColItemCode.Visible)
                {
                    unitOfWork.FillCombo(null, ColItemCode, null, null, null);
                }


                unitOfWork.FillCombo(null, ColItemId, null, null, null);
            }
        }
        /// <summary>
        /// Finds the PurcInqId to show, loads it and switches the form to viewing.
        /// </summary>
        private async void frmPurcInquiryMst_View_Click(object sender, CancelEventArgs e)
        {
            // The View button's Tag may carry an extra SQL condition that is appended to the
            // lookup query below.
            string cInternalFilter = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            // A null sender or a non-empty Tag filter means the record is chosen in code;
            // otherwise the user picks it from a selection list.
            if (sender == null || cInternalFilter != "")
            {
                if (ParamCombo != null)
                {
                    // When ParamCombo is set, the third item of its list is taken as the record
                    // id.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // A filter that ends in ")" has that parenthesis removed, the Code condition
                    // added, and the parenthesis restored, so the Code test falls inside the
                    // caller's group. For example, " And (OrdNo = 5)" becomes " And (OrdNo = 5 And
                    // isnull(PurcInqMst.Code,'') = ...)".
                    if (cInternalFilter != "" && cInternalFilter.Substring(cInternalFilter.Trim().Length - 1) == ")")
                    {
                        cInternalFilter = cInternalFilter.Remove(cInternalFilter.Trim().Length - 1);
                        cInternalFilter = cInternalFilter + " And isnull(PurcInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }
                    using (DataTable TmpTbl = new System.Data.DataTable())
                    {
                        string cBranchFilter = "";
                        // A branch id of 0 or less adds no branch restriction, so inquiries from
                        // every branch match.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cBranchFilter = cBranchFilter + " And isnull(PurcInqMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }
                        // Rows are sorted by OrdNo and only the first is used, so the lowest
                        // matching order number wins. If no row matches, nSearchId keeps its
                        // earlier value.
                        string cStrSql = "Select isnull(PurcInqMst.PurcInqId,0) PurcInqId From " + GlobalVars.gCurDatabase + ".dbo.PurcInqMst Where 1 = 1  And isnull(PurcInqMst.Code,'') = " + BaseClass.v2c(Code,"C") + cBranchFilter + cInternalFilter + " Order By isnull(PurcInqMst.OrdNo,0)";
                        BaseClass.FillTable(TmpTbl, cStrSql);
                        if (TmpTbl.Rows.Count > 0)
                        {
                            nSearchId = TmpTbl.Rows[0]["PurcInqId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                string cCondition = "";
                string cForm = this.Name;
                string cTable = "";
                string cButtonName = ((ToolStripButton)sender).Name;
                int nOption = 0;
                Liabrary.frmSelectionList frm;
                // The list is passed TblPurcInqMst and the first chosen row supplies the id.
                // Closing the list without a choice leaves nSearchId unchanged.
                frm = new Liabrary.frmSelectionList(cCondition, cForm, cTable, cButtonName, null, (char)nOption, new Point(0, 0), null, TblPurcInqMst);
                frm.ShowDialog();
                if (frm.Result != null && frm.Result.Count > 0)
                {
                    nSearchId = frm.Result[0]["PurcInqId"].ToInt32();
                }
            }

            // Once the record is loaded, the grid is made enabled but read-only, totals and
            // address are disabled, focus moves to Edit, and footer totals are recalculated for
            // the loaded rows.
            await FilterPurcInqMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            txtTGAmt.Enabled = txtNetAmt.Enabled =  false;
            TextAddress.Enabled = false;
         
            CallFooterTotal();
        }
        private void txtLessAmt_KeyDown(object sender, KeyEventArgs e)
        {
          
        }
        /// <summary>
        /// Apart from the Save/Cancel and view-mode guards, key presses in the grid have no further
        /// effect.
        /// </summary>
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == 0)
            {
                return;

            }
         
          
        }
        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
        /// <summary>
        /// When the order number is still 0, it is filled from BaseClass.GetMaxNumber on
        /// PurcInqMst.OrdNo, limited to rows with the same Entry and Code, so each Entry/Code pair
        /// keeps its own numbering.
        /// </summary>
        private void txtChlNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtOrdNo.Text.ToInt32() == 0)
            {
                string cCondStr = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int nMaxNumber = BaseClass.GetMaxNumber("PurcInqMst", "OrdNo", cCondStr);
                txtOrdNo.Text = nMaxNumber.Tostring();
                PurcInqMst smTmp = (PurcInqMst)bindingSource.Current;
                // The number is also set on the current entity, so the bound record and the text
                // box hold the same value.
                smTmp.OrdNo = txtOrdNo.Text.ToInt32();
            }
        }
        private void cboAccId_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// After a supplier is chosen in add or edit mode, its default agent and transporter are
        /// copied into the combos and into the current record.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {

            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            DataRowView dr = (DataRowView)cboAccId.SelectedItem;
            if (nAddEditMode == 0)
            {
                return;
            }
            if (dr != null )
            {
                // A copy happens only when the supplier's AgentId is positive and differs from the
                // current selection. A supplier with AgentId 0 therefore leaves the user's chosen
                // agent in place.
                if ( cboAgentId.SelectedValue.ToInt32() != dr["AgentId"].ToInt32() && dr["AgentId"].ToInt32() > 0 )
                {
                    cboAgentId.SelectedValue = dr["AgentId"].ToInt32();
                    // The record is updated only when the combo accepted the value; an id not
                    // present in the combo's list leaves SelectedValue null.
                    if ( cboAgentId.SelectedValue != null)
                    { ((PurcInqMst)bindingSource.Current).AgentId = dr["AgentId"].ToInt32(); }
                }
                if (cboTransportId.SelectedValue.ToInt32() != dr["TransportId"].ToInt32() && dr["TransportId"].ToInt32() > 0)
                {
                    cboTransportId.SelectedValue = dr["TransportId"].ToInt32();
                   ((PurcInqMst)bindingSource.Current).TransportId = dr["TransportId"].ToInt32();
                }


                // Only while the supplier combo still has focus, the agent list is reloaded from
                // AccMst rows with AccType AGENT. The current agent id is saved first because
                // assigning a new DataSource changes the selection.
                if (cboAccId.Focused)
                {
                    int nAgentId = cboAgentId.SelectedValue.ToInt32();
                    
                    DataTable tmpAgent = new DataTable();
                    string cStrSql = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                    BaseClass.FillTable(tmpAgent, cStrSql);
                    cboAgentId.DataSource = tmpAgent;
                    cboAgentId.DisplayMember = "AgentName";
                    cboAgentId.ValueMember = "AgentId";

                    // If no agent had been chosen, whatever positive id the new list selects by
                    // itself is kept. The saved or adopted id is then selected again.
                    if (nAgentId == 0 && cboAgentId.SelectedValue.ToInt32() > 0)
                    {
                        nAgentId = cboAgentId.SelectedValue.ToInt32();
                    }
                    cboAgentId.SelectedValue = nAgentId;
                }




                // Uses the same reload-and-restore steps for the transporter list, read from
                // TransportMst and sorted by name.
                if (cboAccId.Focused)
                {
                    int nTransportId = cboTransportId.SelectedValue.ToInt32();

                    DataTable tmpTransport = new DataTable();
                    string cStrSql = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(tmpTransport, cStrSql);
                    cboTransportId.DataSource = tmpTransport;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";

                    if (nTransportId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                    {
                        nTransportId = cboTransportId.SelectedValue.ToInt32();
                    }
                    cboTransportId.SelectedValue = nTransportId;
                }
            }

            // When the company has a new GST number and the supplier's StateName is blank, a
            // warning is shown. Validation is not cancelled, so the user can still continue.
            if (dr != null && dr["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "" )
            {
                MessageBox.Show(this ,"State can not be blank...\nMendatory for GST","Alert Message!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
                
            }
           
        }
        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
           

        }
        /// <summary>
        /// Pressing Enter in remarks stores the trimmed text on the current record and moves focus
        /// to the Save button, so the entry can be saved straight away.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                ((PurcInqMst)bindingSource.Current).Remarks  = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }
        private void frmPurcInquiryMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
        /// <summary>
        /// Builds one row per detail line for every inquiry whose OrdNo lies between nFInvNo and
        /// nTInvNo inclusive, within the form's Entry and Code. Each row also carries company
        /// header values, supplier, agent and lookup names, and per-inquiry totals.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo,string cInvChr)
        {
            string cGstFields = "";
            string cGstValFlds = "";
            List<string> oPropertyNameList = new List<string>();
            // GetGSTString fills extra select fragments for PurcInqDet and the list of GST
            // property names that the summing loop below works through.
            BaseClass.GetGSTString(ref cGstFields, ref cGstValFlds, ref oPropertyNameList, "PurcInqDet");


            DataTable TmpTbl = new DataTable();
            // Company details are placed in the query as literal columns, so every row carries the
            // report header. Dates use convert style 3 (dd/mm/yy). InvYear is the four-digit start
            // and end years joined by a hyphen, and FinStart, EinStart, FStart and EStart hold
            // two-digit years. Left joins keep an inquiry that has no detail lines. The SumDet
            // subquery adds up the case, box, piece and amount columns per PurcInqId. Rows are
            // sorted by OrdNo, OrdChr and SrNo so each document's lines print in order.
            string cStrSql = "Select isnull(PurcInqMst.PurcInqId,0) PurcInqId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3,'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'"+ GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'"+ GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch,'"+ GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'"+ GlobalVars.gcCompBankIFSC + "' as CompBankIFSC,'"+ GlobalVars.gcCompPhoneNo + "' as CompPhone,'"+ GlobalVars.gcCompCstNo+ "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,'"+ GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'"+ GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, '" + GlobalVars.gcCompPinCode+ "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,'" + GlobalVars.gcCompPAN + "' as CompPAN,isnull(UserMst.UserName,'') UserName, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " +
                    "isnull(PurcInqMst.OrdNo,0) OrdNo,isnull(PurcInqMst.OrdChr,'') OrdChr,convert(varchar(10),PurcInqMst.OrdDt,3) OrdDt, isnull(BookMst.AccName,'') BookName,isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,isnull(AccMst.ContactPerson,'') AccContactPerson, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(PurcInqMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, isnull(HasteMst.HasteName,'') HasteName,isnull(StationMst.CityName,'') StationName,isnull(PurcInqMst.PtyRefNo,'') RefBy, isnull(PurcInqMst.LocalOgs,'') LocalOgs,isnull(PurcInqMst.LrNo,'') LrNo, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.HsnCode,'') HsnCode, " +

                    "isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') RemarksTwo, " +

                    " isnull(UnitMst.UnitName,'') UnitName,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(PurcInqDet.SrNo,0) SrNo, isnull(PurcInqDet.PCase,0) PCase,isnull(PurcInqDet.Box,0) Box,isnull(PurcInqDet.Pcs,0) Pcs,isnull(PurcInqDet.NetPcs,0) NetPcs, convert(varchar(10),PurcInqDet.DispDate,3) DispDate, " +

                    "isnull(PurcInqDet.SGstPer,0) SGstPer,isnull(PurcInqDet.SGstAmt,0) SGstAmt, isnull(PurcInqDet.CGstPer,0) CGstPer,isnull(PurcInqDet.CGstAmt,0) CGstAmt, isnull(PurcInqDet.IGstPer,0) IGstPer,isnull(PurcInqDet.IGstAmt,0) IGstAmt, isnull(PurcInqDet.GstGAmt,0) GstGAmt,isnull(PurcInqDet.SGstPer,0) + isnull(PurcInqDet.CGstPer,0)  TotItmGstPerc, isnull(PurcInqDet.SGstAmt,0) + isnull(PurcInqDet.CGstAmt,0)  TotItmGstAmt, " +

                    "isnull(PurcInqDet.FCase,0) FCase,isnull(PurcInqDet.FBox,0) FBox,isnull(PurcInqDet.FPcs,0) FPcs,isnull(PurcInqDet.FNetPcs,0) FNetPcs,isnull(PurcInqDet.Rate,0) Rate,isnull(PurcInqDet.MstRate,0) MstRate,isnull(PurcInqDet.PackPer,0) PackPer,isnull(PurcInqDet.RateApp,'') RateApp,isnull(PurcInqDet.Amount,0) Amount,isnull(PurcInqDet.Remarks,'') GridRemarks, isnull(PurcInqDet.GAmt,0) GAmt, isnull(PurcInqMst.TAmt,0) TAmt,isnull(PurcInqMst.TGAmt,0) TGAmt,isnull(PurcInqMst.NetAmt,0) NetAmt," + cGstFields + cGstValFlds +
                    " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt From " + GlobalVars.gCurDatabase + ".dbo.PurcInqMst left join " +
                    GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcInqMst.CrtBy left join " +
                    GlobalVars.gCurDatabase + ".dbo.PurcInqDet on PurcInqDet.PurcInqId = PurcInqMst.PurcInqId left join " +
                    GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcInqMst.BookId left join " +
                    GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = PurcInqMst.AccId left join " +
                    GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcInqMst.AgentId left join " +
                    GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = PurcInqMst.HasteId left join " +
                    GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = PurcInqMst.StationId left join " +
                    GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcInqDet.ItemId left join " +
                    GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId left join " +
                    GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId left join " +
                    GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId left join " +
                    GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId left join " +
                    GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId left join " +
                    GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId left join " +
                    GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = PurcInqMst.TransportId left join " +
                    "( select sumDet.PurcInqId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                    "              isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amount),0) TotAmt " +
                    "             From " + GlobalVars.gCurDatabase + ".dbo.PurcInqDet SumDet " +
                    "              left join " + GlobalVars.gCurDatabase + ".dbo.PurcInqMst on PurcInqMst.PurcInqId = SumDet.PurcInqId " +
                    "             where SumDet.PurcInqId = PurcInqMst.PurcInqId group by SumDet.PurcInqId) " +
                    "             SumDet on SumDet.PurcInqId = PurcInqMst.PurcInqId where isnull(PurcInqMst.OrdNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And isnull(PurcInqMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + " order by isnull(PurcInqMst.OrdNo,0),isnull(PurcInqMst.OrdChr,''),isnull(PurcInqDet.SrNo,0) ";
            BaseClass.FillTable(TmpTbl, cStrSql);

            // Groups rows by PurcInqId to get each inquiry in the range once.
            var custs = from row in TmpTbl.AsEnumerable()
                        group row by row.Field<int>("PurcInqId") into g
                        select new { idField = g.Key };
            foreach (var cust in custs)
            {
                int nIdFldValue = cust.idField.ToInt32();
                // For each GST property whose column exists, the column is summed over the rows of
                // one inquiry and the total is written to that column's "Sum" prefixed twin on
                // every row of that inquiry. For example, two lines holding 18 and 12 both receive
                // 30.
                foreach (string cProp in oPropertyNameList)
                {
                    string cField = cProp.Tostring().Trim();
                    // The view filter limits the row loop to the inquiry currently being totalled.
                    TmpTbl.DefaultView.RowFilter = "PurcInqId = " + nIdFldValue.ToString();
                    foreach (DataRowView orowView in TmpTbl.DefaultView)
                    {
                        if (TmpTbl.Columns[cField] != null)
                        {
                            double n = TmpTbl.Compute("Sum([" + cField + "])", "PurcInqId = " + nIdFldValue.ToString()).ToDouble();
                            orowView["Sum" + cField] = n;
                        }
                    }
                }
            }
            return TmpTbl;
        }
        /// <summary>
        /// Runs once for each print layout file linked to this form and menu, and lets the user
        /// choose preview, print, mail, PDF or PDFWA.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> vPrintFileNames = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0, 0);
            foreach (string cFileName in vPrintFileNames)
            {
                DataRow drExcelRow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
                string cPrinter = "";
                int nCopies = 1;
                // When the layout row sets DefCopy above 0, its copy count and printer are used;
                // otherwise one copy is printed to an empty printer name.
                if (drExcelRow != null && drExcelRow["DefCopy"].ToInt32() > 0)
                {
                    nCopies = drExcelRow["DefCopy"].ToInt32();
                    cPrinter = drExcelRow["DefPrinter"].Tostring().Trim();
                }
                // An empty file name ends the whole method, not just this layout.
                if (cFileName == "" )
                {
                    return;
                }

                int nBookId = ((PurcInqMst)bindingSource.Current).BookId.ToInt32();
                string cSCondStr = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'PURCHASE BOOK'";
                // The option dialog starts with the current order number as both ends of the range
                // and lists only PURCHASE BOOK accounts, preset to the record's BookId.
                Liabrary.frmPrintOption frm = new Liabrary.frmPrintOption(sender, txtOrdNo.Text.ToInt32(), txtOrdNo.Text.ToInt32(), "", "", nCopies, nBookId, cSCondStr);

                frm.ShowDialog();
                // The dialog reports the user's choice through Tag; an empty Tag or "Cancel" stops
                // printing.
                if (frm.Tag.Tostring().Trim() == "" || frm.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }
                bool lPreview = false;
                if (frm.Tag.Tostring().Trim() == "Preview")
                {
                    lPreview = true;
                }
                int PCopy = frm.nCopy;
                int InvNo = frm.nFInvNo;
                // The table covers the range chosen in the dialog, which can include records other
                // than the one on screen.
                DataTable TmpTbl = GetPrintTable(frm.nFInvNo, frm.nTInvNo, frm.cInvChr);
                if (frm.Tag.Tostring().Trim() == "Mail")
                {
                    // In mail mode the whole table is handed to the mail status form, keyed by
                    // PurcInqId.
                    Liabrary.frmeMailStatus frmeMailStatus = new Liabrary.frmeMailStatus(TmpTbl, cFileName, "PurcInqId");
                    frmeMailStatus.ShowDialog();
                }
                else
                {
                    if (TmpTbl.Rows.Count > 0)
                    {


                        string cPdfFileName = "";
                        // The PDF file name always comes from the on-screen record's Entry, OrdNo
                        // and OrdChr, even when the chosen range covers other numbers.
                        cPdfFileName = BaseClass.PDF_BillNoChr(((PurcInqMst)bindingSource.Current).Entry.Tostring(), txtOrdNo.Text.Tostring().Trim(), txtOrdChr.Text.Tostring().Trim());
                        bool nRunPDF = false;
                        bool WApdf = false;
                        string cPdfNumber = "";
                        if (frm.Tag.Tostring().Trim() == "PDF")
                        {
                            nRunPDF = true;
                        }
                        else if (frm.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                        {
                            WApdf = true;
                            DataRowView dr = (DataRowView)cboAccId.SelectedItem;
                           
                            if (dr != null)
                            {
                                // The mobile number comes from the selected supplier row. With no
                                // supplier selected, printing stops after a message.
                                cPdfNumber = dr["MobNo"].ToString().Trim();
                            }
                            else
                            {
                                MessageBox.Show("Mobile Number not found. ");
                                return;
                            }

                            // Only a ten-digit number gets the 91 prefix, which makes it twelve
                            // digits; numbers of any other length are passed on unchanged.
                            if (cPdfNumber.Length == 10)
                            {
                                cPdfNumber = "91" + cPdfNumber;
                            }
                        }

                        Liabrary.PrintExcelFile.OpenExcelPrint(TmpTbl, cFileName, "PurcInqId", lPreview, PCopy, false, "", cPrinter, true, nRunPDF, WApdf, false, false, cPdfNumber, cPdfFileName);
                    }
                    else
                    {
                        // Shown when no inquiry falls in the chosen range for this Entry and Code.
                        MessageBox.Show("Record Not Found", "Alert Message!");
                    }
                }
            }
        }

        /// <summary>
        /// Refuses dates that fall outside what the entry's Code allows, keeping focus in the box
        /// until a valid date is given.
        /// </summary>
        private void txtChlDt_Validating(object sender, CancelEventArgs e)
        {
            DateTime dTmp = ((ZalverioMaskTextBox)sender).Text.ToDateTime();
            // For Code OPEN the date must be strictly before the financial year start. Any other
            // Code needs a date from FyStartDate to FyEndDate inclusive.
            if (Code == "OPEN")
            {
                if (dTmp >= GlobalVars.FyStartDate)
                {
                    MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                    return;
                }
            }
            else if (dTmp < GlobalVars.FyStartDate || dTmp > GlobalVars.FyEndDate)
            {
                MessageBox.Show("Date must be within financial year");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// On entering the date box, a date whose year is below 1911 is replaced with today, except
        /// for Code OPEN. The box shows only the short date, but the entity receives DateTime.Now
        /// including the time.
        /// </summary>
        private void txtChlDt_Enter(object sender, EventArgs e)
        {
            if (txtOrdDt.Text.ToDateTime().Year < 1911 && Code != "OPEN")
            {
                txtOrdDt.Text = DateTime.Now.ToShortDateString();
                ((PurcInqMst)bindingSource.Current).OrdDt = DateTime.Now;
            }
        }

    }
}

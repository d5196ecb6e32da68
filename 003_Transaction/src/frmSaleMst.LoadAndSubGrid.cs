/*
 * Sets up a sales bill screen, loads bills into it and checks product serial numbers typed or
 * pasted against its item rows. The load handler sets defaults, hides unused grid columns and
 * controls, restores saved layouts, builds the add/less grid next to cboRdUrd and, when a branch
 * is set, limits the book combo to that branch. FillViewTable lists bills for the current Entry
 * and Code and sets nSearchId to the last SaleId. FilterSaleMst then fetches that bill through
 * SalemstService and binds master, item rows (SaleDet) and serial rows (SaleSubDet) through
 * chained binding sources. The serial grid takes pasted serials with F3 or a picked serial with
 * F2. On validation it counts serial rows into the item's Pcs and checks a serial against earlier
 * sales and purchases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Liabrary;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Threading.Tasks;


namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        /// <summary>
        /// Runs once when the form loads and sets up columns, layouts, the add/less grid, the book
        /// list and focus before any bill is shown. It ends by setting FinalAmt to NetAmt on every
        /// bill whose FinalAmt is zero or null.
        /// </summary>
        private void frmSaleMst_Load(object sender, EventArgs e)
        {
            // With no navigation field given, records are navigated by invoice number.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "InvNo";
            }

            // When no instance parameter was passed but Code is set, Code becomes the instance
            // key.
            if (Param_NewInstance.Tostring().Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }

            LastDate = DateTime.Now;

            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPTR.Visible = ColPTS.Visible = ColType.Visible = false;
            ColScreenId.Visible = ColVehicleId.Visible = false;
  

            // The driver mobile box is named, hidden and added to the form's Controls, so it
            // belongs to the form without being shown.
            this.TextDrivMobNo.Name = "TextDrivMobNo";
            this.TextDrivMobNo.Visible = false;
            Controls.Add(this.TextDrivMobNo);

            this.lblDay.Visible = this.lblgst.Visible = false;

            DateTime dtFrom = "January 01 2015".ToDateTime();
            DateTime dtTo = "January 01 2016".ToDateTime();
            BaseClass.DateTimeSpan dspan = BaseClass.DateTimeSpan.CompareDates(dtFrom, dtTo);
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColVatGAmt.Visible = ColGstGAmt.Visible = ColRatePerUnit.Visible = ColPRate.Visible = false;
            ColScreenId.Visible = ColMrp.Visible = ColNMrp.Visible = ColNMrpPer.Visible = false;
            ColFDate.Visible = ColTDate.Visible = ColDays.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            ColFSGstPer.Visible = ColFCGstPer.Visible = ColFIGstPer.Visible = false;
            lblFreePcs.Visible = textFreePcs.Visible = false;
            lbldeliveryfrom.Visible = cboFAccId.Visible = false;
            lblCurrency.Visible = lblCurrencyAmt.Visible = lblCurrencyRate.Visible = false;
            txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = false;
            lblGrSrNo.Visible = txtGrSrNo.Visible = false;
            lblCustMobNo.Visible = txtRefName.Visible = false;
            txtMobNo.Visible = false;

            // When the invoice number reads as 0, the bill is treated as new and the account,
            // book, agent and transport combos start with nothing selected.
            if (Extension.ToInt32(txtInvNo.Text) == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }

            // Restores the item grid's column layout saved under this form's and grid's names.
            BaseClass.SetGridFromXML(Name, grdPurc.Name, grdPurc);

            BaseClass.CreateFooter(this, grdPurc);
            // Any column whose Tag holds text is stored as a formula: a tuple of column name,
            // bound property and formula text. Columns with an empty Tag are skipped.
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string sForm = Extension.Tostring(col.Tag).Trim();
                if (sForm != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, sForm));
                }
            }

            // Places the add/less grid just right of cboRdUrd and 8 pixels below its top; for
            // example, Left 400, Width 120 and Top 50 give X 520 and Y 58.
            int XAxis = cboRdUrd.Left + cboRdUrd.Width;
            int YAxis = cboRdUrd.Top + 8;

            BaseClass.CreateAddLessGrid(this, YAxis, XAxis, 113);
            // Fetches the grid by the name CreateAddLessGrid gives it; the cast assumes that
            // control is an AddLessGridView.
            grdAdLs = (AddLessGridView)Controls["grdAddLessGrid"];
            AdLsGridSetup();

            // Handlers are attached before the grid is disabled, so they are in place once it is
            // enabled again.
            grdAdLs.KeyDown += grdAdLs_KeyDown;
            this.grdAdLs.CellEnter += GrdAdLs_CellEnter;
            this.grdAdLs.CellValidated += grdAdLs_CellValidated;
            Controls["grdAddLessGrid"].Enabled = false;

            BaseClass.SetFormFromXML(Name, this);

            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFBox, ColFCase, ColFPcs, ColMstRate);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "SaleDet", "SaleDetId");

            using (DataTable TblL = new DataTable())
            {
                // Reads the bill with the highest SaleId and keeps its BookId as LastBookId;
                // TcsPer is read but only BookId is stored. With no bills, LastBookId keeps its
                // previous value.
                string sSQL = "Select top 1 isnull(BookId,0) BookId,isnull(SaleMst.TcsPer,0) TcsPer from " + GlobalVars.gCurDatabase + ".dbo.SaleMst order by isnull(SaleId,0) Desc";
                BaseClass.FillTable(TblL, sSQL);
                if (TblL.Rows.Count > 0)
                {
                    LastBookId = Extension.ToInt32(TblL.Rows[0]["BookId"]);
                }
            }

            cboDAccId.SelectedIndex = -1;
            grdAdLs.TabStop = true;
            // Puts the add/less grid in the tab order right after the status combo.
            grdAdLs.TabIndex = cboStatus.TabIndex + 1;

            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // When a combo parameter was passed, the view opens at once and focus goes to Edit
            // instead of Add.
            if (ParamCombo != null)
            {
                frmSaleMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }

            BaseClass.SetGridFromXML(Name, grdSubDet.Name, grdSubDet);

            // Only for a user tied to a branch, the book combo is refilled with that branch's
            // accounts of type SALES BOOK or COMMON BOOK, sorted by name. The query is also stored
            // in the combo's SQLQuery list.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                string b = "";
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                {
                    b = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }
                DataTable TblL = new DataTable();
                string sSQL = " Select  AM.AccName as BookName,AM.AccId as BookId,AM.ApplyTcs as ApplyTcs, AM.ApplyGrSrNo as ApplyGrSrNo, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr, isnull(AM.ApplyRcm,'') ApplyRcm,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType in ('SALES BOOK','COMMON BOOK')" + b + " order by AM.AccName";
                BaseClass.FillTable(TblL, sSQL);
                cboBookId.DataSource = TblL;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> all = new List<string>();
                all.Add(sSQL);
                cboBookId.SQLQuery = all;
            }
            using (DataTable dt = new DataTable())
            {
                // If any bill has a positive NetAmt but a zero or null FinalAmt, every bill with a
                // zero or null FinalAmt gets FinalAmt = NetAmt. For example, NetAmt 1250.50 with
                // FinalAmt null becomes 1250.50. The update covers the whole table with no branch
                // filter.
                string sSql = " Select * from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(NetAmt,0) > 0 And isnull(FinalAmt,0) = 0 ";
                BaseClass.FillTable(dt, sSql);
                if (dt.Rows.Count > 0)
                {
                    string sSql1 = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set FinalAmt = isnull(NetAmt,0)  where isnull(FinalAmt,0) = 0 ";
                    BaseClass.ExecuteSQL(sSql1);
                }
            }
        }

        /// <summary>
        /// Fills TblSaleMst with the bills matching this form's Entry and Code, limited to the
        /// user's branch when one is set. It also sets nSearchId to the SaleId of the last row.
        /// </summary>
        private void FillViewTable()
        {
            string b = "";
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                b = " And SaleMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }

            // InvNoChr joins the number and its suffix, so InvNo 45 with InvChr "A" gives "45A".
            // The left joins bring in party, area, agent, group, transport, vehicle and delivery
            // load details. A bill linked to several load rows appears once per row. Rows are
            // ordered by date and then number, so the last row is the latest bill.
            string sSQL = "Select isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') Invchr, ltrim(convert(nvarChar(20),SaleMst.InvNo)) + isnull(SaleMst.InvChr,'') InvNoChr,isnull(SaleMst.TaxType,'') TaxType, isnull(SaleMst.OrdNo,0) OrdNo,SaleMst.InvDt InvDt, isnull(AccMst.AccName,'') AccName,isnull(AreaMst.AreaName,'') AreaName, isnull(AccMst.AccId,0) AccId,isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleMst.LrNo,'') LrNo, round(isnull(SaleMst.NetAmt,0),2) NetAmt, isnull(SaleMst.FinalAmt,0) FinalAmt, isnull(SaleMst.Status,'') Status, isnull(SaleMst.ChlNo,'') ChlNo, isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber, isnull(SaleMst.Remarks,'') Remarks, isnull(LrLoadMst.ChlNo,0) DelLoadNo,convert(varchar(10),LrLoadMst.ChlDt,3) DelLoadDt, isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst  left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet on LrLoadDet.SaleId = SaleMst.SaleId left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadMst on LrLoadMst.LrLoadId = LrLoadDet.LrLoadId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = SaleMst.AreaId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst.TransportId left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId where isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + b + " Order By SaleMst.InvDt, isnull(SaleMst.InvNo,0) ";

            BaseClass.FillTable(TblSaleMst, sSQL);
            int dif = TblSaleMst.Rows.Count - 1;
            // With no rows, nSearchId keeps whatever value it had.
            if (dif > -1)
            {
                nSearchId = Extension.ToInt32(TblSaleMst.Rows[dif]["SaleId"]);;
            }
        }

        /// <summary>
        /// Loads the bill whose id is nSearchId and binds it to the screen. A zero id falls back to
        /// the last listed bill, and a bill that is not found becomes a blank new bill.
        /// </summary>
        protected async Task FilterSaleMst()
        {
            if (nSearchId == 0)
            {
                int dif = TblSaleMst.Rows.Count - 1;
                if (dif > -1)
                {
                    nSearchId = Extension.ToInt32(TblSaleMst.Rows[dif]["SaleId"]);
                }
            }

            var oPrevSalemst = Salemst;
            if (nSearchId > 0)
            {
                // Fetches the full bill with its item and serial rows through the sale service.
                Salemst = await SalemstService.Details(nSearchId);
            }

            // When no bill is found, a blank bill with one empty item row is bound, so the item
            // grid has a row to start on.
            if (Salemst == null || nSearchId < 1)
            {
                Salemst = new Models.SaleMst.SaleMst();
                Saledet = new Models.SaleMst.SaleDet();
                Salemst.SaleDet.Add(Saledet);
            }

            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                // A bill from another branch is refused before binding, so the screen keeps
                // showing whatever was bound before.
                if (Salemst != null && Extension.ToInt32(Salemst.BranchId) > 0 && Extension.ToInt32(Salemst.BranchId) != Extension.ToInt32(GlobalVars.gnBranchId))
                {
                    MessageBox.Show("Branch differ", "Alert Message!");
                    Salemst = oPrevSalemst;
                    return;
                }
            }

            // Positions are cleared before the data sources are swapped, so the grids start again
            // on the new bill; the serial lines are let go of the item lines first, and bound again
            // below once the item lines are on the new bill.
            bindingSourceSubDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            // The item source follows the master through its SaleDet list, and the serial source
            // follows the current item through SaleSubDet. Moving to another item row therefore
            // shows that row's serials.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleDet";

            grdPurc.DataSource = bindingSourceDet;

            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleSubDet";
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Before a new item row is added, if the grid has focus, shows exactly as many rows as the
        /// source holds and the source is not empty, the last item is removed. For example, 3 grid
        /// rows and 3 items leave 2 items before the new one is added.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }

        private void grdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 pastes clipboard text as serial numbers, one per line, starting at the current
            // serial row.
            if (e.KeyCode == Keys.F3 && grdSubDet.CurrentRow != null)
            {
                DataObject data = (DataObject)Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.Text))
                {
                    // Trailing CR and LF characters are trimmed before the split, so a final
                    // newline adds no empty row.
                    string[] sData = Regex.Split(data.GetData(DataFormats.Text).ToString().TrimEnd("\r\n".ToCharArray()), "\r\n");

                    int Row = grdSubDet.CurrentRow.Index;
                    foreach (string s in sData)
                    {
                        // Each line adds a serial row and sets its SrNo to its position plus one.
                        // ProdNo is written to both the grid cell and the bound object. For
                        // example, starting at row index 2 with "A" and "B" gives SrNo 3 and 4.
                        bindingSourceSubDet.AddNew();
                        grdSubDet.Rows[Row].Cells["SrNo"].Value = Row + 1;
                        grdSubDet.CurrentCell = grdSubDet["ProdNo", Row];
                        grdSubDet.Rows[Row].Cells["ProdNo"].Value = Extension.Tostring(s).Trim();
                        ((Models.SaleMst.SaleSubDet)this.bindingSourceSubDet.Current).ProdNo = Extension.Tostring(s).Trim();
                        Row++;
                    }
                    // The current item's Pcs becomes the number of serial rows with a positive
                    // SrNo.
                    int rows = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells["SrNo"].Value) > 0).Count();
                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Extension.ToDouble(rows);
                    grdSubDet.Focus();
                    // The clipboard is cleared, so a second F3 does not paste the same serials
                    // again.
                    Clipboard.Clear();
                }
            }

            else if (e.KeyCode == Keys.F2 && grdSubDet.CurrentCell.OwningColumn.Name == "ProdNo" && grdPurc.CurrentRow != null)
            {
                // F2 on the ProdNo column lists the current item's serials that are still free.
                // These are purchase serials not sold, or sold and then returned, and not returned
                // to the supplier. Added to them are purchase challan serials not billed, not
                // issued on a sale challan unless returned, and not returned to the supplier, all
                // sorted by ProdNo.
                int nItemId = Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value);
                string sSql = " select A.ProdNo,A.EngineNo,A.ChasisNo,A.Colour,A.KeyNo,A.Remarks,A.PurcSubDetId,A.PurcChlnSubDetId From ("
                + " Select isnull( PurcSubDet.ProdNo,'') ProdNo, isnull(PurcSubDet.EngineNo,'') EngineNo, isnull(PurcSubDet.ChasisNo,'') ChasisNo,isnull(PurcSubDet.Colour,'') Colour,isnull(PurcSubDet.KeyNo,'') KeyNo, isnull( PurcSubDet.Remarks,'') Remarks, isnull(PurcSubdet.PurcSubDetId,0) PurcSubDetId,0 PurcChlnSubDetId "
                + " From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId left join " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet on SaleSubDet.ProdNo = PurcSubDet.ProdNo "
                + "                                                                And PurcDet.ItemId = " + nItemId.ToString() + " left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnSubDet on PurcRtnSubDet.ProdNo = PurcSubDet.ProdNo "
                + "                                                                And PurcDet.ItemId = " + nItemId.ToString() + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnSubDet on SaleRtnSubDet.ProdNo = SaleSubDet.ProdNo "
                + "                                                                And PurcDet.ItemId = " + nItemId.ToString() + " where (isnull(SaleSubDet.SaleSubDetId,0) = 0 or isnull(SaleRtnSubDet.SaleRtnSubDetId,0) > 0) "
                + " and isnull(PurcDet.ItemId,0) =  " + nItemId.ToString() + " and isnull(PurcRtnSubDet.PurcRtnSubDetId,0) =  0 " + " Union All "
                + " Select isnull( PurcChlnSubDet.ProdNo,'') ProdNo, isnull(PurcChlnSubDet.EngineNo,'') EngineNo, isnull(PurcChlnSubDet.ChasisNo,'') ChasisNo,isnull(PurcChlnSubDet.Colour,'') Colour,isnull(PurcChlnSubDet.KeyNo,'') KeyNo, isnull( PurcChlnSubDet.Remarks,'') Remarks,0 PurcSubDetId, isnull(PurcChlnSubdet.PurcChlnSubdetId,0) PurcChlnSubDetId "
                + " From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnSubDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcChlnDetId = PurcChlnSubDet.PurcChlnDetId left join " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet on SaleSubDet.ProdNo = PurcChlnSubDet.ProdNo "
                + "                                                                And PurcChlnDet.ItemId = " + nItemId.ToString() + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnSubDet on SaleChlnSubDet.PurcChlnSubDetId = PurcChlnSubDet.PurcChlnSubDetId left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnSubDet on PurcRtnSubDet.ProdNo = PurcChlnSubDet.ProdNo "
                + "                                                                And PurcChlnDet.ItemId = " + nItemId.ToString() + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnSubDet on SaleRtnSubDet.ProdNo = SaleChlnSubDet.ProdNo "
                + "                                                                And PurcChlnDet.ItemId = " + nItemId.ToString() 
                + " where isnull(SaleSubDet.SaleSubDetId,0) = 0  And (isnull(SaleChlnSubDet.PurcChlnSubDetId,0) = 0 or isnull(SaleRtnSubDet.SaleRtnSubDetId,0) > 0) and isnull(PurcChlnDet.ItemId,0) =  " + nItemId.ToString()
                + " and isnull(PurcRtnSubDet.PurcRtnSubDetId,0) =  0 ) A order by A.ProdNo ";
                // The first row picked in the selection dialog fills the current serial row's
                // SrNo, ProdNo and details.
                frmSelectionList f = new frmSelectionList(sSql, Name, Code, grdSubDet.CurrentCell.OwningColumn.Name);
                f.ShowDialog();
                if (f.Result != null && f.Result.Count > 0)
                {
                    grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                    grdSubDet.CurrentRow.Cells["ProdNo"].Value = Extension.Tostring(f.Result[0]["ProdNo"]).Trim();
                    grdSubDet.CurrentRow.Cells["Remarks"].Value = Extension.Tostring(f.Result[0]["Remarks"]).Trim();
                    grdSubDet.CurrentRow.Cells["EngineNo"].Value = Extension.Tostring(f.Result[0]["EngineNo"]).Trim();
                    grdSubDet.CurrentRow.Cells["ChasisNo"].Value = Extension.Tostring(f.Result[0]["ChasisNo"]).Trim();
                    grdSubDet.CurrentRow.Cells["Colour"].Value = Extension.Tostring(f.Result[0]["Colour"]).Trim();
                    grdSubDet.CurrentRow.Cells["KeyNo"].Value = Extension.Tostring(f.Result[0]["KeyNo"]).Trim();

                    // Only a positive source id is written, so a purchase pick leaves
                    // PurcChlnSubDetId as it was and a challan pick leaves PurcSubDetId as it was.
                    if (Extension.ToInt32(f.Result[0]["PurcSubDetId"]) > 0)
                    {
                        grdSubDet.CurrentRow.Cells["PurcSubDetId"].Value = BaseClass.v2c(f.Result[0]["PurcSubDetId"].ToString(), "N");
                    }

                    if (Extension.ToInt32(f.Result[0]["PurcChlnSubDetId"]) > 0)
                    {
                        grdSubDet.CurrentRow.Cells["PurcChlnSubDetId"].Value = BaseClass.v2c(f.Result[0]["PurcChlnSubDetId"].ToString(), "N");
                    }
                }
            }
        }

        private void grdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Acts only while the validated cell is in edit mode. It numbers and counts serial rows
        /// unless lPcsSrNoSum is set, then checks an entered ProdNo.
        /// </summary>
        private void grdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (grdSubDet.IsCurrentCellInEditMode)
            {
                if (!lPcsSrNoSum)
                {
                    // A serial row without a positive SrNo is numbered by its position, and then
                    // the item's Pcs is recounted from the numbered rows.
                    if (grdSubDet.CurrentRow.Cells["SrNo"].Value == null || Extension.ToInt32(grdSubDet.CurrentRow.Cells["SrNo"].Value) == 0)
                    {
                        grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                    }

                    int rows = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells["SrNo"].Value) > 0).Count();
                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Extension.ToDouble(rows);
                }

                if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo")
                {
                    if (bindingSourceSubDet.Current != null)
                    {
                        // The row's own SaleSubDetId is excluded, so a saved serial does not match
                        // itself when it is validated again.
                        int nSaleSubDetId = Extension.ToInt32((this.bindingSourceSubDet.Current as Transaction.Models.SaleMst.SaleSubDet).SaleSubDetId);
                        string sProdNo = Extension.Tostring(grdSubDet.CurrentRow.Cells["ProdNo"].Value).Trim();
                        int nItemId = Extension.ToInt32((this.bindingSourceDet.Current as Transaction.Models.SaleMst.SaleDet).ItemId);
                        if (sProdNo != "")
                        {

                            if (!lPcsSrNoSum)
                            {
                                using (DataTable Tbl = new DataTable())
                                {
                                    // Looks for the same serial on another sale row of the same
                                    // item. Only the first bill number found is shown, and the
                                    // method returns before the purchase check and the tab moves.
                                    string sSql = "Select isnull(SaleMst.InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleDetId = SaleSubDet.SaleDetId left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId Where isnull(SaleSubDet.ProdNo,'') = " + BaseClass.v2c(sProdNo, "C") + " And isnull(SaleDet.ItemId,0) = " + nItemId.ToString() + " And isnull(SaleSubDet.SaleSubDetId,0) <> " + nSaleSubDetId.ToString() + "";
                                    BaseClass.FillTable(Tbl, sSql);
                                    if (Tbl.Rows.Count > 0)
                                    {
                                        MessageBox.Show("This ProdNo already Exists in Bill  Noj : " + Extension.Tostring(Tbl.Rows[0]["InvNo"]));
                                        return;
                                    }
                                }
                            }

                            using (DataTable dt = new DataTable())
                            {
                                // Looks the serial up in purchases of any item. An alert is shown
                                // only when exactly one purchase row matches and its item differs
                                // from the current one. Zero or several matches pass without a
                                // message.
                                string sSql = "Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemId,0) ItemId, isnull(PurcMst.InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcDet.ItemId Where isnull(PurcSubDet.ProdNo,'') = " + BaseClass.v2c(sProdNo, "C") + "";
                                BaseClass.FillTable(dt, sSql);
                                if (dt.Rows.Count == 1 && Extension.ToInt32(dt.Rows[0]["ItemId"]) != nItemId)
                                {
                                    MessageBox.Show("Item for This ProdNo In Purchase is : " + Extension.Tostring(dt.Rows[0]["ItemName"]) + "\n Purchase BillNo.: " + Extension.Tostring(dt.Rows[0]["InvNo"]));
                                    return;
                                }
                            }

                        }

                    }


                    // When the extra serial fields are not shown and lPcsSrNoSum is off, two Tab
                    // presses move focus two cells ahead after a valid ProdNo.
                    if (!lVisibleSubGridFields)
                    {
                        if (!lPcsSrNoSum)
                        {
                            SendKeys.Send("{TAB}");
                            SendKeys.Send("{TAB}");
                        }
                    }
                }
            }
        }
    }
}

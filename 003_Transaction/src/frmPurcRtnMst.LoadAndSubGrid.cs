/*
 * Handles the purchase-return form's item detail work. A per-item sub-grid holds unit numbers
 * (ProdNo, engine, chassis, colour, key). It can be filled by pasting clipboard lines with F3 or
 * by picking a purchase unit with F2, and its row count or SrNo sum becomes the item's piece count
 * on grdPurc. On load the form hides unused columns, builds the add/less charges grid and its
 * formula list, fills the book combo for the current branch and backfills FinalAmt and PaybleAmt
 * on stored returns. FillViewTable loads the branch-filtered list of returns and remembers the
 * last id; FilterPurcRtnMst then loads that record through the service and rebinds the master,
 * detail and nested binding sources. The lPcsSrNoSum flag switches the sub-grid between counting
 * lines and summing SrNo values as pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using System.ComponentModel;
using Liabrary;
using Transaction.Models.PurcRtnMst;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        #region Product Details Grid Events

        /// <summary>
        /// F3 pastes a column of unit numbers from the clipboard into the sub-grid, and F2 opens a
        /// pick list of purchase units for the current item.
        /// </summary>
        private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (grdSubDet.CurrentRow != null)
                {
                    // The text is split on CRLF after trailing line breaks are trimmed, so a
                    // copied block ends without an empty entry; for example "A1\r\nA2\r\n" gives
                    // two lines, A1 and A2.
                    DataObject dt = (DataObject)Clipboard.GetDataObject();
                    if (dt.GetDataPresent(DataFormats.Text))
                    {
                        string[] Lines = System.Text.RegularExpressions.Regex.Split(dt.GetData(DataFormats.Text).ToString().TrimEnd("\r\n".ToCharArray()), "\r\n");
                        // Writing starts at the current row and moves down. For each line a new
                        // record is added to bindingSourceProdDet, then SrNo k+1 and the trimmed
                        // text go to the grid cell and to the bound PurcRtnSubDet. Starting at row
                        // index 2 with three lines gives SrNo 3, 4 and 5.
                        int k = grdSubDet.CurrentRow.Index;
                        foreach (string s in Lines)
                        {
                            bindingSourceProdDet.AddNew();
                            grdSubDet.Rows[k].Cells["SrNo"].Value = k + 1;
                            grdSubDet.CurrentCell = grdSubDet["ProdNo", k];
                            grdSubDet.Rows[k].Cells["ProdNo"].Value = Extension.Tostring(s).Trim();
                            ((PurcRtnSubDet)bindingSourceProdDet.Current).ProdNo = Extension.Tostring(s).Trim();
                            k += 1;
                        }

                        // The item's pieces are the number of sub-grid rows with a positive SrNo,
                        // so rows without a SrNo, such as the blank new row, are not counted.
                        var NoofLines = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells["SrNo"].Value) > 0).Count();
                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Extension.ToDouble(NoofLines);
                        grdSubDet.Focus();
                        // Clearing the clipboard means a second F3 finds no text and adds nothing.
                        Clipboard.Clear();
                    }
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                // The pick list only opens from the ProdNo column while an item row is selected,
                // because the item's id filters the list.
                if (grdSubDet.CurrentCell.OwningColumn.Name == "ProdNo" && grdPurc.CurrentRow != null)
                {
                    int ItemId = (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value));
                    // Lists purchase sub-detail units whose PurcSubDetId has no matching
                    // PurcRtnSubDet row, with null text fields turned into empty strings and
                    // results sorted by ProdNo.
                    string strSelectionQuery = " select A.ProdNo,A.EngineNo,A.ChasisNo,A.Colour,A.KeyNo,A.Remarks,A.PurcSubDetId From " +
                        "(  Select isnull( PurcSubDet.ProdNo,'') ProdNo, isnull(PurcSubDet.EngineNo,'') EngineNo, isnull(PurcSubDet.ChasisNo,'') ChasisNo,isnull(PurcSubDet.Colour,'') Colour,isnull(PurcSubDet.KeyNo,'') KeyNo, isnull( PurcSubDet.Remarks,'') Remarks, isnull(PurcSubdet.PurcSubDetId,0) PurcSubDetId,0 PurcChlnSubDetId  From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnSubDet on PurcRtnSubDet.PurcSubDetId = PurcSubDet.PurcSubDetId left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet on PurcRtnDet.ItemId = " + ItemId + " where isnull(PurcRtnSubDet.PurcSubDetId,0) = 0  and isnull(PurcRtnDet.ItemId,0) =  " + ItemId + ") A order by A.ProdNo ";
              
                    // ShowDialog blocks until the list closes; Result then holds the chosen rows,
                    // and only the first one is copied into the current sub-grid row.
                    frmSelectionList SelectionList = new frmSelectionList(strSelectionQuery, Name, Code, grdSubDet.CurrentCell.OwningColumn.Name, null, '\0', new Point(0, 0), null, null, null, "", null, true);
                    SelectionList.ShowDialog();
                    if (SelectionList.Result != null)
                    {
                        if (SelectionList.Result.Count > 0)
                        {
                            grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                            grdSubDet.CurrentRow.Cells["ProdNo"].Value = Extension.Tostring(SelectionList.Result[0]["ProdNo"]).Trim();
                            grdSubDet.CurrentRow.Cells["Remarks"].Value = Extension.Tostring(SelectionList.Result[0]["Remarks"]).Trim();
                            grdSubDet.CurrentRow.Cells["EngineNo"].Value = Extension.Tostring(SelectionList.Result[0]["EngineNo"]).Trim();
                            grdSubDet.CurrentRow.Cells["ChasisNo"].Value = Extension.Tostring(SelectionList.Result[0]["ChasisNo"]).Trim();
                            grdSubDet.CurrentRow.Cells["Colour"].Value = Extension.Tostring(SelectionList.Result[0]["Colour"]).Trim();
                            grdSubDet.CurrentRow.Cells["KeyNo"].Value = Extension.Tostring(SelectionList.Result[0]["KeyNo"]).Trim();
                            // PurcSubDetId is written only when positive, linking the return unit
                            // to its purchase unit; otherwise the cell keeps whatever it held.
                            if (Extension.ToInt32(SelectionList.Result[0]["PurcSubDetId"]) > 0)
                            {
                                grdSubDet.CurrentRow.Cells["PurcSubDetId"].Value = BaseClass.v2c(SelectionList.Result[0]["PurcSubDetId"].ToString(), "N");
                            }
                        }
                    }
                }
            }
        }

        private void GrdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a sub-grid cell is left: it keeps SrNo and the item's pieces current, and for
        /// ProdNo it checks for the same unit on other returns.
        /// </summary>
        private void GrdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only cells still in edit mode are processed, so moving through cells without editing
            // does not recount or query.
            if (grdSubDet.IsCurrentCellInEditMode)
            {
                // In line-count mode a missing SrNo is filled from the row position (index + 1)
                // and pieces are recounted. In SrNo-sum mode SrNo is a quantity the user types, so
                // it is left alone and the total is set when Escape closes the grid.
                if (!lPcsSrNoSum)
                {
                    if (Extension.ToInt32(grdSubDet.CurrentRow.Cells["SrNo"].Value) == 0)
                    {
                        grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                    }

                    var NoofLines = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells["SrNo"].Value) > 0).Count();
                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Extension.ToDouble(NoofLines);
                }

                if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo")
                    {
                        if(bindingSourceProdDet.Current != null)
                        {
                            // The row's own PurcRtnSubDetId is excluded from the lookup, so
                            // re-validating a saved unit does not match itself.
                            int PurcRtnSubDetId = Extension.ToInt32(((PurcRtnSubDet)bindingSourceProdDet.Current).PurcRtnSubDetId);
                            string ProdNo = Extension.Tostring(grdSubDet.CurrentRow.Cells["ProdNo"].Value).Trim();
                            int ItemId = Extension.ToInt32(((PurcRtnDet)bindingSourceDet.Current).ItemId);
                            if (ProdNo != "" && !lPcsSrNoSum)
                            {
                                using (DataTable Tbl = new DataTable())
                                {
                                    // Finds other stored return lines of the same item with this
                                    // ProdNo and gets the SerialNo of their return; the message
                                    // shows the first match found.
                                    string sql = "Select isnull(PurcRtnMst.SerialNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnSubDet " +
                                        "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet on PurcRtnDet.PurcRtnDetId = PurcRtnSubDet.PurcRtnDetId " +
                                        "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst on PurcRtnMst.PurcRtnId = PurcRtnDet.PurcRtnId " +
                                        "Where isnull(PurcRtnSubDet.ProdNo,'') = " + BaseClass.v2c(ProdNo, "C") + " And isnull(PurcRtnDet.ItemId,0) = " + ItemId.ToString() + " And isnull(PurcRtnSubDet.PurcRtnSubDetId,0) <> " + PurcRtnSubDetId.ToString();
                                    BaseClass.FillTable(Tbl, sql);
                                    if (Tbl.Rows.Count > 0)
                                    {
                                        MessageBox.Show("This ProdNo already Exists in Return No.: " + Extension.Tostring(Tbl.Rows[0]["InvNo"]));
                                        // Returning here also skips the automatic tabbing below,
                                        // so focus is not moved off a duplicate entry.
                                        return;
                                    }
                                }
                            }

                        }
                    
                        // When the extra sub-grid fields are hidden and the grid is in line-count
                        // mode, two TAB keystrokes are queued to move focus on from ProdNo.
                        if (!lVisibleSubGridFields && !lPcsSrNoSum)
                        {
                            SendKeys.Send("{TAB}");
                            SendKeys.Send("{TAB}");
                        }                        
                    }
            }
        }

        /// <summary>
        /// Escape (character 27) closes the sub-grid and writes its contents back to the item row.
        /// </summary>
        private void GrdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                double CtnSum = 0;
                string Remarks = "";
                if (grdPurc.CurrentRow != null)
                {
                    // Builds a comma-separated list from all non-new rows. In SrNo-sum mode each
                    // entry is "ProdNo/SrNo" and the SrNo values are summed. For example, rows
                    // (A,2) and (B,3) give "A/2,B/3" and CtnSum 5; in line-count mode the same
                    // rows give "A,B".
                    foreach (DataGridViewRow r in grdSubDet.Rows)
                    {
                        if (!r.IsNewRow)
                        {
                            // A comma is added only when text has already been collected, so the
                            // list never starts with a separator.
                            if (Remarks.Trim() != "")
                            {
                                Remarks += ",";
                            }
                            if (this.lPcsSrNoSum)
                            {
                                Remarks += Extension.Tostring(r.Cells["ProdNo"].Value).Trim() + "/" + Convert.ToString(Extension.ToDouble(r.Cells["SrNo"].Value));
                                CtnSum += Extension.ToDouble(r.Cells["SrNo"].Value);
                            }
                            else
                            {
                                Remarks += Extension.Tostring(r.Cells["ProdNo"].Value).Trim();
                            }
                        }
                    }
                    ((PurcRtnDet)bindingSourceDet.Current).SubString = Remarks;
                    // Only SrNo-sum mode overwrites the item's pieces and remarks here; in
                    // line-count mode pieces were already kept current during cell validation.
                    if(this.lPcsSrNoSum)
                    {
                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = Extension.ToDouble(CtnSum);
                        grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = Remarks;
                    }
                }
                // The sub-grid is hidden and focus goes back to the item grid. The cursor is then
                // placed on the Pcs cell when that column is visible.
                grdSubDet.Visible = false;
                grdPurc.Focus();
                grdPurc_CellValidated(null, null);
                if (grdPurc.CurrentRow != null && ColPcs.Visible)
                {
                    grdPurc.CurrentCell = grdPurc[ColPcs.Name, grdPurc.CurrentRow.Index];
                }
            }
        }


        #endregion

        #region Binding Source Events
        /// <summary>
        /// When the adjusted-bill grid has focus and already shows as many rows as the source
        /// holds, the last item is removed before the new one is created. Nothing is removed from
        /// an empty source.
        /// </summary>
        private void bindingSourceSubDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if(grdAdjBill.Focused && grdAdjBill.Rows.Count == bindingSourceSubDet.Count && bindingSourceSubDet.Count > 0)
            {
                bindingSourceSubDet.RemoveAt(bindingSourceSubDet.Count - 1);
            }
        }

        /// <summary>
        /// Same rule for the item grid: when grdPurc has focus and its row count equals the detail
        /// source count, the last detail item is removed before the new one is added.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if(grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        #endregion

        #region Bindingnavigator Events
        /// <summary>
        /// F8 asks for confirmation, with No as the default button. It then takes the print table
        /// from GetPrintTable(0, 0, "", 0), passes each column name wrapped in # to the Excel
        /// report with an index counting up from 1, and opens the report.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable Tbl = GetPrintTable(0, 0, "", 0);
                    ExcelReport Excel = new ExcelReport(false, "", 1);
                    int TotalRows = Tbl.Rows.Count;
                    int k = 1;
                    foreach (DataColumn c in Tbl.Columns)
                    {
                        string text = "#" + c.ColumnName + "#";
                        Excel.addData(k, 1, text);
                        k += 1;
                    }
                    Excel.Open();
                }
            }
        }
        #endregion

        private void frmPurcRtnMst_Load(object sender, EventArgs e)
        {
            // Navigation falls back to SerialNo when no navigation field has been set.
            if (Extension.Tostring(NavigationField).Trim() == "")
            {
                NavigationField = "SerialNo";
            }


            this.ColNetPcs.Visible = this.ColFNetPcs.Visible = this.ColType.Visible = this.ColPRate.Visible = false;
            this.ColPackPer.Visible =
            this.ColMstRate.Visible =
            this.ColVatGAmt.Visible =
            this.ColRatePerUnit.Visible =
            this.ColVatGAmt.Visible =
            this.ColItemSubGrpId.Visible =
            this.ColLotId.Visible =
            this.ColExpDt.Visible =
            this.ColPkgDt.Visible =
            this.ColFSGstPer.Visible =
            this.ColFCGstPer.Visible =
            this.ColFIGstPer.Visible =
            this.ColNMrp.Visible =
            this.ColNMrpPer.Visible =
            this.cboFAccId.Visible =
            this.lbldeliveryfrom.Visible =
            this.lblCurrency.Visible =
            this.lblCurrencyAmt.Visible =
            this.lblCurrencyRate.Visible =
            this.txtCurrencyAmt.Visible =
            this.txtCurrencyRate.Visible =
            this.cboCurrencyId.Visible = false;

            // A new entry, with serial 0, starts with party, book, agent and transport combos
            // showing no selection.
            if (Extension.ToInt32(txtSerialNo.Text) == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }

            BaseClass.SetGridFromXML(Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            // Column tags are read after SetGridFromXML has applied the stored layout, so
            // expressions loaded from XML are included. Each non-empty tag is registered in
            // aFormulas as column name, data property and expression.
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string Expression = Extension.Tostring(col.Tag).Trim();
                if (Expression != null && Expression != "")
                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, Expression));
            }

            // The add/less grid is created at these positions and height, then fetched by its
            // control name. AdLsGridSetup has to run after this because it reads that grid's rows.
            int GridHeight = 113;
            int Result = 270;
            int Left = 319;
            BaseClass.CreateAddLessGrid(this, Left, Result, GridHeight);
            grdAdLs = (AddLessGridView)this.Controls["grdAddLessGrid"];
            AdLsGridSetup();

            grdAdLs.KeyDown += new KeyEventHandler(grdAdLs_KeyDown);
            grdAdLs.CellValidated += new DataGridViewCellEventHandler(grdAdLs_CellValidated);
            // The add/less grid is disabled when the form opens.
            this.Controls["grdAddLessGrid"].Enabled = false;
            BaseClass.SetFormFromXML(Name, this);
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFBox, ColFCase, ColFPcs, ColMstRate);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "PurcRtnDet", "PurcRtnDetId");

            // Tab order places the add/less grid directly after cboStatus.
            grdAdLs.TabIndex = cboStatus.TabIndex + 1;
            grdAdLs.TabStop = true;
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // LastBookId is taken from the newest return by PurcRtnId; it stays unchanged when no
            // returns exist.
            using (DataTable Tbl = new DataTable())
            {
                string sql = "Select top 1 isnull(BookId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst order by isnull(PurcRtnId,0) Desc";
                BaseClass.FillTable(Tbl, sql);
                if (Tbl.Rows.Count > 0)
                {
                    LastBookId = Extension.ToInt32(Tbl.Rows[0]["BookId"]);
                }
            }
           
            // When ParamCombo is supplied, the record is shown at once through the view handler
            // and the Edit button is selected instead of Add.
            if (this.ParamCombo != null)
            {
                frmPurcRtnMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }

            // The book combo is replaced only when a branch is set. It then lists only 'PUR RET
            // BOOK' accounts of that branch, and the query is kept in SQLQuery.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                string PurchaseOrderBookSqlQ = "";
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                {
                    PurchaseOrderBookSqlQ = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }
                DataTable Tbl = new DataTable();
                string sql = " Select  AM.AccName as BookName,AM.AccId as BookId,AM.ApplyTcs as ApplyTcs, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'PUR RET BOOK'" + PurchaseOrderBookSqlQ + " order by AM.AccName";
                BaseClass.FillTable(Tbl, sql);
                cboBookId.DataSource = Tbl;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> LstSql = new List<string>();
                LstSql.Add(sql);
                cboBookId.SQLQuery = LstSql;

            }

            using (DataTable Tbl = new DataTable())
            {
                // Stored returns with a null or zero FinalAmt get NetAmt. The next update then
                // fills a zero PaybleAmt from FinalAmt, so the order matters: a row with NetAmt
                // 500 and both other amounts 0 ends with FinalAmt 500 and PaybleAmt 500.
                string sql = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst set FinalAmt = isnull(NetAmt,0)  where isnull(FinalAmt,0) = 0 " ;
                BaseClass.FillTable(Tbl, sql);
            }

            using (DataTable Tbl = new DataTable())
            {
                string sql = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst set PaybleAmt = isnull(FinalAmt,0)  where isnull(PaybleAmt,0) = 0 ";
                BaseClass.FillTable(Tbl, sql);
            }
        }

        /// <summary>
        /// Loads the list of returns for browsing and sets nSearchId to the last one in date order.
        /// </summary>
        private void FillViewTable()
        {
            string BranchSqlQ = "";
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                BranchSqlQ = " And PurcRtnMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            // Selects returns with this form's Entry and Code, limited to the current branch when
            // one is set, with party, agent and group names joined in. The date uses SQL Server
            // convert style 3 (dd/mm/yy). Rows are sorted by date then serial, so the last row is
            // the latest return.
            string sqlSelect = "Select isnull(PurcRtnMst.SerialNo,0) SerialNo,convert(varchar(10),PurcRtnMst.SerialDt,3) SerialDt, isnull(PurcRtnMst.TaxType,'') TaxType, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName, isnull(AcGrpMst.AcGrpName,'') AcGrpName, isnull(AccMst.MobNo,'') MobNo, isnull(PurcRtnMst.LrNo,'') LrNo, isnull(PurcRtnMst.NetAmt,0) NetAmt,isnull(PurcRtnMst.FinalAmt,0) FinalAmt,  isnull(PurcRtnMst.Remarks,'') Remarks, isnull(PurcRtnMst.PurcRtnId,0) PurcRtnId From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcRtnMst.AccId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcRtnMst.AgentId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId " +
                " where isnull(PurcRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + BranchSqlQ + " Order By PurcRtnMst.SerialDt, isnull(PurcRtnMst.SerialNo,0) ";
            BaseClass.FillTable(TblPurcRtnMst, sqlSelect);
            // With an empty table nSearchId is left unchanged.
            int RowCount = TblPurcRtnMst.Rows.Count - 1;
            if (RowCount > -1)
            {
                nSearchId = Extension.ToInt32(TblPurcRtnMst.Rows[RowCount]["PurcRtnId"]);
            }
        }

        /// <summary>
        /// Loads the return with id nSearchId and binds it to the form; id 0 falls back to the last
        /// listed return.
        /// </summary>
        protected async Task FilterPurcRtnMst()
        {
            if (this.nSearchId == 0)
            {
                int RowCount = TblPurcRtnMst.Rows.Count - 1;
                if (RowCount > -1)
                {
                    nSearchId = Extension.ToInt32(TblPurcRtnMst.Rows[RowCount]["PurcRtnId"]);
                }
            }
            var oPrevPurcRtnmst = PurcRtnmst;
            if (nSearchId > 0)
            {
                PurcRtnmst = await PurcRtnmstService.Details(nSearchId);
            }
            // When no record is found or there is no id, a new return with one empty detail line
            // is bound, so the item grid has a row to edit.
            if (PurcRtnmst == null || nSearchId < 1)
            {
                PurcRtnmst = new PurcRtnMst();
                PurcRtndet = new PurcRtnDet();
                PurcRtnmst.PurcRtnDet.Add(PurcRtndet);
            }

            // A return belonging to another branch is refused. The return happens before any
            // rebinding, so the grids keep their previous data.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0 && PurcRtnmst != null && Extension.ToInt32(PurcRtnmst.BranchId) > 0 && Extension.ToInt32(PurcRtnmst.BranchId) != Extension.ToInt32(GlobalVars.gnBranchId))
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                PurcRtnmst = oPrevPurcRtnmst;
                return;
            }
            // Positions are reset before the sources are swapped. The master is bound first, the
            // detail and adjustment sources take members of the master, and the unit source is
            // chained to the detail source so it follows the current item row. It is let go of
            // the detail source first, or Mono's CurrencyManager throws "list position" and the
            // screen keeps the old return.
            bindingSourceProdDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSourceSubDet.Position = -1;
            bindingSourceProdDet.Position = -1;
            bindingSource.DataSource = PurcRtnmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcRtnDet";
            grdPurc.DataSource = bindingSourceDet;


            bindingSourceSubDet.DataSource = bindingSource;
            bindingSourceSubDet.DataMember = "PurcRtnAdjDet";
            grdAdjBill.DataSource = bindingSourceSubDet;
            try
            {
                bindingSourceProdDet.DataSource = bindingSourceDet;
                bindingSourceProdDet.DataMember = "PurcRtnSubDet";
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Only edited cells trigger a recalculation. The row's values for the edited column are
        /// updated first, and the difference amount is updated afterwards from them.
        /// </summary>
        private void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateDiffAmt();
            }
        }

        /// <summary>
        /// Escape clears the add/less grid's selection and moves focus to btnAdjust when it is
        /// enabled, otherwise to the remarks box.
        /// </summary>
        private void grdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && bindingNavigator.Items.Count > 0)
            {
                if (this.Controls["grdAddLessGrid"] != null)
                    ((AddLessGridView)this.Controls["grdAddLessGrid"]).ClearSelection();

                if (btnAdjust.Enabled == true)
                {
                    btnAdjust.Focus();
                }
                else
                {
                    txtRemarks.Focus();
                }
            }
        }

        /// <summary>
        /// Reloads the add/less grid layout from XML and rebuilds aAddLessFormulas from every row
        /// that has a ColFormula value, keyed by the row's ColAmount tag.
        /// </summary>
        private void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(Name, grdAdLs.Name, grdAdLs);
            aAddLessFormulas.Clear();

            foreach (DataGridViewRow GrdRow in grdAdLs.Rows)
            {
                string AsPerClm_Tag = Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim();
                string AsPerClm_Tag1 = Extension.Tostring(GrdRow.Cells["ColFormula"].Value).Trim();
                if (AsPerClm_Tag1 != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(AsPerClm_Tag, AsPerClm_Tag1));
                    string ColRef = "#Col" + AsPerClm_Tag + "#";
                    // A formula that refers only to its own column marks the row's percent cell
                    // with the NOCHANGE tag. For example, tag "Freight" with formula
                    // "#ColFreight#" gets this mark.
                    if (AsPerClm_Tag1 == ColRef)
                    {
                        GrdRow.Cells["ColPerc"].Tag = "NOCHANGE";
                    }
                }

            }
        }

    }
}

/*
 * Runs the sale-return entry screen, where a return voucher has three levels of data. The master
 * (SaleRtnMst) has detail rows (SaleRtnDet) shown in grdPurc, and each detail row has serial rows
 * (SaleRtnSubDet) edited in grdSubDet. Load sets up columns, the add/less grid and the book list,
 * then backfills amounts in the database. FillViewTable fills the voucher list and picks the
 * newest id; FilterSaleRtnMst then loads that voucher and rebinds the binding-source chain. Serial
 * entry updates the detail row's Pcs. Escape on the serial grid folds its rows into the detail's
 * SubString and hands focus back to grdPurc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : Liabrary.frmNavigation
    {
        #region Controls Events
        private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 pastes serials from the clipboard, one text line per serial, writing into
            // consecutive rows from the current one onward.
            if (e.KeyCode == Keys.F3 && grdSubDet.CurrentRow != null)
            {
                #region AlltSubItemSrNo
                var data = (DataObject)Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.Text))
                {
                    // The trailing CR/LF is trimmed before splitting so a copied block ending in a
                    // newline gives no empty last record. For example "A1\r\nA2\r\n" becomes
                    // ["A1","A2"].
                    var aRecs = Regex.Split(data.GetData(DataFormats.Text).ToString().TrimEnd("\r\n".ToCharArray()), "\r\n");

                    // i starts at the current row and rises once per pasted record. Each filled
                    // row gets SrNo = i + 1, so its number matches its grid position.
                    int i = grdSubDet.CurrentRow.Index;
                    foreach (string aRec in aRecs)
                    {
                        bindingSourceProdDet.AddNew();
                        grdSubDet.Rows[i].Cells["SrNo"].Value = i + 1;

                        grdSubDet.CurrentCell = grdSubDet["ProdNo", i];
                        grdSubDet.Rows[i].Cells["ProdNo"].Value = aRec.Tostring().Trim();
                        ((Transaction.Models.SaleRtnMst.SaleRtnSubDet)bindingSourceProdDet.Current).ProdNo = aRec.Tostring().Trim();
                        i++; ;
                    }
                    // The piece count is the number of rows with a positive SrNo. It is written to
                    // the Pcs cell of the current detail row, so three pasted serials give Pcs 3.
                    var nTotPcs = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = nTotPcs.ToDouble();

                    grdSubDet.Focus();
                    // The clipboard is cleared after use, so pressing F3 again does not paste the
                    // same block twice.
                    Clipboard.Clear();
                }
                #endregion
            }
            else if (e.KeyCode == Keys.F2 && grdSubDet.CurrentCell.OwningColumn.Name == "ProdNo" && grdPurc.CurrentRow != null)
            {
                #region View

                // F2 on the ProdNo column offers sale serials for the current detail row's item.
                var nItemId = grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32();
                // The query keeps only sale serial rows whose SaleSubDetId has no matching
                // SaleRtnSubDet, and limits them to the item id through their SaleDet line. Every
                // column is wrapped in isnull, so the picker always receives strings or 0, never
                // nulls.
                var strSQLQuery = " select A.ProdNo,A.EngineNo,A.ChasisNo,A.Colour,A.KeyNo,A.Remarks,A.SaleSubDetId " +
                    "From (  Select isnull( SaleSubDet.ProdNo,'') ProdNo, " +
                    "isnull(SaleSubDet.EngineNo,'') EngineNo, " +
                    "isnull(SaleSubDet.ChasisNo,'') ChasisNo," +
                    "isnull(SaleSubDet.Colour,'') Colour," +
                    "isnull(SaleSubDet.KeyNo,'') KeyNo, " +
                    "isnull( SaleSubDet.Remarks,'') Remarks, " +
                    "isnull(SaleSubdet.SaleSubDetId,0) SaleSubDetId,0 SaleChlnSubDetId " +
                    " From " + GlobalVars.gCurDatabase + ".dbo.SaleSubDet" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnSubDet on SaleRtnSubDet.SaleSubDetId = SaleSubDet.SaleSubDetId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleDetId = SaleSubDet.SaleDetId where isnull(SaleRtnSubDet.SaleSubDetId,0) = 0 " +
                    " and isnull(SaleDet.ItemId,0) =  " + nItemId.ToString() + ") A order by A.ProdNo ";
                Liabrary.frmSelectionList ofrmSelectionList = new Liabrary.frmSelectionList(strSQLQuery, this.Name, this.Code, grdSubDet.CurrentCell.OwningColumn.Name);
                ofrmSelectionList.ShowDialog();
                // Only the first selected row is used. Cancelling or picking nothing leaves the
                // current serial row unchanged.
                if (ofrmSelectionList.Result != null && ofrmSelectionList.Result.Count > 0)
                {
                    grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                    grdSubDet.CurrentRow.Cells["ProdNo"].Value = ofrmSelectionList.Result[0]["ProdNo"].Tostring().Trim();
                    grdSubDet.CurrentRow.Cells["Remarks"].Value = ofrmSelectionList.Result[0]["Remarks"].Tostring().Trim();
                    grdSubDet.CurrentRow.Cells["EngineNo"].Value = ofrmSelectionList.Result[0]["EngineNo"].Tostring().Trim();
                    grdSubDet.CurrentRow.Cells["ChasisNo"].Value = ofrmSelectionList.Result[0]["ChasisNo"].Tostring().Trim();
                    grdSubDet.CurrentRow.Cells["Colour"].Value = ofrmSelectionList.Result[0]["Colour"].Tostring().Trim();
                    grdSubDet.CurrentRow.Cells["KeyNo"].Value = ofrmSelectionList.Result[0]["KeyNo"].Tostring().Trim();
                    // SaleSubDetId is stored only when positive. That link is what the F2 query
                    // later checks to leave this sale serial out.
                    if (ofrmSelectionList.Result[0]["SaleSubDetId"].ToInt32() > 0)
                    {
                        grdSubDet.CurrentRow.Cells["SaleSubDetId"].Value = BaseClass.v2c(ofrmSelectionList.Result[0]["SaleSubDetId"].ToString(), "N");
                    }
                }
                #endregion
            }
        }


        private void GrdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        DataGridViewComboBoxCell cboGrdSubDetProdNo = new DataGridViewComboBoxCell();

        private void GrdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only cells the user actually edited are processed. Cells changed from code while not
            // in edit mode skip all of the steps below.
            if (grdSubDet.IsCurrentCellInEditMode)
            {
                // When lPcsSrNoSum is false, SrNo is a row number and Pcs is the count of numbered
                // rows. When it is true, SrNo holds a quantity per serial, which the Escape
                // handler sums instead.
                if (lPcsSrNoSum == false)
                {
                    // A row typed without a number gets its position plus one, so the first row
                    // becomes 1.
                    if (grdSubDet.CurrentRow.Cells["SrNo"].Value.ToInt32() == 0)
                    {
                        grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
                    }
                    var nTotPcs = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
                    grdPurc.CurrentRow.Cells[ColPcs.Name].Value = nTotPcs.ToDouble();
                }
                if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo")
                {
                    if (bindingSourceProdDet.Current != null)
                    {
                        // The row id is taken so the duplicate check below can leave the row
                        // itself out.
                        var nId = ((SaleRtnSubDet)bindingSourceProdDet.Current).SaleRtnSubDetId.ToInt32();
                        string ProdNo = grdSubDet.CurrentRow.Cells["ProdNo"].Value.Tostring().Trim();
                        var nItemId = ((SaleRtnDet)bindingSourceDet.Current).ItemId.ToInt32();
                        // A blank ProdNo is never checked, and neither is any row in quantity
                        // mode.
                        if (ProdNo != "" && lPcsSrNoSum == false)
                        {
                            using (DataTable TblChk = new DataTable())
                            {
                                // The query looks for another return serial row with the same
                                // ProdNo under the same item. Excluding the row's own
                                // SaleRtnSubDetId means re-validating a saved row does not flag
                                // itself.
                                string sqlQuery = "Select isnull(SaleRtnMst.SerialNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnSubDet left join " + GlobalVars.gCurDatabase +
                                    ".dbo.SaleRtnDet on SaleRtnDet.SaleRtnDetId = SaleRtnSubDet.SaleRtnDetId left join " + GlobalVars.gCurDatabase +
                                    ".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId Where isnull(SaleRtnSubDet.ProdNo,'') = " +
                                    BaseClass.v2c(ProdNo, "C") + " And isnull(SaleRtnDet.ItemId,0) = " + nItemId.ToString() +
                                    " And isnull(SaleRtnSubDet.SaleRtnSubDetId,0) <> " + nId.ToString();
                                BaseClass.FillTable(TblChk, sqlQuery);
                                if (TblChk.Rows.Count > 0)
                                {
                                    // The message shows the serial number of the first matching
                                    // return. The return then also skips the tab moves and the
                                    // lot-date fill below.
                                    MessageBox.Show("This ProdNo already Exists in Return No.: " + TblChk.Rows[0]["InvNo"].Tostring());
                                    return;
                                }
                            }
                        }
                    }
                    // When the extra serial columns are hidden, two tabs move the cursor past them
                    // to the next entry point.
                    if (lVisibleSubGridFields == false && lPcsSrNoSum == false)
                    {
                        SendKeys.Send("{TAB}");
                        SendKeys.Send("{TAB}");
                    }
                }
                // Lot dates are filled only when a lot is chosen and both dates are still blank,
                // so dates already entered are never overwritten.
                if (grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() > 0 && grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim() == "" &&
                    grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value.Tostring().Trim() == "")
                {
                    using (DataTable TblLot = new DataTable())
                    {
                        string sqlQuery = "Select isnull(ExpDt,'') ExpDt,isnull(PkgDt,'') PkgDt from " + GlobalVars.gCurDatabase + ".dbo.LotMst Where isnull(LotId,0) = " + grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32().ToString();
                        BaseClass.FillTable(TblLot, sqlQuery);
                        if (TblLot.Rows.Count > 0)
                        {
                            // Each date is copied only if the lot has one. It is set on the bound
                            // entity and on the visible cell, so both agree.
                            if (TblLot.Rows[0]["ExpDt"].Tostring() != "")
                            {
                                ((SaleRtnDet)bindingSourceDet.Current).ExpDt = TblLot.Rows[0]["ExpDt"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = TblLot.Rows[0]["ExpDt"].Tostring().Trim();
                            }
                            if (TblLot.Rows[0]["PkgDt"].Tostring() != "")
                            {
                                ((SaleRtnDet)bindingSourceDet.Current).PkgDt = TblLot.Rows[0]["PkgDt"].Tostring().Trim();
                                grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value = TblLot.Rows[0]["PkgDt"].Tostring().Trim();
                            }
                        }
                    }
                }
            }
        }

        private void GrdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the serial grid and writes its rows back into the current detail row.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Double nTotPcs = 0;
                String cProdNo = "";
                if (grdPurc.CurrentRow != null)
                {
                    #region ProdNo
                    foreach (DataGridViewRow oItem in grdSubDet.Rows)
                    {
                        // The grid's placeholder new row is skipped, so it never adds an empty
                        // entry or a stray comma.
                        if (oItem.IsNewRow == false)
                        {
                            if (cProdNo.Trim() != "")
                            {
                                cProdNo += ",";
                            }
                            if (lPcsSrNoSum)
                            {
                                // In quantity mode each entry is "ProdNo/qty". For example, rows A
                                // with 2 and B with 3 give "A/2,B/3", and nTotPcs becomes 5.
                                cProdNo += oItem.Cells["ProdNo"].Value.Tostring().Trim() + "/" + Convert.ToString(oItem.Cells["SrNo"].Value.ToDouble());
                                nTotPcs += oItem.Cells["SrNo"].Value.ToDouble();
                            }
                            else
                            {
                                cProdNo += oItem.Cells["ProdNo"].Value.Tostring().Trim();
                            }

                        }
                    }
                    ((SaleRtnDet)bindingSourceDet.Current).SubString = cProdNo;

                    // Only quantity mode overwrites Pcs and Remarks. In row-number mode Pcs was
                    // already kept current by CellValidated.
                    if (lPcsSrNoSum)
                    {
                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = nTotPcs.ToDouble();
                        grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = cProdNo;
                    }
                }
                #endregion
                grdSubDet.Visible = false;
                grdPurc.Focus();
                // The detail grid's validation handler is called directly with null sender and
                // event arguments after focus returns to it.
                grdPurc_CellValidated(null, null);
                // The cursor lands on Pcs only when that column is visible.
                if (grdPurc.CurrentRow != null && ColPcs.Visible == true)
                {
                    grdPurc.CurrentCell = grdPurc[ColPcs.Name, grdPurc.CurrentRow.Index];
                }
            }
        }

        private void bindingSourceSubDet_AddingNew(object sender, AddingNewEventArgs e)

        {
            // When the adjustment grid has focus and its row count equals the list count, the last
            // list item is removed before the new one is added.
            if (grdAdjBill.Focused && grdAdjBill.Rows.Count == bindingSourceSubDet.Count && bindingSourceSubDet.Count > 0)
            {
                bindingSourceSubDet.RemoveAt(bindingSourceSubDet.Count - 1);
            }
        }
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The same rule applies to the detail list while grdPurc has focus.
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // F8 builds an Excel template after a Yes answer. Because the default button is
                // No, pressing Enter by mistake does nothing.
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable oTable = GetPrintTable(0, 0, "", 0);

                    Liabrary.ExcelReport oExcelReport = new Liabrary.ExcelReport(false, "", 1);

                    int i = oTable.Rows.Count;
                    int j = 1;

                    foreach (DataColumn c in oTable.Columns)
                    {
                        // Each column name of the print table is written as a placeholder between
                        // # signs, one cell per column, with j counting from 1. Columns SerialNo
                        // and AccName give "#SerialNo#" then "#AccName#".
                        string cFieldName = "#" + c.ColumnName + "#";
                        oExcelReport.addData(j, 1, cFieldName, null, enumAlign.lnAlignCenter, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        j = j + 1;
                    }

                    oExcelReport.Open();
                }
            }
        }

        #endregion
        private void frmSaleRtnMst_Load(object sender, EventArgs e)
        {
            // Vouchers are navigated by SerialNo unless another field has already been set.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "SerialNo";
            }
            // An empty Param_NewInstance falls back to the form's Code.
            if (Param_NewInstance.Tostring().Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }
            ColVatGAmt.Visible = ColRatePerUnit.Visible =
            ColMstRate.Visible = ColPackPer.Visible = false;

            ColType.Visible = ColFNetPcs.Visible = ColNetPcs.Visible = false;

            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            ColNMrp.Visible = ColNMrpPer.Visible = false;
            ColExpDt.Visible = ColPkgDt.Visible = false;
            ColFIGstPer.Visible = ColFCGstPer.Visible = ColFSGstPer.Visible = false;
            lblCurrencyRate.Visible = cboCurrencyId.Visible = lblCurrency.Visible = txtCurrencyRate.Visible = txtCurrencyAmt.Visible = lblCurrencyAmt.Visible = false;


            // A new voucher (serial 0) starts with no account, agent, book or transport selected.
            if (txtSerialNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = -1;
                cboAgentId.SelectedIndex = -1;
                cboBookId.SelectedIndex = -1;
                cboTransportId.SelectedIndex = -1;
            }
            BaseClass.SetGridFromXML(this.Name, this.grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            // A column whose Tag holds text is treated as a formula column. Its name, data
            // property and formula are kept together in aFormulas.
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string cFormula = col.Tag.Tostring().Trim();
                if (cFormula != "")
                {

                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, cFormula));
                }

            }
            int i = 270;

            BaseClass.CreateAddLessGrid(this, 319, i, 113);
            // The add/less grid is found by the control name "grdAddLessGrid", so
            // CreateAddLessGrid must run before this line. It stays disabled after setup.
            grdAdLs = (AddLessGridView)base.Controls["grdAddLessGrid"];
            AdLsGridSetup();
            grdAdLs.KeyDown += new KeyEventHandler(grdAdLs_KeyDown);
            grdAdLs.CellValidated += new DataGridViewCellEventHandler(grdAdLs_CellValidated);
            base.Controls["grdAddLessGrid"].Enabled = false;
            BaseClass.SetFormFromXML(this.Name, this);
            
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColMstRate, ColFCase, ColFBox, ColFPcs);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "SaleRtnDet", "SaleRtnDetId");
            // Its tab stop is placed right after cboStatus, so tabbing out of the status combo
            // enters the add/less grid.
            grdAdLs.TabIndex = cboStatus.TabIndex + 1;
            grdAdLs.TabStop = true;

            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
            using (System.Data.DataTable TblInvMax = new System.Data.DataTable())
            {
                // LastBookId is taken from the return with the highest SaleRtnId, and stays
                // unchanged when no return exists.
                string sqlStr = "Select top 1 isnull(BookId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst order by isnull(SaleRtnId,0) Desc";
                BaseClass.FillTable(TblInvMax, sqlStr);
                if (TblInvMax.Rows.Count > 0)
                {
                    LastBookId = TblInvMax.Rows[0]["BookId"].ToInt32();
                }
            }
            // When a ParamCombo is supplied, the form opens the view at once and selects Edit
            // instead of Add.
            if (ParamCombo != null)
            {
                frmSaleRtnMst_View_Click(null, null);

                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();



            }
           

            // With a branch set, the book combo is reloaded with only 'SALE RTN BOOK' accounts of
            // that branch, sorted by name. The query is also stored on the combo.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                string cwhere = "";
                if (GlobalVars.gnBranchId.ToInt32() > 0)
                {
                    cwhere = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }
                DataTable TblTmp = new DataTable();
                string sqlQueryBookId = " Select  AM.AccName as BookName,AM.AccId as BookId,AM.ApplyTcs as ApplyTcs, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'SALE RTN BOOK'" + cwhere +
                    " order by AM.AccName";
                BaseClass.FillTable(TblTmp, sqlQueryBookId);
                cboBookId.DataSource = TblTmp;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> SqlQueries = new List<string>();
                SqlQueries.Add(sqlQueryBookId);
                cboBookId.SQLQuery = SqlQueries;
            }

            using (System.Data.DataTable TblInvMax = new System.Data.DataTable())
            {
                // Returns with a zero or null FinalAmt get NetAmt copied into it.
                string sqlStr = "Update "+ GlobalVars.gCurDatabase + ".dbo.SaleRtnMst set FinalAmt = isnull(NetAmt,0)  where isnull(FinalAmt,0) = 0 ";
                BaseClass.FillTable(TblInvMax, sqlStr);
            }
            using (System.Data.DataTable TblInvMax = new System.Data.DataTable())
            {
                // This runs after the FinalAmt backfill, so it sees those new values. A return
                // with only NetAmt 500 ends with FinalAmt 500 and PaybleAmt 500.
                string sqlStr = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst set PaybleAmt = isnull(FinalAmt,0)  where isnull(PaybleAmt,0) = 0 ";
                BaseClass.FillTable(TblInvMax, sqlStr);
            }

        }
        private void FillViewTable()
        {
            // With no branch set, cWhere stays empty and returns from all branches are listed.
            string cWhere = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                cWhere = " And SaleRtnMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            // The list shows only returns with this form's Entry and Code, ordered by date then
            // serial. Dates are formatted with SQL style 3 (dd/mm/yy).
            string sqlQuery = "Select isnull(SaleRtnMst.SerialNo,0) SerialNo,convert(varchar(10),SaleRtnMst.SerialDt,3) SerialDt, isnull(SaleRtnMst.TaxType,'') TaxType, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleRtnMst.LrNo,'') LrNo, isnull(SaleRtnMst.NetAmt,0) NetAmt, isnull(SaleRtnMst.FinalAmt,0) FinalAmt,  isnull(SaleRtnMst.SaleRtnId,0) SaleRtnId" +
                               " From " + GlobalVars.gCurDatabase + ".dbo.SaleRtnMst " +
                               " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleRtnMst.AccId" +
                               " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleRtnMst.AgentId" +
                               " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId" +
                               " where isnull(SaleRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
                               " And isnull(SaleRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") +
                               cWhere +
                               " Order By SaleRtnMst.SerialDt, isnull(SaleRtnMst.SerialNo,0) ";
            BaseClass.FillTable(this.TblSaleRtnMst, sqlQuery);

            // nSearchId is set to the last listed row, which is the latest return under that
            // ordering. With an empty list it is left as it was.
            int i = TblSaleRtnMst.Rows.Count - 1;
            if (i > -1)
            {
                nSearchId = TblSaleRtnMst.Rows[i]["SaleRtnId"].ToInt32();
            }
        }
        protected async Task FilterSaleRtnMst()
        {

            // A zero nSearchId falls back to the last row of the already loaded list.
            if (nSearchId == 0)
            {
                int i = TblSaleRtnMst.Rows.Count - 1;
                if (i > -1)
                {
                    nSearchId = TblSaleRtnMst.Rows[i]["SaleRtnId"].ToInt32();
                }
            }
            var oPrevSaleRtnmst = SaleRtnmst;
            if (nSearchId > 0)
            {

                SaleRtnmst = await SaleRtnmstService.Details(nSearchId);
            }
            // When there is no id or the service returns nothing, a blank master with one empty
            // detail row is bound, so the grid has a row to type into.
            if (SaleRtnmst == null || nSearchId < 1)
            {
                SaleRtnmst = new Transaction.Models.SaleRtnMst.SaleRtnMst();
                SaleRtndet = new Transaction.Models.SaleRtnMst.SaleRtnDet();
                SaleRtnmst.SaleRtnDet.Add(SaleRtndet);
            }

            // A voucher from another branch stops here, before any rebinding, so the screen keeps
            // showing the previous voucher.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && SaleRtnmst != null && SaleRtnmst.BranchId.ToInt32() > 0 && SaleRtnmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                SaleRtnmst = oPrevSaleRtnmst;
                return;
            }
            // All positions are reset before the data sources change, so no handler works on a
            // stale current item during rebinding; the serial lines are let go of the item lines
            // first (bound again below), or Mono's CurrencyManager throws "list position" and the
            // screen keeps the old return.
            bindingSourceProdDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSourceSubDet.Position = -1;
            bindingSourceProdDet.Position = -1;
            bindingSource.DataSource = SaleRtnmst;
            bindingNavigator.BindingSource = bindingSource;
            // Detail rows come from the SaleRtnDet list of the current master, and serial rows
            // from the SaleRtnSubDet list of the current detail. These chained sources move
            // together as positions change.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleRtnDet";
            grdPurc.DataSource = bindingSourceDet;

            bindingSourceSubDet.DataSource = bindingSource;
            // bindingSourceSubDet is bound to the SaleRtnAdjDet list and shown in grdAdjBill.
            bindingSourceSubDet.DataMember = "SaleRtnAdjDet";            
            grdAdjBill.DataSource = bindingSourceSubDet;
            // Any error while binding the serial source is swallowed, leaving bindingSourceProdDet
            // without that binding while the rest of the form stays usable.
            try
            {
                bindingSourceProdDet.DataSource = bindingSourceDet;
                bindingSourceProdDet.DataMember = "SaleRtnSubDet";

            }
            catch
            {
            }

        }

        private void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only a user edit updates the add/less values for the changed cell and row, and then
            // recomputes the difference amount.
            if (grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateDiffAmt();
            }

        }

        private void grdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves the add/less grid only when the navigator has items. It clears the
            // selection so no row stays highlighted.
            if (e.KeyCode == Keys.Escape && bindingNavigator.Items.Count > 0)
            {
                if (base.Controls["grdAddLessGrid"] != null)
                {
                    ((AddLessGridView)base.Controls["grdAddLessGrid"]).ClearSelection();
                }
                // Focus moves to the adjust button when it is enabled, otherwise to the remarks
                // box.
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
    }
}

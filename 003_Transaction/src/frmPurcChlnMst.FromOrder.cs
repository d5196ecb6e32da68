/*
 * Fills purchase challan detail rows from purchase-order lines that are still outstanding, and
 * checks the challan's header fields while they are edited. ListFromOrder queries the selected
 * party's order lines that have a remaining balance. It shows them in a selection dialog, clears
 * the grid's detail rows, and rebuilds them from the rows the user picks. The serial and challan
 * number handlers query PurcChlnMst to propose the next number or reject a duplicate, within a
 * scope built from Entry, Code, a character prefix and, depending on settings, tax type and book.
 * Many handlers return at once while the navigator's Save or Cancel button is checked. After a
 * challan is deleted, the service delete runs off the UI thread, the view is reloaded, and detail
 * rows whose master no longer exists are removed.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.PurcChlnMst;
using Transaction.Models.Services;


namespace Transaction
{
    public partial class frmPurcChlnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Lists outstanding order lines for the party in cboAccId and rebuilds the detail grid
        /// from the user's selection. A line's balance is its ordered quantity minus the sum of
        /// that unit on challan lines linked by PurcOrdDetId. For example, 10 pcs ordered and
        /// challans of 4 and 3 pcs give BalPcs 3. The method returns true on every path.
        /// </summary>
        private bool ListFromOrder()
        {
            Boolean blnRetValue = true;
            string strSql;

            // ColChk is returned as 0 for every row. The three Bal columns round case and box to
            // whole numbers and pieces to 3 decimals.
            strSql = "Select 0 ColChk, ";
            strSql = strSql + "isnull(PurcOrdMst.OrdNo,0) OrdNo,";
            strSql = strSql + "convert(varchar(10),PurcOrdMst.OrdDt,3) OrdDate,";
            strSql = strSql + "isnull(ItemMst.ItemName,'') ItemName, ";
            strSql = strSql + "isnull(PurcOrdMst.Remarks,'') Remarks, ";
            strSql = strSql + "round(isnull(PurcOrdDet.PCase,0) - isnull(Sum(PurcChlnDet.PCase),0),0) BalPCase, ";
            strSql = strSql + "round( isnull(PurcOrdDet.Box,0) - isnull(Sum(PurcChlnDet.Box),0),0) BalBox, ";
            strSql = strSql + "round( isnull(PurcOrdDet.Pcs,0) - isnull(sum(PurcChlnDet.Pcs),0),3) BalPcs, ";
            strSql = strSql + "isnull(PurcOrdDet.Rate,0) Rate,";
            strSql = strSql + "isnull(PurcOrdDet.RateApp,'') RateApp, ";
            strSql = strSql + "isnull(PurcOrdDet.ItemId,0) ItemId, ";
            strSql = strSql + "isnull(PurcOrdDet.PurcOrdDetId,0) PurcOrdDetId ";
            strSql = strSql + "From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet ";
            strSql = strSql + "left join " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst ";
            strSql = strSql + "on PurcOrdMst.PurcOrdId = PurcOrdDet.PurcOrdId ";
            strSql = strSql + "left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet ";
            strSql = strSql + "on PurcChlnDet.PurcOrdDetId = PurcOrdDet.PurcOrdDetId ";
            // Together with the PurcDet.PurcOrdDetId = 0 condition below, this join drops order
            // lines that already appear on a purchase detail row.
            strSql = strSql + "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet ";
            strSql = strSql + "on PurcDet.PurcOrdDetId = PurcOrdDet.PurcOrdDetId ";
            strSql = strSql + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ";
            strSql = strSql + "on ItemMst.ItemId = PurcOrdDet.ItemId ";
            strSql = strSql + "where isnull(PurcOrdMst.AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue) + " ";
            strSql = strSql + "And isnull(PurcDet.PurcOrdDetId,0) = 0 ";
            // Only orders dated on or before the challan date in txtChlDt are offered. The date
            // text is passed through BaseClass.v2c with "D".
            strSql = strSql + "And convert(date,PurcOrdMst.OrdDt,106) <= " + BaseClass.v2c(txtChlDt.Text.ToString(), "D");
            strSql = strSql + " group by isnull(PurcOrdMst.OrdNo,0),";
            strSql = strSql + "convert(varchar(10),PurcOrdMst.OrdDt,3),";
            strSql = strSql + "isnull(ItemMst.ItemName,''), ";
            strSql = strSql + "isnull(PurcOrdMst.Remarks,''), ";
            strSql = strSql + "isnull(PurcOrdDet.Rate,0),";
            strSql = strSql + "isnull(PurcOrdDet.RateApp,''),";
            strSql = strSql + "isnull(PurcOrdDet.ItemId,0), ";
            strSql = strSql + "isnull(PurcOrdDet.PCase,0),";
            strSql = strSql + "isnull(PurcOrdDet.Box,0),";
            strSql = strSql + "isnull(PurcOrdDet.Pcs,0), ";
            strSql = strSql + "isnull(PurcOrdDet.PurcOrdDetId,0) ";
            // A line stays listed while any one of its piece, case or box balances is above zero.
            // It drops out only when all three are fully received.
            strSql = strSql + "having ( round( isnull(PurcOrdDet.Pcs,0) ";
            strSql = strSql + "- isnull(sum(PurcChlnDet.Pcs),0),3) > 0 ";
            strSql = strSql + " or round( isnull(PurcOrdDet.PCase,0) - isnull(sum(PurcChlnDet.PCase),0),3) > 0 ";
            strSql = strSql + " or round( isnull(PurcOrdDet.Box,0) - isnull(sum(PurcChlnDet.Box),0),3) > 0 ) ";

            // The dialog gets the query, this form's name, Code and the cboFromOrdChl name.
            // ShowDialog blocks until the dialog closes. The grid is left untouched when Result is
            // null or empty.
            frmSelectionList frmSelectionList = new frmSelectionList(
                strSql, this.Name, Code, this.cboFromOrdChl.Name);

            frmSelectionList.ShowDialog();

            if (frmSelectionList.Result != null)
            {
                if (frmSelectionList.Result.Count > 0)
                {
                    // Turning off AllowUserToAddRows keeps the placeholder new row out of the
                    // count. Rows are then walked from last to first, so each removal does not
                    // shift the rows still to be visited.
                    grdPurc.AllowUserToAddRows = false;
                    int totalCnt = this.grdPurc.Rows.Count;
                    for (int i = totalCnt; i >= 1; i--)
                    {
                        if (grdPurc.Rows[i - 1].IsNewRow == false)
                        {
                            // Making the row's first cell current moves bindingSourceDet.Current
                            // to that row's PurcChlnDet. The service delete and RemoveCurrent then
                            // both act on that same entity.
                            this.grdPurc.CurrentCell = grdPurc[0, i - 1];
                            PurcChlnmstService.DeletePurcChlnDet((PurcChlnDet)this.bindingSourceDet.Current);
                            this.bindingSourceDet.RemoveCurrent();
                        }
                    }
                    this.bindingSourceDet.CurrencyManager.Refresh();
                    int SrNo = 0;
                    bool tmpVarNew;

                    // The grid's enabled state is saved here and disabled while rows are added. It
                    // is restored to the saved value after the loop, whatever it was before.
                    tmpVarNew = grdPurc.Enabled;
                    grdPurc.Enabled = false;

                    // Picked rows become new detail lines in selection order, numbered 1, 2, 3 and
                    // so on through SrNo.
                    foreach (DataRowView dr in frmSelectionList.Result)
                    {
                        // AddNew appends a PurcChlnDet and makes it Current, so each assignment
                        // below targets the line just added.
                        this.bindingSourceDet.AddNew();

                        // ItemId is set, and cboGridItemUpdate is called, only for a positive id.
                        // A row with id 0 keeps the new line's default.
                        if (Extension.ToInt32(dr["ItemId"]) > 0)
                        {
                            ((PurcChlnDet)this.bindingSourceDet.Current).ItemId = Extension.ToInt32(dr["ItemId"]);
                            this.cboGridItemUpdate(Extension.ToInt32(dr["ItemId"]));
                        }

                        // Storing PurcOrdDetId links the challan line back to its order line. That
                        // is what the balance query subtracts the next time it runs.
                        if (Extension.ToInt32(dr["PurcOrdDetId"]) > 0)
                        {
                            ((PurcChlnDet)this.bindingSourceDet.Current).PurcOrdDetId = Extension.ToInt32(dr["PurcOrdDetId"]);
                        }
                        ((PurcChlnDet)this.bindingSourceDet.Current).SrNo = ++SrNo;
                        ((PurcChlnDet)this.bindingSourceDet.Current).PCase = Extension.ToDouble(dr["BalPCase"]);
                        ((PurcChlnDet)this.bindingSourceDet.Current).Box = Extension.ToDouble(dr["BalBox"]);
                        ((PurcChlnDet)this.bindingSourceDet.Current).Pcs = Extension.ToDouble(dr["BalPcs"]);
                        ((PurcChlnDet)this.bindingSourceDet.Current).Rate = Extension.ToDouble(dr["Rate"]);
                        ((PurcChlnDet)this.bindingSourceDet.Current).RateApp = Extension.Tostring(dr["RateApp"]).Trim();

                        // The amount uses the quantity whose column header matches RateApp,
                        // compared trimmed and case-insensitively, and is rounded to a whole
                        // number. For example, RateApp equal to ColBox's header text, BalBox 12
                        // and Rate 45.5 gives 546. If no header matches, the amount stays 0.
                        double sAmt = 0;
                        if (Extension.Tostring(dr["RateApp"]).Trim().ToUpper() == colPCase.HeaderText.Trim().ToUpper())
                        {
                            sAmt = Math.Round(Extension.ToDouble(dr["BalPCase"]) * Extension.ToDouble(dr["Rate"]), 0);
                        }
                        else if (Extension.Tostring(dr["RateApp"]).Trim().ToUpper() == ColBox.HeaderText.Trim().ToUpper())
                        {
                            sAmt = Math.Round(Extension.ToDouble(dr["BalBox"]) * Extension.ToDouble(dr["Rate"]), 0);
                        }
                        else if (Extension.Tostring(dr["RateApp"]).Trim().ToUpper() == ColPcs.HeaderText.Trim().ToUpper())
                        {
                            // Piece balances can carry 3 decimals, but the amount is still rounded
                            // to 0 decimals. For example, 2.5 pcs at rate 7 gives 17.5, which
                            // becomes 18.
                            sAmt = Math.Round(Extension.ToDouble(dr["BalPcs"]) * Extension.ToDouble(dr["Rate"]), 0);
                        }

                        ((PurcChlnDet)this.bindingSourceDet.Current).Amt = sAmt;
                        ((PurcChlnDet)this.bindingSourceDet.Current).GAmt = sAmt;
                    }

                    ((PurcChlnMst)this.bindingSource.Current).Remarks = Extension.Tostring(frmSelectionList.Result[0]["Remarks"]);
                    // The header's remarks come from the first selected row only, both on the
                    // bound PurcChlnMst and in the text box.
                    txtRemarks.Text = Extension.Tostring(frmSelectionList.Result[0]["Remarks"]);

                    grdPurc.Enabled = tmpVarNew;
                    // EndEdit commits the last added line before UpdateValues runs on the rebuilt
                    // rows.
                    this.bindingSourceDet.EndEdit();
                    this.UpdateValues();

                }
            }
            return blnRetValue;
        }

        /// <summary>
        /// Rejects a serial number that another challan already uses, and only in add mode. The
        /// match must also have the same Entry, Code and SerialChr and a different PurcChlnId, so
        /// the current record never conflicts with itself.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            // This Save/Cancel check is repeated in most handlers here. It skips the work while
            // either navigator button is in its checked state.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            int tmpProNo = Extension.ToInt32(((TextBox)sender).Text);
            if (nAddEditMode == (int)enumObjectMode.AddMode)
            {
                string tmpstrSql = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialNo,0) = " + tmpProNo.ToString() + " And isnull(SerialChr,'') = " + BaseClass.v2c(txtSerialChr.Text.ToString().Trim(), "C") + " And isnull(PurcChlnId,0) <> " + Extension.ToInt32(((PurcChlnMst)this.bindingSource.Current).PurcChlnId).ToString();

                // A blank TaxWise_InvNo is treated like "Y", so tax type is part of the numbering
                // scope unless the setting holds some other value.
                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    tmpstrSql = tmpstrSql + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }

                // Book is part of the scope only when BookWise_InvNo is exactly "Y".
                if (BookWise_InvNo == "Y")
                {
                    tmpstrSql = tmpstrSql + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                }

                // FindByPrimKey is given the SerialNo value and the extra " And" conditions. A
                // non-null result means a matching row exists.
                object tmPrimKey = BaseClass.FindByPrimKey("PurcChlnMst", "SerialNo", txtSerialNo.Text.ToInt32(), GlobalVars.gCurDatabase, tmpstrSql);

                if (tmPrimKey != null)
                {

                    MessageBox.Show("This number alreay Exists", "Bluefield Systems : Alert box");
                    // Cancelling the Validating event keeps focus in the serial box until the
                    // number is changed.
                    e.Cancel = true;
                    return;
                }

            }

        }

        /// <summary>
        /// In add mode, fills the serial box with the number from GetMaxNumber every time the box
        /// is entered, overwriting any typed value. The number is also written straight to the
        /// bound PurcChlnMst.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == (int)enumObjectMode.AddMode)
            {
                // Same scope as the duplicate check, but it begins with Where rather than And, and
                // it has no SerialNo or PurcChlnId condition.
                string tmpstrSql = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialChr,'') = " + BaseClass.v2c(txtSerialChr.Text.ToString().Trim(), "C");

                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    tmpstrSql = tmpstrSql + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }

                if (BookWise_InvNo == "Y")
                {
                    tmpstrSql = tmpstrSql + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                }

                int tmpMaxNo = BaseClass.GetMaxNumber("PurcChlnMst", "SerialNo", tmpstrSql);
                txtSerialNo.Text = Extension.Tostring(tmpMaxNo);

                ((PurcChlnMst)this.bindingSource.Current).SerialNo = Extension.ToInt32(txtSerialNo.Text);
            }

        }

        private void txtLrNo_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Asks for confirmation when the chosen party's BlackList column is "Y", in any case.
        /// Answering No cancels validation and keeps focus on the party combo.
        /// </summary>
        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // The focus test limits the prompt to the case where the user is leaving the combo,
            // not other validation passes.
            if (cboAccId.Focused)
            {
                // BlackList is read from the combo's bound row, such as the table loaded by
                // cboAreaId_Validated.
                DataRowView selectedRow = (DataRowView)cboAccId.SelectedItem;
                if (selectedRow != null)
                {
                    if (Extension.Tostring(selectedRow["BlackList"]).Trim().ToUpper() == "Y")
                    {
                        if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Bluefield Systems", MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels a delete when BaseClass.FindRelatedData reports data related to this challan's
        /// PurcChlnId for this Entry and Code.
        /// </summary>
        private void frmPurcChlnMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (this.bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(Extension.ToInt32(((PurcChlnMst)this.bindingSource.Current).PurcChlnId), "PurcChlnMst", Entry, Code) == true)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Applies the same related-data test to editing, so a challan that blocks deletion also
        /// blocks editing.
        /// </summary>
        private void frmPurcChlnMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (this.bindingSource.Current != null)
            {
                if (BaseClass.FindRelatedData(Extension.ToInt32(((PurcChlnMst)this.bindingSource.Current).PurcChlnId), "PurcChlnMst", Entry, Code) == true)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Reloads the party combo when the area changes and the area combo has focus. An area id
        /// of 0 removes the area filter, so all accounts of type SALES, PURCHASE or AGENT are
        /// listed, ordered by name.
        /// </summary>
        private void cboAreaId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (this.cboAreaId.Focused)
            {
                int AreaId = Extension.ToInt32(cboAreaId.SelectedValue);
                // The current party id is read before DataSource is replaced, because the
                // replacement resets the selection.
                int tmpAccId = Extension.ToInt32(cboAccId.SelectedValue);
                string strArea = "";

                if (AreaId > 0)
                {
                    strArea = " And isnull(AM.AreaId,0) = " + Extension.ToInt32(cboAreaId.SelectedValue);
                }
                DataTable dtCbo = new DataTable();
                // The column list includes CityName, BlockNo, Street, LandMark and BlackList. The
                // address and black-list handlers read these from the selected row.
                string tmpstrSql = "select  " +
                                       "AM.AccName,  " +
                                       "AM.BlockNo,AM.Street,AM.LandMark,CM.CityName, " +
                                       "isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category," +
                                       " isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station," +
                                       " isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(Am.AgentId,0) AgentId, AM.AccId," +
                                       "isnull(AM.CategoryId,0) CategoryId,isnull(AM.NewGstNo,'') NewGstNo, isnull(AM.CurBal,0) CurBal," +
                                       " isnull(Am.CurCrDr,'') CurCrDr,isnull(AM.MobNo,'') MobNo, isnull(AM.IsDnd,'') IsDnd," +
                                       "isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId," +
                                       " isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList," +
                                       " isnull(AM.AccType,'') AccType,isnull(AM.CategoryType,'') CategoryType, isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range," +
                                       "isnull(AM.AccCode,'') AccCode from " + GlobalVars.gCurDatabase +
                                       ".dbo.AccMst AM  " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId " +
                                       "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId " +
                                       "where AM.AccType In ('SALES','PURCHASE','AGENT')" +
                                      "" + strArea +
                                     " order by AM.AccName";

                BaseClass.FillTable(dtCbo, tmpstrSql);

                // Display and value members are set before DataSource, so the new table binds with
                // names shown and AccId as the value.
                cboAccId.DisplayMember = "AccName";
                cboAccId.ValueMember = "AccId";
                cboAccId.DataSource = dtCbo;

                if (tmpAccId > 0)
                {
                    // The earlier party is selected again only when the combo's current text is
                    // found in the reloaded list, starting from index 0.
                    if (cboAccId.FindString(cboAccId.Text.Trim(), 0) > -1)
                    {
                        cboAccId.SelectedValue = tmpAccId;
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a challan number and character pair already used by another challan of the same
        /// party, Entry and Code. Unlike the serial check, it runs in every mode, not only add
        /// mode.
        /// </summary>
        private void txtChlChr_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (this.txtChlChr.Focused)
            {
                string tmpChlChr = Extension.Tostring(((TextBox)sender).Text).Trim();
                string tmpstrSql = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") +
                                    " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                                    " And isnull(ChlNo,0) = " + txtChlNo.Text.ToInt32() +
                                    " And isnull(ChlChr,'') = " + BaseClass.v2c(tmpChlChr, "C") +
                                    " And isnull(AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue) +
                                    " And isnull(PurcChlnId,0) <> " + Extension.ToInt32(((PurcChlnMst)this.bindingSource.Current).PurcChlnId);

                // The PurcChlnId condition excludes the record being edited, so saving an
                // unchanged challan does not match itself.
                object tmPrimKey = BaseClass.FindByPrimKey("PurcChlnMst", "ChlNo", txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, tmpstrSql);

                if (tmPrimKey != null)
                {

                    MessageBox.Show("This number alreay Exists", "Bluefield Systems : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }


        /// <summary>
        /// F10 in view mode opens the attachments dialog for the current challan. It passes Entry,
        /// Code, 0 and the record's PurcChlnId, which is held in iPartyId.
        /// </summary>
        private void frmPurcChlnMst_KeyDown(object sender, KeyEventArgs e)
        {

            if (nAddEditMode == (int)enumObjectMode.ViewMode && e.KeyCode == Keys.F10)
            {
                if (bindingSource.Current != null)
                {
                    int iPartyId;

                    iPartyId = Extension.ToInt32(((PurcChlnMst)this.bindingSource.Current).PurcChlnId);
                    frmAttachDocs tmpAttached = new frmAttachDocs(Entry, Code, 0, iPartyId);
                    tmpAttached.ShowDialog();
                }
            }
        }

        /// <summary>
        /// On leaving the book combo, a blank book shows a warning and puts focus back. Validated
        /// cannot cancel, so the book is not forced to be filled.
        /// </summary>
        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (cboBookId.Focused)
            {
                if (Extension.Tostring(cboBookId.Text) == "")
                {
                    MessageBox.Show(this, "Purchase Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cboBookId.Focus();
                }
            }

            // The serial prefix is filled from the book's BookChr, trimmed and upper-cased, either
            // when the prefix is blank or in add mode. An existing prefix is therefore kept when
            // editing.
            if (cboBookId.Focused)
            {
                if (Extension.Tostring(txtSerialChr.Text).Trim() == "" || nAddEditMode == (int)enumObjectMode.AddMode)
                {
                    DataRowView selectedRow = (DataRowView)cboBookId.SelectedItem;
                    if (selectedRow != null)
                    {
                        txtSerialChr.Text = Extension.Tostring(selectedRow["BookChr"]).Trim().ToUpper();
                        ((PurcChlnMst)this.bindingSource.Current).SerialChr = Extension.Tostring(selectedRow["BookChr"]).Trim().ToUpper();
                    }
                }
            }

        }

        /// <summary>
        /// Checks the serial date against the financial year. It only warns and refocuses, because
        /// Validated cannot cancel.
        /// </summary>
        private void txtSerialDt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // For Code "OPEN", a date after the year's start date is flagged. An earlier date
            // passes, because the range check below skips "OPEN".
            if (Extension.ToDateTime(txtSerialDt.Text) > GlobalVars.FyStartDate && Code == "OPEN")
            {
                MessageBox.Show(this, "Serial Date must be Less then Financical starting Date.: " + GlobalVars.FyStartDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtSerialDt.Focus();
            }
            // For every other code, a date before FyStartDate or after FyEndDate is flagged.
            if (Extension.ToDateTime(txtSerialDt.Text) < GlobalVars.FyStartDate || Extension.ToDateTime(txtSerialDt.Text) > GlobalVars.FyEndDate)
            {
                if (Code != "OPEN")
                {
                    MessageBox.Show(this, "Serial Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    txtSerialDt.Focus();
                }
            }
        }


        /// <summary>
        /// Rebuilds the address line from the selected party row. City, block, street and landmark
        /// are joined in that order with no separator. Nothing is selected leaves the box empty.
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            this.TextAddress.Text = "";
            DataRowView selectedRow = (DataRowView)cboAccId.SelectedItem;
            if (selectedRow != null)
            {
                this.TextAddress.Text = Extension.Tostring(selectedRow["CityName"]) + Extension.Tostring(selectedRow["BlockNo"]) +
                                        Extension.Tostring(selectedRow["Street"]) + Extension.Tostring(selectedRow["LandMark"]);
            }
        }

        private void cboAccId_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void cboTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboCurrencyId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtCurrencyRate_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs after a delete. The service delete runs on the thread pool, and the await resumes
        /// on the UI thread before FillViewTable reloads the view. The challan id comes from the
        /// PurcChlnmst field, not from bindingSource.Current.
        /// </summary>
        private async void frmPurcChlnMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            await Task.Run(() =>
            {
                PurcChlnmstService.Delete(Extension.ToInt32(PurcChlnmst.PurcChlnId));
            });
            FillViewTable();

            using (DataTable dtm = new DataTable())
            {
                // Selects detail rows whose PurcChlnId matches no PurcChlnMst row, meaning lines
                // whose master has just been removed or was removed earlier.
                string strSql = "Select isnull(PurcChlnDet.PurcChlnDetId,0) PurcChlnDetId ";
                strSql = strSql + "From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet ";
                strSql = strSql + "where isnull(PurcChlnDet.PurcChlnId,0) ";
                strSql = strSql + "not in ";
                strSql = strSql + "(Select isnull(PurcChlnMst.PurcChlnId,0) from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst)";

                BaseClass.FillTable(dtm, strSql);
                // Each orphaned detail row is removed with its own DELETE statement by
                // PurcChlnDetId.
                foreach (DataRow dr in dtm.Rows)
                {
                    int PurcChlnDetId = Extension.ToInt32(dr["PurcChlnDetId"]);
                    string strSql2 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet where isnull(PurcChlnDetId,0) = " + PurcChlnDetId;
                    BaseClass.ExecuteSQL(strSql2);
                }
            }
        }


        /// <summary>
        /// Wires key and validation handlers onto the editing TextBox, only for the expiry-date
        /// column.
        /// </summary>
        private void grdPurc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioComboColumn)))
            {
            }
            else if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].GetType().Equals(typeof(ZalverioTextBoxColumn)))
            {
                if (grdPurc.Columns[grdPurc.CurrentCell.ColumnIndex].Name == ColExpDt.Name)
                {
                    TextBox txt = e.Control as TextBox;
                    txt.Name = "txt" + grdPurc.CurrentCell.OwningColumn.Name;

                    // The grid reuses its editing control, so each handler is removed before it is
                    // added. Otherwise every edit would attach another copy, and each key press
                    // would run the handler several times.
                    txt.KeyPress -= new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txt.KeyPress += new KeyPressEventHandler(TxtGridExpDt_KeyPress);
                    txt.Validating -= new CancelEventHandler(TxtGridExpDt_Validating);
                    txt.Validating += new CancelEventHandler(TxtGridExpDt_Validating);
                }
            }
        }


        /// <summary>
        /// Limits expiry-date input to digits and backspace (character 8), and inserts a slash
        /// after the second character. For example, with "12" in the box, typing 0 first sets the
        /// text to "12/" and then inserts the 0, giving "12/0".
        /// </summary>
        private void TxtGridExpDt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The reused editing TextBox keeps this handler when other text columns are edited, so
            // this check makes it do nothing outside the expiry-date column.
            if (grdPurc.CurrentCell.OwningColumn.Name != ColExpDt.Name)
            {
                return;
            }

            TextBox txt = (TextBox)sender;
            String tmpRestrictNo = Extension.Tostring(txt.Text).Trim();

            if (!Extension.IsNumeric(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            // For Expiry Date
            if (tmpRestrictNo.Length == 2 && e.KeyChar != 8)
            {
                // Setting the text moves the caret. SelectionStart 4 is past the end of the
                // three-character text, so the caret sits at the end, and the unhandled key
                // character is inserted after the slash.
                tmpRestrictNo = tmpRestrictNo + "/";
                txt.Text = tmpRestrictNo;
                txt.SelectionStart = 4;
            }

        }

        private void FrmPurcChlnMst_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void txtChlChr_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
    }
}

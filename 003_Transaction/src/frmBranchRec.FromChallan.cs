/*
 * Builds a goods-receipt entry from earlier issue challans and keeps its serial number unique.
 * ListFromChallan shows the chosen party's challans, up to the receipt date, that have no receipt
 * line yet. When editing, it also shows the challan the current line came from. It then replaces
 * every detail line with the item lines of the picked challans, copying quantities, rates,
 * discounts and taxes. The serial-number handlers fill in the next number when the
 * serial-character box is entered, and reject a number used by another receipt of the same entry,
 * code and, if set, book.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using Transaction.Models.RcvdMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmBranchRec : frmNavigation
    {
        #region Methods

        /// <summary>
        /// Always returns true, whether or not the user picks a challan.
        /// </summary>
        private bool ListFromChallan()
        {
            // Starts with "0," so the IN list is never empty. Challan lines with no receipt line
            // come out of the join as 0 and so always match.
            string strIssueDetIds = "0,";
            Boolean functionReturnValue = false;
            string lineStr;
            frmSelectionList objPop;
            // Only in edit mode with a current receipt: collects every line id of the challan the
            // current detail line came from, so that challan stays on the list even though its
            // lines are now received.
            if (nAddEditMode == 2 && bindingSource.Current != null)
            {
                if (bindingSourceDet.Current != null && ((RcvdDet)bindingSourceDet.Current).IssueDet != null)
                {
                    using (DataTable dt = new DataTable())
                    {
                        string strSql = "Select isnull(IssueDet.IssueDetId,0) IssueDetId from " 
                            + GlobalVars.gCurDatabase + ".dbo.IssueDet where isnull(IssueDet.IssueId,0) = "
                            + ((RcvdDet)bindingSourceDet.Current).IssueDet.IssueId.ToInt32()
                            + " group by isnull(IssueDet.IssueDetId,0)";
                        dt.FillTable(strSql);
                        foreach (DataRow dr in dt.Rows)
                        {
                            strIssueDetIds += dr["IssueDetId"].ToInt32() + ",";
                        }
                    }
                }
            }
            // Always true because of the leading "0,". This drops the trailing comma, so "0,5,7,"
            // becomes "0,5,7".
            if (strIssueDetIds.Length > 0)
            {
                strIssueDetIds = strIssueDetIds.Remove(strIssueDetIds.Length - 1, 1);
            }

            functionReturnValue = true;
            // Makes one row per challan with summed case, box and piece quantities. ColChk is 1
            // when the challan has at least one real line. Rows are kept only for the selected
            // party, dated on or before the receipt date, not coded OPEN, and whose lines are
            // unreceived or belong to the collected ids.
            lineStr = "Select case when " +
            " sum( case when isnull(IssueDet.IssueDetId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, " +
            " isnull(IssueMst.SerialNo,0) SerialNo,convert(varchar(10),IssueMst.SerialDt,3) SerialDate,isnull(AccMst.AccName,'') AccName, " +
                  " isnull(sum(IssueDet.PCase),0) PCase,isnull(sum(IssueDet.Box),0) Box, " +
                  " isnull(sum(IssueDet.Pcs),0) Pcs, isnull(IssueMst.IssueId,0) IssueId  " +
                  " From " + GlobalVars.gCurDatabase + ".dbo.IssueDet left join " + GlobalVars.gCurDatabase + ".dbo.IssueMst"
                  + " on IssueMst.IssueId = IssueDet.IssueId left join " + GlobalVars.gCurDatabase + ".dbo.RcvdDet " +
                  " on RcvdDet.IssueDetId = IssueDet.IssueDetId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                  " on AccMst.AccId = IssueMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                  " on ItemMst.ItemId = IssueDet.ItemId " + 
                  " where isnull(IssueMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + 
                  " And convert(date,IssueMst.SerialDt,106) <= " +
                  BaseClass.v2c(txtSerialDt.Text.Tostring(), "D") +
                  " And isnull(RcvdDet.IssueDetId,0) In ( " +
                  strIssueDetIds + ") And isnull(IssueMst.Code,'') Not In ( 'OPEN') " +
                  "group by isnull(IssueMst.IssueId,0),isnull(IssueMst.SerialNo,0),convert(varchar(10),IssueMst.SerialDt,3),"
                  + "isnull(AccMst.AccName,'')";

            // The popup runs lineStr and returns the chosen rows in Result, each carrying an
            // IssueId column.
            objPop = new frmSelectionList(lineStr, Name, "", cboFromOrdChl.Name);
            objPop.ShowDialog();
            if (objPop.Result != null && objPop.Result.Count > 0)
            {
                // The grid is disabled while lines are rebuilt. Its earlier state is put back
                // after the load.
                var EnabledStatus = grdPurc.Enabled;
                grdPurc.Enabled = false;
                string strIssueIds = "";
                foreach (DataRowView dr in objPop.Result)
                {
                    strIssueIds += dr["IssueId"].ToInt32() + ",";
                }
                // Removes the trailing comma, so IssueIds 12 and 15 become "12,15". The Count
                // check above means this list is never empty here.
                if (strIssueIds.Trim() != "")
                {
                    strIssueIds = strIssueIds.Substring(0, strIssueIds.Length - 1);
                }
                DataTable dtTmp = new DataTable();
                // Loads every item line of the picked challans, with all quantity, rate, discount
                // and tax fields defaulted to 0 or an empty string.
                string strSql = "Select isnull(IssueMst.SerialNo,0) SerialNo,convert(varchar(10),IssueMst.SerialDt,3) SerialDate,"
                    + "isnull(AccMst.AccName,'') AccName, isnull(ItemMst.ItemName,'') ItemName,"
                    + "isnull(IssueDet.PCase,0) PCase, isnull(IssueDet.Box,0) Box, isnull(IssueDet.Pcs,0) Pcs,"
                    + "isnull(IssueDet.FCase,0) FCase, isnull(IssueDet.FBox,0) FBox, isnull(IssueDet.FPcs,0) FPcs,"
                    + "isnull(IssueDet.Rate,0) Rate, isnull(IssueDet.Remarks,'') Remarks, "
                    + "isnull(IssueDet.RateApp,'') RateApp,"
                    + "isnull(IssueDet.Amt,0) Amt,  isnull(IssueDet.DiscPer,0) DiscPer, "
                    + "isnull(IssueDet.DiscAmt,0) DiscAmt,"
                    + "isnull(IssueDet.Disc1Per,0) Disc1Per,  isnull(IssueDet.Disc1Amt,0) Disc1Amt,"
                    + "isnull(IssueDet.Disc2Per,0) Disc2Per,"
                    + "isnull(IssueDet.Disc2Amt,0) Disc2Amt, isnull(IssueDet.VatPer,0) VatPer,"
                    + "isnull(IssueDet.VatAmt,0) VatAmt, isnull(IssueDet.GstGAmt,0) GstGAmt, isnull(IssueDet.CessPer,0) CessPer, "
                    + "isnull(IssueDet.SGstPer,0) SGstPer,"
                    + "isnull(IssueDet.SGstAmt,0) SGstAmt,isnull(IssueDet.CGstPer,0) CGstPer, "
                    + "isnull(IssueDet.CGstAmt,0) CGstAmt,isnull(IssueDet.IGstPer,0) IGstPer,"
                    + "isnull(IssueDet.IGstAmt,0) IGstAmt, isnull(IssueDet.CessAmt,0) CessAmt,"
                    + "isnull(IssueDet.gAmt,0) GAmt,isnull(IssueDet.ItemId,0) ItemId, "
                    + "isnull(IssueDet.ItemSubGrpId,0) ItemSubGrpId,isnull(IssueDet.LotId,0) LotId, isnull(IssueDet.IssueDetId,0) IssueDetId "
                    + "From " + GlobalVars.gCurDatabase + ".dbo.IssueDet left join " 
                    + GlobalVars.gCurDatabase + ".dbo.IssueMst"
                    + " on IssueMst.IssueId = IssueDet.IssueId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                    " on AccMst.AccId = IssueMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                    " on ItemMst.ItemId = IssueDet.ItemId "
                    + " where isnull(IssueMst.IssueId,0) in (" + strIssueIds + ")";
                dtTmp.FillTable(strSql);
                // Rows are removed from last to first, so deleting one never shifts an index still
                // to be visited.
                grdPurc.AllowUserToAddRows = false;
                int count = grdPurc.Rows.Count;
                for (int i = count; i >= 1; i--)
                {
                    if (!grdPurc.Rows[i - 1].IsNewRow)
                    {
                        // Moving the current cell makes bindingSourceDet.Current the row to
                        // delete. The row is first removed through the service, then from the
                        // binding list.
                        grdPurc.CurrentCell = grdPurc[0, i - 1];
                        RcvdmstService.DeleteRcvdDet((RcvdDet)bindingSourceDet.Current);
                        bindingSourceDet.RemoveCurrent();
                    }
                }
                // Refreshes the currency manager once the old lines are gone, before new lines are
                // added.
                bindingSourceDet.CurrencyManager.Refresh();
                var intSrNo = 0;
                foreach (DataRow dr in dtTmp.Rows)
                {
                    // AddNew makes the new line Current, so each assignment below writes to it.
                    // SrNo runs 1, 2, 3… across all picked challans in query order.
                    bindingSourceDet.AddNew();
                    ((RcvdDet)bindingSourceDet.Current).ItemId = dr["ItemId"].ToInt32();
                    ((RcvdDet)bindingSourceDet.Current).SrNo = intSrNo + 1;
                    ((RcvdDet)bindingSourceDet.Current).PCase = dr["PCase"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Box = dr["Box"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Pcs = dr["Pcs"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).FCase = dr["FCase"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).FBox = dr["FBox"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).FPcs = dr["FPcs"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Rate = dr["Rate"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).RateApp = dr["RateApp"].Tostring().Trim();
                    ((RcvdDet)bindingSourceDet.Current).Remarks = dr["Remarks"].Tostring().Trim();

                    ((RcvdDet)bindingSourceDet.Current).Amt = dr["Amt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).DiscPer = dr["DiscPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).DiscAmt = dr["DiscAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Disc1Per = dr["Disc1Per"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Disc1Amt = dr["Disc1Amt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Disc2Per = dr["Disc2Per"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).Disc2Amt = dr["Disc2Amt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).VatPer = dr["VatPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).VatAmt = dr["VatAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).CessPer = dr["CessPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).CessAmt = dr["CessAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).SGstPer = dr["SGstPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).SGstAmt = dr["SGstAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).CGstPer = dr["CGstPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).CGstAmt = dr["CGstAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).IGstPer = dr["IGstPer"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).IGstAmt = dr["IGstAmt"].ToDouble();
                    ((RcvdDet)bindingSourceDet.Current).GstGAmt = dr["GstGAmt"].ToDouble();
                    // ItemSubGrpId, LotId and IssueDetId are assigned only when greater than 0. A
                    // 0 from isnull leaves the line's own value unchanged.
                    if (dr["ItemSubGrpId"].ToInt32() > 0)
                    {
                        ((RcvdDet)bindingSourceDet.Current).ItemSubGrpId = dr["ItemSubGrpId"].ToInt32();
                    }
                    if (dr["LotId"].ToInt32() > 0)
                    {
                        ((RcvdDet)bindingSourceDet.Current).LotId = dr["LotId"].ToInt32();
                    }
                    ((RcvdDet)bindingSourceDet.Current).GAmt = dr["gAmt"].ToDouble();
                    // IssueDetId ties the receipt line to its challan line. This is what takes
                    // that challan line out of the unreceived list on the next lookup.
                    if (dr["IssueDetId"].ToInt32() > 0)
                    {
                        ((RcvdDet)bindingSourceDet.Current).IssueDetId = dr["IssueDetId"].ToInt32();
                    }
                    intSrNo += 1;
                }

                // EndEdit commits the last added line before UpdateValues runs over the rebuilt
                // lines.
                grdPurc.Enabled = (bool)EnabledStatus;
                bindingSourceDet.EndEdit();
                UpdateValues();
                dtTmp.Dispose();
            }
            return functionReturnValue;
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Fills a serial number only when the box holds 0 or non-numeric text, so a number the
        /// user typed is never overwritten.
        /// </summary>
        private void txtSerialChr_Enter(object sender, EventArgs e)
        {
            // Skipped while the navigator's Save or Cancel button is checked, so no number is set
            // during those actions.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtSerialNo.Text.ToInt32() == 0)
            {
                // Numbers are kept per Entry and Code. When BookWise_InvNo is "Y" they are also
                // kept per book, using the selected book.
                string strFilter = " where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C")
                    + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                if (BookWise_InvNo == "Y")
                {
                    strFilter += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                int maxSerial = BaseClass.GetMaxNumber("RcvdMst", "SerialNo", strFilter);
                // Written both to the text box and to the bound RcvdMst, so the record has the
                // number even if binding has not pushed the text yet.
                txtSerialNo.Text = maxSerial.Tostring();
                RcvdMst objMst = (RcvdMst)bindingSource.Current;
                objMst.SerialNo = txtSerialNo.Text.ToInt32();
            }
        }

        /// <summary>
        /// Checks that the typed serial number is not already used, and cancels the focus change if
        /// it is.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            // Save and Cancel skip the check, so those actions are not blocked by this validation.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Runs only when the serial box itself has focus, not when validation is set off from
            // elsewhere.
            if (txtSerialNo.Focused)
            {
                int TxtSerNo = ((TextBox)sender).Text.ToInt32();            
                // A 0 or non-numeric entry is not checked.
                if (TxtSerNo > 0)
                {
                    // A clash needs the same Entry, Code, SerialNo and SerialChr. The current
                    // record's own RcvdId is excluded so that re-saving an edited receipt does not
                    // match itself.
                    string strFilter = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C")
                        + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C")
                        + " And isnull(SerialNo,0) = " + TxtSerNo
                        + " And isnull(SerialChr,'') = " +  BaseClass.v2c(txtSerialChr.Text.Tostring().Trim(), "C")
                        + " And isnull(RcvdId,0) <> " + ((RcvdMst)bindingSource.Current).RcvdId.ToInt32();
                    if (BookWise_InvNo == "Y")
                    {
                        strFilter += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                    }
                    var mRet = BaseClass.FindByPrimKey("RcvdMst", "SerialNo", TxtSerNo, GlobalVars.gCurDatabase, strFilter);
                    // A non-null result means another receipt has the number. Setting e.Cancel
                    // keeps focus in the box until the number changes.
                    if (mRet != null)
                    {
                        MessageBox.Show("This number alreay Exists", "Bluefield Traders : Alert box");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        #endregion Events

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then hands off to the
            // base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

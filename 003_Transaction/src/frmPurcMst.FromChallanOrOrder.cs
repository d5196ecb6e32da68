/*
 * Replaces a purchase invoice's detail lines with lines drawn from documents of the supplier
 * chosen in cboAccId that are dated on or before txtSerialDt. Both methods build a SQL query, hand
 * it to frmSelectionList, and act only when its Result holds at least one row. They then delete
 * every existing line through PurcmstService while removing it from bindingSourceDet, add one
 * PurcDet per source line with AddNew, and finish with EndEdit and UpdateValues. Header values go
 * to the PurcMst that is Current in bindingSource, and grdPurc stays disabled while the lines are
 * rebuilt.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.Services;
using Transaction.Models.PurcMst;
using Microsoft.EntityFrameworkCore;
using System.Data.SqlClient;
using Liabrary;


namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        /// <summary>
        /// Always returns true; its whole effect is on the header and detail binding sources. Lets
        /// the user pick whole challans, then replaces every detail line with all lines of the
        /// picked challans, copying quantities, rates and tax amounts as stored on the challan
        /// rather than recomputing them.
        /// </summary>
        private bool ListFromChallan()
        {
            bool chk = true;
            // The leading 0 keeps the IN list below from ever being empty. It also lets challan
            // lines that no invoice line points at qualify, because isnull turns their missing
            // link into 0.
            string strCnd = "0,";

            // Only when an existing invoice is being edited are its own linked challan lines
            // added. Challans already taken by this invoice then stay selectable, while challans
            // used by other invoices drop out.
            if ((nAddEditMode == (int)EnumAddEditMode.Edit) && (bindingSource.Current != null))
            {
                using (DataTable dt = new DataTable())
                {
                    string sql = "Select isnull(PurcDet.PurcChlnDetId,0) PurcChlnDetId from " + GlobalVars.gCurDatabase + ".dbo.PurcDet where isnull(PurcDet.PurcId,0) = " + ((PurcMst)bindingSource.Current).PurcId.ToInt32() + " group by isnull(PurcDet.PurcChlnDetId,0)";
                    BaseClass.FillTable(dt, sql);
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each id is followed by a comma; for example, linked ids 12 and 15 make
                        // "0,12,15," here.
                        strCnd += row["PurcChlnDetId"].ToInt32() + ",";
                    }
                }
            }

            // Drops the trailing comma, so "0," becomes "0" and "0,12,15," becomes "0,12,15".
            strCnd = strCnd.Substring(0, strCnd.Length - 1);

            // Returns one row per challan with summed quantities. ColChk is 1 when any of its
            // lines is linked to an invoice line, which after the IN filter can only be this
            // invoice, so those challans come up ticked. Challans whose Code is OPEN are excluded.
            string txtCmd = "Select case when  sum( case when isnull(PurcDet.PurcChlnDetId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, ltrim(convert(varchar(10),PurcChlnMst.ChlNo)) + ltrim(isnull(PurcChlnMst.ChlChr,'')) ChlNo,convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDate,isnull(AccMst.AccName,'') AccName, " +
                            "isnull(sum(PurcChlnDet.PCase),0) PCase,isnull(sum(PurcChlnDet.Box),0) Box, isnull(sum(PurcChlnDet.Pcs),0) Pcs, isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId" +
                            " From " + GlobalVars.gCurDatabase +
                            ".dbo.PurcChlnDet " +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcChlnDetId = PurcChlnDet.PurcChlnDetId" +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId" + 
                            " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcChlnDet.ItemId" +
                            " where isnull(PurcChlnMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() +
                            " And convert(date,PurcChlnMst.ChlDt,106) <= " + BaseClass.v2c(txtSerialDt.Text, "D") +
                            " And isnull(PurcDet.PurcChlnDetId,0) In ( " + strCnd + ") And isnull(PurcChlnMst.Code,'') Not In ( 'OPEN') " +
                            " group by isnull(PurcChlnMst.PurcChlnId,0) , ltrim(convert(varchar(10),PurcChlnMst.ChlNo)) + ltrim(isnull(PurcChlnMst.ChlChr,'')), convert(varchar(10),PurcChlnMst.ChlDt,3),isnull(AccMst.AccName,'')";

            // The dialog runs the query, and its Result is read afterwards as DataRowView rows. A
            // null or empty Result leaves the existing lines untouched.
            frmSelectionList frmSelectionList = new frmSelectionList(txtCmd, this.Name, "", cboFromOrdChl.Name);
            frmSelectionList.ShowDialog();
            if (frmSelectionList.Result != null)
            {
                if (frmSelectionList.Result.Count > 0)
                {
                    // The grid's enabled state is remembered so it can be restored after the rows
                    // are rebuilt.
                    bool allowAddnew = grdPurc.Enabled;
                    grdPurc.Enabled = false;

                    string challan = "";
                    foreach (DataRowView row in frmSelectionList.Result)
                    {
                        // Builds a comma list of the picked challan ids; for example, picks 7 and
                        // 9 give "7,9," and then "7,9" after the trim below.
                        challan += row["PurcChlnId"].ToInt32() + ",";
                    }
                    if (challan.Trim() != "")
                    {
                        challan = challan.Substring(0, challan.Length - 1);
                    }

                    DataTable dt = new DataTable();

                    // Fetches every detail line of the picked challans, not just the summary shown
                    // in the list. Here ChlNo is the bare number, without the ChlChr suffix that
                    // the selection list shows.
                    string sqlCommand = "Select isnull(PurcChlnMst.ChlNo,0) ChlNo,convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDate,isnull(AccMst.AccName,'') AccName, isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId,  isnull(ItemMst.ItemName,'') ItemName," +
                           "isnull(PurcChlnDet.PCase,0) PCase, isnull(PurcChlnMst.VehicleId,0) VehicleId,isnull(PurcChlnMst.DriverId,0) DriverId, " +
                           "isnull(PurcChlnDet.Box,0) Box, isnull(PurcChlnDet.Pcs,0) Pcs,isnull(PurcChlnDet.FCase,0) FCase, isnull(PurcChlnDet.FBox,0) FBox, isnull(PurcChlnDet.FPcs,0) FPcs,isnull(PurcChlnDet.Rate,0) Rate, isnull(PurcChlnDet.PackPer,0) PackPer,isnull(PurcChlnDet.Remarks,'') Remarks,isnull(PurcChlnDet.RatePerUnit,0) RatePerUnit, isnull(PurcChlnDet.RateApp,'') RateApp,isnull(PurcChlnDet.Amt,0) Amt,isnull(PurcChlnDet.DiscPer,0) DiscPer, " +
                           "isnull(PurcChlnDet.DiscAmt,0) DiscAmt,isnull(PurcChlnDet.Disc1Per,0) Disc1Per,isnull(PurcChlnDet.Disc1Amt,0) Disc1Amt, isnull(PurcChlnDet.Disc2Per,0) Disc2Per,isnull(PurcChlnDet.Disc2Amt,0) Disc2Amt, isnull(PurcChlnDet.VatPer,0) VatPer,isnull(PurcChlnDet.VatAmt,0) VatAmt, " +
                           "isnull(PurcChlnDet.GstGAmt,0) GstGAmt, isnull(PurcChlnDet.CessPer,0) CessPer, isnull(PurcChlnDet.SGstPer,0) SGstPer,isnull(PurcChlnDet.SGstAmt,0) SGstAmt,isnull(PurcChlnDet.CGstPer,0) CGstPer, " +
                           "isnull(PurcChlnDet.CGstAmt,0) CGstAmt,isnull(PurcChlnDet.IGstPer,0) IGstPer,isnull(PurcChlnDet.IGstAmt,0) IGstAmt, isnull(PurcChlnDet.CessAmt,0) CessAmt,isnull(PurcChlnDet.gAmt,0) GAmt,isnull(PurcChlnDet.ItemId,0) ItemId, isnull(PurcChlnDet.ItemSubGrpId,0) ItemSubGrpId,isnull(PurcChlnDet.LotId,0) LotId, " +
                           "isnull(PurcChlnDet.ExpDt,'') ExpDt,isnull(PurcChlnDet.SaleRate,0) SaleRate,isnull(PurcChlnDet.Mrp,0) Mrp, isnull(PurcChlnDet.PurcChlnDetId,0) PurcChlnDetId " +

                           "From " + @GlobalVars.gCurDatabase + ".dbo.PurcChlnDet left join " + @GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId left join " + @GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId left join " + @GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcChlnDet.ItemId where isnull(PurcChlnMst.PurcChlnId,0) in (" + challan + ")";

                    BaseClass.FillTable(dt, sqlCommand);

                    // Turning off the new-row placeholder lets the loop below treat every grid row
                    // as a bound PurcDet.
                    grdPurc.AllowUserToAddRows = false;

                    int grdPurcrows = grdPurc.Rows.Count;

                    // Walks from the last row to the first so that removing a row does not shift
                    // the index of rows still to be visited; for example, three rows are removed
                    // at indices 2, 1 and 0.
                    for (int i = grdPurcrows; i >= 1; i--)
                    {
                        if (!grdPurc.Rows[i - 1].IsNewRow)
                        {
                            // Setting the current cell moves bindingSourceDet's Current to that
                            // row, and Current is what the delete and RemoveCurrent act on.
                            grdPurc.CurrentCell = grdPurc[0, i - 1];
                            PurcmstService.DeletePurcDet((PurcDet)bindingSourceDet.Current);
                            bindingSourceDet.RemoveCurrent();
                        }
                    }
                    // Refresh makes the bound grid repopulate from the emptied list before new
                    // lines are added.
                    bindingSourceDet.CurrencyManager.Refresh();

                    int r = 0;

                    foreach (DataRow rw in dt.Rows)
                    {
                        // Vehicle and driver are taken only from the first fetched line, and only
                        // when positive, so a zero keeps the header's existing value.
                        if (r == 0)
                        {
                            if (rw["VehicleId"].ToInt32() > 0)
                            {
                                ((PurcMst)bindingSource.Current).VehicleId = rw["VehicleId"].ToInt32();
                            }
                            if (rw["DriverId"].ToInt32() > 0)
                            {
                                ((PurcMst)bindingSource.Current).DriverId = rw["DriverId"].ToInt32();
                            }
                        }

                        // AddNew appends a PurcDet and makes it Current, so every following
                        // assignment targets that new line.
                        bindingSourceDet.AddNew();
                        ((PurcDet)bindingSourceDet.Current).ItemId = rw["ItemId"].ToInt32();
                        ((PurcDet)bindingSourceDet.Current).SrNo = r + 1;

                        ((PurcDet)bindingSourceDet.Current).PCase = rw["PCase"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Box = rw["Box"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Pcs = rw["Pcs"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).FCase = rw["FCase"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).FBox = rw["FBox"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).FPcs = rw["FPcs"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Rate = rw["Rate"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).RateApp = rw["RateApp"].ToString().Trim();
                        ((PurcDet)bindingSourceDet.Current).PackPer = rw["PackPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).RatePerUnit = rw["RatePerUnit"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Remarks = rw["Remarks"].ToString().Trim();
                        ((PurcDet)bindingSourceDet.Current).Amt = rw["Amt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).DiscPer = rw["DiscPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).DiscAmt = rw["DiscAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Disc1Per = rw["Disc1Per"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Disc1Amt = rw["Disc1Amt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Disc2Per = rw["Disc2Per"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Disc2Amt = rw["Disc2Amt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).VatPer = rw["VatPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).VatAmt = rw["VatAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).CessPer = rw["CessPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).CessAmt = rw["CessAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).SGstPer = rw["SGstPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).SGstAmt = rw["SGstAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).CGstPer = rw["CGstPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).CGstAmt = rw["CGstAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).IGstPer = rw["IGstPer"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).IGstAmt = rw["IGstAmt"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).GstGAmt = rw["GstGAmt"].ToDouble();
                        // Sub-group and lot ids are set only when positive; otherwise the new line
                        // keeps its default.
                        if (rw["ItemSubGrpId"].ToInt32() > 0)
                        {
                            ((PurcDet)bindingSourceDet.Current).ItemSubGrpId = rw["ItemSubGrpId"].ToInt32();
                        }
                        if (rw["LotId"].ToInt32() > 0)
                        {
                            ((PurcDet)bindingSourceDet.Current).LotId = rw["LotId"].ToInt32();
                        }
                        ((PurcDet)bindingSourceDet.Current).ExpDt = rw["ExpDt"].Tostring();
                        ((PurcDet)bindingSourceDet.Current).SaleRate = rw["SaleRate"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Mrp = rw["Mrp"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).GAmt = rw["gAmt"].ToDouble();

                        // Writes the challan number into grid row r. This relies on the grid
                        // having been emptied, so that the r-th added line sits at row index r.
                        grdPurc[ColOrdChl.Name, r].Value = rw["ChlNo"].Tostring();

                        // The selection query above uses this challan-line link to decide which
                        // challan lines are still free for other invoices.
                        if (rw["PurcChlnDetId"].ToInt32() > 0)
                        {
                            ((PurcDet)bindingSourceDet.Current).PurcChlnDetId = rw["PurcChlnDetId"].ToInt32();
                        }
                        r = r + 1;
                    }

                    grdPurc.Enabled = allowAddnew;
                    // Commits the last added line before UpdateValues runs.
                    bindingSourceDet.EndEdit();
                    UpdateValues();
                    dt.Dispose();
                }
            }
            frmSelectionList.Dispose();
            return chk;
        }

        /// <summary>
        /// Always returns true. Lets the user pick individual purchase-order lines that still have
        /// an uninvoiced balance, then replaces every detail line with those balances and works out
        /// each line's amount from its rate and quantity.
        /// </summary>
        private bool ListFromOrder()
        {
            bool chk = true;

            // Each balance is the ordered quantity minus the sum already invoiced against the
            // order line; for example, 10 Pcs ordered and invoices of 4 and 3 give BalPcs 3. Order
            // lines referenced by any challan line are excluded. Because only lines with no
            // challan match survive, the left join to PurcChlnDet adds no duplicate rows to the
            // sums. HAVING keeps lines where any of the three balances is above zero, and ColChk 0
            // means nothing comes pre-ticked.
            string sqlCommand = "Select 0 ColChk, isnull(PurcOrdMst.OrdNo,0) OrdNo,convert(varchar(10),PurcOrdMst.OrdDt,3) OrdDate, isnull(PurcOrdMst.PtyRefNo,'') PtyRefNo, isnull(ItemMst.ItemName,'') ItemName, round(isnull(PurcOrdDet.PCase,0) - isnull(Sum(PurcDet.PCase),0),0) BalPCase, round( isnull(PurcOrdDet.Box,0) - isnull(Sum(PurcDet.Box),0),0) BalBox, round( isnull(PurcOrdDet.Pcs,0) - isnull(sum(PurcDet.Pcs),0),3) BalPcs, isnull(PurcOrdDet.Rate,0) Rate,isnull(PurcOrdDet.RateApp,'') RateApp, isnull(PurcOrdDet.ItemId,0) ItemId, isnull(PurcOrdDet.PurcOrdDetId,0) PurcOrdDetId " +
                                              "From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet " +
                                              "left join " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst on PurcOrdMst.PurcOrdId = PurcOrdDet.PurcOrdId " +
                                              "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcOrdDetId = PurcOrdDet.PurcOrdDetId " +
                                              (((nAddEditMode == (int)EnumAddEditMode.Edit) && (bindingSource.Current != null)) ? "And isnull(PurcDet.PurcId,0) <> " + ((PurcMst)bindingSource.Current).PurcId.ToInt32() + " " : "") +
                                              "left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcOrdDetId = PurcOrdDet.PurcOrdDetId " +
                                              "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcOrdDet.ItemId " +
                                              "where isnull(PurcOrdMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And isnull(PurcChlnDet.PurcOrdDetId,0) = 0 " +
                                              "And convert(date,PurcOrdMst.OrdDt,106) <= " + BaseClass.v2c(txtSerialDt.Text, "D") +
                                              " group by isnull(PurcOrdMst.OrdNo,0),convert(varchar(10),PurcOrdMst.OrdDt,3),isnull(ItemMst.ItemName,''), isnull(PurcOrdMst.PtyRefNo,''), isnull(PurcOrdDet.Rate,0),isnull(PurcOrdDet.RateApp,''),isnull(PurcOrdDet.ItemId,0), isnull(PurcOrdDet.PCase,0),isnull(PurcOrdDet.Box,0),isnull(PurcOrdDet.Pcs,0), isnull(PurcOrdDet.PurcOrdDetId,0) " +
                                              "having ( round( isnull(PurcOrdDet.Pcs,0) - isnull(sum(PurcDet.Pcs),0),3) > 0  or round( isnull(PurcOrdDet.PCase,0) - isnull(sum(PurcDet.PCase),0),3) > 0  or round( isnull(PurcOrdDet.Box,0) - isnull(sum(PurcDet.Box),0),3) > 0 ) ";

            // Unlike the challan list, Code is passed as the third argument here.
            frmSelectionList frmSelectionList = new frmSelectionList(sqlCommand, this.Name, Code, cboFromOrdChl.Name);
            frmSelectionList.ShowDialog();

            if (frmSelectionList.Result != null)
            {
                if (frmSelectionList.Result.Count > 0)
                {
                    // Uses the same backward clear-down as the challan path. The placeholder row
                    // is turned off, and each bound line is deleted through PurcmstService and
                    // removed from bindingSourceDet.
                    grdPurc.AllowUserToAddRows = false;
                    int grdPurcrows = grdPurc.Rows.Count;

                    for (int i = grdPurcrows; i >= 1; i--)
                    {
                        if (!grdPurc.Rows[i - 1].IsNewRow)
                        {
                            grdPurc.CurrentCell = grdPurc[0, i - 1];
                            PurcmstService.DeletePurcDet((PurcDet)bindingSourceDet.Current);
                            bindingSourceDet.RemoveCurrent();
                        }
                    }
                    bindingSourceDet.CurrencyManager.Refresh();

                    int r = 0;
                    // Here the grid is disabled only after the old lines are gone, and it stays
                    // disabled while the new lines are added.
                    bool allowAddnew = grdPurc.Enabled;
                    grdPurc.Enabled = false;

                    // Only the first picked row's order number goes to the header, even when lines
                    // from several orders are picked.
                    if (frmSelectionList.Result.Count > 0)
                        if ((PurcMst)bindingSource.Current != null)
                            ((PurcMst)bindingSource.Current).OrdNo = frmSelectionList.Result[0]["OrdNo"].ToInt32();

                     foreach (DataRowView row in frmSelectionList.Result)
                    {

                        bindingSourceDet.AddNew();

                        // Item and order-line ids are set only when positive. cboGridItemUpdate is
                        // called with the item id for each line that has one.
                        if (row["ItemId"].ToInt32() > 0)
                        {
                            ((PurcDet)bindingSourceDet.Current).ItemId = row["ItemId"].ToInt32();
                            cboGridItemUpdate(row["ItemId"].ToInt32());
                        }

                        if (row["PurcOrdDetId"].ToInt32() > 0)
                        {
                            ((PurcDet)bindingSourceDet.Current).PurcOrdDetId = row["PurcOrdDetId"].ToInt32();
                        }

                        ((PurcDet)bindingSourceDet.Current).SrNo = ++r;

     
                        ((PurcDet)bindingSourceDet.Current).PCase = row["BalPCase"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Box = row["BalBox"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Pcs = row["BalPcs"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).Rate = row["Rate"].ToDouble();
                        ((PurcDet)bindingSourceDet.Current).RateApp = row["RateApp"].Tostring().Trim();

                        // The amount stays 0 when RateApp matches none of the three column
                        // headers.
                        double amt = 0;

                        // RateApp is trimmed and compared, ignoring case, with the header text of
                        // the case, box and piece columns. The match decides which balance the
                        // rate applies to.
                        if (row["RateApp"].Tostring().Trim().ToUpper() == colPCase.HeaderText.Trim().ToUpper())
                        {
                            // Rounds to a whole number with halves going away from zero; for
                            // example, BalBox 3 at rate 12.5 gives 37.5 and then 38.
                            amt = Math.Round(row["BalPCase"].ToDouble() * ((PurcDet)bindingSourceDet.Current).Rate.ToDouble(), 0, MidpointRounding.AwayFromZero);
                        }
                        else if (row["RateApp"].Tostring().Trim().ToUpper() == ColBox.HeaderText.Trim().ToUpper())
                        {
                            amt = Math.Round(row["BalBox"].ToDouble() * ((PurcDet)bindingSourceDet.Current).Rate.ToDouble(), 0, MidpointRounding.AwayFromZero);
                        }
                        else if (row["RateApp"].Tostring().Trim().ToUpper() == ColPcs.HeaderText.Trim().ToUpper())
                        {
                            amt = Math.Round(row["BalPcs"].ToDouble() * ((PurcDet)bindingSourceDet.Current).Rate.ToDouble(), 0, MidpointRounding.AwayFromZero);
                        }

                        ((PurcDet)bindingSourceDet.Current).Amt = amt;

                        ((PurcDet)bindingSourceDet.Current).GAmt = amt;

                        // The grid's cell-validated handler runs once per added line with a null
                        // sender and null event args, so that handler has to accept nulls.
                        grdPurc_CellValidated(null, null);
                    }

                    grdPurc.Enabled = allowAddnew;
                    // Unlike the challan path, this path switches the new-row placeholder back on.
                    grdPurc.AllowUserToAddRows = true;
                    // Commits the last added line before UpdateValues recalculates from the
                    // rebuilt list.
                    bindingSourceDet.EndEdit();
                    UpdateValues();
                }
            }
            frmSelectionList.Dispose();
            return chk;
        }
    }
}

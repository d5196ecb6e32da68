/*
 * Fills the sales invoice detail grid from the selected customer's delivery challans or open sales
 * order lines, which the user picks in a modal frmSelectionList. Both methods build a SQL query
 * against gCurDatabase, filtered by the account in cboAccId and the date in txtInvDt, and show its
 * rows in the pick list. When the user picks at least one row, each method deletes every existing
 * detail line through SalemstService.DeleteSaleDet and then adds new SaleDet records through
 * bindingSourceDet. The challan path copies grouped, summed amounts and taxes and also writes
 * agent, transport, book and the joined challan numbers onto the current SaleMst. The order path
 * copies only the remaining balance quantities and rates and works out each line's amount itself;
 * both disable grdPurc while filling and finish with UpdateValues.
 */
using System.Data;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Lets the user pick delivery challans of the selected account dated on or before the
        /// invoice date. It replaces all detail lines with the challans' items, grouped by challan,
        /// item and rate, and copies agent, transport, book and challan numbers to the invoice
        /// header. It returns true whether or not anything was picked.
        /// </summary>
        private bool ListFromChallanSumm()
        {
            // Comma-separated challan ids for the In clause of the pick query. It always starts
            // with 0, so challans that no invoice line references yet are offered: the left join
            // to SaleDet gives null for them, which isnull turns into 0.
            string cChlId = "0,";
            bool ret = true;
            string cmdstr;

            // When nAddEditMode is 2 and an invoice is current, challans already linked to this
            // invoice's lines join the list so they stay pickable. For example, if lines of SaleId
            // 40 came from challans 12 and 15, the list becomes "0,12,15,".
            if (this.nAddEditMode == 2 && this.bindingSource.Current != null)
            {
                using (DataTable objChl = new System.Data.DataTable())
                {
                    // Grouping by challan id returns each linked challan once. Lines that came
                    // from no challan give 0, which only repeats the leading 0.
                    string cmdChl = "Select isnull(SaleDet.SaleChlnId,0) SaleChlnId from "
                        + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDet.SaleId,0) = "
                        + ((Models.SaleMst.SaleMst)this.bindingSource.Current).SaleId.ToInt32().ToString()
                        + " group by isnull(SaleDet.SaleChlnId,0)";
                    Liabrary.BaseClass.FillTable(objChl, cmdChl);
                    foreach (System.Data.DataRow r in objChl.Rows)
                    {
                        cChlId += r["SaleChlnId"].ToInt32().ToString() + ",";
                    }
                }
            }
            // Drops the trailing comma, so "0," becomes "0" and "0,12,15," becomes "0,12,15".
            cChlId = cChlId.Substring(0, cChlId.Length - 1);

            ret = true;
            // ColChk is 1 for a challan that some invoice line already references; under the In
            // filter that means a challan already on this invoice, and it is 0 for unbilled
            // challans. Quantities are summed per challan for display, and AgentId, TransportId
            // and BookId come along so they can be copied to the header.
            cmdstr = " Select case when  sum( case when isnull(SaleDet.SaleChlnId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, "
                + " isnull(SaleChlnMst.ChlNo,0) ChlNo,"
                + " isnull(SaleChlnMst.ChlChr,'') ChlChr,"
                + " convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate,"
                + " isnull(AccMst.AccName,'') AccName, "
                + " isnull(sum(SaleChlnDet.PCase),0) PCase,"
                + " isnull(sum(SaleChlnDet.Box),0) Box, "
                + " isnull(sum(SaleChlnDet.Pcs),0) Pcs, "
                + " isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId,"
                + " isnull(SaleChlnMst.AgentId,0) AgentId, "
                + " isnull(SaleChlnMst.TransportId,0) TransportId,"
                + " isnull(SaleChlnMst.BookId,0) BookId "
                + " From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnDet "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.SaleDet on SaleDet.SaleChlnId = SaleChlnMst.SaleChlnId "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId where isnull(SaleChlnMst.AccId,0) = "
                + ((ListControl)this.cboAccId).SelectedValue.ToInt32().ToString()
                + " And convert(date,SaleChlnMst.ChlDt,106) <= " + Liabrary.BaseClass.v2c(((Control)this.txtInvDt).Text.Tostring(), "D")
                + " And isnull(SaleDet.SaleChlnId,0) In ( "
                + cChlId
                + ") group by isnull(SaleChlnMst.SaleChlnId,0),isnull(SaleChlnMst.ChlNo,0),isnull(SaleChlnMst.ChlChr,''), convert(varchar(10),SaleChlnMst.ChlDt,3),isnull(AccMst.AccName,''), isnull(SaleChlnMst.AgentId,0),isnull(SaleChlnMst.TransportId,0),isnull(SaleChlnMst.BookId,0)";

            // Result holds the chosen rows as DataRowView. A null or empty Result leaves the grid
            // and the header untouched.
            frmSelectionList objCSL = new Liabrary.frmSelectionList(cmdstr, this.Name, this.Code, ((Control)this.cboFromOrdChl).Name, null, '\0', new System.Drawing.Point(), null, null, null, "", null, true);
            objCSL.ShowDialog();
            if (objCSL.Result != null && objCSL.Result.Count > 0)
            {
                ((Control)this.txtChlNo).Enabled = ((Control)this.txtChlNo).TabStop = false;
                // Agent, transport and book come from the first picked challan only, and a zero
                // value never overwrites what the header already holds.
                if (objCSL.Result[0]["AgentId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)this.bindingSource.Current).AgentId = objCSL.Result[0]["AgentId"].ToInt32();
                }
                if (objCSL.Result[0]["TransportId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)this.bindingSource.Current).TransportId = objCSL.Result[0]["TransportId"].ToInt32();
                }
                if (objCSL.Result[0]["BookId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)this.bindingSource.Current).BookId = objCSL.Result[0]["BookId"].ToInt32();
                }

                DataTable objSelect = new DataTable();
                // fSaleChlId collects the picked challan ids for the detail query, and fChlINo
                // collects number/suffix pairs for the header; for example, challans 101 A and 102
                // A give "101/A,102/A".
                string fSaleChlId = "";
                string fChlINo = "";

                // A comma is added before every entry except the first, so neither list ends with
                // a separator.
                foreach (DataRowView r in objCSL.Result)
                {
                    if (fSaleChlId != "") { fSaleChlId += ","; }
                    fSaleChlId += r["SaleChlnId"].ToInt32().ToString();

                    if (fChlINo != "") { fChlINo += ","; }
                    fChlINo += r["ChlNo"].Tostring().Trim() + "/"
                        + r["ChlChr"].Tostring().Trim();
                }

                // Returns one row per challan, item, rate, master rate, rate basis and rate per
                // unit, with quantities and amounts summed and percentages averaged. Two lines of
                // the same item at the same rate on one challan therefore become one invoice line,
                // so 5 and 3 pieces give 8. Rows come ordered by ItemId.
                cmdstr = " Select isnull(SaleChlnDet.SaleChlnId,0) SaleChlnId, "
                    + " isnull(SaleChlnMst.ChlNo,0) ChlNo, "
                    + " isnull(SaleChlnMst.ChlChr,'') ChlChr,  "
                    + " isnull(SaleChlnDet.ItemId,0) ItemId, "
                    + " isnull(SaleChlnDet.Rate,0) Rate,"
                    + " isnull(SaleChlnDet.MstRate,0) MstRate,"
                    + " isnull(SaleChlnDet.RateApp,'') RateApp,"
                    + " isnull(SaleChlnDet.RatePerUnit,'') RatePerUnit, "
                    + " isnull(sum(SaleChlnDet.PCase),0) PCase,"
                    + " isnull(sum(SaleChlnDet.Box),0) Box,"
                    + " isnull(sum(SaleChlnDet.Pcs),0) Pcs,"
                    + " isnull(Avg(SaleChlnDet.PackPer),0) Packper, "
                    + " isnull(sum(SaleChlnDet.FCase),0) FCase,"
                    + " isnull(sum(SaleChlnDet.FBox),0) FBox,"
                    + " isnull(sum(SaleChlnDet.FPcs),0) FPcs, "
                    + " isnull(Sum(SaleChlnDet.Amt),0) Amt,"
                    + " isnull(Sum(SaleChlnDet.VatGAmt),0) VatGAmt, "
                    + " isnull(Avg(SaleChlnDet.DiscPer),0) DiscPer,"
                    + " isnull(sum(SaleChlnDet.DiscAmt),0) DiscAmt,"
                    + " isnull(Avg(SaleChlnDet.Disc1Per),0) Disc1Per, "
                    + " isnull(sum(SaleChlnDet.Disc1Amt),0) Disc1Amt,"
                    + " isnull(Avg(SaleChlnDet.Disc2Per),0) Disc2Per,"
                    + " isnull(sum(SaleChlnDet.Disc2Amt),0) Disc2Amt, "
                    + " isnull(avg(SaleChlnDet.VatPer),0) VatPer,"
                    + " isnull(sum(SaleChlnDet.VatAmt),0) VatAmt,"
                    + " isnull(avg(SaleChlnDet.CessPer),0) CessPer, "
                    + " isnull(sum(SaleChlnDet.CessAmt),0) CessAmt, "
                    + " isnull(sum(SaleChlnDet.PTR),0) PTR,"
                    + " isnull(sum(SaleChlnDet.PTS),0) PTS, "
                    + " isnull(avg(SaleChlnDet.SGstPer),0) SGstPer,"
                    + " isnull(sum(SaleChlnDet.SGstAmt),0) SGstAmt, "
                    + " isnull(avg(SaleChlnDet.CGstPer),0) CGstPer,"
                    + " isnull(sum(SaleChlnDet.CGstAmt),0) CGstAmt, "
                    + " isnull(avg(SaleChlnDet.IGstPer),0) IGstPer,"
                    + " isnull(sum(SaleChlnDet.IGstAmt),0) IGstAmt, "
                    + " isnull(sum(SaleChlnDet.GAmt),0) GAmt,"
                    + " isnull(sum(SaleChlnDet.VatGAmt),0) VatGAmt,isnull(sum(SaleChlnDet.GstGAmt),0) GstGAmt From "
                    + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleChlnDet "
                    + " Left Join " + Liabrary.GlobalVars.gCurDatabase
                    + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId "
                    + " where isnull(SaleChlnDet.SaleChlnId,0) in ( " + fSaleChlId + " ) "
                    + " group by isnull(SaleChlnDet.SaleChlnId,0), isnull(SaleChlnMst.ChlNo,0), isnull(SaleChlnMst.ChlChr,''), "
                    + " isnull(SaleChlnDet.ItemId,0),isnull(SaleChlnDet.Rate,0),isnull(SaleChlnDet.MstRate,0),isnull(SaleChlnDet.RateApp,''),isnull(SaleChlnDet.RatePerUnit,'') order by isnull(SaleChlnDet.ItemId,0)";

                Liabrary.BaseClass.FillTable(objSelect, cmdstr);
                // Turning off the grid's new-row placeholder and locking the item column keeps
                // each copied line on its challan item.
                this.grdPurc.AllowUserToAddRows = false;
                this.ColItemId.ReadOnly = true;

                // Existing lines are removed from the last row to the first, so each removal
                // leaves the indexes of the rows still to visit unchanged. Setting CurrentCell
                // moves bindingSourceDet.Current to that row, and both DeleteSaleDet and
                // RemoveCurrent act on it.
                int nRow = this.grdPurc.Rows.Count;
                for (int i = nRow; i >= 1; i--)
                {
                    if (!this.grdPurc.Rows[i - 1].IsNewRow)
                    {
                        this.grdPurc.CurrentCell = this.grdPurc[0, i - 1];
                        this.SalemstService.DeleteSaleDet((Models.SaleMst.SaleDet)this.bindingSourceDet.Current);
                        this.bindingSourceDet.RemoveCurrent();
                    }
                }
                // Refresh resyncs the grid with the emptied list before any new line is added.
                this.bindingSourceDet.CurrencyManager.Refresh();

                int n = 0;
                // The grid stays disabled while lines are added, and its earlier Enabled state is
                // put back afterwards.
                bool v = ((Control)this.grdPurc).Enabled;
                ((Control)this.grdPurc).Enabled = false;
                foreach (DataRow r in objSelect.Rows)
                {
                    this.bindingSourceDet.AddNew();

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SrNo = (n + 1).ToInt32();

                    // ItemId is set only when positive; otherwise the new record keeps its
                    // default.
                    if (r["ItemId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).ItemId = r["ItemId"].ToInt32();
                    }
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PCase = r["PCase"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PackPer = r["PackPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Box = r["Box"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Pcs = r["Pcs"].ToDouble();

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).FCase = r["FCase"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).FBox = r["FBox"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).FPcs = r["FPcs"].ToDouble();

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Rate = r["Rate"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).MstRate = r["MstRate"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).RatePerUnit = r["RatePerUnit"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).RateApp = r["RateApp"].Tostring().Trim();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Amt = r["Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).DiscPer = r["DiscPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).DiscAmt = r["DiscAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Disc1Per = r["Disc1Per"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Disc1Amt = r["Disc1Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Disc2Per = r["Disc2Per"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Disc2Amt = r["Disc2Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).VatPer = r["VatPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).VatAmt = r["VatAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).CessPer = r["CessPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).CessAmt = r["CessAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).GAmt = r["GAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).VatGAmt = r["VatGAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SGstPer = r["SGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SGstAmt = r["SGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).CGstPer = r["CGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).CGstAmt = r["CGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).IGstPer = r["IGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).IGstAmt = r["IGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).GstGAmt = r["GstGAmt"].ToDouble();

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PTR = r["PTR"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PTS = r["PTS"].ToDouble(); 

                    // SaleChlnId links the line back to its challan, and the lookup at the top of
                    // this method finds it when this invoice is reopened with nAddEditMode 2.
                    if (r["SaleChlnId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SaleChlnId = r["SaleChlnId"].ToInt32();
                    }
                    n += 1;
                }
                ((Control)this.grdPurc).Enabled = v;
                // When the trimmed challan number text is longer than 50 characters, only its
                // first 48 are kept; text of 60 characters becomes 48.
                if (fChlINo.Trim().Length > 50)
                {
                    fChlINo = fChlINo.Substring(0, 48);
                }
                ((Models.SaleMst.SaleMst)this.bindingSource.Current).ChlNo = fChlINo;
                ((Control)this.grdPurc).Enabled = v;
                // With more than one row, the current cell moves to the Rate column of the first
                // line.
                if (((DataGridView)this.grdPurc).Rows.Count > 1)
                {
                    ((DataGridView)this.grdPurc).CurrentCell = ((DataGridView)this.grdPurc)[this.ColRate.Name, 0];
                }
                // Header values and footer totals are recalculated only after every line is in
                // place, so they cover the whole new set.
                this.UpdateValues();
                this.CallFooterTotal();
                objSelect.Dispose();
            }
            objCSL.Dispose();
            return ret;
        }

        /// <summary>
        /// Lets the user pick open sales order lines of the selected account and replaces all
        /// detail lines with one line per pick, using the quantity still to be invoiced. It returns
        /// true whether or not anything was picked.
        /// </summary>
        private bool ListFromOrder()
        {
            bool ret = true;

            // An order line is offered when no challan line references it, its Status is not 'C',
            // its order is dated on or before the invoice date, and at least one balance is
            // positive. Each balance is the ordered quantity minus the sum already on invoice
            // lines, with PCase and Box rounded to whole numbers and Pcs to three decimals; 10
            // cases ordered and 4 invoiced leave BalPCase 6. Rows come ordered by order, then by
            // serial number.
            string cmdstr = "Select 0 ColChk, isnull(SaleOrdMst.OrdNo,0) OrdNo,"
                + " isnull(SaleOrdMst.OrdChr,'') OrdChr,"
                + " convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDate,"
                + " isnull(ItemMst.ItemName,'') ItemName,"
                + " isnull(LotMst.LotNo,'') LotNo,"
                + " convert(varchar(10),SaleOrdDet.DispDate,3) DispDate,"
                + " round(isnull(SaleOrdDet.PCase,0) - isnull(Sum(SaleDet.PCase),0),0) BalPCase,"
                + " round( isnull(SaleOrdDet.Box,0) - isnull(Sum(SaleDet.Box),0),0) BalBox,"
                + " round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleDet.Pcs),0),3) BalPcs,"
                + " isnull(SaleOrdDet.Mrp,0) Mrp, "
                + " isnull(SaleOrdDet.Rate,0) Rate,"
                + "isnull(SaleOrdDet.NetPcs,0) NetPcs, "
                + " isnull(SaleOrdDet.MstRate,0) MstRate,"
                + " isnull(SaleOrdDet.RateApp,'') RateApp, "
                + " isnull(SaleOrdDet.SGstPer,0) SGstPer,"
                + "isnull(SaleOrdDet.CGstPer,0) CGstPer,"
                + "isnull(SaleOrdDet.IGstPer,0) IGstPer, "
                + " isnull(SaleOrdDet.PackPer,0) PackPer,"
                + "isnull(SaleOrdDet.Remarks,'') Remarks,"
                + "isnull(SaleOrdDet.RatePerUnit,0) RatePerUnit, "
                + " isnull(SaleOrdDet.ItemId,0) ItemId,"
                + "isnull(SaleOrdDet.LotId,0) LotId,"
                + "isnull(SaleOrdDet.SaleOrdDetId,0) SaleOrdDetId,"
                + "isnull(SaleOrdDet.SaleOrdId, 0) SaleOrdId, "
                + " isnull(SaleOrdDet.SrNo, 0) SrNo From "
                + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleOrdDet "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.SaleDet on SaleDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                + ((this.nAddEditMode == 2 && this.bindingSource.Current != null) ? " and isnull(SaleDet.SaleId,0) <> " + ((Models.SaleMst.SaleMst)this.bindingSource.Current).SaleId.ToInt32().ToString() + " " : "")
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.SaleChlnDet on SaleChlnDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.LotMst on LotMst.LotId = SaleOrdDet.LotId "
                + " left join " + Liabrary.GlobalVars.gCurDatabase
                + ".dbo.ItemMst on ItemMst.ItemId = SaleOrdDet.ItemId where isnull(SaleOrdMst.AccId,0) = "
                + ((ListControl)this.cboAccId).SelectedValue.ToInt32().ToString()
                + " And isnull(SaleChlnDet.SaleOrdDetId,0) = 0 And isnull(SaleOrdDet.Status,'') <> 'C' "
                + " And convert(date,SaleOrdMst.OrdDt,106) <= " + Liabrary.BaseClass.v2c(((Control)this.txtInvDt).Text.Tostring(), "D")
                + " group by isnull(SaleOrdMst.OrdNo,0),isnull(SaleOrdMst.OrdChr,''), "
                + " convert(varchar(10),SaleOrdMst.OrdDt,3),"
                + "convert(varchar(10),SaleOrdDet.DispDate,3), "
                + "isnull(ItemMst.ItemName,''),isnull(LotMst.LotNo,''), "
                + "isnull(SaleOrdDet.Mrp,0),isnull(SaleOrdDet.Rate,0),"
                + "isnull(SaleOrdDet.NetPcs,0),isnull(SaleOrdDet.MstRate,0),"
                + "isnull(SaleOrdDet.RateApp,''),isnull(SaleOrdDet.ItemId,0),"
                + "isnull(SaleOrdDet.LotId,0), "
                + " isnull(SaleOrdDet.PCase,0),isnull(SaleOrdDet.Box,0),isnull(SaleOrdDet.Pcs,0), "
                + "isnull(SaleOrdDet.PackPer,0),isnull(SaleOrdDet.Remarks,''),"
                + "isnull(SaleOrdDet.RatePerUnit,0), "
                + "isnull(SaleOrdDet.SGstPer,0),isnull(SaleOrdDet.CGstPer,0),isnull(SaleOrdDet.IGstPer,0), "
                + "isnull(SaleOrdDet.SaleOrdDetId,0),isnull(SaleOrdDet.SaleOrdId, 0), "
                + "isnull(SaleOrdDet.SrNo, 0) "
                + " having ( round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleDet.Pcs),0),3) > 0 "
                + " or round( isnull(SaleOrdDet.PCase,0) - isnull(sum(SaleDet.PCase),0),3) > 0 "
                + " or round( isnull(SaleOrdDet.Box,0) - isnull(sum(SaleDet.Box),0),3) > 0 ) "
                + " order by isnull(SaleOrdDet.SaleOrdId, 0), isnull(SaleOrdDet.SrNo, 0)";

            // Nothing changes unless at least one row is picked.
            Liabrary.frmSelectionList objCSL = new frmSelectionList(cmdstr, this.Name, this.Code, ((Control)this.cboFromOrdChl).Name, null, '\0', new System.Drawing.Point(), null, null, null, "", null, true);
            objCSL.ShowDialog();
            if (objCSL.Result != null && objCSL.Result.Count > 0)
            {
                this.grdPurc.AllowUserToAddRows = false;

                // Existing lines are deleted from last to first, as in ListFromChallanSumm, and n
                // is reused afterwards as the line counter.
                int n = this.grdPurc.Rows.Count;
                for (int i = n; i >= 1; i--)
                {
                    if (!this.grdPurc.Rows[i - 1].IsNewRow)
                    {
                        this.grdPurc.CurrentCell = this.grdPurc[0, i - 1];
                        this.SalemstService.DeleteSaleDet((Models.SaleMst.SaleDet)this.bindingSourceDet.Current);
                        this.bindingSourceDet.RemoveCurrent();
                    }
                }
                this.bindingSourceDet.CurrencyManager.Refresh();

                n = 0;
                bool v = ((Control)this.grdPurc).Enabled;
                ((Control)this.grdPurc).Enabled = false;

                // Each picked row becomes one line. SaleOrdDetId ties the line to its order line,
                // and the balance query sums SaleDet against it the next time orders are listed.
                foreach (DataRowView r in objCSL.Result)
                {
                    this.bindingSourceDet.AddNew();

                    // ItemId, SaleOrdDetId and LotId are each set only when positive, so a zero
                    // never replaces the new record's default.
                    if (r["ItemId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).ItemId = r["ItemId"].ToInt32();
                    }
                    if (r["SaleOrdDetId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SaleOrdDetId = r["SaleOrdDetId"].ToInt32();
                    }
                    if (r["LotId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).LotId = r["LotId"].ToInt32();
                    }

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PCase = r["BalPCase"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Box = r["BalBox"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Pcs = r["BalPcs"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Mrp = r["Mrp"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Rate = r["Rate"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).NetPcs = r["NetPcs"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).MstRate = r["MstRate"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).PackPer = r["PackPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).RatePerUnit = r["RatePerUnit"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Remarks = r["Remarks"].Tostring().Trim();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).RateApp = r["RateApp"].Tostring().Trim();

                    double cAmt = 0;
                    // The amount is the balance quantity named by RateApp times the rate, rounded
                    // to a whole number with halves rounded away from zero. RateApp is matched,
                    // trimmed and without regard to case, against the header text of the PCase,
                    // Box and Pcs columns. For example, RateApp matching the Box header with
                    // BalBox 3 and Rate 12.5 gives 37.5, stored as 38; with no match the amount
                    // stays 0.
                    if (r["RateApp"].Tostring().Trim().ToUpper() == this.colPCase.HeaderText.Trim().ToUpper())
                    {
                        cAmt = System.Math.Round((r["BalPCase"].ToDouble()) * r["Rate"].ToDouble(), 0, System.MidpointRounding.AwayFromZero);
                    }
                    else if (r["RateApp"].Tostring().Trim().ToUpper() == this.ColBox.HeaderText.Trim().ToUpper())
                    {
                        cAmt = System.Math.Round((r["BalBox"].ToDouble()) * r["Rate"].ToDouble(), 0, System.MidpointRounding.AwayFromZero);
                    }
                    else if (r["RateApp"].Tostring().Trim().ToUpper() == this.ColPcs.HeaderText.Trim().ToUpper())
                    {
                        cAmt = System.Math.Round((r["BalPcs"].ToDouble()) * r["Rate"].ToDouble(), 0, System.MidpointRounding.AwayFromZero);
                    }

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).Amt = cAmt;

                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).SGstPer = r["SGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).CGstPer = r["CGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)this.bindingSourceDet.Current).IGstPer = r["IGstPer"].ToDouble();

                    // Runs the grid's cell-validated handler with null sender and arguments while
                    // the new line is still Current, before the next AddNew moves on.
                    this.grdPurc_CellValidated(null, null);
                    n += 1;
                }
                ((Control)this.grdPurc).Enabled = v;
                // EndEdit commits the last added line before UpdateValues recalculates.
                this.bindingSourceDet.EndEdit();
                this.UpdateValues();
            }
            objCSL.Dispose();
            return ret;
        }
    }
}

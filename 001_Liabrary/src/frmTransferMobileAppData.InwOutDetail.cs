/*
 * Uploads inward-outward stock detail rows from the current company database to a remote store
 * reached through FillTablePHPSwift and ExecutePHPSwift. TransferInwOutDet builds one SQL query
 * that pairs each inward challan detail line with its outward challan lines up to the as-on date.
 * It then resolves the local company record and matches it to a remote company record by entry
 * email and year database name. When both match, the remote coldmst rows for that email and
 * company id are deleted and replaced by one multi-row insert, and an entryupdatemst row records
 * when the coldmst report was last uploaded. The method reads the form's date text boxes and
 * writes the progress text and SuccessMsg that the rest of the form shares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {
        /// <summary>
        /// Runs the whole upload in one pass: date parsing, local query, company matching, remote
        /// delete, insert and timestamp. It returns early without its own message when the remote
        /// delete reports failure. It shows a message and returns when that check throws. Any other
        /// exception is shown and then rethrown, so the caller sees the failure and the final
        /// progress text is not written.
        /// </summary>
        private void TransferInwOutDet()
        {
            // The progress text is set and repainted at once because the transfer runs on the
            // calling thread, and the label would otherwise not redraw until the work finishes.
            // The bar is reset to zero and is not advanced in this method.
            txtProgBar.Text = "...InwOutDet Data Transfer...Please Wait...";
            txtProgBar.Refresh();
            ProgressBar1.Value = 0;

            // FDate, TDate and AsonDate are members of the form, so these values stay set after
            // the method returns. AsonDate cuts off the outward lines in both sub-queries below,
            // while FDate and TDate filter inward serial dates only.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();
            AsonDate = txtAsOnDate.Text.ToDateTime();

            // Starting from an always-true predicate lets each filter be appended with a leading
            // And. With no range applied, the query is not filtered by date at all.
            string Condition = " where 1 = 1 ";

            // The date range is applied only when both parsed years are greater than 1911;
            // otherwise every inward detail line is selected regardless of its date.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                // With the opening box checked, rows whose master Code is OPEN are kept even when
                // their serial date falls outside the range. The parentheses keep that Or inside
                // the And chain. For example, an OPEN row dated before FDate is kept here but
                // dropped by the branch below.
                if (chkOpening.Checked == true)
                {
                    Condition = Condition + " And (( convert(date,PurcChlnMst.SerialDt,106) between " + FDate.Tostring().v2c("D") + " And " +
                        TDate.Tostring().v2c("D") + ") or isnull(PurcChlnMst.Code,'') = 'OPEN')";
                }
                else
                {
                    // Only detail lines whose master serial date, cast to date, lies between FDate
                    // and TDate inclusive are kept. A detail line with no matching master has a
                    // null date and is dropped by this test.
                    Condition = Condition + " And convert(date,PurcChlnMst.SerialDt,106) between " + FDate.Tostring().v2c("D") + " And " + TDate.Tostring().v2c("D");
                }
            }

            // Each inward detail line is joined to every outward challan line that references it
            // and is dated on or before AsonDate. A line with two such outward lines yields two
            // result rows with the inward values repeated, and a line with none yields one row
            // with zero or empty outward columns. Numbers are joined as text: SerialNo 125 with
            // SerialChr A gives SrNoChr 125A, and a null SerialNo gives 0. BalQty, BalWeight and
            // NetBalQty are selected as constant zeros. Every table is qualified with
            // gCurDatabase, and rows are ordered by PurcChlnDetId.
            string vSql = " Select isnull(PurcChlnMst.SerialNo,0) SerialNo,isnull(PurcChlnMst.SerialChr,'') SerialChr, "
                       + " ltrim(convert(varchar(15),isnull(PurcChlnMst.SerialNo,0))) + isnull(PurcChlnMst.SerialChr,'') as SrNoChr,PurcChlnMst.SerialDt, "
                       + " isnull(PurcChlnMst.ChlNo,0) ChlNo,isnull(PurcChlnMst.ChlChr,'') ChlChr, "
                       + " ltrim(convert(varchar(15),isnull(PurcChlnMst.ChlNo,0))) + isnull(PurcChlnMst.ChlChr,'') as ChlNoChr, "
                       + " PurcChlnMst.ChlDt ChlDate,isnull(AccMst.AccName,'') AccName,isnull(DAccMst.AccName,'') DelParty, "
                       + " isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, "
                       + " isnull(AcGrpMst.AcGrpName,'') AcGrpName, "
                       + " isnull(AgentMst.AccName,'') AgentName, isnull(ItemMst.ItemName,'') ItemName, "
                       + " isnull(ItemMst.HsnCode,'') Type,isnull(ItemMst.ExciseCode,'') HsnCode,isnull(ItemMst.ItemCode,'') ItemCode, "
                       + " isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,isnull(PurcChlnMst.LotNo,'') LotNo,isnull(PurcChlnMst.OrderNo,'') Purchase, "
                       + " isnull(LstMst.LstName,'') Driver,isnull(VehicleMst.VehicleNumber,'') VehicleNo,isnull(VehicleMst.VehicleName,'') VehicleName, "
                       + " isnull(ContactMst.ContactName,'') Employee, isnull(ChqBankMst.ChqBankName,'') BankName,"
                       + " isnull(PlotMst.PlotName,'') InsCompany,isnull(PurcChlnMst.PolicyNo,'') PolicyNo, "
                       + " convert(varchar(10),PurcChlnMst.PolicyDt,3) PolicyDt,isnull(PurcChlnMst.CADNo,'') CADNo, "
                       + " isnull(ChamberMst.ChamberName,'') ChamberName,isnull(PurcChlnDet.ChamberString,'') Location, "
                       + " isnull(ChamberMst.ChamberName,'') + '-' + isnull(PurcChlnDet.ChamberString,'') ChamberLocation, "
                       + " isnull(PurcChlnDet.UnitType,'') UnitType,isnull(PurcChlnDet.UnitName,'') ItemType,isnull(UnitMst.UnitName,'') UnitName, "
                       + " isnull(PurcChlnDet.UnitShName,'') UnitShName, "
                       + " isnull(PurcChlnDet.PcsPerBox,0) PcsPerBox,isnull(PurcChlnDet.Pcs,0) Pcs,isnull(PurcChlnDet.Rate,0) Rate, "
                       + " isnull(PurcChlnDet.PartyLot,'') PartyLot,isnull(PurcChlnDet.Vakkal,'') Vakkal,isnull(PurcChlnDet.Cut,0) TranCharge, "
                       + " isnull(PurcChlnDet.Qty,0) Qty, isnull(PurcChlnDet.Pcs,0) Packing, isnull(PurcChlnDet.Weight,0) Weight,"
                       + " isnull(SaleChlnMst.ChlNo,0) OutwardNo, isnull(SaleChlnMst.ChlChr,'') OutwardChr,isnull(SaleChlnMst.LrNo,'') OutwardLrNo, "
                       + " OutwrdVehicleNo,OutwrdCadNo,OutwrdRemark, "
                       + " convert(varchar(10),SaleChlnMst.LrDt,3) OutwardLrDt, ltrim(convert(varchar(15),isnull(SaleChlnMst.ChlNo,0))) + isnull(SaleChlnMst.ChlChr,'') as OutwardNoChr, "
                       + " convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDt, Round( isnull(SaleChlnDet.Qty,0),3) OutQty, Round( isnull(SaleChlnDet.Weight,0),3) OutWeight, "
                       + " 0.000 BalQty,0.000 BalWeight,0.000 NetBalQty,0.000 NetBalWeight, round(isnull(PurcChlnDet.Rate,0),2) AvgRate,isnull(PurcChlnDet.Remarks,'') InwGridRemarks, "
                       + " isnull(SaleChlnDet.Remarks,'') OutGridRemarks,isnull(ContractMst.ContractName,'') ContractName,isnull(ContractMst.Days,0) ContDays, "
                       + " 0.00 as OutDays,0.00 as CountBy,0.00 as OutAmt, "
                       + " isnull(PurcChlnMst.TAmt,0) Amt,isnull(PurcChlnMst.TDiscAmt,0) DiscAmt, isnull(PurcChlnMst.TGAmt,0) GAmt,"
                       + "  isnull(PurcChlnMst.CSTAmt,0) CstAmt, isnull(PurcChlnMst.LoadCharge,0) LoadCharge,"
                       + " isnull(PurcChlnMst.UnLoadCharge,0) UnLoadCharge, isnull(PurcChlnMst.OtherCharge,0) OtherCharge, "
                       + " isnull(PurcChlnMst.NetAmt,0) NetAmt, isnull(PurcChlnMst.Remark,'') InwRemark,isnull(SaleChlnMst.Remark,'') OutRemarks, "
                       + " isnull(PurcChlnDet.PurcChlnDetId,0) PurcChlnDetId,PurcChlnMst.SerialDt OrdDt, isnull(BookMst.AccName,'') BookName,AccMst.AccId, PurcChlnMst.AgentId"
                       + " From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId "
                       + " left join ( select isnull(SaleDet.PurcChlnDetId,0) PurcChlnDetId "
                       + " from " + GlobalVars.gCurDatabase + ".dbo.SaleDet "
                       + "             group by isnull(SaleDet.PurcChlnDetId,0) ) SaleDet on SaleDet.PurcChlnDetId = PurcChlnDet.PurcChlnDetId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcChlnMst.AgentId"
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcChlnMst.BookId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.LstMst on LstMst.LstId = PurcChlnMst.LstId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ContractMst on ContractMst.ContractId = PurcChlnDet.ContractId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ContactMst on ContactMst.ContactId = PurcChlnMst.ContactId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = PurcChlnMst.VehicleId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ChqBankMst on ChqBankMst.ChqBankId = PurcChlnMst.ChqBankId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.PlotMst on PlotMst.PlotId = PurcChlnMst.PlotId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ChamberMst on ChamberMst.ChamberId = PurcChlnDet.ChamberId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId  "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcChlnDet.ItemId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemDet  on ItemDet.ItemDetId = PurcChlnDet.ItemDetId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemDet.UnitId "
                       + " left join ( select isnull(SaleChlnDet.SaleChlnId,0) SaleChlnId,isnull(SaleChlnDet.PurcChlnDetId,0) PurcChlnDetId, "
                       + "             isnull(SaleChlnDet.Qty,0) Qty,isnull(SaleChlnDet.Remarks,'') Remarks, "
                       + "             isnull(SaleChlnMst.CadNo,'')  OutwrdCadNo,isnull(SaleChlnMst.Remark,'')  OutwrdRemark, "
                       + "             isnull(OutwrdVehicleMst.VehicleNumber,'') OutwrdVehicleNo, "
                       + "             isnull(SaleChlnDet.Weight,0) Weight "
                       + "             from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet "
                       + "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId "
                       + "             left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst OutwrdVehicleMst on OutwrdVehicleMst.VehicleId = SaleChlnMst.VehicleId "
                       + "             where convert(date,SaleChlnMst.ChlDt,106) <= " + AsonDate.Tostring().v2c("D") + "  ) SaleChlnDet "
                       + "             on SaleChlnDet.PurcChlnDetId = PurcChlnDet.PurcChlnDetId "
                       + " left join ( select isnull(SaleChlnDet.PurcChlnDetId,0) PurcChlnDetId, "
                       + "             isnull(sum(SaleChlnDet.Qty),0) Qty,isnull(sum(SaleChlnDet.Weight),0) Weight "
                       + "             from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet "
                       + "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId "
                       + "             where convert(date,SaleChlnMst.ChlDt,106) <= " + AsonDate.Tostring().v2c("D") + ""
                       + "             group by isnull(SaleChlnDet.PurcChlnDetId,0) ) SaleChlSumm "
                       + "             on SaleChlSumm.PurcChlnDetId = PurcChlnDet.PurcChlnDetId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId "
                       + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst on DAccMst.AccId = SaleChlnMst.DAccId"
                       + "" + Condition + " order by isnull(PurcChlnDet.PurcChlnDetId,0)";
            // FillTable loads the full result before anything remote is touched. The row count
            // then decides whether the upload runs or the not-found message is shown.
            DataTable dt = new DataTable();
            BaseClass.FillTable(dt, vSql);

            if (dt.Rows.Count > 0)
            {
                // Any exception from the company lookups, the insert or the timestamp steps is
                // caught here, shown and then rethrown.
                try
                {
                    using (DataTable dt1 = new DataTable())
                    {
                        // These four locals start empty and are filled only when the local company
                        // row is found. gCurDatabase here is a local copy of the global of the
                        // same name.
                        string exrcontactEmailId = "";
                        string gCurDatabase = "";
                        string CompName = "";
                        string GComDb = "";

                        // The local company master in gComDatabase must have a row for the current
                        // database with a non-empty ExRCMCNo. That value is then used as the entry
                        // email in the remote lookups. Single quotes in the database name are
                        // doubled before it is placed in the literal.
                        string Sql = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName "
                        + " from " + GlobalVars.gComDatabase + ".dbo.CompMst "
                        + " where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase.Replace("'", "''") + "' and "
                        + "  isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase.Replace("'", "''") + "' ";
                        BaseClass.FillTable(dt1, Sql);

                        // Only the first matching row is used. When there is none, the method
                        // falls through without uploading and without a success message, but still
                        // writes the transferred progress text.
                        if (dt1.Rows.Count > 0)
                        {
                            exrcontactEmailId = dt1.Rows[0]["ExRCMCNo"].ToString();
                            gCurDatabase = GlobalVars.gCurDatabase;
                            CompName = dt1.Rows[0]["CompName"].ToString();
                            GComDb = GlobalVars.gComDatabase;

                            using (DataTable dt2 = new DataTable())
                            {
                                // The remote compmst is searched by the same email and year
                                // database name. The query goes through FillTablePHPSwift rather
                                // than BaseClass.FillTable, so it runs against the remote store.
                                string sql1 = " Select * from compmst where entryemail = '" + exrcontactEmailId.Replace("'", "''") + "'  and compyeardbname = '" + gCurDatabase.Replace("'", "''") + "' ";
                                FillTablePHPSwift(dt2, sql1);
                                // An empty remote result also ends the upload without a message.
                                if (dt2.Rows.Count > 0)
                                {
                                    // CompId from the first remote row keys both the delete and
                                    // every inserted row. EntryEmailId is trimmed and becomes the
                                    // email written into each row.
                                    Int32 CompId = dt2.Rows[0]["compid"].ToInt32();
                                    string EntryEmailId = dt2.Rows[0]["entryemail"].ToString().Trim();
                                    string cCompName = dt2.Rows[0]["compname"].ToString();
                                    string compyeardbname = dt2.Rows[0]["compyeardbname"].ToString().Trim();
                                    string compmaindb = dt2.Rows[0]["compmaindb"].ToString();
                                    string GCurDb = gCurDatabase.ToString().Trim().ToUpper();
                                    string exrcontactEmailIds = exrcontactEmailId.ToString().Trim().ToUpper();

                                    // Both comparisons use trimmed upper-case text, so differences
                                    // in case or padding between the local and remote values do
                                    // not block the upload. For example, ' abc ' and 'ABC' match.
                                    if (exrcontactEmailIds == EntryEmailId.ToString().Trim().ToUpper() && GCurDb == compyeardbname.ToString().Trim().ToUpper())
                                    {
                                        // A failure in the check or delete is shown to the user
                                        // and ends the upload before the insert below.
                                        try
                                        {
                                            using (DataTable dtPSwift = new DataTable())
                                            {
                                                // The grouped query only tests whether any coldmst
                                                // rows exist for this email and company id, so the
                                                // delete is sent only when there is something to
                                                // remove.
                                                string odsql = " Select entryemail,compid from coldmst where entryemail = '" + exrcontactEmailId.Replace("'", "''") + "' and compid = " + CompId.ToString()
                                                            + " group by entryemail,compid";
                                                FillTablePHPSwift(dtPSwift, odsql);
                                                if (dtPSwift.Rows.Count > 0)
                                                {
                                                    String DSql = "Delete From coldmst Where entryemail = '" + EntryEmailId.Replace("'", "''") + "' and  compid = " + CompId.ToString();
                                                    // If ExecutePHPSwift reports failure, the method
                                                    // returns here, before the insert. The new rows are
                                                    // then not added on top of rows that were meant to
                                                    // be removed.
                                                    if (!ExecutePHPSwift(DSql)) return;
                                                }
                                            }
                                        }
                                        catch (Exception Ex)
                                        {
                                            MessageBox.Show(Ex.Message);
                                            return;
                                        }

                                        // All rows go into one Insert statement. This prefix names
                                        // the 36 target columns, and each row below appends one
                                        // parenthesised tuple in the same order. A column added
                                        // here must be added at the same position in the tuple.
                                        string vPHPSql = "Insert into coldmst(EntryId,EntryEmail,CompId,BookName,AccId,AgentId,CompName,CompCode,AccName,DelParty,AgentName,SrNoChr,SerialDt,ChlDt," +
                                               "OutwardNoChr,LotNo,ItemName, PartyLot,Vakkal,ChamberLocation,CadNo,OutwrdCadNo,Qty,Weight,OutQty,OutWeight,BalQty,BalWeight,NetBalQty,VehicleNo,OutwardLrDt,OutwardChlDt," +
                                               "InwGridRemarks,InwRemark,OutwrdRemark,OutGridRemarks) Values ";

                                        // The default view has no sort or filter set here, so rows
                                        // are read in the query's PurcChlnDetId order.
                                        foreach (DataRowView r in dt.DefaultView)
                                        {
                                            // EntryId is sent as 0 for every row.
                                            Int32 EntryId = 0;
                                            string SrNoChr = r["SrNoChr"].Tostring();
                                            DateTime SerialDt = r["SerialDt"].ToDateTime();
                                            DateTime ChlDate = r["ChlDate"].ToDateTime();
                                            string OutwardNoChr = r["OutwardNoChr"].Tostring();
                                            string LotNo = r["LotNo"].Tostring();
                                            string ItemName = r["ItemName"].Tostring();
                                            string PartyLot = r["PartyLot"].Tostring();
                                            string Vakkal = r["Vakkal"].Tostring();
                                            string ChamberLocation = r["ChamberLocation"].Tostring();
                                            double Qty = r["Qty"].ToDouble();
                                            double Weight = r["Weight"].ToDouble();
                                            double OutQty = r["OutQty"].ToDouble();
                                            double OutWeight = r["OutWeight"].ToDouble();
                                            // These three come from the constant zero columns, so
                                            // each converts to 0.
                                            Int32 BalQty = r["BalQty"].ToInt32();
                                            Int32 BalWeight = r["BalWeight"].ToInt32();
                                            Int32 NetBalQty = r["NetBalQty"].ToInt32();
                                            // VehicleNo takes the outward vehicle number, not the
                                            // inward one.
                                            string VehicleNo = r["OutwrdVehicleNo"].Tostring();
                                            string OutwardLrNo = r["OutwardLrNo"].Tostring();
                                            // OutwardLrDt and ChlDt arrive as short text from
                                            // convert in the query and are turned back into
                                            // DateTime by ToDateTime. ChlDt here is the outward
                                            // challan date. Rows with no outward line carry null
                                            // in both columns.
                                            DateTime OutwardLrDt = r["OutwardLrDt"].ToDateTime();
                                            DateTime OutwardChlDt = r["ChlDt"].ToDateTime();
                                            string CadNo = r["CADNo"].Tostring();
                                            string OutwrdCadNo = r["OutwrdCadNo"].Tostring();
                                            string InwRemark = r["InwRemark"].Tostring();
                                            string OutwrdRemark = r["OutwrdRemark"].Tostring();
                                            string InwGridRemarks = r["InwGridRemarks"].Tostring();
                                            string OutGridRemarks = r["OutGridRemarks"].Tostring();
                                            string BookName = r["BookName"].Tostring();
                                            Int32 AccId = r["AccId"].ToInt32();
                                            Int32 AgentId = r["AgentId"].ToInt32();
                                            string AgentName = r["AgentName"].Tostring();
                                            string AccName = r["AccName"].Tostring();
                                            string DelParty = r["DelParty"].Tostring();
                                            // Company name and code come from GlobalVars, not from
                                            // the local or remote company rows, and are the same
                                            // for every row.
                                            string CompName1 = GlobalVars.gcCompName;
                                            string CompCode = GlobalVars.gcCompCode;

                                            // Text and date values pass through v2c with C or D,
                                            // while numbers are appended with ToString. Each tuple
                                            // ends with a comma. For example, two rows produce
                                            // Values (...),(...), and the step below removes that
                                            // last comma.
                                            vPHPSql += "(" + EntryId.ToString() + "," +
                                                    EntryEmailId.v2c("C") + "," +
                                                    CompId.ToString() + "," +
                                                    BookName.v2c("C") + "," +
                                                    AccId.ToString() + "," +
                                                    AgentId.ToString() + "," +
                                                    CompName1.v2c("C") + "," +
                                                    CompCode.v2c("C") + "," +
                                                    AccName.v2c("C") + "," +
                                                    DelParty.v2c("C") + "," +
                                                    AgentName.v2c("C") + "," +
                                                    SrNoChr.v2c("C") + "," +
                                                    SerialDt.Tostring().v2c("D") + "," +
                                                    ChlDate.Tostring().v2c("D") + "," +
                                                    OutwardNoChr.v2c("C") + "," +
                                                    LotNo.v2c("C") + "," +
                                                    ItemName.v2c("C") + "," +
                                                    PartyLot.v2c("C") + "," +
                                                    Vakkal.v2c("C") + "," +
                                                    ChamberLocation.v2c("C") + "," +
                                                    CadNo.v2c("C") + "," +
                                                    OutwrdCadNo.v2c("C") + "," +
                                                    Qty.ToString() + "," +
                                                    Weight.ToString() + "," +
                                                    OutQty.ToString() + "," +
                                                    OutWeight.ToString() + "," +
                                                    BalQty.ToString() + "," +
                                                    BalWeight.ToString() + "," +
                                                    NetBalQty.ToString() + "," +
                                                    VehicleNo.v2c("C") + "," +
                                                    OutwardLrDt.Tostring().v2c("D") + "," +
                                                    OutwardChlDt.Tostring().v2c("D") + "," +
                                                    InwGridRemarks.v2c("C") + "," +
                                                    InwRemark.v2c("C") + "," +
                                                    OutwrdRemark.v2c("C") + "," +
                                                    OutGridRemarks.v2c("C") + "),";
                                        }

                                        if (vPHPSql != "")
                                        {
                                            // Remove drops only the final character, which is the
                                            // trailing comma after the last tuple. The result of
                                            // this insert is not checked, so the timestamp step
                                            // below runs whether or not the insert succeeded.
                                            string finalQuery = vPHPSql.Remove(vPHPSql.Length - 1);
                                            ExecutePHPSwift(finalQuery);
                                        }

                                        // The upload time is recorded per email and report name.
                                        // An existing entryupdatemst row is updated; otherwise a
                                        // new one is inserted. A second upload therefore updates
                                        // the row the first one created.
                                        using (DataTable dtPSwift = new DataTable())
                                        {
                                            // The local clock time is written as text with the
                                            // yyyy-MM-dd HH:mm:ss pattern, in 24-hour form.
                                            DateTime ModDate = System.DateTime.Now;
                                            string ModDateFormat = "yyyy-MM-dd HH:mm:ss";
                                            string ReportName = "coldmst";
                                            string odsql = " Select * from entryupdatemst where entryemail = '" + exrcontactEmailId.Replace("'", "''") + "'  and reportname = '" + ReportName + "' ";
                                            FillTablePHPSwift(dtPSwift, odsql);
                                            if (dtPSwift.Rows.Count > 0)
                                            {
                                                String DSql = " Update entryupdatemst set entrydate = '" + ModDate.ToString(ModDateFormat) + "' "
                                                + " where entryemail = '" + EntryEmailId.Replace("'", "''") + "' and reportname = '" + ReportName + "' ";
                                                ExecutePHPSwift(DSql);
                                            }
                                            else
                                            {
                                                String DSql = " Insert into entryupdatemst "
                                                + " (entryemail,reportname,entrydate) "
                                                + " Values(" + EntryEmailId.v2c("C") + "," + ReportName.v2c("C") + ",'" + ModDate.ToString(ModDateFormat) + "' )";
                                                ExecutePHPSwift(DSql);
                                            }
                                        }

                                        // The message is appended to SuccessMsg rather than shown
                                        // here. It is added only when every matching step above
                                        // was reached.
                                        SuccessMsg = SuccessMsg + "Upload InwOutDet Data Successfully.\n\n";
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // The exception is shown and then rethrown with its original stack. The
                    // progress text below is skipped, and the caller must handle the exception.
                    MessageBox.Show(Ex.Message, "Alert Message!");
                    throw;
                }

                // Reached whenever no exception escaped, including the cases where a company
                // lookup found nothing and no upload took place.
                txtProgBar.Text = "...InwOutDet Data Transferred...";
                txtProgBar.Refresh();
            }
            else
            {
                // Shown when the local query returned no rows; nothing remote is contacted in that
                // case.
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }
    }
}

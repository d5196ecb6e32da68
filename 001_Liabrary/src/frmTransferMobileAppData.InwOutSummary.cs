/*
 * Reads inward challan rows, together with how much of each has gone out by an as-on date, from
 * the current SQL Server database and copies them into the MySQL table coldstksummst. It then
 * records the upload time in entryupdatemst. The path runs from building the date filter and
 * running the local query, through finding the company key in the common database's CompMst and
 * matching it to a compmst row on the MySQL side, to deleting that company's old summary rows,
 * sending one multi-row insert and writing the timestamp. It reads the form's text boxes and
 * writes the FDate, TDate and AsonDate fields, reads connString, and appends to SuccessMsg.
 * FillTablePHPSwift and ExecutePHPSwift each open and close their own MySqlConnection on every
 * call, so the delete, the insert and the timestamp write run on separate connections.
 */
using System.Windows.Forms;
using System;
using MySql.Data.MySqlClient;
using System.Data;

namespace Liabrary
{
    public partial class frmTransferMobileAppData : BaseForm
    {

        #region"Methods"

        /// <summary>
        /// Runs the whole transfer for one button press. If the local query returns no rows, it
        /// shows "Record Not Found" and touches nothing on the MySQL side. If the company lookups
        /// find no match, it ends without an upload and without adding to SuccessMsg.
        /// </summary>
        private void TransferInwOutSumm()
        {
            txtProgBar.Text = "...InwOutDetSumm Data Transfer...Please Wait...";
            // Refresh repaints the label at once, so the wait text shows before the long query
            // blocks the UI thread.
            txtProgBar.Refresh();

            // The bar is reset here, and nothing later in this method moves it.
            ProgressBar1.Value = 0;

            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();
            // AsonDate does not filter the challans themselves. It only caps which sale challans
            // count toward OutQty and OutWeight in the query below.
            AsonDate = txtAsOnDate.Text.ToDateTime();
            //Data Fill
            string cWhere = " where 1 = 1 ";
            // The date condition is added only when both years are above 1911. Otherwise cWhere
            // stays " where 1 = 1 " and every challan is selected. The "1 = 1" lets each added
            // condition start with And.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                // With the opening box checked, any challan whose Code is 'OPEN' is kept even when
                // its SerialDt falls outside the range. For example, with a range from the first
                // to the last day of a year, an OPEN challan dated the year before is still
                // listed.
                if (chkOpening.Checked)
                {
                    cWhere = cWhere + " And (( convert(date,PurcChlnMst.SerialDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + ") or isnull(PurcChlnMst.Code,'') = 'OPEN')";
                }
                else
                {
                    cWhere = cWhere + " And convert(date,PurcChlnMst.SerialDt,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + "";
                }
            }

            // Each PurcChlnMst row is left-joined to its detail, grouped by item, pieces, unit,
            // lot, vakkal, chamber and remarks. The sale quantities are first summed per
            // PurcChlnDetId over sale challans dated on or before AsonDate, then summed again per
            // group, and BalQty is Qty minus OutQty. Example: Qty 100 with sales of 30 by the
            // as-on date gives OutQty 30 and BalQty 70, and a sale dated after AsonDate adds
            // nothing. The isnull calls turn missing joins into zeros or empty strings, and rows
            // are ordered by SerialDt, then SerialNo.
            string cSql = " Select isnull(PurcChlnMst.SerialNo,0) SerialNo,isnull(PurcChlnMst.SerialChr,'') SerialChr, PurcChlnMst.SerialDt SerialDt, isnull(PurcChlnMst.ChlNo,0) ChlNo,isnull(PurcChlnMst.ChlChr,'') ChlChr, ltrim(convert(varchar(15),isnull(PurcChlnMst.SerialNo,0))) + isnull(PurcChlnMst.SerialChr,'') as SrNoChr, ltrim(convert(varchar(15),isnull(PurcChlnMst.ChlNo,0))) + isnull(PurcChlnMst.ChlChr,'') as ChlNoChr, PurcChlnMst.ChlDt,isnull(AccMst.AccName,'') AccName,AccMst.AccId,PurcChlnMst.AgentId, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(AcGrpMst.AcGrpName,'') AcGrpName, isnull(AgentMst.AccName,'') AgentName, isnull(ItemMst.ItemName,'') ItemName, isnull(ItemMst.HsnCode,'') Type,isnull(ItemMst.ExciseCode,'') HsnCode,isnull(ItemMst.ItemCode,'') ItemCode, isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,isnull(PurcChlnMst.LotNo,'') LotNo,isnull(PurcChlnMst.OrderNo,'') Purchase, isnull(LstMst.LstName,'') Driver,isnull(VehicleMst.VehicleName,'') VehicleName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber, isnull(ContactMst.ContactName,'') Employee, isnull(ChqBankMst.ChqBankName,'') BankName,isnull(PlotMst.PlotName,'') InsCompany,isnull(PurcChlnMst.PolicyNo,'') PolicyNo, convert(varchar(10),PurcChlnMst.PolicyDt,3) PolicyDt,isnull(PurcChlnMst.CADNo,'') CADNo, isnull(PurcChlnDet.TranCharge,0) TranCharge,isnull(PurcChlnDet.PartyLot,'') PartyLot,isnull(PurcChlnDet.Vakkal,'') Vakkal, isnull(PurcChlnDet.ChamberId,0) ChamberId, isnull(ChamberMst.ChamberName,'') ChamberName,isnull(PurcChlnDet.ChamberString,'') Location, isnull(ChamberMst.ChamberName,'') + '-' + isnull(PurcChlnDet.ChamberString,'') ChamberLocation, isnull(PurcChlnDet.UnitType,'') UnitName, isnull(PurcChlnDet.PackType,'') PackType, isnull(PurcChlnDet.Pcs,0) Pcs,isnull(PurcChlnDet.Qty,0) Qty, round(isnull(PurcChlnDet.Weight,0),3) Weight,isnull(PurcChlnDet.OutQty,0) OutQty,isnull(PurcChlnDet.OutWeight,0) OutWeight, isnull(PurcChlnDet.Qty,0) - isnull(PurcChlnDet.OutQty,0) BalQty, isnull(PurcChlnDet.Weight,0) - isnull(PurcChlnDet.OutWeight,0) BalWeight, round(isnull(PurcChlnDet.AvgRate,0),2) AvgRate, isnull(BookMst.AccName, '') BookName,  isnull(PurcChlnMst.TAmt,0) Amt,isnull(PurcChlnMst.TDiscAmt,0) DiscAmt, isnull(PurcChlnMst.TGAmt,0) GAmt,isnull(PurcChlnMst.CSTAmt,0) CstAmt, isnull(PurcChlnMst.LoadCharge,0) LoadCharge,isnull(PurcChlnMst.UnLoadCharge,0) UnLoadCharge, isnull(PurcChlnMst.OtherCharge,0) OtherCharge, isnull(PurcChlnMst.NetAmt,0) NetAmt, isnull(PurcChlnMst.Remark,'') InwRemark, isnull(PurcChlnDet.Remarks,'') InwGridRemarks From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst left join ( select isnull(PurcChlnDet.PurcChlnId,0) PurcChlnId,isnull(PurcChlnDet.ItemId,0) ItemId, \r\n            isnull(UnitMst.Unitname,'') PackType,isnull(PurcChlnDet.Pcs,0) Pcs,isnull(sum(PurcChlnDet.Cut),0) TranCharge, \r\n            isnull(sum(PurcChlnDet.Qty),0) Qty,isnull(sum(PurcChlnDet.Weight),0) Weight,isnull(avg(PurcChlnDet.Rate),0) AvgRate, \r\n             Round(isnull(sum(SaleChlnDet.Qty),0),3) OutQty, \r\n            Round(isnull(Sum(SaleChlnDet.Weight),0),3) OutWeight, \r\n            isnull(PurcChlnDet.UnitType,'') UnitType,isnull(PurcChlnDet.PartyLot,'') PartyLot,isnull(PurcChlnDet.Vakkal,'') Vakkal,isnull(PurcChlnDet.ChamberId,0) ChamberId, \r\n            isnull(PurcChlnDet.ChamberString,'') ChamberString,isnull(PurcChlnDet.Remarks,'') Remarks \r\n            from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet \r\n            left join " + GlobalVars.gCurDatabase + ".dbo.ItemDet on ItemDet.ItemDetId = PurcChlnDet.ItemDetId \r\n            left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst on unitMst.UnitId = ItemDet.UnitId \r\n            left join ( select isnull(SaleChlnDet.PurcChlnDetId,0) PurcChlnDetId,isnull(sum(SaleChlnDet.Qty),0) Qty, \r\n                        isnull(sum(SaleChlnDet.Weight),0) Weight from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet \r\n                        left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId \r\n                        where convert(date,SaleChlnMst.ChlDt,106) <= " + BaseClass.v2c(AsonDate.Tostring(), "D") + " \r\n                        group by isnull(SaleChlnDet.PurcChlnDetId,0) \r\n                     ) as SaleChlnDet on SaleChlnDet.PurcChlnDetId = PurcChlnDet.PurcChlnDetId group by isnull(PurcChlnDet.PurcChlnId,0),isnull(PurcChlnDet.Pcs,0),isnull(PurcChlnDet.ItemId,0),isnull(UnitMst.UnitName,''),isnull(PurcChlnDet.UnitType,''),isnull(PurcChlnDet.PartyLot,''),isnull(PurcChlnDet.Vakkal,''), \r\n                                            isnull(PurcChlnDet.ChamberId,0), isnull(PurcChlnDet.ChamberString,''),isnull(PurcChlnDet.Remarks,'') ) as PurcChlnDet on PurcChlnDet.PurcChlnId = PurcChlnMst.PurcChlnId left join ( select isnull(PurcChlnDet.PurcChlnId,0) PurcChlnId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet \r\n            left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet on PurcChlnDet.PurcChlnDetId = SaleDet.PurcChlnDetId \r\n            group by isnull(PurcChlnDet.PurcChlnId,0) ) as SaleDet on SaleDet.PurcChlnId = PurcChlnMst.PurcChlnId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcChlnMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcChlnMst.BookId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId left join " + GlobalVars.gCurDatabase + ".dbo.LstMst on LstMst.LstId = PurcChlnMst.LstId left join " + GlobalVars.gCurDatabase + ".dbo.ContactMst on ContactMst.ContactId = PurcChlnMst.ContactId left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = PurcChlnMst.VehicleId left join " + GlobalVars.gCurDatabase + ".dbo.ChqBankMst on ChqBankMst.ChqBankId = PurcChlnMst.ChqBankId left join " + GlobalVars.gCurDatabase + ".dbo.ChamberMst on ChamberMst.ChamberId = PurcChlnDet.ChamberId left join " + GlobalVars.gCurDatabase + ".dbo.PlotMst on PlotMst.PlotId = PurcChlnMst.PlotId left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcChlnDet.ItemId left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" + cWhere + " order by PurcChlnMst.SerialDt,isnull(PurcChlnMst.SerialNo,0)";
            DataTable Dt = new DataTable();
            BaseClass.FillTable(Dt, cSql);

            if (Dt.Rows.Count > 0)
            {
                #region "Upload Inward OutWard Summary"

                try
                {
                    using (DataTable Dtdb = new DataTable())
                    {
                        string dbname = "";
                        string cColdId = "";

                        // Finds the CompMst row in the common database whose DbName is the current
                        // database and whose ExRCMCNo is not blank. That ExRCMCNo becomes the key
                        // matched against entryemail on the MySQL side.
                        string cSql12 = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName " +
                                   " from " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                   " where isnull(Dbname,'') = '" + GlobalVars.gCurDatabase + "' " +
                                   " and  isnull(EXRCMCNo,'') <> '' and DbName = '" + GlobalVars.gCurDatabase + "' ";
                        BaseClass.FillTable(Dtdb, cSql12);

                        if (Dtdb.Rows.Count > 0)
                        {
                            // If several CompMst rows match, only the first one is used.
                            cColdId = Dtdb.Rows[0]["ExRCMCNo"].ToString();
                            dbname = GlobalVars.gCurDatabase;

                            using (DataTable dtComp = new DataTable())
                            {
                                // Both values go through EscapePHPSwift before being placed inside
                                // quotes in the MySQL statement.
                                string cPHPSql = " Select * from compmst where entryemail = '" + EscapePHPSwift(cColdId) + "'  " +
                                                 " and compyeardbname = '" + EscapePHPSwift(dbname) + "' ";
                                FillTablePHPSwift(dtComp, cPHPSql);
                                // With no matching compmst row nothing is uploaded and no message
                                // is shown, yet the progress text below still reports the transfer
                                // as done.
                                if (dtComp.Rows.Count > 0)
                                {
                                    Int32 nPHPcompid = Extension.ToInt32(dtComp.Rows[0]["compid"]);
                                    string cPHPEntryEmail = dtComp.Rows[0]["entryemail"].ToString().Trim();
                                    string cPHPDbName = dtComp.Rows[0]["compyeardbname"].ToString().Trim();
                                    // The trimmed key and database name are compared again without
                                    // regard to case. If either differs, the upload is skipped in
                                    // the same silent way.
                                    if (cColdId.Trim().ToUpper() == cPHPEntryEmail.ToUpper() && dbname.Trim().ToUpper() == cPHPDbName.ToUpper())
                                    {
                                        // If this existence check or the delete fails, the message
                                        // is shown and the upload ends before the insert.
                                        try
                                        {
                                            using (DataTable DtPHPColdId = new DataTable())
                                            {
                                                // The group by returns at most one row, and only
                                                // whether a row exists is used.
                                                string cPHPColdIdSql = " Select entryemail,compid from coldstksummst where entryemail = '" + EscapePHPSwift(cColdId) + "' and compid = " + nPHPcompid.ToString() + " group by entryemail,compid";
                                                FillTablePHPSwift(DtPHPColdId, cPHPColdIdSql);
                                                if (DtPHPColdId.Rows.Count > 0)
                                                {
                                                    string cPHPdelSql = "Delete From coldstksummst Where entryemail = '" + EscapePHPSwift(cPHPEntryEmail) + "' and compid = " + nPHPcompid.ToString();
                                                    // ExecutePHPSwift has already shown its own message
                                                    // when it returns false. Returning here leaves the
                                                    // old rows in place and sends no insert.
                                                    if (!ExecutePHPSwift(cPHPdelSql)) return;
                                                }
                                            }
                                        }
                                        catch (Exception f)
                                        {
                                            MessageBox.Show(f.Message);
                                            return;
                                        }
                                        // All rows go into one INSERT with a single VALUES list,
                                        // built up in the loop below.
                                        string cPHPInsertSql = "Insert into coldstksummst(EntryId,EntryEmail,CompId,AccId,AgentId,CompName,CompCode,BookName,AccName,AgentName,SrNoChr,SerialDt,ChlDt,LotNo,ItemName, PartyLot,Vakkal,ChlNoChr,Qty,Weight,OutQty,OutWeight,BalQty,BalWeight,InwGridRemarks) Values ";
                                        // No sort or filter is set on DefaultView here, so the
                                        // rows keep the query's SerialDt and SerialNo order.
                                        foreach (DataRowView MyDataRow in Dt.DefaultView)
                                        {
                                            // EntryId is sent as 0 for every row.
                                            Int32 Id = 0;
                                            string SnNochr = Extension.Tostring(MyDataRow["SrNoChr"]);
                                            DateTime SerialDt = Extension.ToDateTime(MyDataRow["SerialDt"]);
                                            DateTime ChlDt = Extension.ToDateTime(MyDataRow["ChlDt"]);
                                            string LotNo = Extension.Tostring(MyDataRow["LotNo"]);
                                            string ItemName = Extension.Tostring(MyDataRow["ItemName"]);
                                            string PartyLot = Extension.Tostring(MyDataRow["PartyLot"]);
                                            string Vakkal = Extension.Tostring(MyDataRow["Vakkal"]);
                                            string ChlNoChr = Extension.Tostring(MyDataRow["ChlNoChr"]);
                                            double Qty = Extension.ToDouble(MyDataRow["Qty"]);
                                            double Weight = Extension.ToDouble(MyDataRow["Weight"]);
                                            double OutQty = Extension.ToDouble(MyDataRow["OutQty"]);
                                            double OutWeight = Extension.ToDouble(MyDataRow["OutWeight"]);
                                            double BalQty = Extension.ToDouble(MyDataRow["BalQty"]);
                                            double BalWeight = Extension.ToDouble(MyDataRow["BalWeight"]);
                                            string InwGridRemark = Extension.Tostring(MyDataRow["InwGridRemarks"]);
                                            string BookName = Extension.Tostring(MyDataRow["BookName"]);
                                            Int32 AccId = Extension.ToInt32(MyDataRow["AccId"]);
                                            Int32 AgentId = Extension.ToInt32(MyDataRow["AgentId"]);
                                            string AgentName = Extension.Tostring(MyDataRow["AgentName"]);
                                            string AccName = Extension.Tostring(MyDataRow["AccName"]);
                                            // The company name and code come from globals and are
                                            // the same on every row.
                                            string cLCompName = GlobalVars.gcCompName;
                                            string cCompCode = GlobalVars.gcCompCode;


                                            // Appends one "(...)," tuple per row: numbers through
                                            // ToString, text and dates through BaseClass.v2c with
                                            // "C" or "D". For example, a row with AccId 12 and Qty
                                            // 100 adds a tuple starting "(0," and holding 12 and
                                            // 100 in the AccId and Qty places.
                                            cPHPInsertSql = cPHPInsertSql + "(" + Id.ToString() + "," + BaseClass.v2c(cPHPEntryEmail, "C") + "," + nPHPcompid.ToString() + "," + AccId.ToString() + "," + AgentId.ToString() + "," + BaseClass.v2c(cLCompName, "C") + "," + BaseClass.v2c(cCompCode, "C") + "," + BaseClass.v2c(BookName, "C") + "," + BaseClass.v2c(AccName, "C") + "," + BaseClass.v2c(AgentName, "C") + "," + BaseClass.v2c(SnNochr, "C") + "," + BaseClass.v2c(SerialDt.Tostring(), "D") + "," + BaseClass.v2c(ChlDt.Tostring(), "D") + "," + BaseClass.v2c(LotNo, "C") + "," + BaseClass.v2c(ItemName, "C") + "," + BaseClass.v2c(PartyLot, "C") + "," + BaseClass.v2c(Vakkal, "C") + "," + BaseClass.v2c(ChlNoChr, "C") + "," + Qty.ToString() + "," + Weight.ToString() + "," + OutQty.ToString() + "," + OutWeight.ToString() + "," + BalQty.ToString() + "," + BalWeight.ToString() + "," + BaseClass.v2c(InwGridRemark, "C") + "),";
                                        }

                                        if (cPHPInsertSql != "")
                                        {
                                            // Remove drops the trailing comma left by the last
                                            // tuple. Dt has at least one row here, so the
                                            // statement ends with a complete tuple.
                                            string InsertCommit = cPHPInsertSql.Remove(cPHPInsertSql.Length - 1);
                                            // If the insert fails, the delete has already removed
                                            // the old rows, and the method ends without the
                                            // timestamp or the success message.
                                            if (!ExecutePHPSwift(InsertCommit))
                                            {
                                                return;
                                            }
                                        }

                                        using (DataTable dtentryems = new DataTable())
                                        {
                                            // The timestamp is local DateTime.Now, written in the
                                            // yyyy-MM-dd HH:mm:ss pattern.
                                            DateTime Dt1 = System.DateTime.Now;
                                            string crtdate = "yyyy-MM-dd HH:mm:ss";
                                            string rpt = "coldstksummst";
                                            // The lookup uses cColdId while the update and insert
                                            // use cPHPEntryEmail. The check at the match above
                                            // made these equal apart from case and surrounding
                                            // spaces.
                                            string cPHPentySql = " Select * from entryupdatemst where entryemail = '" + EscapePHPSwift(cColdId) + "'  and reportname = '" + rpt + "' ";
                                            FillTablePHPSwift(dtentryems, cPHPentySql);
                                            // This acts as an upsert keyed on entryemail and
                                            // reportname: the existing row's date is updated, or a
                                            // new row is inserted. The results of ExecutePHPSwift
                                            // here are not checked, so the success message follows
                                            // either way.
                                            if (dtentryems.Rows.Count > 0)
                                            {
                                                string cPHPcommentemail = " Update entryupdatemst set entrydate = '" + Dt1.ToString(crtdate) + "'  where entryemail = '" + EscapePHPSwift(cPHPEntryEmail) + "' and reportname = '" + rpt + "' ";
                                                ExecutePHPSwift(cPHPcommentemail);
                                            }
                                            else
                                            {
                                                string cPHPEntryemail = " Insert into entryupdatemst  (entryemail,reportname,entrydate) Values(" + BaseClass.v2c(cPHPEntryEmail, "C") + "," + BaseClass.v2c(rpt, "C") + ",'" + Dt1.ToString(crtdate) + "' )";
                                                ExecutePHPSwift(cPHPEntryemail);
                                            }

                                        }

                                        // SuccessMsg is appended to, not replaced, so it can hold
                                        // messages from other transfer steps.
                                        SuccessMsg = SuccessMsg + "Upload InwOutSumm Data Successfully.\n\n";

                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown when the common database has no CompMst row with a key for the
                            // current database. Nothing is uploaded in that case.
                            MessageBox.Show("Please check EntryEmail or DBName.", "Alert Message!");
                        }
                    }

                }

                catch (Exception ex)
                {
                    // The message is shown, and the exception is then rethrown to the caller, so
                    // the progress text below is not updated.
                    MessageBox.Show(ex.Message, "Alert Message!");
                    throw;
                }




                #endregion

                // This line is also reached when the MySQL company match failed and nothing was
                // uploaded.
                txtProgBar.Text = "...InwOutDetSumm Data Transferred...";
                txtProgBar.Refresh();


            }
            else
            {
                MessageBox.Show("Record Not Found !!!", "Alert Message!");
            }
        }

        #endregion

        #region "PHP-Swift"
        /// <summary>
        /// A null value becomes "". Anything else goes through MySqlHelper.EscapeString, so quotes
        /// and backslashes are escaped for use inside a single-quoted MySQL literal.
        /// </summary>
        private static string EscapePHPSwift(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        private void FillTablePHPSwift(DataTable Table, string cSQL)
        {
            // Clear removes old rows but keeps any columns, so a reused table starts empty. The
            // adapter opens and closes the connection itself during Fill.
            Table.Clear();
            using (MySqlConnection myConnection = new MySqlConnection(connString))
            {
                using (MySqlDataAdapter myAdapter = new MySqlDataAdapter(cSQL, myConnection))
                {
                    try
                    {
                        // A CommandTimeout of 0 makes the query wait without a time limit.
                        myAdapter.SelectCommand.CommandTimeout = 0;
                        myAdapter.Fill(Table);
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                    }
                }
            }
        }

        private void btnAccMst_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns true without running anything when the SQL is blank. It returns false only after
        /// showing a message, and callers use that false to stop the upload.
        /// </summary>
        private bool ExecutePHPSwift(string cSQL)
        {
            bool lRtnResult = true;
            if (cSQL.Trim() != "")
            {
                using (MySqlConnection myConnection = new MySqlConnection(connString))
                {
                    using (MySqlCommand myCommand = new MySqlCommand(cSQL, myConnection))
                    {
                        try
                        {
                            // The connection is opened explicitly because ExecuteNonQuery, unlike
                            // adapter Fill, needs an open connection.
                            myConnection.Open();
                            // A CommandTimeout of 0 lets large multi-row inserts run without a
                            // time limit.
                            myCommand.CommandTimeout = 0;
                            myCommand.ExecuteNonQuery();
                            myCommand.Dispose();

                            myConnection.Close();
                        }
                        catch (Exception ex)
                        {
                            // The failing SQL text is added to the message, so the user sees which
                            // statement failed.
                            string cMsg = ex.Message + "\n" + cSQL;
                            MessageBox.Show(cMsg);
                            lRtnResult = false;
                        }
                    }
                }
            }
            return lRtnResult;
        }
        #endregion

        #region "Events"
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning when Dispose is
            // called directly rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Liabrary
{
    // The accounting helpers of BaseClass: the journal (JournalMst) with the accounts' running
    // balances (AccMst.CurBal/CurCrDr), the bill register (AdjBillMst), accounts made on demand,
    // rates and stock of items, and the GST columns of the print queries. Every table is in the
    // current company database (GlobalVars.gCurDatabase).
    public static partial class BaseClass
    {
        private static string CurTable(string cTable)
        {
            return GlobalVars.gCurDatabase + ".dbo." + cTable;
        }

        // A date parameter: an empty date (DateTime.MinValue) is written as 01/01/1900, as v2c
        // writes it.
        private static SqlParameter DateParam(string cName, DateTime dDate)
        {
            return new SqlParameter(cName, SqlDbType.DateTime) { Value = dDate == DateTime.MinValue ? new DateTime(1900, 1, 1) : dDate.Date };
        }

        private static DataTable GetTable(string cSQL, params SqlParameter[] parameters)
        {
            DataTable tbl = new DataTable();
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(cSQL, cn))
            {
                da.SelectCommand.Parameters.AddRange(parameters);
                da.Fill(tbl);
            }
            return tbl;
        }

        #region Journal

        // Posts one double entry: Amount debited to nDrAcId and credited to nCrAcId, for the
        // document nRecordId of cEntry (the key DeleFromJournal removes it by).
        public static void AddToJournal(int nRecordId, int nEntryAdLsDetId, string cEntry, string cCode, int nVouNo, string cVouChr, DateTime dDate,
            int nDrAcId, int nCrAcId, double nAmount, string cRemarks, string cBillNoChr, string cFormName = "", string cNarration = "", string cCheque = "")
        {
            ExecuteNonQuery("Insert into " + CurTable("JournalMst") + " (RecordId,EntryAdLsDetId,Entry,Code,VouNo,VouChr,Date,DrAcId,CrAcId,Amount,Remarks,BillNoChr,FormName,Narration,Cheque,BranchId,CurrencyId) " +
                "values (@RecordId,@EntryAdLsDetId,@Entry,@Code,@VouNo,@VouChr,@Date,@DrAcId,@CrAcId,@Amount,@Remarks,@BillNoChr,@FormName,@Narration,@Cheque,@BranchId,@CurrencyId)",
                new SqlParameter("@RecordId", nRecordId), new SqlParameter("@EntryAdLsDetId", nEntryAdLsDetId),
                new SqlParameter("@Entry", Extension.Tostring(cEntry)), new SqlParameter("@Code", Extension.Tostring(cCode)),
                new SqlParameter("@VouNo", nVouNo), new SqlParameter("@VouChr", Extension.Tostring(cVouChr)),
                DateParam("@Date", dDate),
                new SqlParameter("@DrAcId", nDrAcId), new SqlParameter("@CrAcId", nCrAcId), new SqlParameter("@Amount", Math.Round(nAmount, 2)),
                new SqlParameter("@Remarks", Extension.Tostring(cRemarks)), new SqlParameter("@BillNoChr", Extension.Tostring(cBillNoChr)),
                new SqlParameter("@FormName", Extension.Tostring(cFormName)), new SqlParameter("@Narration", Extension.Tostring(cNarration)),
                new SqlParameter("@Cheque", Extension.Tostring(cCheque)), new SqlParameter("@BranchId", GlobalVars.gnBranchId),
                new SqlParameter("@CurrencyId", GlobalVars.gCurrRateCurrencyId));
            UpdateCurBal(nDrAcId);
            if (nCrAcId != nDrAcId)
                UpdateCurBal(nCrAcId);
        }

        // Removes every journal row of the document nRecordId of cEntry.
        public static void DeleFromJournal(int nRecordId, string cEntry)
        {
            DataTable tblAcc = JournalAccounts(nRecordId, cEntry);
            ExecuteNonQuery("Delete from " + CurTable("JournalMst") + " Where RecordId = @RecordId And Entry = @Entry",
                new SqlParameter("@RecordId", nRecordId), new SqlParameter("@Entry", Extension.Tostring(cEntry)));
            foreach (DataRow dr in tblAcc.Rows)
                UpdateCurBal(Extension.ToInt32(dr["AccId"]));
        }

        // Brings the balances of the accounts in the journal rows of the document nRecordId of
        // cEntry up to date, for rows a screen writes by its own SQL (the cash and bank vouchers).
        public static void UpdateCurBal(int nRecordId, string cEntry)
        {
            foreach (DataRow dr in JournalAccounts(nRecordId, cEntry).Rows)
                UpdateCurBal(Extension.ToInt32(dr["AccId"]));
        }

        // The accounts debited or credited in the journal rows of the document nRecordId of cEntry.
        private static DataTable JournalAccounts(int nRecordId, string cEntry)
        {
            const string cWhere = " Where RecordId = @RecordId And Entry = @Entry";
            return GetTable("Select DrAcId AccId from " + CurTable("JournalMst") + cWhere + " Union Select CrAcId from " + CurTable("JournalMst") + cWhere,
                new SqlParameter("@RecordId", nRecordId), new SqlParameter("@Entry", Extension.Tostring(cEntry)));
        }

        // The account's balance: opening balance (Opening, OpCrDr "Cr" for a credit) plus its
        // debits less its credits, kept as CurBal with CurCrDr "Dr" or "Cr".
        private static void UpdateCurBal(int nAccId)
        {
            if (nAccId <= 0) return;
            double nBal = Extension.ToDouble(ExecScalar(
                "Select isnull(sum(case when DrAcId = @AccId then Amount else 0 end),0) - isnull(sum(case when CrAcId = @AccId then Amount else 0 end),0) " +
                "from " + CurTable("JournalMst") + " Where DrAcId = @AccId Or CrAcId = @AccId", new SqlParameter("@AccId", nAccId)));
            using (DataTable tblOp = GetTable("Select isnull(Opening,0) Opening, isnull(OpCrDr,'') OpCrDr from " + CurTable("AccMst") + " Where AccId = @AccId",
                new SqlParameter("@AccId", nAccId)))
            {
                if (tblOp.Rows.Count == 0) return;
                double nOpBal = Extension.ToDouble(tblOp.Rows[0]["Opening"]);
                nBal += Extension.Tostring(tblOp.Rows[0]["OpCrDr"]).Trim().ToUpper() == "CR" ? -nOpBal : nOpBal;
            }
            nBal = Math.Round(nBal, 2);
            ExecuteNonQuery("Update " + CurTable("AccMst") + " set CurBal = @CurBal, CurCrDr = @CurCrDr Where AccId = @AccId",
                new SqlParameter("@CurBal", Math.Abs(nBal)), new SqlParameter("@CurCrDr", nBal < 0 ? "Cr" : "Dr"), new SqlParameter("@AccId", nAccId));
        }

        // The id of the account cAccName; when there is none it is made with type cAccType under
        // the group cAcGrpName (made too when missing) and the schedule cSchedule when given.
        public static int AddNewAccount(string cAccName, string cAccType, string cAcGrpName, string cSchedule = "")
        {
            int nAccId = Extension.ToInt32(ExecScalar("Select Top 1 AccId from " + CurTable("AccMst") + " Where AccName = @AccName order by AccId",
                new SqlParameter("@AccName", Extension.Tostring(cAccName).Trim())));
            if (nAccId > 0)
                return nAccId;

            int nAcGrpId = Extension.ToInt32(ExecScalar("Select Top 1 AcGrpId from " + CurTable("AcGrpMst") + " Where AcGrpName = @AcGrpName order by AcGrpId",
                new SqlParameter("@AcGrpName", Extension.Tostring(cAcGrpName).Trim())));
            if (nAcGrpId == 0 && Extension.Tostring(cAcGrpName).Trim() != "")
            {
                nAcGrpId = Extension.ToInt32(ExecScalar("Insert into " + CurTable("AcGrpMst") + " (AcGrpName) values (@AcGrpName); Select scope_identity()",
                    new SqlParameter("@AcGrpName", Extension.Tostring(cAcGrpName).Trim())));
            }
            int nScheduleId = 0;
            if (Extension.Tostring(cSchedule).Trim() != "")
            {
                nScheduleId = Extension.ToInt32(ExecScalar("Select Top 1 ScheduleId from " + CurTable("ScheduleMst") + " Where SubSchedule = @Schedule order by ScheduleId",
                    new SqlParameter("@Schedule", Extension.Tostring(cSchedule).Trim())));
            }
            return Extension.ToInt32(ExecScalar("Insert into " + CurTable("AccMst") + " (AccName,AccType,AcGrpId,ScheduleId,Opening,OpCrDr,CurBal,CurCrDr,CrtBy,CrtDate) " +
                "values (@AccName,@AccType,@AcGrpId,@ScheduleId,0,'Dr',0,'Dr',@CrtBy,@CrtDate); Select scope_identity()",
                new SqlParameter("@AccName", Extension.Tostring(cAccName).Trim()), new SqlParameter("@AccType", Extension.Tostring(cAccType).Trim()),
                new SqlParameter("@AcGrpId", nAcGrpId), new SqlParameter("@ScheduleId", nScheduleId),
                new SqlParameter("@CrtBy", GlobalVars.gnUserID), new SqlParameter("@CrtDate", SqlDbType.DateTime) { Value = DateTime.Now }));
        }

        #endregion

        #region Bills

        // The bill of the document nRecordId of cEntry in AdjBillMst (cMode "RCPT" a bill to be
        // received, "PMNT" one to be paid; nDrAcId/nCrAcId as in the journal), added or, when it
        // is there, updated with its settled amounts kept. The optional quantities are the
        // document's totals, in the order the screens pass them; nTGAmt its gross amount (the
        // bill's TGAmt that the bank voucher shows).
        public static void AddToAdjBillMst(int nRecordId, string cEntry, string cCode, string cMode, int nVouNo, string cVouChr, DateTime dDate,
            int nDrAcId, int nCrAcId, double nAmount, string cRemarks, string cStatus, string cTaxType, string cBillNoChr, string cFormName, string cNarration = "",
            int nItemId = 0, double nPcs = 0, double nBox = 0, double nPCase = 0, double nNetPcs = 0, double nFCase = 0, double nWt = 0,
            double nTaxableAmt = 0, double nQty = 0, double nMtr = 0, double nCheese = 0, double nTGAmt = 0)
        {
            string cBillNo = Extension.Tostring(cBillNoChr).Trim();
            if (cBillNo == "")
            {
                cBillNo = Extension.Tostring(cVouChr).Trim();
                cBillNo = cBillNo + (cBillNo != "" ? "-" : "") + nVouNo.ToString();
            }
            SqlParameter[] Values() => new[]
            {
                new SqlParameter("@RecordId", nRecordId), new SqlParameter("@Entry", Extension.Tostring(cEntry)), new SqlParameter("@Code", Extension.Tostring(cCode)),
                new SqlParameter("@Mode", Extension.Tostring(cMode)), new SqlParameter("@VouNo", nVouNo), new SqlParameter("@VouChr", Extension.Tostring(cVouChr)),
                new SqlParameter("@BillNoChr", cBillNo), DateParam("@Date", dDate),
                new SqlParameter("@DrAcId", nDrAcId), new SqlParameter("@CrAcId", nCrAcId), new SqlParameter("@Amount", Math.Round(nAmount, 2)),
                new SqlParameter("@Remarks", Extension.Tostring(cRemarks)), new SqlParameter("@Status", Extension.Tostring(cStatus)),
                new SqlParameter("@TaxType", Extension.Tostring(cTaxType)), new SqlParameter("@FormName", Extension.Tostring(cFormName)),
                new SqlParameter("@ItemId", nItemId), new SqlParameter("@Pcs", nPcs), new SqlParameter("@Box", nBox), new SqlParameter("@PCase", nPCase),
                new SqlParameter("@NetPcs", nNetPcs), new SqlParameter("@FCase", nFCase), new SqlParameter("@Wt", nWt), new SqlParameter("@TaxableAmt", nTaxableAmt),
                new SqlParameter("@Qty", nQty), new SqlParameter("@Mtr", nMtr), new SqlParameter("@Cheese", nCheese), new SqlParameter("@TGAmt", nTGAmt)
            };
            int nAdjBillId = Extension.ToInt32(ExecScalar("Select Top 1 AdjBillId from " + CurTable("AdjBillMst") + " Where RecordId = @RecordId And Entry = @Entry order by AdjBillId",
                new SqlParameter("@RecordId", nRecordId), new SqlParameter("@Entry", Extension.Tostring(cEntry))));
            if (nAdjBillId == 0)
            {
                ExecuteNonQuery("Insert into " + CurTable("AdjBillMst") + " (RecordId,Entry,Code,Mode,VouNo,VouChr,BillNoChr,Date,DrAcId,CrAcId,Amount,BalAmt,RecAmt,ReturnAmt,Remarks,Status,TaxType,FormName," +
                    "ItemId,Pcs,Box,PCase,NetPcs,FCase,Wt,TaxableAmt,Qty,Mtr,Cheese,TGAmt) values (@RecordId,@Entry,@Code,@Mode,@VouNo,@VouChr,@BillNoChr,@Date,@DrAcId,@CrAcId,@Amount,@Amount,0,0," +
                    "@Remarks,@Status,@TaxType,@FormName,@ItemId,@Pcs,@Box,@PCase,@NetPcs,@FCase,@Wt,@TaxableAmt,@Qty,@Mtr,@Cheese,@TGAmt)", Values());
            }
            else
            {
                ExecuteNonQuery("Update " + CurTable("AdjBillMst") + " set Code = @Code, Mode = @Mode, VouNo = @VouNo, VouChr = @VouChr, BillNoChr = @BillNoChr, Date = @Date, " +
                    "DrAcId = @DrAcId, CrAcId = @CrAcId, Amount = @Amount, " +
                    "BalAmt = @Amount - (isnull(PrevRecAmt,0) + isnull(RecAmt,0) + isnull(PrevReturnAmt,0) + isnull(ReturnAmt,0)), " +
                    "Remarks = @Remarks, Status = @Status, TaxType = @TaxType, FormName = @FormName, ItemId = @ItemId, Pcs = @Pcs, Box = @Box, PCase = @PCase, " +
                    "NetPcs = @NetPcs, FCase = @FCase, Wt = @Wt, TaxableAmt = @TaxableAmt, Qty = @Qty, Mtr = @Mtr, Cheese = @Cheese, TGAmt = @TGAmt " +
                    "Where AdjBillId = @AdjBillId", Values().Concat(new[] { new SqlParameter("@AdjBillId", nAdjBillId) }).ToArray());
            }
        }

        // Lists the receipts (cMode "RCPT") or payments ("PMNT") made against the bill nVouNo /
        // cVouChr of cEntry and cCode.
        public static void GetPayRecDet(Form frm, int nVouNo, string cVouChr, string cEntry, string cCode, string cMode, int nAccId = 0)
        {
            DataTable tbl = GetTable("Select convert(varchar(10),BankMst.Date,103) Date, isnull(BankMst.Entry,'') Entry, isnull(BankMst.Voucher,0) Voucher, " +
                "isnull(BookMst.AccName,'') BookName, isnull(BankDet.AdjAmt,0) AdjAmt, isnull(BankMst.ChqNo,'') ChqNo, isnull(BankMst.Remarks,'') Remarks, " +
                "isnull(AdjBillMst.Amount,0) BillAmt, isnull(AdjBillMst.BalAmt,0) BalAmt, isnull(BankMst.BankId,0) BankId " +
                "From " + CurTable("BankDet") + " left join " + CurTable("BankMst") + " on BankMst.BankId = BankDet.BankId " +
                "left join " + CurTable("AdjBillMst") + " on AdjBillMst.AdjBillId = BankDet.AdjBillId " +
                "left join " + CurTable("AccMst") + " BookMst on BookMst.AccId = BankMst.BookId " +
                "Where AdjBillMst.VouNo = @VouNo And isnull(AdjBillMst.VouChr,'') = @VouChr And AdjBillMst.Entry = @Entry And AdjBillMst.Code = @Code " +
                "And AdjBillMst.Mode = @Mode And (@AccId = 0 Or AdjBillMst.DrAcId = @AccId Or AdjBillMst.CrAcId = @AccId) " +
                "order by BankMst.Date, BankMst.BankId",
                new SqlParameter("@VouNo", nVouNo), new SqlParameter("@VouChr", Extension.Tostring(cVouChr).Trim()), new SqlParameter("@Entry", Extension.Tostring(cEntry)),
                new SqlParameter("@Code", Extension.Tostring(cCode)), new SqlParameter("@Mode", Extension.Tostring(cMode)), new SqlParameter("@AccId", nAccId));
            if (tbl.Rows.Count == 0)
            {
                MessageBox.Show(frm, (Extension.Tostring(cMode).Trim().ToUpper() == "PMNT" ? "No payment" : "No receipt") + " against this bill.", "Alert Message!");
                return;
            }
            using (frmSelectionList frmList = new frmSelectionList("", frm?.Name, cCode, "PayRec", tbl: tbl))
                frmList.ShowDialog(frm);
        }

        #endregion

        #region Items: rates and stock

        // The detail table, key and date column of a document table.
        private static void DocTables(string cMstTable, out string cDetTable, out string cKeyField, out string cDateField)
        {
            string cName = Extension.Tostring(cMstTable).Trim();
            string cBase = cName.EndsWith("Mst", StringComparison.OrdinalIgnoreCase) ? cName.Substring(0, cName.Length - 3) : cName;
            cDetTable = cBase + "Det";
            cKeyField = cBase + "Id";
            switch (cBase.ToUpper())
            {
                case "SALE": cDateField = "InvDt"; break;
                case "SALECHLN": case "PURCCHLN": cDateField = "ChlDt"; break;
                case "SALEORD": case "PURCORD": case "SALEINQ": case "PURCINQ": cDateField = "OrdDt"; break;
                default: cDateField = "SerialDt"; break;
            }
        }

        // Rate, Mrp and MstRate of the item on the party's latest document of cMstTable (empty
        // when the party never had it).
        public static List<double> GetLastRate(string cMstTable, int nItemId, int nAccId)
        {
            DocTables(cMstTable, out string cDet, out string cKey, out string cDate);
            List<double> aRates = new List<double>();
            DataTable tbl = GetTable("Select Top 1 isnull(" + cDet + ".Rate,0) Rate, isnull(" + cDet + ".Mrp,0) Mrp, isnull(" + cDet + ".MstRate,0) MstRate " +
                "From " + CurTable(cDet) + " left join " + CurTable(cMstTable) + " on " + cMstTable + "." + cKey + " = " + cDet + "." + cKey + " " +
                "Where " + cDet + ".ItemId = @ItemId And " + cMstTable + ".AccId = @AccId " +
                "order by " + cMstTable + "." + cDate + " desc, " + cDet + "." + cKey + " desc",
                new SqlParameter("@ItemId", nItemId), new SqlParameter("@AccId", nAccId));
            if (tbl.Rows.Count > 0)
            {
                aRates.Add(Extension.ToDouble(tbl.Rows[0]["Rate"]));
                aRates.Add(Extension.ToDouble(tbl.Rows[0]["Mrp"]));
                aRates.Add(Extension.ToDouble(tbl.Rows[0]["MstRate"]));
            }
            return aRates;
        }

        // Shows the party's earlier rates of the item on cMstTable's documents of cCode, latest
        // first.
        public static void GetLastRateList(int nAccId, int nItemId, DataGridView grd, string cMstTable, string cCode)
        {
            DocTables(cMstTable, out string cDet, out string cKey, out string cDate);
            DataTable tbl = GetTable("Select Top 20 convert(varchar(10)," + cMstTable + "." + cDate + ",103) Date, isnull(" + cDet + ".Rate,0) Rate, " +
                "isnull(" + cDet + ".Pcs,0) Pcs, isnull(" + cDet + ".Box,0) Box, isnull(" + cDet + ".PCase,0) PCase, isnull(" + cDet + ".Mrp,0) Mrp, " + cMstTable + "." + cKey + " " +
                "From " + CurTable(cDet) + " left join " + CurTable(cMstTable) + " on " + cMstTable + "." + cKey + " = " + cDet + "." + cKey + " " +
                "Where " + cDet + ".ItemId = @ItemId And " + cMstTable + ".AccId = @AccId And isnull(" + cMstTable + ".Code,'') = @Code " +
                "order by " + cMstTable + "." + cDate + " desc, " + cDet + "." + cKey + " desc",
                new SqlParameter("@ItemId", nItemId), new SqlParameter("@AccId", nAccId), new SqlParameter("@Code", Extension.Tostring(cCode)));
            Form frm = grd?.FindForm();
            using (frmSelectionList frmList = new frmSelectionList("", frm?.Name, cCode, "LastRate", tbl: tbl))
                frmList.ShowDialog(frm);
        }

        // The party's own rate of the item (PartyItemMst) in force on dDate, 0 when there is none.
        public static double GetPartyItemRate(int nItemId, int nAccId, DateTime dDate)
        {
            return Extension.ToDouble(ExecScalar("Select Top 1 isnull(Rate,0) from " + CurTable("PartyItemMst") +
                " Where ItemId = @ItemId And AccId = @AccId And (FDate is null Or FDate <= @Date) order by FDate desc, PartyItemId desc",
                new SqlParameter("@ItemId", nItemId), new SqlParameter("@AccId", nAccId), DateParam("@Date", dDate)));
        }

        // The item's stock by batch (subgroup and lot) with the purchase values of the batch:
        // the given lot's row when nLotId is set, otherwise the batch the user picks from the
        // list. The screens take the first row of the answer.
        public static List<DataRowView> GetItemStock(string cFormName, string cCode, string cGridName, int nItemId, int nItemSubGrpId, int nLotId, DateTime? dDate = null)
        {
            DataTable tbl = GetTable("Select isnull(LotMst.LotNo,'') LotNo, isnull(Stk.BalPcs,0) BalPcs, isnull(Prc.ExpDt,'') ExpDt, " +
                "isnull(Prc.Rate,0) PRate, isnull(Prc.SaleRate,0) PSaleRate, isnull(Prc.Mrp,0) PMrp, isnull(Prc.NMrp,0) NMrp, isnull(Prc.PTS,0) PTS, " +
                "Stk.ItemSubGrpId, Stk.LotId, Stk.ItemId " +
                "From ( Select ItemId, isnull(ItemSubGrpId,0) ItemSubGrpId, isnull(LotId,0) LotId, " +
                "sum(PPcs + PFPcs + SrtnPcs + SrtnFPcs - SPcs - SFPcs - PrtnPcs - PrtnFPcs) BalPcs " +
                "From " + CurTable("View_ItemStock") + " Where ItemId = @ItemId group by ItemId, isnull(ItemSubGrpId,0), isnull(LotId,0) ) Stk " +
                "left join ( Select PurcDet.ItemId, isnull(PurcDet.ItemSubGrpId,0) ItemSubGrpId, isnull(PurcDet.LotId,0) LotId, PurcDet.ExpDt, PurcDet.Rate, " +
                "PurcDet.SaleRate, PurcDet.Mrp, PurcDet.NMrp, PurcDet.PTS, row_number() over (partition by isnull(PurcDet.ItemSubGrpId,0), isnull(PurcDet.LotId,0) " +
                "order by PurcMst.SerialDt desc, PurcDet.PurcDetId desc) RowNo From " + CurTable("PurcDet") + " left join " + CurTable("PurcMst") +
                " on PurcMst.PurcId = PurcDet.PurcId Where PurcDet.ItemId = @ItemId And (@Date is null Or PurcMst.SerialDt <= @Date) ) Prc " +
                "on Prc.ItemSubGrpId = Stk.ItemSubGrpId And Prc.LotId = Stk.LotId And Prc.RowNo = 1 " +
                "left join " + CurTable("LotMst") + " on LotMst.LotId = Stk.LotId " +
                "Where (@LotId = 0 Or Stk.LotId = @LotId) And (@ItemSubGrpId = 0 Or Stk.ItemSubGrpId = @ItemSubGrpId Or @LotId > 0) " +
                "order by Prc.ExpDt, Stk.LotId",
                new SqlParameter("@ItemId", nItemId), new SqlParameter("@ItemSubGrpId", nItemSubGrpId), new SqlParameter("@LotId", nLotId),
                dDate.HasValue ? DateParam("@Date", dDate.Value) : new SqlParameter("@Date", SqlDbType.DateTime) { Value = DBNull.Value });
            if (nLotId > 0 || tbl.Rows.Count <= 1)
                return tbl.DefaultView.Cast<DataRowView>().ToList();
            using (frmSelectionList frmList = new frmSelectionList("", cFormName, cCode, cGridName, tbl: tbl))
            {
                frmList.ShowDialog();
                return frmList.Result ?? new List<DataRowView>();
            }
        }

        // Fills the rate-basis combo column with the quantity columns a rate may apply to: the
        // header shown (RateApp) and the column's name (FldName).
        public static void FillRateApp(DataGridViewComboBoxColumn ColRateApp, params DataGridViewColumn[] aColumns)
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("RateApp", typeof(string));
            tbl.Columns.Add("FldName", typeof(string));
            foreach (DataGridViewColumn col in aColumns.Where(c => c != null))
            {
                if (!tbl.AsEnumerable().Any(r => r.Field<string>("RateApp").Equals(col.HeaderText.Trim(), StringComparison.OrdinalIgnoreCase)))
                    tbl.Rows.Add(col.HeaderText.Trim(), col.Name);
            }
            ColRateApp.Items.Clear();
            ColRateApp.DataSource = tbl;
            ColRateApp.DisplayMember = "RateApp";
            ColRateApp.ValueMember = "RateApp";
        }

        // Stores on each saved line of grd (cTable, key cKeyField) the bound field of the column
        // its rate basis names, in RateAppOnField.
        public static void UpdateRateAppOnField(DataGridViewComboBoxColumn ColRateApp, DataGridView grd, string cTable, string cKeyField)
        {
            DataTable tbl = ColRateApp.DataSource as DataTable;
            if (tbl == null) return;
            DataGridViewColumn colKey = grd.Columns.Cast<DataGridViewColumn>()
                .FirstOrDefault(c => string.Equals(c.DataPropertyName, cKeyField, StringComparison.OrdinalIgnoreCase));
            foreach (DataGridViewRow row in grd.Rows)
            {
                if (row.IsNewRow) continue;
                object oKey = row.DataBoundItem?.GetType().GetProperty(cKeyField)?.GetValue(row.DataBoundItem);
                if (oKey == null && colKey != null) oKey = row.Cells[colKey.Index].Value;
                int nKeyId = Extension.ToInt32(oKey);
                if (nKeyId <= 0) continue;
                string cRateApp = Extension.Tostring(row.Cells[ColRateApp.Index].Value).Trim();
                DataRow drApp = tbl.AsEnumerable().FirstOrDefault(r => r.Field<string>("RateApp").Equals(cRateApp, StringComparison.OrdinalIgnoreCase));
                string cField = "";
                if (drApp != null && grd.Columns.Contains(drApp.Field<string>("FldName")))
                    cField = grd.Columns[drApp.Field<string>("FldName")].DataPropertyName;
                ExecuteNonQuery("Update " + CurTable(cTable) + " set RateAppOnField = @Field Where " + cKeyField + " = @KeyId",
                    new SqlParameter("@Field", cField), new SqlParameter("@KeyId", nKeyId));
            }
        }

        #endregion

        #region Print and messages

        // Select-list text for the print queries on the detail table cDatabase: one set of
        // columns a GST rate found in it (taxable amount, S-GST and C-GST of the sales within the
        // state, I-GST of those outside it), the zero "Sum" columns the screens fill per
        // document, and the names of the columns to be summed. Each piece ends with a comma.
        public static void GetGSTString(ref string cGstCols, ref string cGstSumCols, ref List<string> aGstFlds, string Database)
        {
            cGstCols = "";
            cGstSumCols = "";
            if (aGstFlds == null) aGstFlds = new List<string>();
            string cPer = "(isnull(" + Database + ".SGstPer,0) + isnull(" + Database + ".CGstPer,0) + isnull(" + Database + ".IGstPer,0))";
            DataTable tbl = GetTable("Select distinct round(" + cPer + ",2) GstPer from " + CurTable(Database) + " order by GstPer");
            foreach (DataRow dr in tbl.Rows)
            {
                double nPer = Extension.ToDouble(dr["GstPer"]);
                string cRate = nPer.ToString("0.##", CultureInfo.InvariantCulture);
                string cSuffix = cRate.Replace(".", "_");
                foreach (string[] aFld in new[] { new[] { "GstGAmt", "GstGAmt" }, new[] { "SGstAmt", "SGstAmt" }, new[] { "CGstAmt", "CGstAmt" }, new[] { "IGstAmt", "IGstAmt" } })
                {
                    string cName = "Gst" + cSuffix + aFld[0];
                    cGstCols += " case when round(" + cPer + ",2) = " + cRate + " then isnull(" + Database + "." + aFld[1] + ",0) else 0 end " + cName + ",";
                    cGstSumCols += " 0.00 Sum" + cName + ",";
                    aGstFlds.Add(cName);
                }
            }
        }

        // The SMS text of the screen for an add (mode 1) or an edit (mode 2): each {Name} in the
        // text is replaced by the text of the screen's control of that name.
        public static string GetSMSMsg(int nAddEditMode, Form frm, string cMsgAddNew, string cMsgModify)
        {
            string cMsg = Extension.Tostring(nAddEditMode == 2 ? cMsgModify : cMsgAddNew).Trim();
            return Regex.Replace(cMsg, @"\{(\w+)\}", m =>
            {
                Control[] aCtrl = frm?.Controls.Find(m.Groups[1].Value, true);
                return aCtrl != null && aCtrl.Length > 0 ? Extension.Tostring(aCtrl[0].Text).Trim() : m.Value;
            });
        }

        #endregion
    }
}

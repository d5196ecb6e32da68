/*
 * The e-invoice and e-way bill status windows that the sale invoice, sale return and purchase
 * return screens open from their print options (Tag "eInvoice" / "eWayBill"), written from those
 * calls: each takes the document range, suffix and book picked in frmPrintOption, the print file,
 * the id field that names the document table ("SaleId", "SaleRtnId", "PurcRtnId"), the entry
 * code and entry. It lists the documents of the range and, on Generate, sends each one that has
 * no IRN (or e-way bill) yet to the government's service, whose address is the eInvoiceUrl
 * setting, and stores the reply on the document: eInvoiceIrn, eInvoiceAckNo and eInvoiceAckDt,
 * or eBillNo and eBillDt.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Liabrary;
using Newtonsoft.Json.Linq;

namespace Transaction
{
    /// <summary>
    /// Passes true to frmeDocStatus, so Generate asks the service for an IRN for each listed
    /// document.
    /// </summary>
    public class frmeInvoiceBillStatus : frmeDocStatus
    {
        public frmeInvoiceBillStatus(int nFInvNo, int nTInvNo, string cInvChr, int nBookId, string cPrintFile, string cIdField, string cCode, string cEntry = "")
            : base(true, nFInvNo, nTInvNo, cInvChr, nBookId, cIdField, cCode, cEntry) { }
    }

    /// <summary>
    /// Passes false to frmeDocStatus, so Generate asks for an e-way bill for each listed document.
    /// </summary>
    public class frmeWayBillStatus : frmeDocStatus
    {
        public frmeWayBillStatus(int nFInvNo, int nTInvNo, string cInvChr, int nBookId, string cPrintFile, string cIdField, string cCode, string cEntry = "")
            : base(false, nFInvNo, nTInvNo, cInvChr, nBookId, cIdField, cCode, cEntry) { }
    }

    /// <summary>
    /// Builds its grid and two buttons in code, fills the list when the form loads, and fixes in
    /// the constructor which tables and columns one of three document kinds uses. Every query and
    /// update goes through Query against the current database.
    /// </summary>
    public class frmeDocStatus : Form
    {
        /// <summary>
        /// Address of the e-invoice and e-way bill service, from the eInvoiceUrl setting.
        /// </summary>
        public static string ServiceUrl = ConfigurationManager.AppSettings["eInvoiceUrl"] ?? "http://127.0.0.1:8095";

        readonly bool lEInvoice;
        /// <summary>
        /// Set once from cIdField: master and detail tables, the number, suffix and date columns,
        /// the e-invoice document type, and the e-way bill supply type. cChr is empty for both
        /// return kinds, which have no suffix column.
        /// </summary>
        readonly string cMst, cDet, cId, cNo, cChr, cDt, cDocTyp, cSupplyType;
        readonly int nFInvNo, nTInvNo, nBookId;
        readonly string cInvChr, cCode, cEntry;
        /// <summary>
        /// FillDocs assigns a new table each time rather than refilling this one, so a reference
        /// taken earlier keeps the old rows.
        /// </summary>
        public DataTable TblDocs = new DataTable();
        DataGridView grdDocs = new DataGridView();
        Button btnGenerate = new Button();
        Button btnClose = new Button();

        public frmeDocStatus(bool eInvoice, int nFInvNo, int nTInvNo, string cInvChr, int nBookId, string cIdField, string cCode, string cEntry)
        {
            lEInvoice = eInvoice;
            this.nFInvNo = nFInvNo; this.nTInvNo = nTInvNo; this.cInvChr = cInvChr.Tostring().Trim();
            this.nBookId = nBookId; this.cCode = cCode.Tostring().Trim(); this.cEntry = cEntry.Tostring().Trim();
            cId = cIdField;
            // Any id field other than SaleId or SaleRtnId is treated as a purchase return
            // (PurcRtnMst, DBN, outward).
            if (cIdField == "SaleId") { cMst = "SaleMst"; cDet = "SaleDet"; cNo = "InvNo"; cChr = "InvChr"; cDt = "InvDt"; cDocTyp = "INV"; cSupplyType = "O"; }
            else if (cIdField == "SaleRtnId") { cMst = "SaleRtnMst"; cDet = "SaleRtnDet"; cNo = "SerialNo"; cChr = ""; cDt = "SerialDt"; cDocTyp = "CRN"; cSupplyType = "I"; }
            else { cMst = "PurcRtnMst"; cDet = "PurcRtnDet"; cNo = "SerialNo"; cChr = ""; cDt = "SerialDt"; cDocTyp = "DBN"; cSupplyType = "O"; }

            Text = lEInvoice ? "e-Invoice Status" : "e-Way Bill Status";
            ClientSize = new System.Drawing.Size(760, 400);
            StartPosition = FormStartPosition.CenterParent;
            grdDocs.Name = "grdDocs";
            grdDocs.Location = new System.Drawing.Point(8, 8);
            grdDocs.Size = new System.Drawing.Size(744, 344);
            grdDocs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdDocs.ReadOnly = true;
            grdDocs.AllowUserToAddRows = false;
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Text = "&Generate";
            btnGenerate.Location = new System.Drawing.Point(576, 360);
            btnGenerate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnGenerate.Click += (s, e) => GenerateAll();
            btnClose.Name = "btnClose";
            btnClose.Text = "&Close";
            btnClose.Location = new System.Drawing.Point(672, 360);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += (s, e) => Close();
            Controls.Add(grdDocs);
            Controls.Add(btnGenerate);
            Controls.Add(btnClose);
            // The first listing happens on Load, after the caller has shown the form, not in the
            // constructor.
            Load += (s, e) => FillDocs();
        }

        /// <summary>
        /// Qualifies a table name with the current database, e.g. Tbl("SaleMst") gives gCurDatabase
        /// + ".dbo.SaleMst".
        /// </summary>
        string Tbl(string name) { return GlobalVars.gCurDatabase + ".dbo." + name; }

        DataTable Query(string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Lists the documents of the range with what the service has already given them.
        /// </summary>
        public void FillDocs()
        {
            // All six values are always bound as @p0 to @p5. The SQL refers to @p3 only when the
            // kind has a suffix column, to @p4 only when nBookId is above 0, and to @p5 only when
            // cEntry is not blank; otherwise those filters are left out. Result starts blank in
            // every row.
            string sql = "Select M." + cId + " Id, isnull(M." + cNo + ",0) DocNo, " + (cChr != "" ? "isnull(M." + cChr + ",'')" : "''") + " DocChr, M." + cDt + " DocDt," +
                         " isnull(A.AccName,'') AccName, isnull(M.NetAmt,0) NetAmt, isnull(M.eInvoiceIrn,'') eInvoiceIrn, isnull(M.eInvoiceAckNo,'') eInvoiceAckNo," +
                         " isnull(M.eBillNo,'') eBillNo, '' Result" +
                         " From " + Tbl(cMst) + " M left join " + Tbl("AccMst") + " A on A.AccId = M.AccId" +
                         " Where isnull(M." + cNo + ",0) between @p0 and @p1 And isnull(M.Code,'') = @p2" +
                         (cChr != "" ? " And isnull(M." + cChr + ",'') = @p3" : "") +
                         (nBookId > 0 ? " And isnull(M.BookId,0) = @p4" : "") +
                         (cEntry != "" ? " And isnull(M.Entry,'') = @p5" : "") +
                         " Order by M." + cNo;
            TblDocs = Query(sql, nFInvNo, nTInvNo, cCode, cInvChr, nBookId, cEntry);
            grdDocs.DataSource = TblDocs;
        }

        /// <summary>
        /// Sends every listed document that has no IRN (e-way bill) yet and keeps each answer in
        /// its Result column.
        /// </summary>
        public void GenerateAll()
        {
            foreach (DataRow dr in TblDocs.Rows)
            {
                // && binds before ||, so a row is skipped when, in e-invoice mode, its IRN is
                // filled or, in e-way bill mode, its bill number is filled.
                if (lEInvoice && dr["eInvoiceIrn"].Tostring().Trim() != "" || !lEInvoice && dr["eBillNo"].Tostring().Trim() != "")
                {
                    dr["Result"] = "Already generated";
                    continue;
                }
                // Each document fails on its own: any exception becomes that row's Result, and the
                // loop goes on to the next.
                try
                {
                    dr["Result"] = lEInvoice ? GenerateIrn(dr["Id"].ToInt32()) : GenerateEwb(dr["Id"].ToInt32());
                }
                catch (Exception ex)
                {
                    dr["Result"] = ex.Message;
                }
            }
            // FillDocs reloads the stored IRN and bill numbers but starts Result blank, so results
            // are saved by position and written back. This depends on the reload returning the
            // same rows in the same order (by number); the copy stops at the shorter of the two
            // counts.
            string[] results = TblDocs.Rows.Cast<DataRow>().Select(r => r["Result"].Tostring()).ToArray();
            FillDocs();
            for (int i = 0; i < results.Length && i < TblDocs.Rows.Count; i++)
                TblDocs.Rows[i]["Result"] = results[i];
        }

        /// <summary>
        /// Posts the body as compact UTF-8 JSON to ServiceUrl, with any trailing slash trimmed,
        /// plus the path. An HTTP error that carries a response is read like a success, so the
        /// service's error JSON reaches the caller. A WebException without a response is rethrown,
        /// and a reply that is not JSON makes JObject.Parse throw. Either way, GenerateAll shows it
        /// in Result.
        /// </summary>
        static JObject Post(string path, JObject body)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(ServiceUrl.TrimEnd('/') + path);
            req.Method = "POST";
            req.ContentType = "application/json";
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None));
            using (Stream s = req.GetRequestStream())
                s.Write(bytes, 0, bytes.Length);
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { resp = (HttpWebResponse)ex.Response; }
            using (resp)
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return JObject.Parse(r.ReadToEnd());
        }

        /// <summary>
        /// A blank GSTIN becomes "URP"; any other value is trimmed and upper-cased.
        /// </summary>
        static string Gstin(object value) { string g = value.Tostring().Trim().ToUpper(); return g == "" ? "URP" : g; }
        /// <summary>
        /// Converts through double and rounds to two places with Math.Round's default to-even rule,
        /// e.g. 2.125 gives 2.12.
        /// </summary>
        static decimal Dec(object value) { return Math.Round((decimal)value.ToDouble(), 2); }

        /// <summary>
        /// The left joins give blank name, GSTIN, address and city, and distance 0, when the party
        /// or its city is missing. When no master row matches, "Record not found" is thrown and
        /// ends up in Result.
        /// </summary>
        DataRow Header(int nId)
        {
            DataTable dt = Query("Select M.*, isnull(A.AccName,'') AccName, isnull(A.NewGstNo,'') AccGstNo, isnull(A.BlockNo,'') AccAdd1, isnull(A.Street,'') AccAdd2," +
                                 " isnull(A.PinCode,'') AccPinCode, isnull(C.CityName,'') AccCity, isnull(C.Distance,0) AccDistance" +
                                 " From " + Tbl(cMst) + " M left join " + Tbl("AccMst") + " A on A.AccId = M.AccId" +
                                 " left join " + Tbl("CityMst") + " C on C.CityId = A.CityId Where M." + cId + " = @p0", nId);
            if (dt.Rows.Count == 0)
                throw new Exception("Record not found");
            return dt.Rows[0];
        }

        /// <summary>
        /// Lines come in SrNo order, and item name and HSN are blank when the item is missing.
        /// </summary>
        DataTable Lines(int nId)
        {
            return Query("Select D.*, isnull(I.ItemName,'') ItemName, isnull(I.HsnCode,'') HsnCode From " + Tbl(cDet) + " D" +
                         " left join " + Tbl("ItemMst") + " I on I.ItemId = D.ItemId Where D." + cId + " = @p0 Order by D.SrNo", nId);
        }

        /// <summary>
        /// The number, then "-" and the suffix when the kind has a suffix column and it is not
        /// blank: sale 45 with suffix "A" gives "45-A", and a return numbered 12 gives "12".
        /// </summary>
        string DocNo(DataRow h)
        {
            string chr = cChr != "" ? h[cChr].Tostring().Trim() : "";
            return h[cNo].ToInt32().ToString() + (chr != "" ? "-" + chr : "");
        }

        /// <summary>
        /// Builds the e-invoice of one document (schema 1.1: seller from the company, buyer from
        /// the party, one item a line, taxable value GstGAmt), sends it and stores IRN, ack number
        /// and ack date. A duplicate answer carries the first registration, which is stored too.
        /// </summary>
        public string GenerateIrn(int nId)
        {
            // The header and lines are read fresh from the database, not from the grid, so values
            // saved since the list was filled are the ones sent.
            DataRow h = Header(nId);
            DataTable lines = Lines(nId);
            // The company's new GSTIN is used when it is filled, the old one otherwise.
            string seller = Gstin(GlobalVars.gcCompNewGstNo.Tostring().Trim() != "" ? GlobalVars.gcCompNewGstNo : GlobalVars.gcCompGstNo);
            string buyer = Gstin(h["AccGstNo"]);
            JArray items = new JArray();
            decimal assVal = 0, cgst = 0, sgst = 0, igst = 0, cess = 0, itemTotal = 0;
            int nSl = 0;
            foreach (DataRow d in lines.Rows)
            {
                // For each line, the assessable value is GstGAmt, and each tax is rounded on its
                // own before being added into the line total. GstRt is IGstPer when it is
                // positive, else SGstPer + CGstPer. For example, GstGAmt 1000 with CGST 90 and
                // SGST 90 gives TotItemVal 1180 and GstRt 18 (9 + 9).
                decimal ass = Dec(d["GstGAmt"]), c = Dec(d["CGstAmt"]), s = Dec(d["SGstAmt"]), i = Dec(d["IGstAmt"]), ce = Dec(d["CessAmt"]);
                decimal tot = ass + c + s + i + ce;
                items.Add(new JObject
                {
                    ["SlNo"] = (++nSl).ToString(), ["PrdDesc"] = d["ItemName"].Tostring().Trim(), ["IsServc"] = "N",
                    ["HsnCd"] = d["HsnCode"].Tostring().Trim(), ["Qty"] = Dec(d["Pcs"]), ["Unit"] = "PCS", ["UnitPrice"] = Dec(d["Rate"]),
                    ["TotAmt"] = Dec(d["Amt"]), ["Discount"] = Dec(d["DiscAmt"]), ["AssAmt"] = ass,
                    ["GstRt"] = Dec(d["IGstPer"].ToDouble() > 0 ? d["IGstPer"] : (object)(d["SGstPer"].ToDouble() + d["CGstPer"].ToDouble())),
                    ["IgstAmt"] = i, ["CgstAmt"] = c, ["SgstAmt"] = s, ["CesAmt"] = ce, ["TotItemVal"] = tot
                });
                assVal += ass; cgst += c; sgst += s; igst += i; cess += ce; itemTotal += tot;
            }
            // Whatever NetAmt holds beyond the items and round-off is sent as OthChrg when
            // positive and as Discount when negative. For example, with items 1180 and round-off
            // 0.4, a NetAmt of 1200 gives other 19.6 as OthChrg, and a NetAmt of 1170 gives −10.4,
            // sent as Discount 10.4. RndOffAmt counts as 0 when the table has no such column.
            decimal netAmt = Dec(h["NetAmt"]);
            decimal rndOff = h.Table.Columns.Contains("RndOffAmt") ? Dec(h["RndOffAmt"]) : 0;
            decimal other = netAmt - itemTotal - rndOff;
            // For a buyer shown as URP, place of supply and state code are taken from the first
            // two characters of the seller's GSTIN; otherwise they come from the buyer's.
            JObject inv = new JObject
            {
                ["Version"] = "1.1",
                ["TranDtls"] = new JObject { ["TaxSch"] = "GST", ["SupTyp"] = "B2B" },
                ["DocDtls"] = new JObject { ["Typ"] = cDocTyp, ["No"] = DocNo(h), ["Dt"] = h[cDt].ToDateTime().ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) },
                ["SellerDtls"] = new JObject
                {
                    ["Gstin"] = seller, ["LglNm"] = GlobalVars.gcCompName.Tostring().Trim(), ["Addr1"] = GlobalVars.gcCompAdd1.Tostring().Trim(),
                    ["Loc"] = GlobalVars.gcCompCity.Tostring().Trim(), ["Pin"] = GlobalVars.gcCompPinCode.ToInt32(), ["Stcd"] = seller.Substring(0, 2)
                },
                ["BuyerDtls"] = new JObject
                {
                    ["Gstin"] = buyer, ["LglNm"] = h["AccName"].Tostring().Trim(), ["Pos"] = buyer == "URP" ? seller.Substring(0, 2) : buyer.Substring(0, 2),
                    ["Addr1"] = h["AccAdd1"].Tostring().Trim(), ["Loc"] = h["AccCity"].Tostring().Trim(), ["Pin"] = h["AccPinCode"].ToInt32(),
                    ["Stcd"] = buyer == "URP" ? seller.Substring(0, 2) : buyer.Substring(0, 2)
                },
                ["ItemList"] = items,
                ["ValDtls"] = new JObject
                {
                    ["AssVal"] = assVal, ["CgstVal"] = cgst, ["SgstVal"] = sgst, ["IgstVal"] = igst, ["CesVal"] = cess,
                    ["Discount"] = other < 0 ? -other : 0, ["OthChrg"] = other > 0 ? other : 0, ["RndOffAmt"] = rndOff, ["TotInvVal"] = netAmt
                }
            };
            // Status 1 means success, with Data holding Irn, AckNo and AckDt. Otherwise, a DUPIRN
            // entry in InfoDtls carries the earlier registration in Desc, which is stored as if it
            // were new. Without one, the error codes and messages are joined with "; " and
            // returned, and the document is left unchanged.
            JObject reply = Post("/eicore/v1.03/Invoice", inv);
            JToken data = reply["Data"];
            if (reply["Status"].ToInt32() != 1)
            {
                JToken dup = reply["InfoDtls"]?.FirstOrDefault(t => t["InfCd"].Tostring() == "DUPIRN");
                if (dup == null)
                    return string.Join("; ", reply["ErrorDetails"].Select(t => t["ErrorCode"] + " " + t["ErrorMessage"]));
                data = dup["Desc"];
            }
            // AckDt has to arrive as yyyy-MM-dd HH:mm:ss. Any other shape makes ParseExact throw
            // before the update runs, so nothing is stored and the row's Result shows the
            // exception message.
            Query("Update " + Tbl(cMst) + " Set eInvoiceIrn = @p0, eInvoiceAckNo = @p1, eInvoiceAckDt = @p2 Where " + cId + " = @p3",
                  data["Irn"].Tostring(), data["AckNo"].Tostring(), DateTime.ParseExact(data["AckDt"].Tostring(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), nId);
            return "IRN " + data["Irn"] + ", Ack No " + data["AckNo"];
        }

        /// <summary>
        /// Builds the e-way bill request of one document (party's city distance, vehicle or LR
        /// number), sends it and stores the e-way bill number and date.
        /// </summary>
        public string GenerateEwb(int nId)
        {
            DataRow h = Header(nId);
            DataTable lines = Lines(nId);
            string company = Gstin(GlobalVars.gcCompNewGstNo.Tostring().Trim() != "" ? GlobalVars.gcCompNewGstNo : GlobalVars.gcCompGstNo);
            string party = Gstin(h["AccGstNo"]);
            // Sales and purchase returns (supply type O) go from the company to the party; a sale
            // return goes from the party to the company.
            bool outward = cSupplyType == "O";
            JArray items = new JArray();
            foreach (DataRow d in lines.Rows)
                items.Add(new JObject
                {
                    ["productName"] = d["ItemName"].Tostring().Trim(), ["hsnCode"] = d["HsnCode"].Tostring().Trim(), ["quantity"] = Dec(d["Pcs"]),
                    ["taxableAmount"] = Dec(d["GstGAmt"]), ["sgstRate"] = Dec(d["SGstPer"]), ["cgstRate"] = Dec(d["CGstPer"]), ["igstRate"] = Dec(d["IGstPer"])
                });
            // The sub-supply type is "1" for a sale, "7" for a sale return and "8" otherwise, and
            // only a sale is sent as docType INV. totalValue adds the lines' rounded GstGAmt.
            // vehicleNo is the LrNo column when the table has one, blank otherwise, and transMode
            // is always "1".
            JObject req = new JObject
            {
                ["action"] = "GENEWAYBILL",
                ["data"] = new JObject
                {
                    ["supplyType"] = cSupplyType, ["subSupplyType"] = cId == "SaleId" ? "1" : cId == "SaleRtnId" ? "7" : "8",
                    ["docType"] = cId == "SaleId" ? "INV" : "OTH", ["docNo"] = DocNo(h),
                    ["docDate"] = h[cDt].ToDateTime().ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    ["fromGstin"] = outward ? company : party, ["toGstin"] = outward ? party : company,
                    ["totalValue"] = lines.Rows.Cast<DataRow>().Sum(d => Dec(d["GstGAmt"])),
                    ["totInvValue"] = Dec(h["NetAmt"]), ["transDistance"] = h["AccDistance"].ToInt32(), ["transMode"] = "1",
                    ["vehicleNo"] = h.Table.Columns.Contains("LrNo") ? h["LrNo"].Tostring().Trim() : "", ["itemList"] = items
                }
            };
            JObject reply = Post("/ewaybillapi/v1.03/ewayapi", req);
            // Here success is the string "1" in lower-case status. Any other value returns the
            // error codes and message as the row's Result, and nothing is stored.
            if (reply["status"].Tostring() != "1")
                return reply["error"]?["errorCodes"] + " " + reply["error"]?["message"];
            JToken data = reply["data"];
            // ewayBillDate is parsed as dd/MM/yyyy hh:mm:ss tt (12-hour with AM/PM); any other
            // shape throws before the update.
            Query("Update " + Tbl(cMst) + " Set eBillNo = @p0, eBillDt = @p1 Where " + cId + " = @p2",
                  data["ewayBillNo"].Tostring(), DateTime.ParseExact(data["ewayBillDate"].Tostring(), "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture), nId);
            return "e-Way Bill " + data["ewayBillNo"] + ", valid up to " + data["validUpto"];
        }
    }
}

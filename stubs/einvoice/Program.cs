/*
 * Stand-in for the government's GST e-invoice registration (IRP) and e-way bill web services,
 * which cannot be reached here. It listens on 127.0.0.1 (port from the first argument, 8095 by
 * default) and answers the two calls the sale screens make, in plain JSON (the real services
 * add authentication and encryption around the same documents):
 *   POST /eicore/v1.03/Invoice          an e-invoice (Version, TranDtls, DocDtls, SellerDtls,
 *                                       BuyerDtls, ItemList, ValDtls) -> AckNo, AckDt, Irn,
 *                                       SignedInvoice, SignedQRCode, or ErrorDetails
 *   POST /ewaybillapi/v1.03/ewayapi     {"action":"GENEWAYBILL","data":{...}} -> ewayBillNo,
 *                                       ewayBillDate, validUpto, or error
 * Every answer is computed from the request: the IRN is the SHA-256 of the supplier GSTIN,
 * financial year, document type and number, as the IRP makes it; the acknowledgement and e-way
 * bill numbers are digits of a hash of the document; e-way bill validity is one day per 200 km, each day ending at midnight of the day after.
 * A document sent twice gets the duplicate answer with the first registration's details.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EInvoiceStandIn
{
    public static class Program
    {
        /// <summary>
        /// Registrations live only in memory, so a restart forgets them and a document sent again
        /// is accepted anew, whereas the real IRP and e-way bill system keep every registration.
        /// </summary>
        static readonly ConcurrentDictionary<string, JObject> Irns = new ConcurrentDictionary<string, JObject>();
        static readonly ConcurrentDictionary<string, JObject> Ewbs = new ConcurrentDictionary<string, JObject>();
        static readonly Regex GstinRx = new Regex("^[0-9]{2}[0-9A-Z]{10}[0-9A-Z]{3}$");
        static readonly byte[] SignKey = Encoding.ASCII.GetBytes("einvoice-stand-in");

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8095;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("e-invoice stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                var ctx = listener.GetContext();
                JObject reply;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                    if (ctx.Request.HttpMethod == "POST" && path == "/eicore/v1.03/invoice")
                        reply = GenerateIrn(JObject.Parse(body));
                    else if (ctx.Request.HttpMethod == "POST" && path == "/ewaybillapi/v1.03/ewayapi")
                        reply = GenerateEwb(JObject.Parse(body));
                    else
                    {
                        ctx.Response.StatusCode = 404;
                        reply = IrnError("404", "Resource not found: " + ctx.Request.HttpMethod + " " + path);
                    }
                }
                catch (JsonException ex)
                {
                    ctx.Response.StatusCode = 400;
                    reply = IrnError("2000", "Invalid JSON: " + ex.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static JObject IrnError(string code, string message, JToken info = null)
        {
            return new JObject
            {
                ["Status"] = 0,
                ["ErrorDetails"] = new JArray(new JObject { ["ErrorCode"] = code, ["ErrorMessage"] = message }),
                ["Data"] = null,
                ["InfoDtls"] = info
            };
        }

        static string S(JToken t, string path) { return (string)t.SelectToken(path) ?? ""; }
        static decimal D(JToken t, string path) { var v = t.SelectToken(path); return v == null || v.Type == JTokenType.Null ? 0 : (decimal)v; }

        static string Sha256Hex(string s)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        // Digits of a hash of the text, the first one not zero.
        static string Digits(string text, int count)
        {
            string hex = Sha256Hex(text);
            var sb = new StringBuilder();
            foreach (char c in hex)
            {
                int d = Convert.ToInt32(c.ToString(), 16) % 10;
                if (sb.Length == 0 && d == 0) continue;
                sb.Append(d);
                if (sb.Length == count) break;
            }
            return sb.ToString();
        }

        static string B64Url(byte[] b) { return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_'); }

        static string Jwt(JObject payload)
        {
            string head = B64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            string body = B64Url(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var h = new HMACSHA256(SignKey))
                return head + "." + body + "." + B64Url(h.ComputeHash(Encoding.ASCII.GetBytes(head + "." + body)));
        }

        // Financial year of a dd/MM/yyyy date, April to March: 15/01/2027 gives 2026-27.
        static string FinYear(DateTime dt)
        {
            int y = dt.Month >= 4 ? dt.Year : dt.Year - 1;
            return y + "-" + ((y + 1) % 100).ToString("00");
        }

        static JObject GenerateIrn(JObject inv)
        {
            string seller = S(inv, "SellerDtls.Gstin").ToUpperInvariant();
            string buyer = S(inv, "BuyerDtls.Gstin").ToUpperInvariant();
            string typ = S(inv, "DocDtls.Typ").ToUpperInvariant();
            string no = S(inv, "DocDtls.No");
            string dtText = S(inv, "DocDtls.Dt");
            var items = inv["ItemList"] as JArray;

            // Only the shape of the GSTIN is checked; the real IRP also checks its final check
            // character and that the GSTIN is registered and active.
            if (!GstinRx.IsMatch(seller)) return IrnError("2000", "Invalid Supplier GSTIN: '" + seller + "'");
            if (buyer != "URP" && !GstinRx.IsMatch(buyer)) return IrnError("2000", "Invalid Recipient GSTIN: '" + buyer + "'");
            if (buyer == seller) return IrnError("2000", "Supplier and recipient GSTIN should not be the same");
            if (typ != "INV" && typ != "CRN" && typ != "DBN") return IrnError("2000", "Invalid document type: '" + typ + "'");
            // Only the length is checked here; the real IRP also restricts which characters a
            // document number may contain.
            if (no == "" || no.Length > 16) return IrnError("2000", "Document number should be 1 to 16 characters: '" + no + "'");
            if (!DateTime.TryParseExact(dtText, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime docDt))
                return IrnError("2000", "Document date should be dd/mm/yyyy: '" + dtText + "'");
            if (items == null || items.Count == 0) return IrnError("2000", "ItemList should have at least one item");

            decimal assVal = items.Sum(i => D(i, "AssAmt"));
            decimal itemTotal = items.Sum(i => D(i, "TotItemVal"));
            if (Math.Abs(assVal - D(inv, "ValDtls.AssVal")) > 1)
                return IrnError("2000", "Total assessable value " + D(inv, "ValDtls.AssVal") + " does not match the sum of item assessable values " + assVal);
            decimal totInv = D(inv, "ValDtls.TotInvVal");
            if (Math.Abs(itemTotal + D(inv, "ValDtls.OthChrg") - D(inv, "ValDtls.Discount") + D(inv, "ValDtls.RndOffAmt") - totInv) > 1)
                return IrnError("2000", "Total invoice value " + totInv + " does not match the item totals " + itemTotal);

            string irn = Sha256Hex(seller + FinYear(docDt) + typ + no.ToUpperInvariant());
            if (Irns.TryGetValue(irn, out JObject first))
                return IrnError("2150", "Duplicate IRN", new JArray(new JObject { ["InfCd"] = "DUPIRN", ["Desc"] = new JObject { ["AckNo"] = first["AckNo"], ["AckDt"] = first["AckDt"], ["Irn"] = irn } }));

            // The machine's local clock, where the IRP stamps acknowledgements in Indian Standard
            // Time.
            string ackDt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var qr = new JObject
            {
                ["SellerGstin"] = seller, ["BuyerGstin"] = buyer, ["DocNo"] = no, ["DocTyp"] = typ, ["DocDt"] = dtText,
                ["TotInvVal"] = totInv, ["ItemCnt"] = items.Count, ["MainHsnCode"] = S(items[0], "HsnCd"), ["Irn"] = irn, ["IrnDt"] = ackDt
            };
            // Both signed fields are HS256 JWTs under a fixed shared key, so they cannot be
            // checked with the IRP's public key the way real ones, signed with its private key,
            // can. EwbDtls in the request is ignored and the e-way bill fields stay null, whereas
            // the IRP generates an e-way bill alongside the IRN when those details are given.
            var data = new JObject
            {
                ["AckNo"] = long.Parse(Digits(irn, 15)),
                ["AckDt"] = ackDt,
                ["Irn"] = irn,
                ["SignedInvoice"] = Jwt(new JObject { ["data"] = inv.ToString(Formatting.None), ["iss"] = "NIC" }),
                ["SignedQRCode"] = Jwt(new JObject { ["data"] = qr.ToString(Formatting.None), ["iss"] = "NIC" }),
                ["Status"] = "ACT",
                ["EwbNo"] = null, ["EwbDt"] = null, ["EwbValidTill"] = null
            };
            Irns[irn] = data;
            return new JObject { ["Status"] = 1, ["ErrorDetails"] = null, ["Data"] = data, ["InfoDtls"] = null };
        }

        static JObject EwbError(string code, string message)
        {
            return new JObject { ["status"] = "0", ["error"] = new JObject { ["errorCodes"] = code, ["message"] = message } };
        }

        static JObject GenerateEwb(JObject req)
        {
            if (S(req, "action").ToUpperInvariant() != "GENEWAYBILL") return EwbError("100", "Invalid action: '" + S(req, "action") + "'");
            var d = req["data"] as JObject;
            if (d == null) return EwbError("100", "data is missing");
            string from = S(d, "fromGstin").ToUpperInvariant(), to = S(d, "toGstin").ToUpperInvariant();
            string docType = S(d, "docType").ToUpperInvariant(), docNo = S(d, "docNo"), docDate = S(d, "docDate");
            if (!GstinRx.IsMatch(from)) return EwbError("201", "Invalid Consignor GSTIN: '" + from + "'");
            if (to != "URP" && !GstinRx.IsMatch(to)) return EwbError("207", "Invalid Consignee GSTIN: '" + to + "'");
            if (docNo == "") return EwbError("100", "Document number is missing");
            if (!DateTime.TryParseExact(docDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
                return EwbError("100", "Document date should be dd/mm/yyyy: '" + docDate + "'");
            if (dt.Date > DateTime.Today) return EwbError("100", "Document date cannot be a future date");
            int km = (int)D(d, "transDistance");
            if (km < 0 || km > 4000) return EwbError("100", "Distance should be 0 to 4000 km: " + km);
            // The real e-way bill API also checks items, HSN codes and transport details; this
            // stub checks only the fields above.
            if (D(d, "totInvValue") <= 0) return EwbError("100", "Total invoice value should be above zero");

            string key = from + "|" + docType + "|" + docNo.ToUpperInvariant() + "|" + docDate;
            if (Ewbs.TryGetValue(key, out JObject first))
                return EwbError("604", "E-way bill " + first["ewayBillNo"] + " is already generated for this document");

            // Every consignment gets 200 km a day here; the real service allows only 20 km a day
            // for over-dimensional cargo.
            DateTime now = DateTime.Now;
            // One day per 200 km or part of it; the first day runs to midnight of the next date.
            int days = Math.Max(1, (km + 199) / 200);
            var data = new JObject
            {
                ["ewayBillNo"] = long.Parse(Digits(key, 12)),
                ["ewayBillDate"] = now.ToString("dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture),
                ["validUpto"] = now.Date.AddDays(days + 1).AddMinutes(-1).ToString("dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture),
                ["alert"] = ""
            };
            Ewbs[key] = data;
            return new JObject { ["status"] = "1", ["data"] = data };
        }
    }
}

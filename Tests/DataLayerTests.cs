using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using GENERAL;
using Liabrary;
using Liabrary.Models.BankMst;
using Liabrary.Models.Services;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The services that the entry screens load and save documents through, against the SQL
    /// Server stand-in on 127.0.0.1 (port SQLSERVER_PORT, 1433 by default), in a company database of
    /// their own.
    /// </summary>
    public class DataLayerTests
    {
        private static readonly Lazy<string> CompanyDb = new Lazy<string>(CreateCompanyDb);

        // A company database of this run's own, made as frmCompMst makes one: Create Database, then
        // frmUpdateTables "C" (the tables the models map); the server from GENERAL.exe.config, on
        // the stand-in's port of this run.
        private static string CreateCompanyDb()
        {
            Program.ReadSettings(ConfigurationManager.OpenExeConfiguration(typeof(frmMDI).Assembly.Location));
            GlobalVars.connectionString = new SqlConnectionStringBuilder(GlobalVars.connectionString) { DataSource = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433") }.ConnectionString;
            GlobalVars.gCurDatabase = "DataLayer" + DateTime.Now.ToString("MMddHHmmssfff");
            Assert.True(BaseClass.ExecuteSQL("Create Database " + GlobalVars.gCurDatabase));
            using (frmUpdateTables frm = new frmUpdateTables("C"))
            {
                frm.ShowDialog();
                Assert.Empty(frm.Errors);
            }
            return GlobalVars.gCurDatabase;
        }

        public DataLayerTests()
        {
            GlobalVars.gCurDatabase = CompanyDb.Value;
        }

        private static SaleMst NewInvoice(int nInvNo)
        {
            var sale = new SaleMst { Entry = "SALE", Code = "DRCT", InvNo = nInvNo, InvDt = new DateTime(2026, 4, 1), NetAmt = 35 };
            sale.SaleDet.Add(new SaleDet { SrNo = 1, ItemId = 1, Pcs = 2, Rate = 10, Amt = 20 });
            sale.SaleDet.Add(new SaleDet { SrNo = 2, ItemId = 2, Pcs = 3, Rate = 5, Amt = 15 });
            return sale;
        }

        private static int LineCount(int nSaleId)
        {
            using (var db = new SaleMstContext(GlobalVars.connectionString))
            {
                return db.SaleDet.Count(p => p.SaleId == nSaleId);
            }
        }

        [Fact]
        public async Task SaleInvoiceWithTwoLinesIsSavedLoadedBackAndDeleted()
        {
            var service = new SaleMstService();
            SaleMst sale = NewInvoice(9101);
            service.Create(sale);
            Assert.True(sale.SaleId > 0);

            SaleMst loaded = await new SaleMstService().Details(sale.SaleId);
            Assert.Equal(9101, loaded.InvNo);
            Assert.Equal(new DateTime(2026, 4, 1), loaded.InvDt);
            Assert.Equal(new double?[] { 20, 15 }, loaded.SaleDet.Select(p => p.Amt).ToArray());
            Assert.Equal(new int?[] { 1, 2 }, loaded.SaleDet.Select(p => p.ItemId).ToArray());

            service.Delete(sale.SaleId);
            Assert.Null(await new SaleMstService().Details(sale.SaleId));
            Assert.Equal(0, LineCount(sale.SaleId));
        }

        /// <summary>
        /// The screen's edit: a saved line removed through DeleteSaleDet is deleted, a line added
        /// and removed again before saving is never inserted, a new line is inserted, and a
        /// changed line is updated, all by one Edit.
        /// </summary>
        [Fact]
        public async Task EditSavesChangedAddedAndDeletedLines()
        {
            var service = new SaleMstService();
            SaleMst created = NewInvoice(9102);
            service.Create(created);
            int nSaleId = created.SaleId;

            SaleMst sale = await service.Details(nSaleId);
            SaleDet first = sale.SaleDet.First();
            service.DeleteSaleDet(first);
            sale.SaleDet.Remove(first);
            var unsaved = new SaleDet { SrNo = 9, ItemId = 9, Amt = 99 };
            sale.SaleDet.Add(unsaved);
            service.DeleteSaleDet(unsaved);
            sale.SaleDet.Remove(unsaved);
            sale.SaleDet.Add(new SaleDet { SrNo = 3, ItemId = 3, Amt = 7 });
            sale.SaleDet.First().Amt = 16;
            service.Edit(sale);

            SaleMst loaded = await new SaleMstService().Details(nSaleId);
            Assert.Equal(new double?[] { 16, 7 }, loaded.SaleDet.Select(p => p.Amt).ToArray());
            Assert.Equal(2, LineCount(nSaleId));

            service.Delete(nSaleId);
        }
    

        /// <summary>
        /// A bank line's Reference brings its bill and the bill's party: the credited account of a
        /// payment (purchase) bill. DeleteBankDet removes a saved line at once, and the voucher
        /// still saves afterwards.
        /// </summary>
        [Fact]
        public async Task BankLineReferenceGivesBillAndPartyAndDeleteBankDetRemovesLineAtOnce()
        {
            int nBillId;
            using (var db = new BankMstContext(GlobalVars.connectionString))
            {
                var book = new AccMst { AccName = "Purchase A/c" };
                var party = new AccMst { AccName = "Supplier One" };
                db.AccMst.AddRange(book, party);
                db.SaveChanges();
                var bill = new AdjBillMst { Entry = "PURC", Mode = "PMNT", BillNoChr = "P-7", DrAcId = book.AccId, CrAcId = party.AccId, Amount = 500 };
                db.AdjBillMst.Add(bill);
                db.SaveChanges();
                nBillId = bill.AdjBillId;
            }

            var service = new BankMstService();
            var voucher = new BankMst { Entry = "BVP", Mode = "PMNT", Voucher = 1, Date = new DateTime(2026, 4, 2), Amount = 300 };
            voucher.BankDet.Add(new BankDet { SrNo = 1, AdjBillId = nBillId, AdjAmt = 300 });
            voucher.BankDet.Add(new BankDet { SrNo = 2, AdjAmt = 0 });
            service.Create(voucher);

            voucher = await service.Details(voucher.BankId);
            BankDet line = voucher.BankDet.First();
            service.Reference(line);
            Assert.Equal("P-7", line.AdjBill.BillNoChr);
            Assert.Equal("Supplier One", line.BillAcc.AccName);

            BankDet second = voucher.BankDet.Last();
            service.DeleteBankDet(second.BankDetId);
            using (var db = new BankMstContext(GlobalVars.connectionString))
            {
                Assert.Equal(1, db.BankDet.Count(p => p.BankId == voucher.BankId));
            }
            voucher.BankDet.Remove(second);
            voucher.Remarks = "edited";
            service.Edit(voucher);
            Assert.Equal("edited", (await new BankMstService().Details(voucher.BankId)).Remarks);
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The services that the entry screens load and save documents through, against the SQL
    /// Server stand-in on 127.0.0.1:1433, in a company database of their own.
    /// </summary>
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            GlobalVars.connectionString = "Data Source=127.0.0.1,1433;Initial Catalog=master;User ID=sa;Password=sa;Encrypt=False";
            GlobalVars.gCurDatabase = "DataLayerTests";
            using (var db = new SaleMstContext(GlobalVars.connectionString))
            {
                db.Database.EnsureCreated();
            }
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
    }
}

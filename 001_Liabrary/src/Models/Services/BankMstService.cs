using System.Linq;
using Liabrary.Models.BankMst;
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.Services
{
    public class BankMstService : DocumentService<BankMstContext, BankMst.BankMst>
    {
        protected override BankMstContext NewContext()
        {
            return new BankMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(BankMst.BankMst mst)
        {
            db.Entry(mst).Collection(p => p.BankDet).Query().OrderBy(c => c.SrNo).Load();
            // The lines' bills, which the screen shows on them (and shades when closed).
            foreach (BankDet bankDet in mst.BankDet)
            {
                Reference(bankDet);
            }
        }

        /// <summary>
        /// Deletes the saved line with this id from the database at once, through a context of its
        /// own so that nothing else pending is saved with it, and stops tracking it here (the
        /// screen then removes it from the voucher's lines). Id zero was never saved.
        /// </summary>
        public void DeleteBankDet(int nBankDetId)
        {
            if (nBankDetId == 0) return;
            using (BankMstContext context = NewContext())
            {
                BankDet pBankDet = context.BankDet.Find(nBankDetId);
                if (pBankDet != null)
                {
                    context.BankDet.Remove(pBankDet);
                    context.SaveChanges();
                }
            }
            var tracked = db.ChangeTracker.Entries<BankDet>().FirstOrDefault(p => p.Entity.BankDetId == nBankDetId);
            if (tracked != null)
            {
                tracked.State = EntityState.Detached;
            }
        }

        /// <summary>
        /// Loads the line's bill (read again when already loaded), and the bill's party account into
        /// BillAcc: the debited account of a receipt bill (sale), the credited one of a payment bill
        /// (purchase), as AddToAdjBillMst writes them.
        /// </summary>
        public void Reference(BankDet bankDet)
        {
            LoadReferences(bankDet, bankDet.BankDetId.ToInt32());
            if (bankDet.AdjBill != null)
            {
                // The bill as it stands now: the vouchers' saves and deletes change its received
                // amount in the database, not in the bills this context already holds.
                db.Entry(bankDet.AdjBill).Reload();
                int nAccId = Extension.Tostring(bankDet.AdjBill.Mode).Trim() == "PMNT" ? bankDet.AdjBill.CrAcId.ToInt32() : bankDet.AdjBill.DrAcId.ToInt32();
                bankDet.BillAcc = db.AccMst.Find(nAccId);
            }
        }
    }
}

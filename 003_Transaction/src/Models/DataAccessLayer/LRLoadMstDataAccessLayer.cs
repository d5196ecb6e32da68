/*
 * Loads, saves and deletes a load master record and its detail rows through one Entity Framework
 * context kept in a field. GetLRLoadMstData swaps in a fresh context and loads the master with its
 * details, so a later Update or Delete on the same instance works on the entities that load is
 * tracking. DeleteLRLoadDet and ReferenceLRLoadDet only change tracker state, which reaches the
 * database at the next SaveChanges. Add and Update first call RemoveUnUsedEntity on the current
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Transaction.Models.LRLoadMst;
using System.Data;
using Liabrary;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.DataAccessLayer
{
    public class LRLoadMstDataAccessLayer
    {
        /// <summary>
        /// Every method shares this context; only GetLRLoadMstData replaces it, which also drops
        /// whatever the old context was tracking.
        /// </summary>
        private LRLoadMstContext db = new LRLoadMstContext(GlobalVars.connectionString);

        /// <summary>
        /// A key above zero means a stored row, so it is marked Deleted. A key of zero or below
        /// means the row was never saved, so it is set Unchanged and is not inserted. If that state
        /// change throws, the entry is detached and set Unchanged again.
        /// </summary>
        public void DeleteLRLoadDet(LRLoadDet LRLoaddet)
        {
            if (LRLoaddet.LRLoadDetId.ToInt32() > 0)
            {
                db.Entry(LRLoaddet).State = EntityState.Deleted;
            }
            else
            {
                try
                {
                    db.Entry(LRLoaddet).State = EntityState.Unchanged;
                }
                catch (Exception)
                {
                    db.Entry(LRLoaddet).State = EntityState.Detached;
                    db.Entry(LRLoaddet).State = EntityState.Unchanged;
                }
            }
        }

        public void AddLRLoadMst(LRLoadMst.LRLoadMst LRLoadmst)
        {
            RemoveUnUsedEntity();
            try
            {
                db.LRLoadMst.Add(LRLoadmst);
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public void UpdateLRLoadMst(LRLoadMst.LRLoadMst LRLoadmst)
        {
            RemoveUnUsedEntity();
            try
            {
                db.Entry(LRLoadmst).State = EntityState.Modified;
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public LRLoadMst.LRLoadMst GetLRLoadMstData(int id)
        {
            db = new LRLoadMstContext(GlobalVars.connectionString);

            try
            {
                LRLoadMst.LRLoadMst pLRLoadMst = db.LRLoadMst.Find(id);

                if (pLRLoadMst != null)
                {                    
                    // Details are queried in SrNo order with their SaleChln and Sale navigations.
                    // They are loaded as tracked, so edits to them are picked up by the next
                    // SaveChanges.
                    db.Entry(pLRLoadMst).Collection(p => p.LRLoadDet).Query().Include(p=>p.SaleChln).Include(p=>p.Sale).AsTracking().OrderBy(c => c.SrNo).AsTracking().Load();
                }
                return pLRLoadMst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public void DeleteLRLoadMst(int id)
        {
            if (id.ToInt32() == 0) return;
            try
            {
                LRLoadMst.LRLoadMst pLRLoadMst = db.LRLoadMst.Find(id);
                db.LRLoadMst.Remove(pLRLoadMst);
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public void ReferenceLRLoadDet(LRLoadDet entity)
        {
            // Explicit loading needs a tracked entity, so a detached detail is marked Added, which
            // also means the next SaveChanges inserts it.
            if (db.Entry(entity).State == EntityState.Detached)
            {
                db.Entry(entity).State = EntityState.Added;
            }
            db.Entry(entity).Reference(p => p.SaleChln).Load();
            // Every reference navigation of the loaded SaleChln is loaded as well, one level deep;
            // the same is done for Sale below.
            foreach (var res in db.Entry(entity.SaleChln).References)
            {
                res.Load();
            }
            db.Entry(entity).Reference(p => p.Sale).Load();
            foreach (var res in db.Entry(entity.Sale).References)
            {
                res.Load();
            }
        }        

        public void RemoveUnUsedEntity()
        {
            List<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> ent = db.ChangeTracker.
           Entries().Where(p => p.State == EntityState.Modified || p.State == EntityState.Deleted).ToList();

            int cnt = ent.Count();
            for (int i = 0; i < cnt; i++)
            {
                var entry = ent[i];
                int intId = 0;
                var pk = entry.Metadata.FindPrimaryKey().Properties
                     .Select(p => entry.Property(p.Name).CurrentValue)
                     .ToArray();
                // Only the first key column is read. A Modified or Deleted entry with key 0 is
                // reloaded from the database and so loses its pending change, while one with key
                // 15 keeps its change for the coming SaveChanges.
                intId = pk[0].ToInt32();
                if (intId.ToInt32() == 0)
                {
                    entry.Reload();
                }
            }
        }
    }
}

/*
 * Loads, saves and deletes an unload master record and its detail rows through one Entity
 * Framework context kept in a field. GetLRUnLoadMstData replaces that context and loads the master
 * with its details, each with its SaleChln. As a result, Update or Delete called afterwards on the
 * same instance sees those tracked entities. DeleteLRUnLoadDet only changes tracker state, which
 * takes effect at the next SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Transaction.Models.LRUnLoadMst;
using System.Data;
using Liabrary;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.DataAccessLayer
{
    public class LRUnLoadMstDataAccessLayer
    {
        private LRUnLoadMstContext db = new LRUnLoadMstContext(GlobalVars.connectionString);

        /// <summary>
        /// A key above zero means a stored row, so it is marked Deleted. Otherwise the row was
        /// never saved and is set Unchanged, with a detach and a retry if the first state change
        /// throws.
        /// </summary>
        public void DeleteLRUnLoadDet(LRUnLoadDet LRUnLoaddet)
        {
            if (LRUnLoaddet.LRUnLoadDetId.ToInt32() > 0)
            {
                db.Entry(LRUnLoaddet).State = EntityState.Deleted;
            }
            else
            {
                try
                {
                    db.Entry(LRUnLoaddet).State = EntityState.Unchanged;
                }
                catch (Exception)
                {
                    db.Entry(LRUnLoaddet).State = EntityState.Detached;
                    db.Entry(LRUnLoaddet).State = EntityState.Unchanged;
                }
            }
        }
        public void AddLRUnLoadMst(LRUnLoadMst.LRUnLoadMst LRUnLoad)
        {
            // Runs first so that tracked entries with a zero key do not carry a pending modify or
            // delete into this SaveChanges.
            RemoveUnUsedEntity();
            try
            {
                db.LRUnLoadMst.Add(LRUnLoad);
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public void UpdateLRUnLoadMst(LRUnLoadMst.LRUnLoadMst LRUnLoad)
        {
            RemoveUnUsedEntity();
            try
            {
                // Only the master is forced to Modified. Its details are saved through
                // SaveChanges' own change detection when this context tracks them, as it does
                // after GetLRUnLoadMstData.
                db.Entry(LRUnLoad).State = EntityState.Modified;
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public LRUnLoadMst.LRUnLoadMst GetLRUnLoadMstData(int id)
        {
            db = new LRUnLoadMstContext(GlobalVars.connectionString);

            try
            {
                LRUnLoadMst.LRUnLoadMst pLRUnLoadMst = db.LRUnLoadMst.Find(id);

                if (pLRUnLoadMst != null)
                {                    
                    db.Entry(pLRUnLoadMst).Collection(p => p.LRUnLoadDet).Query().Include(p=>p.SaleChln).AsTracking().OrderBy(c => c.SrNo).AsTracking().Load();
                }
                return pLRUnLoadMst;
            }
            catch (Exception ex)
            {
                // The error is shown in a message box and then rethrown, so callers still receive
                // the failure.
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public void DeleteLRUnLoadMst(int id)
        {
            // An id of 0 means no saved record, so nothing is deleted.
            if (id.ToInt32() == 0) return;
            try
            {
                LRUnLoadMst.LRUnLoadMst pLRUnLoadMst = db.LRUnLoadMst.Find(id);
                db.LRUnLoadMst.Remove(pLRUnLoadMst);
                db.SaveChanges();
            }
            catch
            {
                throw;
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
                // For each Modified or Deleted entry the first key column is read. When its value
                // is 0, the entry is reloaded from the database rather than saved with its pending
                // change.
                intId = pk[0].ToInt32();
                if (intId.ToInt32() == 0)
                {
                    entry.Reload();
                }
            }
        }
    }
}

/*
 * Reads, saves and deletes a purchase inquiry master record and its detail rows using one Entity
 * Framework context field. GetPurcInqMstData replaces the context and loads the master with its
 * details in SrNo order. Update or Delete called later on the same instance then works on those
 * tracked entities. Detail removals from DeletePurcInqDet only change tracker state until the next
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Transaction.Models.PurcInqMst;
using System.Data;
using Liabrary;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.DataAccessLayer
{
    public class PurcInqMstDataAccessLayer
    {
        private PurcInqMstContext db = new PurcInqMstContext(GlobalVars.connectionString);

        /// <summary>
        /// A key above zero marks a stored detail as Deleted. A key of zero or below leaves an
        /// unsaved detail Unchanged, with a detach and a retry when the first assignment throws.
        /// </summary>
        public void DeletePurcInqDet(PurcInqDet PurcInqdet)
        {
            if (PurcInqdet.PurcInqDetId.ToInt32() > 0)
            {
                db.Entry(PurcInqdet).State = EntityState.Deleted;
            }
            else
            {
                try
                {
                    db.Entry(PurcInqdet).State = EntityState.Unchanged;
                }
                catch (Exception)
                {
                    db.Entry(PurcInqdet).State = EntityState.Detached;
                    db.Entry(PurcInqdet).State = EntityState.Unchanged;
                }
            }
        }

        public void AddPurcInqMst(PurcInqMst.PurcInqMst PurcInqmst)
        {
            // Reloads tracked Modified or Deleted entries whose key is zero before the new master
            // is added and saved.
            RemoveUnUsedEntity();
            try
            {
                db.PurcInqMst.Add(PurcInqmst);
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public void UpdatePurcInqMst(PurcInqMst.PurcInqMst PurcInqmst)
        {
            RemoveUnUsedEntity();
            try
            {
                // Only the master is forced to Modified; tracked details are saved through
                // SaveChanges' own change detection.
                db.Entry(PurcInqmst).State = EntityState.Modified;
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public PurcInqMst.PurcInqMst GetPurcInqMstData(int id)
        {
            db = new PurcInqMstContext(GlobalVars.connectionString);

            try
            {
                // Find returns null when no row has this id; the caller then gets null and no
                // details are loaded.
                PurcInqMst.PurcInqMst pPurcInqMst = db.PurcInqMst.Find(id);

                if (pPurcInqMst != null)
                {
                    db.Entry(pPurcInqMst).Collection(p => p.PurcInqDet).Query().AsTracking().OrderBy(c => c.SrNo).AsTracking().Load();
                }
                return pPurcInqMst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public void DeletePurcInqMst(int id)
        {
            // An id of 0 and an id with no matching row both return without saving anything.
            if (id.ToInt32() == 0) return;
            try
            {
                PurcInqMst.PurcInqMst pPurcInqMst = db.PurcInqMst.Find(id);
                if (pPurcInqMst == null) return;
                db.PurcInqMst.Remove(pPurcInqMst);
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
                // Only the first key column counts. For example, an entry with key 0 is reloaded
                // from the database, while one with key 7 keeps its change for SaveChanges.
                intId = pk[0].ToInt32();
                if (intId.ToInt32() == 0)
                {
                    entry.Reload();
                }
            }
        }
    }
}

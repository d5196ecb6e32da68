/*
 * Reads, saves and deletes a product master record and its detail rows through one Entity
 * Framework context field. Reads and adds each replace that context. An Update or Delete made
 * after GetProdMstData therefore acts on the entities it loaded, while an add starts from an empty
 * tracker. Detail deletions staged by DeleteProdDet reach the database at the next SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Transaction.Models.ProdMst;
using System.Data;
using Liabrary;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.DataAccessLayer
{
    public class ProdMstDataAccessLayer
    {
        private ProdMstContext db = new ProdMstContext(GlobalVars.connectionString);

        /// <summary>
        /// Saved details (key above zero) are marked Deleted. Unsaved ones are set Unchanged so
        /// they are not inserted, with a detach and a retry if setting the state throws.
        /// </summary>
        public void DeleteProdDet(ProdDet Proddet)
        {
            if (Proddet.ProdDetId.ToInt32() > 0)
            {
                db.Entry(Proddet).State = EntityState.Deleted;
            }
            else
            {
                try
                {
                    db.Entry(Proddet).State = EntityState.Unchanged;
                }
                catch (Exception)
                {
                    db.Entry(Proddet).State = EntityState.Detached;
                    db.Entry(Proddet).State = EntityState.Unchanged;
                }
            }
        }


        public void AddProdMst(ProdMst.ProdMst Prodmst)
        {
            // Cleanup runs on the old context, which the next line discards. The add is then saved
            // by a new context that tracks only the master and whatever Add attaches from it.
            RemoveUnUsedEntity();
            db = new ProdMstContext(GlobalVars.connectionString);
            try
            {

                db.ProdMst.Add(Prodmst);
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public void UpdateProdMst(ProdMst.ProdMst Prodmst)
        {
            RemoveUnUsedEntity();
            try
            {
                // Only the master is forced to Modified. Detail changes are found by SaveChanges
                // when this context tracks the details, as it does after GetProdMstData.
                db.Entry(Prodmst).State = EntityState.Modified;
                db.SaveChanges();
            }
            catch
            {
                throw;
            }
        }

        public ProdMst.ProdMst GetProdMstData(int id)
        {
            try
            {
                // A fresh context is used so that Find reads database values instead of returning
                // an instance tracked with unsaved edits. It returns null when no row matches.
                db = new ProdMstContext(GlobalVars.connectionString);
                ProdMst.ProdMst prodMst = db.ProdMst.Find(id);

                if (prodMst != null)
                {
                    // The detail collection is queried in SrNo order and loaded, tracked, into the
                    // found master.
                    db.Entry(prodMst).Collection(p => p.ProdDet).Query().AsTracking().OrderBy(c => c.SrNo).AsTracking().Load();
                }
                return prodMst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public void DeleteProdMst(int id)
        {
            // Zero is treated as no record and returns without touching the database.
            if (id.ToInt32() == 0) return;
            try
            {
                ProdMst.ProdMst prodMst = db.ProdMst.Find(id);
                db.ProdMst.Remove(prodMst);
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
                // Only the first key column is checked. A Modified or Deleted entry with key 0 is
                // reloaded from the database, while one with any other key keeps its pending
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

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Liabrary;
using Microsoft.EntityFrameworkCore;

namespace Liabrary.Models.Services
{
    /// <summary>
    /// The service layer of an entry screen: a document (header with its lines) is read, added,
    /// changed and deleted through one context held in db, in the way of the DataAccessLayer
    /// classes. Details replaces the context, so the document it returns is the one tracked, and
    /// lines the screen adds to or marks in its collections go out with the next Edit.
    /// </summary>
    public abstract class DocumentService<TContext, TMst>
        where TContext : DbContext
        where TMst : class
    {
        protected TContext db;

        protected DocumentService()
        {
            db = NewContext();
        }

        protected abstract TContext NewContext();

        /// <summary>
        /// Loads the document's lines (and their sub-lines) into its tracked collections, in SrNo
        /// order.
        /// </summary>
        protected abstract void LoadLines(TMst mst);

        /// <summary>
        /// Reads synchronously: the screens await it on the UI thread, and the SQL client's
        /// asynchronous reads do not complete under Mono.
        /// </summary>
        public Task<TMst> Details(int id)
        {
            db = NewContext();
            TMst mst = db.Set<TMst>().Find(id);
            if (mst != null)
            {
                LoadLines(mst);
            }
            return Task.FromResult(mst);
        }

        /// <summary>
        /// Adds a new document with all its lines. The context is replaced first, so nothing left
        /// tracked from an earlier document is saved with it. What the lines point to and that
        /// already has an id (a bill, challan or order loaded by Reference) is an existing row:
        /// attached unchanged, not inserted again.
        /// </summary>
        public void Create(TMst mst)
        {
            RemoveUnUsedEntity();
            db = NewContext();
            db.Set<TMst>().Attach(mst);
            db.SaveChanges();
        }

        /// <summary>
        /// Writes the header; its lines are saved by their tracked states (new lines in its
        /// collections are inserted). A document not read through this service is attached with
        /// its lines, those with an id as changed and those without as new.
        /// </summary>
        public void Edit(TMst mst)
        {
            RemoveUnUsedEntity();
            if (db.Entry(mst).State == EntityState.Detached)
            {
                db.Update(mst);
            }
            else
            {
                db.Entry(mst).State = EntityState.Modified;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Deletes the document with its lines and sub-lines, and the journal and bill rows
        /// that its save wrote under its id and entry. Id zero was never saved.
        /// </summary>
        public void Delete(int id)
        {
            if (id.ToInt32() == 0) return;
            db = NewContext();
            TMst mst = db.Set<TMst>().Find(id);
            if (mst == null) return;
            LoadLines(mst);
            db.Set<TMst>().Remove(mst);
            db.SaveChanges();
            string cEntry = Extension.Tostring(typeof(TMst).GetProperty("Entry")?.GetValue(mst)).Trim();
            if (cEntry != "")
            {
                BaseClass.DeleFromJournal(id, cEntry);
                db.Database.ExecuteSqlRaw("Delete from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst Where RecordId = {0} And Entry = {1}", id, cEntry);
            }
        }

        /// <summary>
        /// A saved line (positive id) is deleted with the next save; an unsaved one is set
        /// Unchanged so that it is never inserted.
        /// </summary>
        protected void DeleteLine(object line, int id)
        {
            if (id > 0)
            {
                db.Entry(line).State = EntityState.Deleted;
            }
            else
            {
                try
                {
                    db.Entry(line).State = EntityState.Unchanged;
                }
                catch (Exception)
                {
                    db.Entry(line).State = EntityState.Detached;
                    db.Entry(line).State = EntityState.Unchanged;
                }
            }
        }

        /// <summary>
        /// Loads what a line points to (challan, order, bill, ...) and, one level deeper, what
        /// those point to. A line not yet tracked is attached first: as new when it has no id.
        /// </summary>
        protected void LoadReferences(object line, int id)
        {
            if (db.Entry(line).State == EntityState.Detached)
            {
                db.Entry(line).State = id > 0 ? EntityState.Unchanged : EntityState.Added;
            }
            foreach (var res in db.Entry(line).References)
            {
                res.Load();
                if (res.CurrentValue != null)
                {
                    foreach (var sub in db.Entry(res.CurrentValue).References)
                    {
                        sub.Load();
                    }
                }
            }
        }

        /// <summary>
        /// Entries with a zero first key were never stored; reloading them drops pending edits or
        /// deletions that would match no row.
        /// </summary>
        public void RemoveUnUsedEntity()
        {
            List<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> ent = db.ChangeTracker.
                Entries().Where(p => p.State == EntityState.Modified || p.State == EntityState.Deleted).ToList();

            foreach (var entry in ent)
            {
                var pk = entry.Metadata.FindPrimaryKey().Properties
                     .Select(p => entry.Property(p.Name).CurrentValue)
                     .ToArray();
                if (pk[0].ToInt32() == 0)
                {
                    entry.Reload();
                }
            }
        }
    }
}

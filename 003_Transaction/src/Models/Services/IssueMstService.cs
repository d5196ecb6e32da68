/*
 * Fits the shared DocumentService to issue documents. NewContext opens an IssueMstContext on
 * GlobalVars.connectionString, LoadLines queries the master's IssueDet lines in SrNo order, and
 * DeleteIssueDet hands a line and its id to the base DeleteLine.
 */
using System.Linq;
using Liabrary;
using Liabrary.Models.Services;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.IssueMst;

namespace Transaction.Models.Services
{
    public class IssueMstService : DocumentService<IssueMstContext, IssueMst.IssueMst>
    {
        protected override IssueMstContext NewContext()
        {
            return new IssueMstContext(GlobalVars.connectionString);
        }

        protected override void LoadLines(IssueMst.IssueMst mst)
        {
            db.Entry(mst).Collection(p => p.IssueDet).Query().OrderBy(c => c.SrNo).Load();
        }

        public void DeleteIssueDet(IssueMst.IssueDet issueDet)
        {
            DeleteLine(issueDet, issueDet.IssueDetId.ToInt32());
        }
    }
}

/*
 * Gives DocumentService a CompMstContext on the program's connection string, so company rows are
 * read, saved and deleted like any other document.
 */
using Liabrary.Models.CompMst;

namespace Liabrary.Models.Services
{
    public class CompMstService : DocumentService<CompMstContext, CompMst.CompMst>
    {
        protected override CompMstContext NewContext()
        {
            return new CompMstContext(GlobalVars.connectionString);
        }

        /// <summary>
        /// A company has no lines.
        /// </summary>
        protected override void LoadLines(CompMst.CompMst mst)
        {
        }
    }
}

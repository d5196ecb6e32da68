/*
 * Exposes issue headers and lines over the company database through the CompanyContext mapping.
 */
using Microsoft.EntityFrameworkCore;

namespace Transaction.Models.IssueMst
{
    public class IssueMstContext : CompanyContext
    {
        public IssueMstContext()
        {
        }

        public IssueMstContext(DbContextOptions<IssueMstContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// new IssueMstContext() binds to the parameterless constructor, not this one, because C#
        /// prefers the overload needing no default argument.
        /// </summary>
        public IssueMstContext(string CONNSTRING = "")
            : base(CONNSTRING)
        {
        }

        public virtual DbSet<IssueMst> IssueMst { get; set; }
        public virtual DbSet<IssueDet> IssueDet { get; set; }
    }
}

/*
 * Entity for an LstMst row: an integer key LstId, a name that LstMstContext caps at 80 characters,
 * and nullable audit fields.
 */
using System;

namespace Liabrary.Models.LstMst
{
    public class LstMst
    {
        public int LstId { get; set; }
        public string LstName { get; set; }
        public int? CrtBy { get; set; }
        public DateTime? CrtDate { get; set; }
        public int? MdfBy { get; set; }
        public DateTime? MdfDate { get; set; }
        public string IsPrint { get; set; }
    }
}

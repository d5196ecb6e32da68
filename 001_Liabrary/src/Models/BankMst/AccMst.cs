/*
 * Key and name of an account, mapped in BankMstContext on AccId.
 */
using System;

namespace Liabrary.Models.BankMst
{
    public class AccMst
    {
        public int AccId { get; set; }
        public string AccName { get; set; }
    }
}

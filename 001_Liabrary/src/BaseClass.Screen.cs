using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // Screen helpers of BaseClass: grid footers, the add/less grid, per-user screen settings,
    // formula evaluation and the print-file look-ups.
    public static partial class BaseClass
    {
        public static void UpdateFooterTotalNew(DataGridView grd, string[] aColumns)
        {
        }
    }
}

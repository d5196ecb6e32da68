using System.Windows.Forms;
using Liabrary;
using System.Data.Sql;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
    public partial class frmPurcMst : Liabrary.frmNavigation
    {
    }
}

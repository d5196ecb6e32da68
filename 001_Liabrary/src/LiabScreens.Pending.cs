using System.Windows.Forms;

// LiabScreens.Pending.cs: pieces the Liabrary screens (frmCompMst, frmBankEntry,
// frmTransferMobileAppData) need and that no area's file holds yet. For the lead to fold in.
namespace Liabrary
{
    // The rows of a query whose values come as parameters (as BaseClass.Screen's private
    // FillTable(cSQL, params) gives them; for the lead to join with it).
    public static class LiabScreenSql
    {
        public static System.Data.DataTable Fill(string cSQL, params System.Data.SqlClient.SqlParameter[] aParams)
        {
            System.Data.DataTable tbl = new System.Data.DataTable();
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(GlobalVars.connectionString))
            using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cSQL, cn))
            {
                da.SelectCommand.Parameters.AddRange(aParams);
                da.Fill(tbl);
            }
            return tbl;
        }
    }
}

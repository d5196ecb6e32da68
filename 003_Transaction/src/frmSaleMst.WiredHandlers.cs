/*
 * Handlers that the sale invoice designer wires but no other piece of frmSaleMst holds,
 * written as the neighbouring screens have them: Print hands its button to CallPrint, and the
 * source combo defaults to "Direct" when it gets focus. DeleteServiceData removes the service
 * schedule rows (Entry and Code "SRVC", SaleServiceId = this SaleId) that the save writes, before
 * a save rebuilds them and before a delete. The "Summary" source lists challans summarised, as
 * the Challan source does with lSummarised: the travel-agency summary it is named after has no
 * tables in this source.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        private void frmSaleMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void DeleteServiceData()
        {
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlCommand cmd = new SqlCommand("Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where isnull(Entry,'') = 'SRVC' And isnull(Code,'') = 'SRVC' And isnull(SaleServiceId,'') = @SaleId", cn))
            {
                cmd.Parameters.AddWithValue("@SaleId", ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString());
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private bool ListFromSummary_TravelAgency()
        {
            return ListFromChallanSumm();
        }

        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {
            if (cboFromOrdChl.Text.Trim() == "")
            {
                cboFromOrdChl.Text = "Direct";
            }
        }
    }
}

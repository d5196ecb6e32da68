using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Liabrary
{
    public partial class frmCompMst : frmNavigation
    {
        /// <summary>
        /// Fills the country, state, city and currency lists from the common masters, before the
        /// company is bound (so the bound ids find their names).
        /// </summary>
        private void frmCompMst_FillMasters(EventArgs e)
        {
            FillMaster(cboCountryId, "CountryMst", "CountryName", "CountryId");
            FillMaster(cboStateId, "StateMst", "StateName", "StateId");
            FillMaster(cboToStateId, "StateMst", "StateName", "StateId");
            FillMaster(cboCityId, "CityMst", "CityName", "CityId");
            FillMaster(cboCurrId, "CurrencyMst", "CurrencyName", "CurrencyId");
        }

        /// <summary>
        /// Shows the defaults frmCompMst_InsertAfter_Click puts on the new company (year dates,
        /// font, currency) in their boxes.
        /// </summary>
        private void frmCompMst_ShowNewCompany(object sender, CancelEventArgs e)
        {
            bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Cancel has bound again the company shown before (frmNavigation); Edit and Save work on
        /// it, not on the new one cancelled.
        /// </summary>
        private void frmCompMst_CancelAfter_Click(object sender, CancelEventArgs e)
        {
            Compmst = (Models.CompMst.CompMst)bindingSource.Current;
        }

        private static void FillMaster(ComboBox cbo, string cTable, string cNameField, string cIdField)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, "Select " + cNameField + "," + cIdField + " From " + GlobalVars.gComDatabase + ".dbo." + cTable + " Order By " + cNameField);
            cbo.DataSource = tbl;
            cbo.DisplayMember = cNameField;
            cbo.ValueMember = cIdField;
        }
    }
}

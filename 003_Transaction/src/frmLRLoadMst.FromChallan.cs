/*
 * Loads delivery challans into a lorry receipt and fills in a driver's licence number.
 * ListFromChallan builds a comma list of challan ids and uses it to query the challans. It shows
 * them in a selection dialog. It then deletes every existing detail row through LRLoadmstService
 * and adds one row per chosen challan. The driver handler copies the licence number from the
 * selected combo row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Liabrary;
using System.Linq;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmLRLoadMst : frmNavigation
    {
        private void ListFromChallan()
        {
            // The seed 0 keeps the IN list from ever being empty, and it matches challans with no
            // detail row, because the left join plus isnull turns their id into 0.
            string SaleChln = "0,";
            // Mode 2 also adds the challans already linked to this receipt, so they show up again.
            // For example, ids 12 and 15 become "0,12,15," before the trailing comma is trimmed.
            if (nAddEditMode == 2 && bindingSource.Current != null)
            {
                using (DataTable dt = new DataTable())
                {
                    string sql = "Select isnull(LrLoadDet.SaleChlnId,0) SaleChlnId from " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet where isnull(LrLoadDet.LrLoadId,0) = " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).LRLoadId.ToInt32() + " group by isnull(LrLoadDet.SaleChlnId,0)";
                    BaseClass.FillTable(dt, sql);
                    foreach (DataRow dr in dt.Rows)
                        SaleChln = SaleChln + dr["SaleChlnId"].ToInt32() + ",";
                }
            }
            SaleChln = SaleChln.Substring(0, SaleChln.Length - 1);
            // ColChk is 1 only for challans already linked to a detail row, so those rows open
            // pre-ticked. Only challans coded LRCH or LROP are listed.
            string Query = "Select case when isnull(LrLoadDet.SaleChlnId,0) > 0 then 1 else 0 end ColChk, isnull(SaleChlnMst.ChlNo,0) LrNo,isnull(SaleChlnMst.ChlChr,'') LrChr, convert(varchar(10),SaleChlnMst.ChlDt,3) LrDate, isnull(HasteMst.HasteName,'') Branch,isnull(oHasteMst.HasteName,'') Origin, isnull(DHasteMst.HasteName,'') Destination, isnull(VehicleMst.VehicleNumber,'') VehicleNumber, isnull(TransportMst.TransportName,'') TransportName, isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst  left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet on LrLoadDet.SaleChlnId = SaleChlnMst.SaleChlnId left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst oHasteMst on oHasteMst.HasteId = SaleChlnMst.oHasteId left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleChlnMst.DHasteId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId Where isnull(LrLoadDet.SaleChlnId,0) In ( " + SaleChln + ") And isnull(SaleChlnMst.Code,'') IN ( 'LRCH','LROP')";

            frmSelectionList frm = new frmSelectionList(Query, this.Name, Code, cboFromOrdChl.Name);
            frm.ShowDialog();
            if (frm.Result != null && frm.Result.Count > 0)
            {
                string OCIDS = "";
                foreach (DataRowView drv in frm.Result)
                    OCIDS = OCIDS + drv["SaleChlnId"].ToInt32() + ",";
                // Result.Count is above 0, so the list is never empty here. The check only guards
                // the trim.
                if (OCIDS.Trim() != "")
                    OCIDS = OCIDS.Substring(0, OCIDS.Length - 1);

                DataTable dt = new DataTable();
                string Query1 = " Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst "
                                  + " where isnull(SaleChlnMst.SaleChlnId,0) in (" + OCIDS + ")";
                BaseClass.FillTable(dt, Query1);
                grdPurc.AllowUserToAddRows = false;
                int Crow = grdPurc.Rows.Count;
                // The loop runs from the last row to the first, so removing a row never shifts the
                // index of a row not yet visited. Moving CurrentCell makes
                // bindingSourceDet.Current that row before it is deleted.
                for (int i = Crow; i >= 1; i--)
                {
                    if (!grdPurc.Rows[i - 1].IsNewRow)
                    {
                        grdPurc.CurrentCell = grdPurc[0, i - 1];
                        LRLoadmstService.DeleteLRLoadDet((LRLoadDet)bindingSourceDet.Current);
                        bindingSourceDet.RemoveCurrent();
                    }
                }
                bindingSourceDet.CurrencyManager.Refresh();
                int Addrows = 0;
                // The grid is disabled while rows are added and then set back to its earlier
                // state, not forced on.
                bool ActiveFlag = grdPurc.Enabled;
                grdPurc.Enabled = false;
                foreach (DataRow dr1 in dt.Rows)
                {
                    bindingSourceDet.AddNew();
                    // Serial numbers run 1, 2, 3 in the order of the challan query. The id is set
                    // only when it is positive.
                    Addrows += 1;
                    ((LRLoadDet)bindingSourceDet.Current).SrNo = Addrows;
                    if (dr1["SaleChlnId"].ToInt32() > 0)
                        ((LRLoadDet)bindingSourceDet.Current).SaleChlnId = dr1["SaleChlnId"].ToInt32();
                    DisplayUnBindFields(bindingSourceDet.Position, false);
                }
                grdPurc.Enabled = ActiveFlag;
                // The new rows are committed before UpdateValues and the footer totals run.
                bindingSourceDet.EndEdit();
                UpdateValues();
                CallFooterTotal();
                dt.Dispose();
            }
            frm.Dispose();
        }
        private void cboDriverId_Validated(object sender, EventArgs e)
        {
            // Nothing is filled while a save or cancel is in progress, since either button is then
            // checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // The number is copied only while the combo has focus. The text is trimmed, and
            // nothing changes if no item is selected.
            if (cboDriverId.Focused)
            {
                DataRowView dr = cboDriverId.SelectedItem as DataRowView;
                if (dr != null)
                {
                    TextLicNo.Text = dr["LicNo"].Tostring().Trim();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

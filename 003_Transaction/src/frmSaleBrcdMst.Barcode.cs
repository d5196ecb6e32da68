/*
 * Handlers that the barcode sale designer wires but no other piece of frmSaleBrcdMst
 * holds. Print, the invoice number proposal, the grid's key press and cell formatting are written
 * as the sale invoice screen has them. The barcode box (TextPurcSubDetId) takes a purchase
 * sub-detail id: Enter, or leaving the box, adds one piece of that purchase line's item to the
 * invoice (in the grid's empty last line, or a new one) at the purchase line's sale rate, through
 * cboGridItemUpdate with lFromPurcSubDet, and clears the box for the next scan. A barcode that is unknown, already on this invoice or sold on
 * another invoice is refused with a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        private void frmSaleBrcdMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void txtInvNo_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            if (Extension.ToInt32(txtInvNo.Text) == 0 && bindingSource.Current != null)
            {
                string whrcls = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + "";
                if (TaxWise_InvNo == "Y" || Extension.Tostring(TaxWise_InvNo).Trim() == "")
                {
                    whrcls = whrcls + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C");
                }
                if (BookWise_InvNo == "Y")
                {
                    whrcls = whrcls + " And isnull(BookId,0) = " + Extension.ToInt32(cboBookId.SelectedValue);
                }
                int IytNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", whrcls);
                txtInvNo.Text = Extension.Tostring(IytNo);
                ((SaleMst)bindingSource.Current).InvNo = IytNo;
            }
        }

        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            if (nAddEditMode == 0)
            {
                return;
            }
            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && e.KeyChar == Convert.ToChar(32))
            {
                if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                {
                    if (grdPurc.CurrentRow.IsNewRow)
                    {
                        bindingSourceDet.ResetBindings(false);
                        grdPurc.Focus();
                    }
                    grdSubDet.Visible = true;
                    SetSubGrid();
                    BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, grdSubDet);
                    if (grdSubDet.Rows.Count > 0)
                    {
                        grdSubDet.Enabled = true;
                        grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
                    }
                    grdSubDet.BringToFront();
                    grdSubDet.Focus();
                }
            }
        }

        /// <summary>
        /// Copies the record's nine add/less slots into the charge grid rows whose ColAmount tag
        /// names them (ADLSFLD1AMT ... ADLSFLD9AMT), as the sale invoice screen does.
        /// </summary>
        private void AdLsTableToGrid()
        {
            if (bindingSource.Current == null)
            {
                return;
            }
            SaleMst mst = (SaleMst)bindingSource.Current;
            foreach (DataGridViewRow GrdRow in grdAdLs.Rows)
            {
                for (int n = 1; n <= 9; n++)
                {
                    if (Extension.Tostring(GrdRow.Cells["ColAmount"].Tag).Trim().ToUpper() != "ADLSFLD" + n + "AMT")
                        continue;
                    GrdRow.Cells["ColCaption"].Value = Extension.Tostring(typeof(SaleMst).GetProperty("AdLsFld" + n + "Caption").GetValue(mst)).Trim();
                    GrdRow.Cells["ColSign"].Value = Extension.Tostring(typeof(SaleMst).GetProperty("AdLsFld" + n + "Sign").GetValue(mst)).Trim();
                    GrdRow.Cells["ColPerc"].Value = Extension.ToDouble(typeof(SaleMst).GetProperty("AdLsFld" + n + "Perc").GetValue(mst));
                    GrdRow.Cells["ColAmount"].Value = Extension.ToDouble(typeof(SaleMst).GetProperty("AdLsFld" + n + "Amt").GetValue(mst));
                }
            }
        }

        private void TextPurcSubDetId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                AddBarcodeLine();
            }
        }

        private void TextPurcSubDetId_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)(bindingNavigator.Items["btnSave"])).Checked || ((ToolStripButton)(bindingNavigator.Items["btnCancel"])).Checked) return;
            AddBarcodeLine();
        }

        /// <summary>
        /// Adds the purchase sub-detail whose id is in the barcode box as a one-piece line.
        /// </summary>
        private void AddBarcodeLine()
        {
            if (nAddEditMode == 0 || bindingSource.Current == null) return;
            string cBarcode = TextPurcSubDetId.Text.Tostring().Trim();
            if (cBarcode == "") return;
            TextPurcSubDetId.Text = "";
            if (!long.TryParse(cBarcode, out long nBarcode))
            {
                MessageBox.Show(this, "Barcode " + cBarcode + " not found", "Alert Message!");
                return;
            }
            if (bindingSourceDet.List.Cast<SaleDet>().Any(p => Extension.ToInt32(p.PurcSubDetId) == nBarcode))
            {
                MessageBox.Show(this, "Barcode " + cBarcode + " is already in this invoice", "Alert Message!");
                return;
            }
            DataTable dt = new DataTable();
            string sSql = "Select isnull(PurcDet.ItemId,0) ItemId, isnull(PurcDet.ItemSubGrpId,0) ItemSubGrpId, isnull(PurcDet.LotId,0) LotId," +
                          " isnull(PurcDet.ExpDt,'') ExpDt, isnull(PurcDet.Mrp,0) Mrp, isnull(PurcDet.SaleRate,0) SaleRate," +
                          " (Select count(*) From " + GlobalVars.gCurDatabase + ".dbo.SaleDet Where SaleDet.PurcSubDetId = PurcSubDet.PurcSubDetId" +
                          " And isnull(SaleDet.SaleId,0) <> @SaleId) SoldCount" +
                          " From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet" +
                          " left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId" +
                          " Where PurcSubDet.PurcSubDetId = @Barcode";
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(sSql, cn))
            {
                da.SelectCommand.Parameters.AddWithValue("@SaleId", Extension.ToInt32(((SaleMst)bindingSource.Current).SaleId));
                da.SelectCommand.Parameters.AddWithValue("@Barcode", nBarcode);
                da.Fill(dt);
            }
            if (dt.Rows.Count == 0 || dt.Rows[0]["ItemId"].ToInt32() == 0)
            {
                MessageBox.Show(this, "Barcode " + cBarcode + " not found", "Alert Message!");
                return;
            }
            if (dt.Rows[0]["SoldCount"].ToInt32() > 0)
            {
                MessageBox.Show(this, "Barcode " + cBarcode + " is already sold", "Alert Message!");
                return;
            }
            DataRow dr = dt.Rows[0];
            // The line goes into the empty line the grid shows at its end, or into a new one.
            SaleDet det = bindingSourceDet.Count > 0 ? (SaleDet)bindingSourceDet[bindingSourceDet.Count - 1] : null;
            if (det == null || Extension.ToInt32(det.ItemId) > 0)
                det = (SaleDet)bindingSourceDet.AddNew();
            det.SrNo = bindingSourceDet.IndexOf(det) + 1;
            det.PurcSubDetId = (int)nBarcode;
            det.ItemId = dr["ItemId"].ToInt32();
            if (dr["ItemSubGrpId"].ToInt32() > 0) det.ItemSubGrpId = dr["ItemSubGrpId"].ToInt32();
            if (dr["LotId"].ToInt32() > 0) det.LotId = dr["LotId"].ToInt32();
            det.ExpDt = dr["ExpDt"].Tostring().Trim();
            det.Mrp = dr["Mrp"].ToDouble();
            det.Rate = dr["SaleRate"].ToDouble();
            det.Pcs = 1;
            bindingSourceDet.EndEdit();
            int nRow = bindingSourceDet.IndexOf(det);
            // The grid takes the new line up (Mono's grid does not follow the list by itself).
            bindingSourceDet.ResetBindings(false);
            bindingSourceDet.Position = nRow;
            cboGridItemUpdate(nRow, true);
            grdPurc_CellValidated(grdPurc, null);
            UpdateValues();
            CallFooterTotal();
            TextPurcSubDetId.Focus();
        }
    }
}

/*
 * Fills one sale bill line from the product chosen in the grid's item combo. It finds that
 * product's data row among the combo's items and copies its values two ways: into the bound line
 * object at bindingSourceDet.Current, and into the visible grid cells. Form flags lBarcodeProdSr,
 * lPcsDefault1 and lLumSum decide which values are copied. Tax rates are zeroed first, then filled
 * only when the bill date in txtInvDt falls inside each rate's validity window. GST goes to SGST
 * plus CGST when the party's state matches the company's state, and to IGST otherwise.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using System.Data;
using Transaction.Models;
using SaleMst = Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        /// <summary>
        /// An nRow of -1 means the grid's current row. Passing lFromPurcSubDet as true keeps the
        /// line's existing Rate, though MstRate is still refreshed.
        /// </summary>
        private void cboGridItemUpdate(Int32 nRow = -1, Boolean lFromPurcSubDet = false)
        {
            String cSQLCommand = "";

            // Returns with no changes while the navigator's Save or Cancel button is checked, so
            // lines are not refilled during those steps.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            if (grdPurc.CurrentCell == null) return;

            // When a row is given, the current cell moves to that row's Pcs column, so later
            // writes through grdPurc.CurrentRow hit the same row as nRow.
            if (nRow == -1)
                nRow = grdPurc.CurrentRow.Index;
            else
                grdPurc.CurrentCell = grdPurc[ColPcs.Name, nRow];

            int nId = grdPurc.Rows[nRow].Cells[ColItemId.Name].Value.ToInt32();
            DataGridViewComboBoxCell dgvrCc =
            grdPurc.Rows[nRow].Cells[ColItemId.Name] as DataGridViewComboBoxCell;
            DataRowView drvRow = null;

            // SingleOrDefault throws when more than one combo item carries the same ItemId. The
            // catch repeats the search with FirstOrDefault, so duplicates resolve to the first
            // match.
            try
            {
                drvRow =
                dgvrCc.Items.Cast<DataRowView>().Where(p =>
                (p.Row["ItemId"]).ToInt32() == nId).SingleOrDefault();
            }
            catch (Exception)
            {
                drvRow =
                dgvrCc.Items.Cast<DataRowView>().Where(p =>
                (p.Row["ItemId"]).ToInt32() == nId).FirstOrDefault();
            }

            // If no combo item matches the id, the line is left untouched.
            if (drvRow != null)
            {
                if (bindingSourceDet.Current != null)
                {
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).ItemId = drvRow["ItemId"].ToInt32();

                    nId = grdPurc.Rows[nRow].Cells[ColItemSubGrpId.Name].Value.ToInt32();
                    DataTable dtTemp = new DataTable();
                    // Reloads the full subgroup list on every call, ordered by name, as the
                    // subgroup column's source. Each entry shows its ManufName and stores its
                    // ItemSubGrpId; null names and ids become empty and 0.
                    cSQLCommand = "Select isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(ItemSubGrpMst.ItemSubGrpId,0) ItemSubGrpId from " +
                                    GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst order by isnull(ItemSubGrpMst.ItemSubGrpName,'')";
                    BaseClass.FillTable(dtTemp, cSQLCommand);
                    ColItemSubGrpId.DataSource = dtTemp;
                    ColItemSubGrpId.ValueMember = "ItemSubGrpId";
                    ColItemSubGrpId.DisplayMember = "ManufName";
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).PackPer = drvRow["PackPer"].ToDouble();

                    // Each cell is written only when its value differs from the product's. This
                    // avoids needless cell writes and the change events they raise.
                    if (grdPurc.Rows[nRow].Cells[ColPackPer.Name].Value.ToDouble() != drvRow["PackPer"].ToDouble())
                        grdPurc.Rows[nRow].Cells[ColPackPer.Name].Value = drvRow["PackPer"].ToDouble();

                    // Rate per unit is copied only while its column is shown. It is written
                    // through CurrentRow, which the earlier step made equal to nRow.
                    if (ColRatePerUnit.Visible == true)
                    {
                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).RatePerUnit = drvRow["RatePerUnit"].ToDouble();
                        if (grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value.ToDouble() != drvRow["RatePerUnit"].ToDouble())
                            grdPurc.CurrentRow.Cells[ColRatePerUnit.Name].Value = drvRow["RatePerUnit"].ToDouble();
                    }

                    // Sale rate, master rate and MRP come from the product only when
                    // lBarcodeProdSr is false. When it is true, the line keeps its own values for
                    // these.
                    if (lBarcodeProdSr == false)
                    {
                        if (lFromPurcSubDet == false)
                            ((SaleMst.SaleDet)(bindingSourceDet.Current)).Rate = drvRow["SaleRate"].ToDouble();
                        if (grdPurc.Rows[nRow].Cells[ColRatePerUnit.Name].Value.ToDouble() != drvRow["RatePerUnit"].ToDouble())
                            grdPurc.Rows[nRow].Cells[ColRatePerUnit.Name].Value = drvRow["RatePerUnit"].ToDouble();
                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).MstRate = drvRow["SaleRate"].ToDouble();
                        if (grdPurc.Rows[nRow].Cells[ColMstRate.Name].Value.ToDouble() != drvRow["SaleRate"].ToDouble())
                            grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = drvRow["SaleRate"].ToDouble();

                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).Mrp = drvRow["Mrp"].ToDouble();
                        if (grdPurc.Rows[nRow].Cells[ColMrp.Name].Value.ToDouble() != drvRow["Mrp"].ToDouble())
                            grdPurc.Rows[nRow].Cells[ColMrp.Name].Value = drvRow["Mrp"].ToDouble();
                    }

                    // A subgroup id of 0 or less on the product keeps the line's current subgroup.
                    if (drvRow["ItemSubGrpId"].ToInt32() > 0)
                    {
                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).ItemSubGrpId = drvRow["ItemSubGrpId"].ToInt32();

                        if (grdPurc.Rows[nRow].Cells[ColItemSubGrpId.Name].Value.ToInt32() != drvRow["ItemSubGrpId"].ToInt32())
                            grdPurc.Rows[nRow].Cells[ColItemSubGrpId.Name].Value = drvRow["ItemSubGrpId"].ToInt32();
                    }

                    // With lPcsDefault1 set, every product pick resets the quantity to one piece.
                    if (lPcsDefault1 == true)
                    {
                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).Pcs = 1;
                    }
                    // These validity windows bound the tax rates. The lines below zero VAT, cess
                    // and all GST parts on the line object before any are filled.
                    DateTime dtVatFDate = drvRow["VatFDate"].ToDateTime();
                    DateTime dtVatTDate = drvRow["VatTDate"].ToDateTime();
                    DateTime dtGSTFDate = drvRow["GstFDate"].ToDateTime();
                    DateTime dtGSTTDate = drvRow["GstTDate"].ToDateTime();

                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).VatPer = 0;
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).CessPer = 0.0;
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).SGstPer = 0.0;
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).CGstPer = 0.0;
                    ((SaleMst.SaleDet)(bindingSourceDet.Current)).IGstPer = 0.0;

                    // The window is inclusive at both ends, so a bill dated on the window's last
                    // day still gets the product's VAT and cess.
                    if (txtInvDt.Text.ToDateTime() >= dtVatFDate && txtInvDt.Text.ToDateTime() <= dtVatTDate)
                    {
                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).VatPer = drvRow["VatPer"].ToDouble();
                        if (grdPurc.Rows[nRow].Cells[ColVatPer.Name].Value.ToDouble() != drvRow["VatPer"].ToDouble())
                            grdPurc.Rows[nRow].Cells[ColVatPer.Name].Value = drvRow["VatPer"].ToDouble();

                        ((SaleMst.SaleDet)(bindingSourceDet.Current)).CessPer = drvRow["CessPer"].ToDouble();
                        if (grdPurc.Rows[nRow].Cells[ColCessPer.Name].Value.ToDouble() != drvRow["CessPer"].ToDouble())
                            grdPurc.Rows[nRow].Cells[ColCessPer.Name].Value = drvRow["CessPer"].ToDouble();
                    }

                    // GST is applied only inside its window and only when lLumSum is false.
                    // Otherwise all three GST rates stay zero on the line object.
                    if (txtInvDt.Text.ToDateTime() >= dtGSTFDate && txtInvDt.Text.ToDateTime() <= dtGSTTDate && lLumSum == false)
                    {
                        // Get Party State
                        string cState = GlobalVars.gcCompState.Tostring().Trim().ToUpper();
                        string cPartyType = "";

                        // Only Credit bills look up the party's state. Any other mode keeps the
                        // company state, which leads to SGST plus CGST.
                        if (cboMode.Text.Tostring().Trim() == "Credit")
                        {
                            using (DataTable dtState = new DataTable())
                            {
                                // Finds the account whose name exactly matches the reference name,
                                // joined to its state. An account with no state yields an empty
                                // StateName.
                                cSQLCommand = "Select isnull(StateMst.StateName,'') StateName From " + GlobalVars.gCurDatabase + ".dbo.AccMst left join " +
                                    GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId Where isnull(AccMst.AccName,'') = " + BaseClass.v2c(txtRefName.Text.Tostring(), "C");
                                BaseClass.FillTable(dtState, cSQLCommand);

                                // If no account matches, cState stays as the company state. A
                                // found account with an empty state no longer matches the company
                                // state and gets IGST.
                                if (dtState.Rows.Count > 0)
                                    cState = dtState.Rows[0]["StateName"].Tostring().Trim().ToUpper();
                            }
                        }

                        // Both sides are trimmed and upper-cased before comparing. A company state
                        // of "KERALA" and a party state of "kerala " give SGST and CGST, while a
                        // party in "TAMIL NADU" gives IGST.
                        if (cPartyType != "SEZ" && cState == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                        {
                            ((SaleMst.SaleDet)(bindingSourceDet.Current)).SGstPer = drvRow["SGstPer"].ToDouble();
                            if (grdPurc.Rows[nRow].Cells[ColSGstPer.Name].Value.ToDouble() != drvRow["SGstPer"].ToDouble())
                                grdPurc.Rows[nRow].Cells[ColSGstPer.Name].Value = drvRow["SGstPer"].ToDouble();

                            ((SaleMst.SaleDet)(bindingSourceDet.Current)).CGstPer = drvRow["CGstPer"].ToDouble();
                            if (grdPurc.Rows[nRow].Cells[ColCGstPer.Name].Value.ToDouble() != drvRow["CGstPer"].ToDouble())
                                grdPurc.Rows[nRow].Cells[ColCGstPer.Name].Value = drvRow["CGstPer"].ToDouble();
                        }
                        else
                        {
                            ((SaleMst.SaleDet)(bindingSourceDet.Current)).IGstPer = drvRow["IGstPer"].ToDouble();
                            if (grdPurc.Rows[nRow].Cells[ColIGstPer.Name].Value.ToDouble() != drvRow["IGstPer"].ToDouble())
                                grdPurc.Rows[nRow].Cells[ColIGstPer.Name].Value = drvRow["IGstPer"].ToDouble();
                        }
                    }
                }
            }
        }
    }
}

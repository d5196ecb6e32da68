/*
 * Moves truck loading challan data between the bound LRLoadMst record, the add/less grid and the
 * browse table. FillViewTable lists the challans for the current Entry, Code and branch, and
 * leaves the last row's id in nSearchId. FilterLRLoadMst then loads that record, or a blank one
 * with a single detail row, and binds bindingSource and bindingSourceDet to it. On insert the form
 * binds a blank record, restores the last used branches, copies the record's add/less slots into
 * grdAdLs and rebuilds aAddLessFormulas. AdLsGridToTable copies the grid rows back into the
 * record's nine AdLsFld slots.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmLRLoadMst : frmNavigation
    {
        #region FillAdLsGrid
        /// <summary>
        /// Each grid row is written into one of the nine AdLsFld slots of the current record, and
        /// the row's ColAmount tag picks the slot. For example, a row tagged "AdLsFld3Amt" fills
        /// AdLsFld3Caption, Sign, Perc, Amt, Formula and AcId. Rows whose tag matches none of the
        /// nine names are skipped. Unlike AdLsTableToGrid, this method does not check for a null
        /// current record, so the caller must already have one bound.
        /// </summary>
        private void AdLsGridToTable(bool fromAccValiated = false)
        {
            // Rows are taken in grid order. If two rows carry the same tag, the later row's values
            // overwrite the earlier row's in that slot.
            foreach (DataGridViewRow AdLsGridRow in grdAdLs.Rows)
            {
                // The amount is read once before the tag dispatch and goes to whichever slot the
                // tag selects.
                double fAmount = AdLsGridRow.Cells["ColAmount"].Value.ToDouble();
                // The tag is trimmed and upper-cased before the comparison, so a tag stored as
                // "adlsFld1Amt " still matches the first slot.
                if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld1Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld1Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld1Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld1Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld1Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld1AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld2Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld2Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld2Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld2Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld2Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld2AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld3Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld3Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld3Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld3Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld3Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld3AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld4Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld4Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld4Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld4Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld4Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld4AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld5Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld5Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld5Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld5Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld5Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld5AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld6Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld6Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld6Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld6Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld6Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld6AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld7Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld7Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld7Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld7Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld7Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld7AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld8Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld8Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld8Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld8Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld8Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld8AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    ((LRLoadMst)bindingSource.Current).AdLsFld9Caption = AdLsGridRow.Cells["ColCaption"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld9Sign = AdLsGridRow.Cells["ColSign"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld9Perc = AdLsGridRow.Cells["ColPerc"].Value.ToDouble();
                    ((LRLoadMst)bindingSource.Current).AdLsFld9Amt = fAmount;
                    ((LRLoadMst)bindingSource.Current).AdLsFld9Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).AdLsFld9AcId = AdLsGridRow.Cells["ColAccId"].Value.ToInt32();
                }
            }
        }

        /// <summary>
        /// Lays out the add/less grid for this form and grid name, then rebuilds aAddLessFormulas
        /// from the rows. Call it after the grid has rows with their ColAmount tags set, because
        /// both the formula list and the NOCHANGE marking depend on those tags.
        /// </summary>
        private void AdLsGridSetup()
        {
            // The grid's rows come from this layout call, so the loop below sees only what it
            // produced.
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs);
            // The formula list is emptied first so that repeated calls, one per insert, do not
            // pile up duplicate entries.
            aAddLessFormulas.Clear();
            foreach (DataGridViewRow AdLsGridRow in grdAdLs.Rows)
            {
                // The ColAmount tag names the slot, and it is kept here without upper-casing,
                // exactly as the layout set it.
                string ColNo = AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim();
                string Formula = AdLsGridRow.Cells["ColFormula"].Value.Tostring().Trim();
                // Rows with an empty formula are left out of aAddLessFormulas and are not checked
                // for NOCHANGE.
                if (Formula != "")
                {
                    // Each entry pairs the slot tag with its formula text. For example,
                    // ("AdLsFld2Amt", "#ColAdLsFld1Amt#").
                    aAddLessFormulas.Add(new Tuple<string, string>(ColNo, Formula));
                    // Builds the token that refers to the row's own amount. A tag of "AdLsFld1Amt"
                    // gives "#ColAdLsFld1Amt#".
                    string sAmt = "#Col" + ColNo + "#";
                    // A row whose whole formula is exactly its own amount token refers to nothing
                    // else.
                    if (Formula == sAmt)
                    {
                        // Only these self-referencing rows get the NOCHANGE tag on their
                        // percentage cell. All other rows keep whatever tag the layout gave them.
                        AdLsGridRow.Cells["ColPerc"].Tag = "NOCHANGE";
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Picks the record to show, loads it, and binds the master and detail sources to it. An
        /// nSearchId of 0 means "use the last row of TblLRLoadMst", which FillViewTable orders by
        /// date and number. A negative nSearchId, as set by insert, skips the lookup and gives a
        /// blank record.
        /// </summary>
        protected async System.Threading.Tasks.Task FilterLRLoadMst()
        {
            // The fallback to the last listed row applies only when nSearchId is exactly zero. If
            // the table is empty, nSearchId stays 0.
            if (nSearchId == 0)
            {
                int nRow = TblLRLoadMst.Rows.Count - 1;
                if (nRow > -1)
                {
                    nSearchId = TblLRLoadMst.Rows[nRow]["LRLoadId"].ToInt32();
                }
            }
            // The service is called only for positive ids, so a 0 or negative id never reaches the
            // lookup.
            if (nSearchId > 0)
            {
                LRLoadmst = await LRLoadmstService.Details(nSearchId);
            }
            // A blank record is built when the lookup returns nothing or no id was usable. One
            // empty LRLoadDet row is added so that the detail source has a row to bind to.
            if (LRLoadmst == null || nSearchId < 1)
            {
                LRLoadmst = new LRLoadMst();
                LRLoaddet = new LRLoadDet();
                LRLoadmst.LRLoadDet.Add(LRLoaddet);
            }

            // The check applies only when both the signed-in branch and the record's branch are
            // positive. For example, signed-in branch 2 and record BranchId 5 show the alert,
            // while a record with BranchId 0 passes. On the alert path the method puts back the
            // previously bound record and returns before rebinding, so LRLoadmst and the binding
            // sources keep showing that record.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && LRLoadmst != null && LRLoadmst.BranchId.ToInt32() > 0 && LRLoadmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                LRLoadmst = bindingSource.DataSource as LRLoadMst;
                return;
            }

            // Both positions are reset before the sources are swapped, and the rebinding continues
            // below.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            // The master must be bound first, because the detail source below is chained to it.
            bindingSource.DataSource = LRLoadmst;
            bindingNavigator.BindingSource = bindingSource;
            // Binding the detail source to the master with the LRLoadDet member makes the detail
            // rows follow whichever master record is current.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRLoadDet";
        }

        /// <summary>
        /// Fills TblLRLoadMst with the challans for this form's Entry and Code, and for the
        /// signed-in branch when one is set. It then points nSearchId at the last row so that
        /// FilterLRLoadMst opens the latest challan.
        /// </summary>
        private void FillViewTable()
        {
            string StrBranch = "";
            // A branch id of zero or less adds no branch filter, so challans of every branch are
            // listed.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                StrBranch = " And LRLoadMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }

            // Each joined table is qualified with the current database name. HasteMst is joined
            // twice: once for the sending branch through HasteId, and once, aliased THasteMst, for
            // the receiving branch through THasteId. Left joins keep challans whose branch,
            // vehicle or driver is missing. The challan number and branch names then fall back to
            // 0, and the other text columns fall back to an empty string. Date style 3 formats
            // ChlDt as dd/mm/yy. The ordering by ChlDt and then ChlNo makes the last row the
            // latest challan.
            string QryView = @"Select isnull(LRLoadMst.ChlNo,0) SerialNo,"
           + "convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt, "
           + "isnull(HasteMst.HasteName,0) FromBranch,"
           + "isnull(THasteMst.HasteName,0) ToBranch, "
           + "isnull(VehicleMst.VehicleNumber,'') VehicleNo,"
           + "isnull(VehicleMst.Owner,'') Owner, "
           + "isnull(DriverMst.DriverName,'') Driver,"
           + "isnull(DriverMst.LicNo,'') License,"
           + "isnull(LRLoadMst.LRLoadId,0) LRLoadId "
           + "From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst "
           + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = LRLoadMst.HasteId "
           + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRLoadMst.THasteId "
           + " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId "
           + " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRLoadMst.DriverId "
           + "where isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C")
           + StrBranch
           + " Order By LRLoadMst.ChlDt, isnull(LRLoadMst.ChlNo,0) ";

            // The filled table is what the browse list and FilterLRLoadMst both read.
            BaseClass.FillTable(TblLRLoadMst, QryView);

            // An empty result leaves nSearchId as it was.
            int nRow = TblLRLoadMst.Rows.Count - 1;
            if (nRow > -1)
            {
                nSearchId = TblLRLoadMst.Rows[nRow]["LRLoadId"].ToInt32();
            }
        }

        #region AddNew
        /// <summary>
        /// Runs after the navigator's add action and binds a fresh blank challan. It returns at
        /// once while the Save or Cancel button is checked. Because the handler is async void,
        /// everything after the await runs once the blank record is bound.
        /// </summary>
        private async void frmLRLoadMst_InsertAfter_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While either button is in the checked state, the handler does nothing.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || (((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true))
            {
                return;
            }
            // A negative id makes FilterLRLoadMst skip the lookup and bind a new record with one
            // empty detail row.
            nSearchId = -1;
            await FilterLRLoadMst();

            // The four combos are cleared so the previous record's choices do not carry over to
            // the new one.
            cboHasteId.SelectedIndex = -1;
            cboTHasteId.SelectedIndex = -1;
            cboDriverId.SelectedIndex = -1;
            cboVehicleId.SelectedIndex = -1;
            // The owner and licence boxes are disabled and taken out of the tab order.
            TextOwner.Enabled = TextLicNo.Enabled = TextOwner.TabStop = TextLicNo.TabStop = false;

            CallFooterTotal();

            // The last used sending branch is reapplied when one was kept. A SelectedValue of null
            // after the assignment means the combo did not accept the id. In that case the
            // record's HasteId is left unset.
            if (nLastHasteId > 0)
            {
                cboHasteId.SelectedValue = nLastHasteId;
                if (cboHasteId.SelectedValue != null)
                {
                    ((LRLoadMst)bindingSource.Current).HasteId = nLastHasteId;
                }
            }
            // The same restore is done for the receiving branch, through THasteId.
            if (nLastTHasteId > 0)
            {
                cboTHasteId.SelectedValue = nLastTHasteId;
                if (cboTHasteId.SelectedValue != null)
                {
                    ((LRLoadMst)bindingSource.Current).THasteId = nLastTHasteId;
                }
            }


            // The control is found by the name "grdAddLessGrid" in the form's Controls collection.
            // If no control has that name, the lookup returns null and the Enabled assignment
            // throws.
            this.Controls["grdAddLessGrid"].Enabled = true;

            // The blank record's slots are copied into the grid first. AdLsGridSetup then lays out
            // the grid and rebuilds the formula list.
            AdLsTableToGrid();
            AdLsGridSetup();
            txtChlNo.Focus();
        }

        /// <summary>
        /// Copies the current record's nine AdLsFld slots into the grid rows whose ColAmount tag
        /// names them, which is the reverse of AdLsGridToTable. Only caption, sign, percentage,
        /// amount and account id are set. ColFormula is not written, so the grid keeps the formula
        /// it already has.
        /// </summary>
        private void AdLsTableToGrid()
        {
            // When no record is bound, the grid is left unchanged.
            if (bindingSource.Current == null)
            {
                return;
            }

            foreach (DataGridViewRow AdLsGridRow in grdAdLs.Rows)
            {
                // For example, a row tagged "AdLsFld1Amt" receives the AdLsFld1 caption, sign,
                // percentage, amount and account id.
                if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
                {
                    // The caption and sign are trimmed before display.
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
                    // The account id goes into the hidden ColAccId cell, and AdLsGridToTable reads
                    // it back from there.
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld1AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld2AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld3AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld4AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld5AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld6AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld7AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld8AcId.ToInt32();
                }
                else if (AdLsGridRow.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
                {
                    AdLsGridRow.Cells["ColCaption"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
                    AdLsGridRow.Cells["ColSign"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
                    AdLsGridRow.Cells["ColPerc"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
                    AdLsGridRow.Cells["ColAmount"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
                    AdLsGridRow.Cells["ColAccId"].Value = ((LRLoadMst)bindingSource.Current).AdLsFld9AcId.ToInt32();
                }
            }
        }
        #endregion
        #region EditCancelMoveNew
        /// <summary>
        /// Runs after the navigator's edit action, with the same Save/Cancel guard as insert. It
        /// only makes the form editable: owner and licence stay disabled, the add/less grid is
        /// enabled, and focus moves to the challan number. The bound record and the grid contents
        /// are not reloaded.
        /// </summary>
        private void frmLRLoadMst_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true || (((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true))
            {
                return;
            }
            TextOwner.Enabled = TextLicNo.Enabled = TextOwner.TabStop = TextLicNo.TabStop = false;
            this.Controls["grdAddLessGrid"].Enabled = true;
            txtChlNo.Focus();
        }
        #endregion
    }
}

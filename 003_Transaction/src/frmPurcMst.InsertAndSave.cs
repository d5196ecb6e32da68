/*
 * Drives the purchase invoice form's insert, edit and save events. After a new record is inserted
 * it presets status, the combo selections and the last-used date, book, supplier, agent and
 * transporter, then rebuilds the add/less grid. After an edit it applies the same enabled and
 * read-only layout. Before saving it runs checks that cancel the save through e.Cancel, then
 * numbers item rows, fills master fields and remembers the selections for the next new record. The
 * Last* fields are the state shared between the save handler, which writes them, and the insert
 * handler, which reads them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcMst;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        /// <summary>
        /// Recalculates only while the cell is in edit mode, so moving through cells without typing
        /// runs nothing; the column name and row index tell UpdateAddLessGridValues which cell
        /// changed before UpdateValues refreshes the form totals.
        /// </summary>
        private void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name,e.RowIndex);
                UpdateValues();
            }
        }

        /// <summary>
        /// Escape clears the selection of grdAddLessGrid when it is one of the form's direct
        /// controls, then moves focus to remarks; nothing happens when the navigator has no items.
        /// </summary>
        private void grdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && bindingNavigator.Items.Count > 0)
            {
                if (this.Controls["grdAddLessGrid"] != null)
                { ((AddLessGridView)this.Controls["grdAddLessGrid"]).ClearSelection(); }
                this.txtRemarks.Focus();
            }
        }

        /// <summary>
        /// Loads the add/less grid layout for this form and grid, then rebuilds aAddLessFormulas
        /// from scratch as (amount column tag, formula) pairs, one per row whose formula is not
        /// blank.
        /// </summary>
        private void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs);

            aAddLessFormulas.Clear();
            foreach (DataGridViewRow r in grdAdLs.Rows)
            {
                string cAddLessCol = r.Cells["ColAmount"].Tag.Tostring().Trim(), cMyFormula = r.Cells["ColFormula"].Value.Tostring().Trim();
                if (cMyFormula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(cAddLessCol, cMyFormula));

                    // Example: an amount tag of 5 gives the default formula #Col5#; a row whose
                    // formula is exactly that gets NOCHANGE on its ColPerc tag, while edited
                    // formulas leave the tag alone.
                    string cDefaultFormula = "#Col" + (cAddLessCol) + "#";
                    if (cMyFormula == (cDefaultFormula))
                    { r.Cells["ColPerc"].Tag = "NOCHANGE"; }
                }
            }
        }

        /// <summary>
        /// Returns at once when the Save or Cancel navigator button is checked, so the presets
        /// below are not applied in those states.
        /// </summary>
        private async void frmPurcMst_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            { return; }

            // nSearchId is set to -1 before FilterPurcMst is awaited; everything below runs only
            // after that await completes, against the record then current in bindingSource.
            nSearchId = -1;
            await this.FilterPurcMst();

            // Each preset is written to both the control and the current PurcMst so the two agree
            // before any user input.
            this.txtIsRcm.Text = "N";
            ((PurcMst)bindingSource.Current).IsRcm = "N";

            if (this.lFreePcsGst)
            { this.textFreePcs.Text = "Y"; }
            else
            { this.textFreePcs.Text = "N"; }

            // Tax, currency, balance, address and total boxes are disabled while the item and
            // add/less grids are opened for input; ColGAmt cannot be typed in.
            this.txtTSGstAmt.Enabled = this.txtTIGstAmt.Enabled = this.txtTCGstAmt.Enabled = false;
            this.txtCurrencyAmt.Enabled = false;
            this.grdPurc.Enabled = true; this.grdAdLs.ReadOnly = this.grdPurc.ReadOnly = false;
            this.TextCurBal.Enabled = this.txtTAmt.Enabled = this.txtNetAmt.Enabled = this.txtFinalAmt.Enabled = this.TextAddress.Enabled = false;
            this.txtTDiscAmt.Enabled = this.txtTVatAmt.Enabled = this.txtTCessAmt.Enabled = false;
            this.txtTDisc1Amt.Enabled = this.txtTDisc2Amt.Enabled = this.txtTGAmt.Enabled = false;
            this.ColGAmt.ReadOnly = true;
           
            if (grdSubDet.Columns["SrNo"] != null) { grdSubDet.Columns["SrNo"].ReadOnly = true; }

            // First book is a fallback; LastBookId further down replaces it when it is set.
            if (this.cboBookId.Items.Count > 0)
            {
                this.cboBookId.SelectedIndex = 0;
                ((PurcMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }

            this.cboStatus.Text = "P";
            ((PurcMst)bindingSource.Current).Status = "P";

            // Every combo starts on its first item, and the trimmed texts are copied into the
            // record.
            this.cboMode.SelectedIndex = 0;
            this.cboLocalOgs.SelectedIndex = 0;
            this.cboRdUrd.SelectedIndex = 0;
            this.cboFromOrdChl.SelectedIndex = 0;

            ((PurcMst)bindingSource.Current).Mode = this.cboMode.Text.Trim();
            ((PurcMst)bindingSource.Current).LocalOgs = this.cboLocalOgs.Text.Trim();
            ((PurcMst)bindingSource.Current).RdUrd = this.cboRdUrd.Text.Trim();
            ((PurcMst)bindingSource.Current).FromOrdChl = this.cboFromOrdChl.Text.Trim();

            // Last date is reused only when its year is after 1911, so a default DateTime, whose
            // year is 1, is never copied.
            if (LastDate.Year > 1911)
            {
                ((PurcMst)bindingSource.Current).SerialDt = LastDate;
                this.txtSerialDt.Text = LastDate.ToString("dd/MM/yyyy");
            }

            if (LastBookId > 0)
            {
                // The null check keeps the record from taking an id the combo did not accept;
                // supplier, agent and transporter follow the same pattern.
                this.cboBookId.SelectedValue = LastBookId;
                if( this.cboBookId.SelectedValue != null )
                { ((PurcMst)bindingSource.Current).BookId = LastBookId; }
            }

            if (LastAccId > 0)
            {
                this.cboAccId.SelectedValue = LastAccId;
                if( this.cboAccId.SelectedValue != null )
                { ((PurcMst)bindingSource.Current).AccId = LastAccId; }
            }
            if (LastAgentId > 0)
            {
                this.cboAgentId.SelectedValue = LastAgentId;
                if( this.cboAgentId.SelectedValue != null )
                { ((PurcMst)bindingSource.Current).AgentId = LastAgentId; }
            }
            if (LastTransportId > 0)
            {
                this.cboTransportId.SelectedValue = LastTransportId;
                if( this.cboTransportId.SelectedValue != null )
                { ((PurcMst)bindingSource.Current).TransportId = LastTransportId; }
            }

            this.cboBookId.Focus();

            // Order matters: the add/less table is put into the grid before AdLsGridSetup reads
            // its rows to rebuild aAddLessFormulas, and footer totals come last.
            this.Controls["grdAddLessGrid"].Enabled = true;
            AdLsTableToGrid();
            AdLsGridSetup();
            CallFooterTotal();
        }

        /// <summary>
        /// Applies the same enabled and read-only layout as insert but keeps the record's stored
        /// values, with no defaults or last-used ids.
        /// </summary>
        private void frmPurcMst_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            { return; }

            if (this.lFreePcsGst)
            { this.textFreePcs.Text = "Y"; }
            else
            { this.textFreePcs.Text = "N"; }

            this.txtTSGstAmt.Enabled = this.txtTIGstAmt.Enabled = this.txtTCGstAmt.Enabled = false;
            this.txtCurrencyAmt.Enabled = false;
            this.grdPurc.Enabled = true; this.grdAdLs.ReadOnly = this.grdPurc.ReadOnly = false;
            this.TextCurBal.Enabled = this.txtTAmt.Enabled = this.txtNetAmt.Enabled = this.txtFinalAmt.Enabled = this.TextAddress.Enabled = false;
            this.txtTDiscAmt.Enabled = this.txtTVatAmt.Enabled = this.txtTCessAmt.Enabled = false;
            this.ColGAmt.ReadOnly = true;
            this.txtTDisc1Amt.Enabled = this.txtTDisc2Amt.Enabled = this.txtTGAmt.Enabled = false;

            this.Controls["grdAddLessGrid"].Enabled = true;
            this.cboBookId.Focus();
        }

        /// <summary>
        /// Checks run in order (GST mix, supplier and book, duplicate invoice, credit limit); any
        /// failure shows a message, sets e.Cancel and returns before the record is changed. Serial
        /// numbering, row renumbering and master fields follow.
        /// </summary>
        private void frmPurcMst_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // Example: SGST 90 and CGST 90 with IGST 0 passes; SGST 90 with IGST 10 is
                // rejected, because IGST cannot sit with SGST or CGST on one invoice.
                if (((PurcMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((PurcMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((PurcMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // A supplier or book value of 0 stops the save.
            if (cboAccId.SelectedValue.ToInt32() == 0 || cboBookId.SelectedValue.ToInt32() == 0)
            {
                MessageBox.Show("Supplier or Book Must be enter \n Saving not possible", "Alert Message!");
                e.Cancel = true;
                return;
            }

            using (DataTable dt = new DataTable())
            {
                // Matches the same invoice number for the same supplier, Entry and Code, and
                // excludes the record's own PurcId so re-saving an edited invoice does not find
                // itself.
                string cSql = "Select isnull(InvNo,'') InvNo from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(InvNo,'') = " + BaseClass.v2c(this.txtInvNo.Text.Tostring().Trim(), "C") + " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(AccId,0) = " + ((ComboBox)this.cboAccId).SelectedValue.ToInt32() + " And isnull(PurcId,0) <> " + ((PurcMst)bindingSource.Current).PurcId.ToInt32();
                BaseClass.FillTable(dt, cSql);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("This invoice number already exists", "Saving not possible");
                    e.Cancel = true;
                    return;
                }
            }

            DataRowView drvAcc = cboAccId.SelectedItem as DataRowView;
            if (drvAcc != null)
            {
                // Checked only when CrLimit is above 0. Example with nAddEditMode 1: CrLimit
                // 50000, CurBal 45000 and net amount 8000 give 53000, over the limit; in other
                // modes only CurBal is compared.
                if (drvAcc["CrLimit"].ToDouble() > 0)
                {
                    double nBalanceAmount = drvAcc["CurBal"].ToDouble();

                    if (nAddEditMode == 1)
                        nBalanceAmount += this.txtNetAmt.Text.ToDouble();

                    if (drvAcc["CrLimit"].ToDouble() < nBalanceAmount)
                    {
                        // Non-admin users are blocked outright; admin users get a Yes/No prompt,
                        // and No cancels.
                        if (!GlobalVars.IsAdminUser)
                        {
                            MessageBox.Show("Transaction Limit for " + drvAcc["AccName"].Tostring().Trim() + " is " + drvAcc["CrLimit"].ToDouble().ToString("0.00") + "\nPlease Contact your Administrator.", "Alert Message!");
                            e.Cancel = true;
                            return;
                        }

                        if (MessageBox.Show(this, "Transaction Limit for " + drvAcc["AccName"].Tostring().Trim() + " is " + drvAcc["CrLimit"].ToDouble().ToString("0.00") + "\nDo you want to continue ?", "Bluefield Traders",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // A typed serial already used by another record with the same Entry, Code and
            // SerialChr, and the same BookId when BookWise_InvNo is Y, prompts the user; Yes
            // blanks the serial, No keeps it and the save continues.
            bool lGenerateNew = false;
            if (((TextBox)this.txtSerialNo).Text.ToInt32() > 0)
            {
                string cCondt = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(SerialNo,0) = " + ((TextBox)this.txtSerialNo).Text.ToInt32() + " And isnull(SerialChr,'') = " + BaseClass.v2c(this.txtSerialChr.Text.Tostring().Trim(), "C") + " And isnull(PurcId,0) <> " + ((PurcMst)bindingSource.Current).PurcId.ToInt32();

                if (BookWise_InvNo == "Y")
                { cCondt += " And isnull(BookId,0) = " + ((ComboBox)this.cboBookId).SelectedValue; }

                object NewSerialNumber = BaseClass.FindByPrimKey("PurcMst", "SerialNo", this.txtSerialNo.Text.ToInt32(), GlobalVars.gCurDatabase, cCondt);
                if (NewSerialNumber != null)
                {
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.txtSerialNo.Text = "";
                        lGenerateNew = true;
                    }
                }
            }
            // When nAddEditMode is 1 or a new number was asked for above, and the serial is 0 or
            // blank, GetMaxNumber on SerialMst supplies it, filtered by Entry and Code and, when
            // BookWise_InvNo is Y, by the selected book.
            if ((nAddEditMode == 1 || lGenerateNew) && ((TextBox)this.txtSerialNo).Text.ToInt32() == 0)
            {
                string cCondition = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");

                if (BookWise_InvNo == "Y")
                { cCondition += " And isnull(BookId,0) = " + ((ComboBox)this.cboBookId).SelectedValue; }

                int nSerialNo = BaseClass.GetMaxNumber("SerialMst", "SerialNo", cCondition);
                ((PurcMst)bindingSource.Current).SerialNo = nSerialNo;
            }

            // Each item row with a positive SrNo is made current so bindingSourceDet.Current
            // points at its PurcDet, which is renumbered to its grid position plus one; the third
            // row gets 3.
            foreach (DataGridViewRow r in grdPurc.Rows)
            {
                if (!r.IsNewRow && r.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, r.Index];
                    ((PurcDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;

                    // When FCase is shown under a header containing PTR, each row's FCase and FBox
                    // overwrite LastPTRPerc and LastPTSPerc, so the last numbered row's values
                    // remain.
                    if (this.ColFCase.Visible && ColFCase.HeaderText.Tostring().Trim().ToUpper().Contains("PTR"))
                    {
                        LastPTRPerc = ((PurcDet)(bindingSourceDet.Current)).FCase.ToDouble();
                        LastPTSPerc = ((PurcDet)(bindingSourceDet.Current)).FBox.ToDouble();
                    }
                }
            }

            // CurrencyId is set only when the global currency id is above 0; otherwise the record
            // keeps its own.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((PurcMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }
            DataRowView drv = cboAccId.SelectedItem as DataRowView;

            ((PurcMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId.ToInt32();

            // When txtIsRcm is Y, Gst3BDt takes the serial date.
            if (this.txtIsRcm.Text.Tostring().Trim().ToUpper() == "Y")
                ((PurcMst)bindingSource.Current).Gst3BDt = this.txtSerialDt.Text.ToDateTime();

            if (drv != null)
            {
                TdsName = drv["TdsTypeName"].Tostring().Trim();
            }
        
            ((PurcMst)bindingSource.Current).Entry = Entry;
            ((PurcMst)bindingSource.Current).Code = Code;

            // Remembered only after every check has passed, so a cancelled save never changes the
            // values the next new entry reuses.
            LastDate = this.txtSerialDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
            LastAccId = cboAccId.SelectedValue.ToInt32();
            LastAgentId = cboAgentId.SelectedValue.ToInt32();
            LastTransportId = cboTransportId.SelectedValue.ToInt32();
        }

        private void CallFooterTotal()
        {
            // Columns named here are passed to UpdateFooterTotalNew as the ones not to clear when
            // grdPurc footer totals are rebuilt.
            string[] aNotClear ={
                                    this.ColSrNo.Name,
                                    this.colPCase.Name,
                                    this.ColPcs.Name,
                                    this.ColBox.Name,
                                    this.ColFBox.Name,
                                    this.ColFCase.Name,
                                    this.ColFPcs.Name,
                                    this.ColSGstAmt.Name,
                                    this.ColCGstAmt.Name,
                                    this.ColIGstAmt.Name,
                                    this.ColGstGAmt.Name,
                                };
            BaseClass.UpdateFooterTotalNew(grdPurc, aNotClear);
        }
    }
}

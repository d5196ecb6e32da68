/*
 * Loads, browses and prepares sale challan notes, each a header with item lines in grdPurc and
 * serial rows in grdSubDet. On load the form hides columns, applies the saved layout, collects
 * column formulas and remembers the last book used. FillViewTable lists the notes for the current
 * Entry and Code into TblSaleChlnMst and takes the last one's id into nSearchId. FilterSaleChlnMst
 * then loads that note through SaleChlnmstService and binds header, lines and serials as a chain
 * of binding sources. The insert and edit handlers set up the controls, and insert fills in the
 * Last* values that the save handler stored; the save handler also numbers the note, builds its
 * Dimension reference and renumbers the lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleChlnMst;

namespace Transaction
{
    public partial class frmSaleChlnMst : Liabrary.frmNavigation
    {
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        private void grdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a serial-grid cell is validated. In edit mode it numbers the serial row,
        /// copies the count of numbered serials into the current item line, and can skip ahead
        /// after ProdNo; in every mode it then fills blank lot dates.
        /// </summary>
        private void grdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (grdSubDet.IsCurrentCellInEditMode)
            {
                if (grdSubDet.CurrentRow.Cells["SrNo"].Value.ToInt32() == 0)
                {
                    // A row whose SrNo reads as zero gets its 1-based grid position, so the third
                    // row gets 3; rows that already have a number keep it.
                    grdSubDet.CurrentRow.Cells["SrNo"].Value = (grdSubDet.CurrentRow.Index + 1);
                }
                // Only rows whose SrNo converts to a number above zero are counted.
                int nSubDetCount = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();

                // The item line's pieces equal its serial count, so four numbered serial rows give
                // 4 pieces.
                grdPurc.CurrentRow.Cells[ColPcs.Name].Value = nSubDetCount.ToDouble();

                if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo" && !lVisibleSubGridFields)
                {
                    // When lVisibleSubGridFields is false, two TAB keystrokes move entry forward
                    // two cells after ProdNo.
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                }
            }

            // Lot dates are fetched from the lot master in gComDatabase, where the line's lots are
            // looked up and added, only when a lot is set and both date cells are blank, so dates
            // already entered are never overwritten.
            if (grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32() > 0
                && grdPurc.CurrentRow.Cells[ColExpDt.Name].Value.Tostring().Trim() == "" && grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value.Tostring().Trim() == "")
            {
                using (DataTable tbl = new DataTable())
                {
                    // The lot is matched on the current line's LotId, and only the first returned
                    // row is used.
                    string stbl = "Select isnull(ExpDt,'') ExpDt,isnull(PkgDt,'') PkgDt from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotId,0) = " + grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32();
                    BaseClass.FillTable(tbl, stbl);
                    if (tbl.Rows.Count > 0)
                    {
                        // Each date is copied to both the bound line object and the grid cell,
                        // independently of the other, so a lot with only an expiry date fills just
                        // that cell.
                        if (tbl.Rows[0]["ExpDt"].Tostring() != "")
                        {
                            ((SaleChlnDet)bindingSourceDet.Current).ExpDt = tbl.Rows[0]["ExpDt"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColExpDt.Name].Value = tbl.Rows[0]["ExpDt"].Tostring().Trim();
                        }
                        if (tbl.Rows[0]["PkgDt"].Tostring() != "")
                        {
                            ((SaleChlnDet)bindingSourceDet.Current).PkgDt = tbl.Rows[0]["PkgDt"].Tostring().Trim();
                            grdPurc.CurrentRow.Cells[ColPkgDt.Name].Value = tbl.Rows[0]["PkgDt"].Tostring().Trim();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Escape (character 27) closes the serial grid. It first joins the ProdNo of every non-new
        /// row with commas into the current line's SubString, so rows "A1" and "B2" give "A1,B2".
        /// </summary>
        private void grdSubDet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (grdPurc.CurrentRow != null)
                {
                    string sString = "";
                    foreach (DataGridViewRow ro in grdSubDet.Rows)
                    {
                        if (!ro.IsNewRow)
                        {
                            // A comma goes in only once the text built so far is non-blank, so
                            // blank ProdNo values at the start leave no leading comma.
                            if (sString.Trim() != "")
                            {
                                sString = sString + ",";
                            }
                            sString = sString + ro.Cells["ProdNo"].Value.Tostring().Trim();
                        }
                    }
                    ((SaleChlnDet)bindingSourceDet.Current).SubString = sString;
                }
                // The grid is hidden and focus goes back to the item grid even when grdPurc has no
                // current row; in that case SubString is not written.
                grdSubDet.Visible = false;
                grdPurc.Focus();
            }
        }
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // After a Yes answer, F8 opens a new Excel report with one placeholder cell
                // "#ColumnName#" for each column of the print table, numbered from 1 in addData's
                // first argument.
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable aTbl = GetPrintTable(0, 0, "", "");
                    ExcelReport ExcelRpt = new ExcelReport(false, "", 1);
                    int aCount = aTbl.Rows.Count;
                    
                    int i = 1;
                    foreach (DataColumn dc in aTbl.Columns)
                    {
                        string sData = "#" + dc.ColumnName + "#";
                        ExcelRpt.addData(i, 1, sData, null, enumAlign.None, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        i = i + 1;
                    }
                    ExcelRpt.Open();                    
                }
            }

            return;
        }
        private void frmSaleChlnMst_Load(System.Object sender, System.EventArgs e)
        {
            // Navigation falls back to the challan number when no field was set.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "ChlNo";
            }

            ColNetPcs.Visible = ColFNetPcs.Visible = ColType.Visible = false;
            ColScreenId.Visible = false;

            // The driver mobile box is created hidden here; the save handler writes the chosen
            // driver's mobile number into it.
            TextDrivMobNo.Name = "TextDrivMobNo";
            TextDrivMobNo.Visible = false;
            this.Controls.Add(TextDrivMobNo);

            ColPackPer.Visible = ColMstRate.Visible = ColPRate.Visible = false;
            ColVatGAmt.Visible = ColGstGAmt.Visible = ColRatePerUnit.Visible = false;
            ColFSGstPer.Visible = ColFCGstPer.Visible = ColFIGstPer.Visible = false;
            ColNMrp.Visible = ColNMrpPer.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            lblFreePcs.Visible = textFreePcs.Visible = false;
            lblCurrency.Visible = lblCurrencyRate.Visible = lblCurrencyAmt.Visible = false;
            txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = false;

            // A form with no challan number starts with the party, book, agent and transport
            // choices cleared.
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = -1;
                cboBookId.SelectedIndex = -1;
                cboAgentId.SelectedIndex = -1;
                cboTransportId.SelectedIndex = -1;
            }

            ColItemSubGrpId.Visible = ColLotId.Visible = ColExpDt.Visible = false;
            // Column tags are read only after the saved grid layout and footer are applied; each
            // non-blank tag is kept in aFormulas as (column name, data property, tag).
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);
            foreach (DataGridViewColumn ro in grdPurc.Columns)
            {
                string sTag = ro.Tag.Tostring().Trim();

                if (sTag != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(ro.Name, ro.DataPropertyName, sTag));
                }
            }
            BaseClass.SetFormFromXML(this.Name, this);

            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFBox, ColFPcs, ColMstRate);

            // LastBookId starts from the challan with the highest SaleChlnId in the current
            // database, with no Entry, Code or branch filter, so a first insert offers that book.
            using (DataTable atblDate = new DataTable())
            {
                string sSql = "Select top 1 isnull(BookId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst order by isnull(SaleChlnId,0) Desc";
                BaseClass.FillTable(atblDate, sSql);
                if (atblDate.Rows.Count > 0)
                {
                    LastBookId = atblDate.Rows[0]["BookId"].ToInt32();
                }
            }

            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // With a branch set, the book list is replaced by sales books of that branch only,
            // sorted by name. The query is also kept in SQLQuery.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                string sMainBranchFilter = "";

                if (GlobalVars.gnBranchId.ToInt32() > 0)
                {
                    sMainBranchFilter = " And AM.BranchId = " + GlobalVars.gnBranchId;
                }

                DataTable aSeries = new DataTable();
                string aSql = @" Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, 
                                        isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd,
                                        isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType
                                from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'SALES BOOK'" + sMainBranchFilter + " order by AM.AccName";
                BaseClass.FillTable(aSeries, aSql);

                cboBookId.DataSource = aSeries;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> aSQuery = new List<string>();
                aSQuery.Add(aSql);
                cboBookId.SQLQuery = aSQuery;
            }
        }
        /// <summary>
        /// Loads the list behind the browse view, filtered by Entry and Code (and by branch when
        /// one is set) and sorted by date, then number. Left joins keep notes that have no party,
        /// agent or load.
        /// </summary>
        private void FillViewTable()
        {
            string sMainBranchFilter = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                sMainBranchFilter = " And SaleChlnMst.BranchId = " + GlobalVars.gnBranchId;
            }

            // ChlNoChr joins the number and suffix, so 12 and "A" give "12A"; style 3 formats the
            // challan and load dates as dd/mm/yy.
            string sSql = @"Select isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr, ltrim(convert(nvarChar(20),SaleChlnMst.ChlNo)) + isnull(SaleChlnMst.ChlChr,'') ChlNoChr,convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDt, isnull(SaleChlnMst.TaxType,'') TaxType, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleChlnMst.LrNo,'') LrNo,isnull(SaleChlnMst.Remarks,'') Remarks,  
                            isnull(LrLoadMst.ChlNo,0) DelLoadNo,convert(varchar(10),LrLoadMst.ChlDt,3) DelLoadDt,
                            isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + @".dbo.SaleChlnMst  
                            left join " + GlobalVars.gCurDatabase + @".dbo.LrLoadDet on LrLoadDet.SaleChlnId = SaleChlnMst.SaleChlnId
                            left join " + GlobalVars.gCurDatabase + @".dbo.LrLoadMst on LrLoadMst.LrLoadId = LrLoadDet.LrLoadId
                            left join " + GlobalVars.gCurDatabase + @".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId
                            left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId
                            left join " + GlobalVars.gCurDatabase + @".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId Where isnull(SaleChlnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + "" +
                          " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + sMainBranchFilter + " Order By SaleChlnMst.ChlDt, isnull(SaleChlnMst.ChlNo,0) ";

            BaseClass.FillTable(TblSaleChlnMst, sSql);

            // nSearchId becomes the id of the last listed row, the latest by date and number; with
            // an empty list it is left as it was.
            int nCount = TblSaleChlnMst.Rows.Count - 1;
            if (nCount > -1)
            {
                nSearchId = TblSaleChlnMst.Rows[nCount]["SaleChlnId"].ToInt32();
            }
        }
        /// <summary>
        /// nSearchId selects the note to show: 0 means the last listed note, and a value below 1
        /// (insert sets -1) or a null result from the service gives a blank note with one empty
        /// line.
        /// </summary>
        protected async Task FilterSaleChlnMst()
        {
            if (nSearchId == 0)
            {
                int nCount = TblSaleChlnMst.Rows.Count - 1;
                if (nCount > -1)
                {
                    nSearchId = TblSaleChlnMst.Rows[nCount]["SaleChlnId"].ToInt32();
                }
            }

            var oPrevSaleChlnmst = SaleChlnmst;
            if (nSearchId > 0)
            {
                SaleChlnmst = await SaleChlnmstService.Details(nSearchId);
            }

            if ((SaleChlnmst == null) || (nSearchId < 1))
            {
                SaleChlnmst = new SaleChlnMst();
                SaleChlndet = new SaleChlnDet();
                SaleChlnmst.SaleChlnDet.Add(SaleChlndet);
            }

            // A note that belongs to another branch is refused and the previous object is restored
            // before any rebinding, so the form keeps showing the earlier note; nSearchId is not
            // restored.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && SaleChlnmst != null && SaleChlnmst.BranchId.ToInt32() > 0 && SaleChlnmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                SaleChlnmst = oPrevSaleChlnmst;
                return;
            }

            // Positions are reset before the data sources are replaced; the serial lines are let go
            // of the item lines first, and bound again below once the item lines are on the new note.
            bindingSourceSubDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            // Lines follow the current header through the SaleChlnDet member, and serials follow
            // the current line through SaleChlnSubDet.
            bindingSource.DataSource = SaleChlnmst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleChlnDet";
            grdPurc.DataSource = bindingSourceDet;

            try
            {
                // If binding the serials throws, the error is ignored and the serial source may
                // stay without a data source.
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleChlnSubDet";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Prepares a new note after Add unless Save or Cancel is checked. Setting nSearchId to -1
        /// makes FilterSaleChlnMst bind a blank note.
        /// </summary>
        private async void frmSaleChlnMst_InsertAfter_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            
            nSearchId = -1;

            await FilterSaleChlnMst();

            if (lFreePcsGst)
            {
                textFreePcs.Text = "Y";
            }
            else
            {
                textFreePcs.Text = "N";
            }          

            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;

            ColGAmt.ReadOnly = true;

            ColSchemeItemDetId.Visible = false;
            if (grdSubDet.Columns["SrNo"] != null)
            {
                grdSubDet.Columns["SrNo"].ReadOnly = true;
            }

            // The first book is chosen as a default; below, LastBookId replaces it only if that id
            // is present in the list, since SelectedValue stays null otherwise.
            if(cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((SaleChlnMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }
            cboLocalOgs.SelectedIndex = 0; cboRdUrd.SelectedIndex = 0; cboFromOrdChl.SelectedIndex = 0;
            ((SaleChlnMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            ((SaleChlnMst)bindingSource.Current).RdUrd = cboRdUrd.Text.Trim();
            ((SaleChlnMst)bindingSource.Current).FromOrdChl = cboFromOrdChl.Text.Trim();          

            // LastDate is used only when its year is after 1911, so an unset DateTime (year 1)
            // leaves the note date alone.
            if (LastDate.Year > 1911)
            {
                ((SaleChlnMst)bindingSource.Current).ChlDt = LastDate;
            }

            if(LastBookId > 0)
            {
                cboBookId.SelectedValue = LastBookId;
                if (cboBookId.SelectedValue != null)
                {
                    ((SaleChlnMst)bindingSource.Current).BookId = LastBookId;
                }
            }

            // Party, transport and station ids are written straight to the note without checking
            // the combos, unlike book and agent.
            if (LastAccId > 0)
            {
                ((SaleChlnMst)bindingSource.Current).AccId = LastAccId;
            }

            if (LastAgentId > 0)
            {
                cboAgentId.SelectedValue = LastAgentId;
                if (cboAgentId.SelectedValue != null)
                {
                    ((SaleChlnMst)bindingSource.Current).AgentId = LastAgentId;
                }
            }
            if (LastTransportId > 0)
            {
                ((SaleChlnMst)bindingSource.Current).TransportId = LastTransportId;
            }
            if (LastStationId > 0)
            {
                ((SaleChlnMst)bindingSource.Current).StationId = LastStationId;
            }
            // The header shows what was carried over (the line's GST and the dimension read the date box).
            bindingSource.ResetBindings(false);

            // Footer totals are recomputed for the blank note.
            CallFooterTotal();

            cboBookId.Focus();
        }
        /// <summary>
        /// Sets up the grid and controls for editing the loaded note, as insert does, but without
        /// reloading or applying defaults; it also disables the address box.
        /// </summary>
        private void frmSaleChlnMst_EditAfter_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (lFreePcsGst)
            {
                textFreePcs.Text = "Y";
            }
            else
            {
                textFreePcs.Text = "N";
            }         

            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false;

            ColGAmt.ReadOnly = true;

            ColSchemeItemDetId.Visible = false;

            cboBookId.Focus();
        }
        /// <summary>
        /// Runs before saving and sets e.Cancel to stop the save. It checks GST, assigns a number
        /// to new notes, builds Dimension, renumbers lines and records the Last* values for the
        /// next insert.
        /// </summary>
        private void frmSaleChlnMst_SaveBefore_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // Intra-state and inter-state tax cannot be mixed, so SGST 9 with IGST 18 cancels
                // the save.
                if (((SaleChlnMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((SaleChlnMst)bindingSource.Current).TCGstAmt.ToDouble() > 0)
                {
                    if (((SaleChlnMst)bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Only a new note with no number gets one. The value from GetMaxNumber is scoped to
            // Entry and Code, and also to tax type when TaxWise_InvNo is "Y" or blank, and to book
            // when BookWise_InvNo is "Y".
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                string sCondt = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");

                if (TaxWise_InvNo == "Y" || TaxWise_InvNo.Tostring().Trim() == "")
                {
                    sCondt = sCondt + " And isnull(TaxType,'') = " + BaseClass.v2c(cboTaxType.Text.Trim(), "C") + "";
                }
                if (BookWise_InvNo == "Y")
                {
                    sCondt = sCondt + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32() + "";
                }

                int nInvNo = BaseClass.GetMaxNumber("SaleChlnMst", "ChlNo", sCondt);
                ((SaleChlnMst)bindingSource.Current).ChlNo = nInvNo;
            }

            string sCompSymbol = "";
            using (DataTable atbl = new DataTable())
            {
                string sSql = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
                BaseClass.FillTable(atbl, sSql);
                if (atbl.Rows.Count > 0)
                {
                    sCompSymbol = atbl.Rows[0]["CompSymbol"].Tostring().Trim();
                }
            }

            // Builds the reference as [CompSymbol/]Mon/Number/Year-Year+1. For example, symbol
            // "AB", date 15-Jan-2023 and number 42 give "AB/Jan/00042/2022-2023". The years are the financial year of
            // the note date, which starts in April, and the month name follows the current
            // culture.
            string sMonth = txtChlDt.Text.ToDateTime().ToString("MMM");
            // Moving the date back three months puts January to March into the previous year. For
            // 10-May-2023 the shifted date is 10-Feb-2023, which gives "2023-2024".
            string nFYearFrom = txtChlDt.Text.ToDateTime().AddMonths(-3).Year.Tostring().Trim(); string sSpcae = "-";
            string nFYearTo = nFYearFrom + sSpcae + txtChlDt.Text.ToDateTime().AddMonths(-3).AddYears(1).Year.Tostring().Trim();

            string sChlNo = "";
            // Numbers shorter than five characters are zero-padded, so 7 gives "00007", while
            // 123456 is kept as it is.
            if (((SaleChlnMst)bindingSource.Current).ChlNo.Tostring().Trim().Length < 5)
                sChlNo = ((SaleChlnMst)bindingSource.Current).ChlNo.ToInt32().Tostring().PadLeft(5, '0');
            else
                sChlNo = ((SaleChlnMst)bindingSource.Current).ChlNo.ToInt32().Tostring().Trim();

            string sDimension = sCompSymbol;
            if (sDimension != "")
            {
                sDimension = sDimension + "/";
            }
            sDimension = sDimension + sMonth + "/" + sChlNo + "/" + nFYearTo;
            ((SaleChlnMst)bindingSource.Current).Dimension = sDimension;

            // Lines with SrNo above zero get their 1-based grid position. Each row is made current
            // first so that bindingSourceDet.Current points at it. Rows with SrNo 0 are skipped
            // but keep their position, so SrNo values 2, 0, 4 become 1, 0, 3.
            foreach (DataGridViewRow ro in grdPurc.Rows)
            {
                if (!ro.IsNewRow && ro.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, ro.Index];
                    ((SaleChlnDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }
            }

            // The global currency overrides the note's currency only when it is set.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((SaleChlnMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }

            ((SaleChlnMst)bindingSource.Current).Entry = Entry;
            ((SaleChlnMst)bindingSource.Current).Code = Code;
            
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                ((SaleChlnMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }

            // These values seed the next insert, where each is used only when above zero (the date
            // only when its year is after 1911).
            LastDate = txtChlDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
            LastAccId = cboAccId.SelectedValue.ToInt32();
            LastAgentId = cboAgentId.SelectedValue.ToInt32();
            LastTransportId = cboTransportId.SelectedValue.ToInt32();
            LastStationId = cboStationId.SelectedValue.ToInt32();

            // The driver's mobile number is taken only when the selected driver item is a
            // DataRowView; otherwise the box keeps its previous text.
            DataRowView drv = cboDriverId.SelectedItem as DataRowView;
            if (drv != null)
            {
                TextDrivMobNo.Text = drv["MobNo"].Tostring().Trim();
            }
        }
    }
}

/*
 * Drives entry of sales transport-receipt invoices: a master record bound to the navigator, with
 * its detail lines shown in a grid through a second BindingSource chained to the master. On
 * navigation load the Entry and Code pair that partitions the SaleMst rows is fixed, and the list
 * of invoices for that pair (and branch) is read. Add and Edit enable the add/less grid and the
 * footer fields; Add also fills defaults remembered from an earlier save. Save checks the
 * customer, book and invoice number, assigns a new number when needed, renumbers the lines and
 * commits the binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Liabrary;
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmLrSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Book and haste ids remembered from the seed query on load and from each save; any value
        /// above zero is preselected on the next Add.
        /// </summary>
        private AddLessGridView  grdAdLs; private int nLastBookId, nLastHasteId;
        /// <summary>
        /// Id of the record FilterSaleMst loads: 0 means take the last row of TblSaleMst, and a
        /// negative value means start a blank record.
        /// </summary>
        protected int nSearchId { get; set; } = 0;
        private BindingSource bindingSourceDet = new BindingSource();
        protected Transaction.Models.Services.SaleMstService SalemstService = new Transaction.Models.Services.SaleMstService();
        /// <summary>
        /// Invoice list for the current Entry, Code and branch, sorted by date and then number, so
        /// its last row is the latest invoice.
        /// </summary>
        protected DataTable TblSaleMst = new DataTable();
        protected Transaction.Models.SaleMst.SaleMst Salemst = new Transaction.Models.SaleMst.SaleMst();
        protected Transaction.Models.SaleMst.SaleDet Saledet = new Transaction.Models.SaleMst.SaleDet();
        /// <summary>
        /// Entry and Code scope every query and save on this screen; they default in OnLoadNav and
        /// can be overridden by the parameter combo.
        /// </summary>
        private string Entry = "", Code = "";
        
        /// <summary>
        /// Grid column name, bound property and formula, taken from each grid column that has a
        /// non-empty Tag.
        /// </summary>
        private  List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        /// <summary>
        /// Add/less row column name and its formula, rebuilt by AdLsGridSetup.
        /// </summary>
        private  List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        private string LastMode = "";
       
        public frmLrSaleMst()
        {
            // Set before InitializeComponent so the flag is already in place while the designer
            // code runs.
            this.lEntityCore = true;
            InitializeComponent();
        }

        public frmLrSaleMst(ZalverioMultiCombo MULTICOMBO)
        {
            this.lEntityCore = true;
            InitializeComponent();
            // Items 0 and 1 of this combo replace Entry and Code in OnLoadNav, and its presence
            // makes the load jump straight to the view.
            ParamCombo = MULTICOMBO;
        }
                
        private void frmLrSaleMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();
            grdPurc.Enabled = false;
            Entry  = "SALE";
            Code = Extension.Tostring(Param_NewInstance );
            if (ParamCombo != null)
            {
                Entry = Extension.Tostring(ParamCombo.Items[0]).Trim();
                Code = Extension.Tostring(ParamCombo.Items[1]).Trim();
            }

            // Removes detail rows that have no item, so empty lines do not come back when an
            // invoice is reloaded.
            string sSQL = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(ItemId,0) = 0";
            BaseClass.ExecuteSQL(sSQL);

            // Stamps master rows that have neither Entry nor Code with the current pair, so they
            // match the Entry/Code filter in FillViewTable.
            sSQL = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set Entry = " + BaseClass.v2c(Entry, "C") + ",code = " + BaseClass.v2c(Code, "C") + " where isnull(Entry,'') = '' and isnull(Code,'') = ''";
            BaseClass.ExecuteSQL(sSQL);

            grdPurc.AutoGenerateColumns = false;
            bindingNavigator.KeyDown += BindingNavigator_KeyDown;
            // Positions are cleared before the data sources change; the detail source binds to the
            // master source with DataMember SaleDet, so the grid shows the current invoice's
            // lines.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;            
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleDet";
            grdPurc.DataSource = bindingSourceDet;
            FillViewTable();
        }

        private void BindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only the column names of the returned table are used here, so the report
                    // gets a header row and no data.
                    DataTable aDataTable = GetPrintTable(0, 0, "", "");

                    ExcelReport oExcel = new ExcelReport(false, "", 1);

                    int rows = aDataTable.Rows.Count, sheetNo = 1;

                    foreach (DataColumn dt in aDataTable.Columns)
                    {
                        // Each column name is wrapped in # marks, the same pattern the add/less
                        // formulas use for column references.
                        string columnName = "#" + dt.ColumnName + "#";

                        oExcel.addData(sheetNo, 1, columnName, null, enumAlign.Left, "White", "Black",false, false, 10, "Arial New", false, false, "",false);
                        sheetNo++;
                    }
                    oExcel.Open();
                }
            }
        }

        private void frmLrSaleMst_Load(object sender, EventArgs e)
        {
            
            // Navigation falls back to the invoice number when no field is configured.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "InvNo";
            }
            
            if (txtInvNo.Text.ToInt32() == 0)
            {                
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = -1;
            }
                        
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);
            
            // Any column whose Tag holds a formula is recorded; a column with an empty Tag is
            // treated as a plain input.
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string sFormulaColumns = Extension.Tostring(col.Tag).Trim();
                if (sFormulaColumns != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, sFormulaColumns));
                }

            }          
            // The add/less grid is sized from the form width, for example a 1200 pixel form gives
            // 1200 - 289 = 911.
            int nWidth = (this.Width - 289);
            BaseClass.CreateAddLessGrid(this, 300, nWidth, 113);
            // The grid created above is looked up by its control name, and the same name is used
            // to enable or disable it later.
            grdAdLs = (AddLessGridView)this.Controls["grdAddLessGrid"];
            
            AdLsGridSetup();
            grdAdLs.KeyDown += new System.Windows.Forms.KeyEventHandler(grdAdLs_KeyDown);
            grdAdLs.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAdLs_CellEnter);
            grdAdLs.CellValidated += new DataGridViewCellEventHandler(grdAdLs_CellValidated);
            // Kept disabled while browsing; the Add and Edit handlers enable it.
            this.Controls["grdAddLessGrid"].Enabled = false;
            BaseClass.SetFormFromXML(this.Name, this);

            BaseClass.FillRateApp(ColRateApp, ColPcs, ColQty, ColWt, null, null, null, null, null);

            grdAdLs.TabStop = true;
            // Puts the add/less grid in the tab order directly after the status combo.
            grdAdLs.TabIndex = cboStatus.TabIndex + 1;
                       
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();           
            // When opened with a parameter combo, the form shows the view at once and puts focus
            // on Edit instead of Add.
            if (ParamCombo != null)
            {
                this.frmLrSaleMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }               
            using (DataTable TblPreValues = new DataTable())
            {
                // Reads one SaleMst row to seed the Add defaults; a zero book or haste id is
                // ignored, and Mode is kept even when empty.
                string sPreBranch = GlobalVars.gnBranchId.ToInt32() > 0 ? " And SaleMst.BranchId = " + GlobalVars.gnBranchId.ToString() : "";
                string sSQL = "Select top 1 isnull(SaleMst.BookId,0) BookId,isnull(SaleMst.HasteId,0) HasteId,isnull(SaleMst.Mode,'') Mode from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + sPreBranch + " Order By SaleMst.InvDt desc, isnull(SaleMst.InvNo,0) desc";
                BaseClass.FillTable(TblPreValues, sSQL);
                if (TblPreValues.Rows.Count > 0)
                {
                    if (TblPreValues.Rows[0]["BookId"].ToInt32() > 0)
                    {
                        nLastBookId = TblPreValues.Rows[0]["BookId"].ToInt32();
                    }

                    if (TblPreValues.Rows[0]["HasteId"].ToInt32() > 0)
                    {
                        nLastHasteId = TblPreValues.Rows[0]["HasteId"].ToInt32();
                    }
                    LastMode = TblPreValues.Rows[0]["Mode"].Tostring().Trim();
                }
            }
        }
        
        private void FillViewTable()
        {
            string sBranch = "";
            // A branch filter is added only when a branch id above zero is set; otherwise every
            // branch is listed.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                sBranch = " And SaleMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }

             // Style 3 formats InvDt as dd/mm/yy; rows are limited to the current Entry and Code.
             string sSQL = "Select isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') Invchr,isnull(SaleMst.TaxType,'') TaxType, convert(varchar(10),SaleMst.InvDt,3) InvDt,isnull(AccMst.AccName,'') AccName, isnull(SaleMst.NetAmt,0) NetAmt, isnull(SaleMst.Status,'') Status, isnull(SaleMst.ChlNo,'') ChlNo,isnull(TransportMst.TransportName,'') TransportName, isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst  left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst.TransportId where isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + sBranch + " Order By SaleMst.InvDt, isnull(SaleMst.InvNo,0) ";
            BaseClass.FillTable(TblSaleMst, sSQL);
            // Points nSearchId at the last, latest-dated row, so the first view opens on the
            // newest invoice; with no rows it keeps its value.
            int nIndex = TblSaleMst.Rows.Count - 1;
            if (nIndex > -1)
            {
                nSearchId = TblSaleMst.Rows[nIndex]["SaleId"].ToInt32();
            }
        }
        /// <summary>
        /// Loads the record chosen by nSearchId through the service and rebinds both sources; with
        /// no id or no record found it binds a new invoice that has one empty line.
        /// </summary>
        protected async Task FilterSaleMst()
        { 
            if (nSearchId == 0)
            {
                int nIndex = TblSaleMst.Rows.Count - 1;
                if (nIndex > -1)
                {
                    nSearchId = TblSaleMst.Rows[nIndex]["SaleId"].ToInt32();
                }
            }

            if (nSearchId > 0)
            {                    
                Salemst = await SalemstService.Details(nSearchId);
            }

            // A negative nSearchId, as set by Add, always ends here with a fresh master and a
            // single blank detail line for the grid.
            if (Salemst == null || nSearchId < 1)
            {

                Salemst = new Models.SaleMst.SaleMst();
                Saledet = new Models.SaleMst.SaleDet();
                Salemst.SaleDet.Add(Saledet);
            }

            // The check runs only when both the global and the record branch ids are above zero
            // and differ; it returns before rebinding, so the sources keep their earlier data.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && Salemst != null && Salemst.BranchId.ToInt32() > 0 && Salemst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                Salemst = bindingSource.DataSource as Transaction.Models.SaleMst.SaleMst;
                return;
            }
           
            
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleDet";

            grdPurc.DataSource = bindingSourceDet;

        }

        void GrdAdLs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
         /// <summary>
         /// Reloads the add/less rows from the saved layout and rebuilds their formula list; a row
         /// whose formula is exactly its own column token, for example Tag Freight with formula
         /// #ColFreight#, gets NOCHANGE on its percent cell.
         /// </summary>
         void AdLsGridSetup()
        {
            BaseClass.SetAddLessGridFromXML(this.Name, grdAdLs.Name, grdAdLs,null);
            aAddLessFormulas.Clear();
            foreach (DataGridViewRow dgRows in grdAdLs.Rows)
            {
                string sColumnName = Extension.Tostring( dgRows.Cells["ColAmount"].Tag).Trim();

                string sFormula = Extension.Tostring(dgRows.Cells["ColFormula"].Value).Trim();
                if (sFormula != "")
                {
                    aAddLessFormulas.Add(new Tuple<string, string>(sColumnName, sFormula));

                    string sColNo = "#Col" + sColumnName + "#";
                    if (sFormula == sColNo)
                    {
                        dgRows.Cells["ColPerc"].Tag = "NOCHANGE";
                    }
                }
            }
        }

        void grdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Values are recalculated only while the cell is being edited, so moving across cells
            // without typing does not recalculate.
            if (grdAdLs.IsCurrentCellInEditMode == true)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateValues();
            }
        }
        void grdAdLs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape clears the add/less selection and moves focus to the remarks box.
            if (e.KeyCode == Keys.Escape)
            {
                if (bindingNavigator.Items.Count > 0)
                {
                    if (this.Controls["grdAddLessGrid"] != null)
                    {
                        ((DataGridView)(AddLessGridView)this.Controls["grdAddLessGrid"]).ClearSelection();
                    }
                    txtRemarks.Focus();

                }
            }
        }

        
        
        /// <summary>
        /// Runs after Add unless Save or Cancel is checked: it binds a blank invoice, locks the
        /// computed total fields, and fills book, mode, status and haste defaults.
        /// </summary>
        private async void frmLrSaleMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // -1 makes FilterSaleMst build a new invoice instead of loading an existing one.
            nSearchId = -1;
            await FilterSaleMst();            
            grdPurc.Enabled = false;
            txtNetAmt.Enabled= TextAddress.Enabled = txtTGAmt.Enabled = txtTDisc1Amt.Enabled = txtTAmt.Enabled = TextCurBal.Enabled = txtTDiscAmt.Enabled = false;
            ColGAmt.ReadOnly = true;
            this.Controls["grdAddLessGrid"].Enabled = true;
            // The first book is chosen first, then replaced by the remembered book below when that
            // id is still in the list.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }
            cboStatus.Text = "P";
            cboMode.SelectedIndex = 0;
            // Uses the mode from the last save or from the seed query; only when that is empty
            // does it take the first entry of the mode combo.
            if (LastMode!="")
            {
                ((Models.SaleMst.SaleMst)bindingSource.Current).Mode = LastMode;
            }
            else
            {
                ((Models.SaleMst.SaleMst)bindingSource.Current).Mode = cboMode.Text.Trim();
            }
            ((Models.SaleMst.SaleMst)bindingSource.Current).Status = "P";
            if (nLastHasteId > 0)
            {
                // Assigning a value missing from the list leaves SelectedValue null, so the model
                // is updated only when the id exists.
                cboHasteId.SelectedValue = nLastHasteId;
                if (cboHasteId.SelectedValue!=null)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).HasteId = nLastHasteId;
                }                
            }
            if (nLastBookId > 0)
            {
                cboBookId.SelectedValue = nLastBookId;
                if (cboBookId.SelectedValue != null)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = nLastBookId;
                }
            }
            cboBookId.Focus();
            // Add/less rows are refreshed before their formulas are rebuilt, and the footer is
            // totalled last, after the grid holds the new lines.
            AdLsTableToGrid();
            AdLsGridSetup();
            CallFooterTotal();
        }

        
        
        /// <summary>
        /// Same setup as Add, but it keeps the loaded values and sets no defaults.
        /// </summary>
        private void frmLrSaleMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            grdPurc.Enabled = false;
            txtNetAmt.Enabled = TextAddress.Enabled = txtTGAmt.Enabled = txtTDisc1Amt.Enabled = txtTAmt.Enabled = TextCurBal.Enabled = txtTDiscAmt.Enabled = false;            
            ColGAmt.ReadOnly = true;
            this.Controls["grdAddLessGrid"].Enabled = true;
            cboBookId.Focus();
        }

        private void frmLrSaleMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {

            // Saving is cancelled when the customer or the book has no value above zero.
            if(cboAccId.SelectedValue.ToInt32() == 0 || cboBookId.SelectedValue.ToInt32() == 0)
            {
                MessageBox.Show("Customer or Book Must be enter "+
                "\n Saving not possible", "Alert Message!");
                e.Cancel = true;
                return;
            }
            // The duplicate check matches number, suffix, Entry and Code but leaves out the
            // invoice's own SaleId, so saving an existing invoice does not find itself.
            if (txtInvNo.Text.ToInt32() > 0)
            {
                string sEntryWhere = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(InvNo,0) = " + txtInvNo.Text.ToInt32().ToString() + " And isnull(InvChr,'') = " + BaseClass.v2c(txtInvChr.Text.Tostring().Trim(),"C") + " And isnull(SaleId,0) <> " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32().ToString();

                // With book-wise numbering, the same number may be used once in each book.
                if (BookWise_InvNo == "Y")
                {
                    sEntryWhere = sEntryWhere + " And isnull(BookId,0) = " + cboBookId.SelectedValue;
                }

                object isValue = BaseClass.FindByPrimKey("SaleMst", "InvNo", txtInvNo.Text.ToInt32(), GlobalVars.gCurDatabase, sEntryWhere);
                if (isValue != null)
                {
                    // Choosing Yes clears the number; the replacement below is assigned in add or
                    // edit mode.
                    if (MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        txtInvNo.Text = "";
                    }
                }
            }

            if (nAddEditMode == 1 || nAddEditMode == 2)
            {
                if (txtInvNo.Text.ToInt32() == 0)
                {
                    // The new number comes from GetMaxNumber over the same Entry and Code scope,
                    // narrowed to the book when numbering is book-wise.
                    string sEntry = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");

                    if (BookWise_InvNo == "Y")
                    {
                        sEntry = sEntry + " And isnull(BookId,0) = " + cboBookId.SelectedValue;
                    }
                    Int32 nInvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", sEntry);
                    ((Models.SaleMst.SaleMst)bindingSource.Current).InvNo = nInvNo;
                }
            }
            ((Models.SaleMst.SaleMst)bindingSource.Current).Entry = Entry;
            ((Models.SaleMst.SaleMst)bindingSource.Current).Code = Code;
            
            Int32 nRow; 
            // The saved header values become the defaults for the next Add.
            nLastHasteId = ((Models.SaleMst.SaleMst)bindingSource.Current).HasteId.ToInt32();
            nLastBookId = ((Models.SaleMst.SaleMst)bindingSource.Current).BookId.ToInt32();
            LastMode = ((Models.SaleMst.SaleMst)bindingSource.Current).Mode.Tostring().Trim();

            nRow = 0;
            foreach (DataGridViewRow dgRows in grdPurc.Rows)
            {
                if (!dgRows.IsNewRow)
                {
                    // Setting the current cell moves bindingSourceDet.Current to that row, so the
                    // casts below change that row's object. With three filled rows and the new-row
                    // placeholder, SrNo becomes 1, 2 and 3.
                    grdPurc.CurrentCell = grdPurc[ColItemId.Name, dgRows.Index];
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SrNo = ++nRow;
                    // Dates with a year of 2000 or earlier are left unchanged; later dates go
                    // through their short date string, which keeps only the date part.
                    if ((dgRows.Cells[ColScmFDate.Name].Value.ToDateTime().Year > 2000))
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ScmFDate = dgRows.Cells[ColScmFDate.Name].Value.ToDateTime().ToShortDateString().ToDateTime();
                    }
                }
            }
            // Commits the pending edits on the master before the save goes on.
            bindingSource.EndEdit();
        }
        private void CallFooterTotal()
        {            
            // Footer totals cover pieces, amount, quantity and weight only.
            string[] aColumns = { ColPcs.Name, colAmt.Name,ColQty.Name,ColWt.Name };
            BaseClass.UpdateFooterTotalNew(grdPurc, aColumns);
        }

    }
}

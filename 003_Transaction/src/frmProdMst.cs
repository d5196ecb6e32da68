/*
 * Runs the production-entry screen: a header record with group, item, quantity, batch, lot and
 * remarks is bound to the navigator, and a grid of consumed-material rows is bound to that
 * record's ProdDet list. FilterProdMst is the one place that loads a record by nSearchId (or makes
 * a blank one) and rebinds both BindingSources, so the View, InsertAfter and delete paths all
 * route through it or through FillViewTable. Every lookup is narrowed by the Entry and Code pair
 * set at load, and by GlobalVars.gnBranchId when that is positive. The Save, Cancel and Delete
 * hooks of the base navigator stamp serial, branch and audit fields before the record goes to
 * ProdMstService. Printing builds a flat table through GetPrintTable and hands it to the Excel
 * print or mail forms.
 */
using Liabrary;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transaction.Models.Services;
using Transaction.Models.ProdMst;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace Transaction
{
    public partial class frmProdMst : frmNavigation
    {
        /// <summary>
        /// Id of the record to show next; FilterProdMst reads it, where 0 means "take the last row
        /// of TblProdMst" and any value below 1 yields a blank record.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Group and item of the most recent entry for this Entry and Code, pre-filled into a new
        /// record by InsertAfter and refreshed on every save.
        /// </summary>
        int nLastItemId = 0, nLastItemGrpId = 0;            
        /// <summary>
        /// Child binding for the consumed-material grid; it is chained to bindingSource with
        /// DataMember "ProdDet", so it follows whatever header record is current.
        /// </summary>
        private BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Each tuple holds grid column name, data property name and the formula text read from
        /// that column's Tag during Load.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        /// <summary>
        /// Entry is fixed to "PROD" at load; Code comes from the form parameter or the passed
        /// combo. Together they scope serial numbers, lists and print queries.
        /// </summary>
        string Entry = "" , Code = "";
        protected ProdMstService ProdmstService = new ProdMstService();

        /// <summary>
        /// Browse list of this Entry and Code, filled by FillViewTable; it feeds the selection list
        /// in View and supplies the default record when nSearchId is 0.
        /// </summary>
        protected DataTable TblProdMst = new DataTable();
        /// <summary>
        /// Header record currently bound to bindingSource; save and delete act on this object.
        /// </summary>
        protected Models.ProdMst.ProdMst Prodmst = new Models.ProdMst.ProdMst();
        /// <summary>
        /// Detail row added to a fresh header so the grid never starts with an empty list.
        /// </summary>
        protected Models.ProdMst.ProdDet Proddet = new Models.ProdMst.ProdDet();
        public frmProdMst()
        {
            this.lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// Opened with a combo whose item 1 supplies Code and item 2 supplies the ProdId to open
        /// directly.
        /// </summary>
        public frmProdMst(ZalverioMultiCombo MULTICOMBO)
        {
            this.lEntityCore = true;
            InitializeComponent();
            this.ParamCombo = MULTICOMBO;            
        }

        /// <summary>
        /// Runs on the navigator's load hook: sets Entry and Code first, because FillViewTable and
        /// every later query depend on them, then wires the header and detail bindings.
        /// </summary>
        private void frmProdMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();
            Entry = "PROD";
            Code = Param_NewInstance.Tostring();
            // A passed combo overrides the Code taken from the form parameter.
            if (ParamCombo != null)
            {
                Code = ParamCombo.Items[1].Tostring().Trim();
            }

            grdPurcChln.AutoGenerateColumns = false;
            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);
            // Positions are reset before DataSource changes so no stale current row is carried
            // into the new binding.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Prodmst;      

            bindingNavigator.BindingSource = bindingSource;
           
            // Binding the child source to the parent source, not to the list itself, is what makes
            // the grid follow the navigator's current record.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "ProdDet";
            grdPurcChln.DataSource = bindingSourceDet;            
            FillViewTable();
        }
        /// <summary>
        /// Stops the grid from stacking extra blank rows: when the grid is focused and already
        /// shows one row per bound item, the last item is removed before the new one is added.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurcChln.Focused)
            {
                if (grdPurcChln.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
                {
                    bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
                }
            }           
        }
        /// <summary>
        /// F8 on the navigator builds a spreadsheet whose first column lists every print-table
        /// field as "#Name#", one per row, as field placeholders.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Bluefield Infotech... : Information ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The serial range 0 to 0 is passed only to get the column layout; the rows
                    // themselves are not written.
                    DataTable TblUpload = GetPrintTable(0, 0, "", "");
                    ExcelReport ExpExcel = new ExcelReport();

                    int nCnt = TblUpload.Rows.Count;
                    int i = 1;
                    foreach (DataColumn dr in TblUpload.Columns)
                    {
                        string cField = "#" + dr.ColumnName + "#";

                        ExpExcel.addData(i, 1, cField, null, 0, "White", "Black", false, false, 10, "Arial New");
                        i = i + 1;
                    }

                    ExpExcel.Open();
                }
            }
        }
        /// <summary>
        /// Form Load: restores grid and form layout, collects column formulas, reads the last used
        /// item and group, and when opened through a combo jumps straight to that record.
        /// </summary>
        private void frmProdMst_Load(object sender, EventArgs e)
        {
            // Percentage column starts hidden; the percentage-to-quantity logic in CellValidated
            // and cboGridItemUpdate only runs when it is made visible.
            ColProdPer.Visible = false;

            // Navigation field defaults to SerialNo when the base form has none set.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "SerialNo";
            }            
            BaseClass.SetGridFromXML(this.Name, grdPurcChln.Name, grdPurcChln);
            BaseClass.SetFormFromXML(this.Name, this);
            BaseClass.CreateFooter(this, grdPurcChln);
            // Only columns with non-blank Tag text are kept in aFormulas.
            foreach (DataGridViewColumn dc in grdPurcChln.Columns)
            {
                string cFormula = dc.Tag.Tostring().Trim();
                if (cFormula != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(dc.Name, dc.DataPropertyName, cFormula));
                }
            }            
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // Newest ProdMst row (highest ProdId) for this Entry and Code gives the item and group
            // defaults; with no rows both stay 0 and InsertAfter leaves the combos untouched.
            using (DataTable TblLastItem = new DataTable())
            {                
                string cSQLCommand = "Select top 1 isnull(ProdMst.ItemId,0) ItemId,isnull(ProdMst.ItemGrpId,0) ItemGrpId "+
                                     " From "+ GlobalVars.gCurDatabase + ".dbo.ProdMst "+
                                     " where isnull(ProdMst.Entry,'')  = " + Entry.v2c("C") +
                                     " And isnull(ProdMst.Code,'') = " + Code.v2c("C") +
                                     " order by isnull(ProdMst.ProdId,0) Desc";
                BaseClass.FillTable(TblLastItem, cSQLCommand);
                if (TblLastItem.Rows.Count > 0)
                {
                    nLastItemId = TblLastItem.Rows[0]["ItemId"].ToInt32();
                    nLastItemGrpId = TblLastItem.Rows[0]["ItemGrpId"].ToInt32();
                }
            }
            

            // With a combo parameter the View handler is called with a null sender, which takes
            // its direct-open branch rather than showing the selection list.
            if (ParamCombo != null)
            {
                frmProdMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }
        }
        /// <summary>
        /// Reloads TblProdMst, with branch filtering, ordered by serial and date, and points
        /// nSearchId at the last row, so after a save or delete the screen lands on the newest
        /// listed record.
        /// </summary>
        private void FillViewTable()
        {
            string cBranchCondition = "";           
            // A branch id of 0 or less means no branch restriction, so every branch's rows are
            // listed.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                cBranchCondition = " And ProdMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            string cSQLCommand = "Select isnull(ProdMst.SerialNo,0) SerialNo,convert(varchar(10),ProdMst.SerialDt,3) SerialDt, isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(ItemMst.ItemName,'') ItemName, "+                                  
                                  " isnull(ProdMst.BatchNo,'') BatchNo,isnull(ProdMst.LotNo,'') LotNo, isnull(ProdMst.NetQty,0) NetQty,isnull(ProdMst.IsPrint,'') IsPrint,isnull(ProdMst.ProdId,0) ProdId "+
                                  " From " + GlobalVars.gCurDatabase + ".dbo.ProdMst " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ProdMst.ItemGrpId " +
                                  " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = ProdMst.ItemId " +
                                  " where isnull(ProdMst.Entry,'') = " + Entry.v2c("C")+
                                  " and isnull(ProdMst.Code,'') = " + Code.v2c("C") + cBranchCondition +
                                  " Order By isnull(ProdMst.SerialNo,0),ProdMst.SerialDt";
            BaseClass.FillTable(TblProdMst, cSQLCommand);
            // lc is -1 for an empty list, which leaves nSearchId unchanged.
            int lc = TblProdMst.Rows.Count-1;
            if(lc>-1)
            {
                nSearchId = TblProdMst.Rows[lc]["ProdId"].ToInt32();
            }
        }
        /// <summary>
        /// Loads the record for nSearchId and rebinds the header and grid to it; callers set
        /// nSearchId first and await this before touching bindingSource.Current.
        /// </summary>
        protected async Task FilterProdMst()
        {
            // nSearchId 0 falls back to the last browse row; -1, as set by InsertAfter, skips this
            // and the fetch so a blank record is made.
            if (nSearchId == 0)
            {
                int loc = TblProdMst.Rows.Count - 1;
                if (loc > -1)
                {
                    nSearchId = TblProdMst.Rows[loc]["ProdId"].ToInt32();

                }
            }
            Models.ProdMst.ProdMst oPrevProdmst = Prodmst;
            if (nSearchId > 0)
            {
                Prodmst = await ProdmstService.Details(nSearchId);
            }

            // A failed fetch (null) or an id below 1 both produce a new header holding one empty
            // detail row.
            if (Prodmst == null || nSearchId < 1)
            {
                Prodmst = new Transaction.Models.ProdMst.ProdMst();
                Proddet = new Transaction.Models.ProdMst.ProdDet();               
                Prodmst.ProdDet.Add(Proddet);
            }

            // A record from another branch is refused when the user is branch-limited; the return
            // comes before the rebinding, so the screen is not switched to that record.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {                
                if (Prodmst != null && Prodmst.BranchId.ToInt32() > 0)
                {
                    if (Prodmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
                    {
                        MessageBox.Show("Branch differ", "Alert Message!");
                        Prodmst = oPrevProdmst;
                        return;
                    }
                }
            }


            // Same rebinding order as OnLoadNav: parent source first, then the child chained to
            // it, then the grid.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Prodmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "ProdDet";
            grdPurcChln.DataSource = bindingSourceDet;
        }
        /// <summary>
        /// After Add: loads a blank record, then pre-fills the group and item of the last saved
        /// entry into both the combo and the bound object, since bindingSource.Current is only
        /// valid after the await.
        /// </summary>
        private async void frmProdMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // This guard appears in most handlers: while the Save or Cancel toolbar button is
            // checked, the handler does nothing.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }           
            nSearchId = -1;
            await FilterProdMst();
            
            if (nLastItemGrpId > 0)
            {
                cboItemGrpId.SelectedValue = nLastItemGrpId;
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).ItemGrpId = nLastItemGrpId;
            }
            if (nLastItemId > 0)
            {
                cboItemId.SelectedValue = nLastItemId;
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).ItemId = nLastItemId;
            }
            txtSerialNo.Focus(); 
            CallFooterTotal();
        }
        /// <summary>
        /// After Edit, focus goes to the serial number, whose Enter handler assigns a number when
        /// it is blank.
        /// </summary>
        private void frmProdMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            txtSerialNo.Focus(); 
        }
        /// <summary>
        /// Before save: fills a missing serial, stamps Entry, Code and branch on the current
        /// record, and remembers its group and item for the next Add.
        /// </summary>
        private void frmProdMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // A serial of 0 takes the number BaseClass.GetMaxNumber returns for SerialNo within
            // this Entry and Code.
            if (txtSerialNo.Text.ToInt32() == 0)
            {
                string cCondition = " Where isnull(Entry,'') = " + Entry.v2c("C") + " and isnull(Code,'') = " + Code.v2c("C");
                int nMaxNumber = BaseClass.GetMaxNumber("ProdMst", "SerialNo", cCondition);
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).SerialNo = nMaxNumber;
            }

            ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).Entry = Entry;
            ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).Code = Code;


            
            // The branch is stamped only for branch-limited users; otherwise BranchId keeps
            // whatever value the record has.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;
            }                
          
            nLastItemGrpId = ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).ItemGrpId.ToInt32();
            nLastItemId = ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).ItemId.ToInt32();
        }
        /// <summary>
        /// For each added row, e.g. RowIndex 2 with RowCount 3 giving rows 2, 3 and 4, moves the
        /// detail position to that row; the grid's new-row placeholder is skipped.
        /// </summary>
        private void grdPurcChln_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int ix = e.RowIndex; ix <= e.RowIndex + e.RowCount - 1; ix++)
            {
                bindingSourceDet.Position = ix;
                if (bindingSourceDet.Position > -1)
                {
                    if (bindingSourceDet.Current != null)
                    {
                        if (!grdPurcChln.Rows[ix].IsNewRow)
                        {
                            DisplayUnBindFields(ix);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Footer total is kept for the Qty column only.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] cColumn = new string[] { ColQty.Name };
            grdPurcChln.UpdateFooterTotalNew(cColumn);
        }

        private void DisplayUnBindFields(int nIndex)
        {
        }
        /// <summary>
        /// On a confirmed delete the grid's own removal is cancelled and the row is removed through
        /// the service and RemoveCurrent instead, then totals are refreshed if rows remain;
        /// declining also cancels.
        /// </summary>
        private void grdPurcChln_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    ProdmstService.DeleteProdDet((Transaction.Models.ProdMst.ProdDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    if (grdPurcChln.Rows.Count > 0)
                    {              
                        UpdateValues();
                        CallFooterTotal();
                    }
                }                
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// After a grid cell validates in add or edit mode: syncs the item choice, derives quantity
        /// from percentage, numbers new rows and refreshes totals.
        /// </summary>
        private void grdPurcChln_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (bindingSourceDet.Current == null || nAddEditMode == 0)
            {
                return;
            }
            if (grdPurcChln.CurrentRow == null)
            {
                return;
            }
            int cIndex = grdPurcChln.CurrentCell.ColumnIndex;     
            // Item lookup runs only for the item column when its current cell reports ReadOnly.
            if (grdPurcChln.CurrentCell.ReadOnly && grdPurcChln.Columns[cIndex].Name == colItemId.Name)
            {
                cboGridItemUpdate();                
            }
            // Qty is NetQty times percentage over 100, e.g. NetQty 250 and 4 percent give a Qty of
            // 10.
            if(ColProdPer.Visible && grdPurcChln.CurrentCell.OwningColumn.Name == ColProdPer.Name)
            {
                double nNetQty = txtNetQty.Text.ToDouble();
                double nPer = grdPurcChln.CurrentRow.Cells[ColProdPer.Name].Value.ToDouble();
                grdPurcChln.CurrentRow.Cells[ColQty.Name].Value = nNetQty * nPer / 100;
            }
            if (grdPurcChln.IsCurrentCellInEditMode)
            {
                // A row with no serial gets its 1-based position, e.g. grid row index 0 becomes
                // SrNo 1.
                if (grdPurcChln.CurrentRow.Cells[ColSrNo.Name].Value.ToInt32() == 0)
                {
                    grdPurcChln.CurrentRow.Cells[ColSrNo.Name].Value = grdPurcChln.CurrentRow.Index + 1;
                }
                UpdateValues();
                CallFooterTotal();
            }
        }
       
        /// <summary>
        /// Copies the item chosen in the grid combo cell into the current detail object and, when
        /// the percentage column is visible, loads the item's BasicRate as its percentage.
        /// </summary>
        private void cboGridItemUpdate()
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (grdPurcChln.CurrentCell.OwningColumn.Name != colItemId.Name) { return; }
            int nItemId = grdPurcChln.CurrentCell.Value.ToInt32();
            var chkBox = (grdPurcChln.Rows[grdPurcChln.CurrentRow.Index].Cells[colItemId.Name] as DataGridViewComboBoxCell);
            DataRowView drSelected = null;
            try
            {
                // SingleOrDefault throws when two list rows share the ItemId; the catch retries
                // with FirstOrDefault so the first match is used.
                drSelected = chkBox.Items.Cast<DataRowView>()
                   .Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                   .SingleOrDefault();
            }
            catch (Exception)
            {
                drSelected = chkBox.Items.Cast<DataRowView>()
                  .Where(p => p.Row["ItemId"].ToInt32() == nItemId)
                  .FirstOrDefault();
            }
            if (drSelected != null)
            {
                if (bindingSourceDet.Current != null)
                {
                    ((Transaction.Models.ProdMst.ProdDet)bindingSourceDet.Current).ItemId = drSelected["ItemId"].ToInt32();
                    if (ColProdPer.Visible)
                    {
                        ((Transaction.Models.ProdMst.ProdDet)bindingSourceDet.Current).ProdPer = drSelected["BasicRate"].ToDouble();
                        grdPurcChln.CurrentRow.Cells[ColProdPer.Name].Value = drSelected["BasicRate"].ToDouble();
                    }                    
                }         
            }
        }

        private void UpdateValues()
        {
            double Qty = grdPurcChln.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColQty.Name].Value.ToDouble()).ToDouble(); 
        }
        /// <summary>
        /// Before Add, reloads the grid's item list when the base form asks for all lists to be
        /// refreshed.
        /// </summary>
        private void frmProdMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork objUOW = new UnitOfWork();
                objUOW.FillCombo(null, colItemId);
            }
        }

        /// <summary>
        /// View either opens a record directly (null sender from Load, or a filter text stored in
        /// the View button's Tag) or shows the selection list over TblProdMst, then loads the
        /// chosen record read-only.
        /// </summary>
        private async void frmProdMst_View_Click(object sender, CancelEventArgs e)
        {
            string cOrigional = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
            if (sender == null || cOrigional != "")
            {
                // With a combo parameter its item 2 is the ProdId, and no query runs.
                if (ParamCombo != null)
                {
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    if (cOrigional != "")
                    {
                        // A Tag filter ending in ")" gets the Code test spliced inside its closing
                        // bracket, e.g. "And (A = 1)" becomes "And (A = 1 And
                        // isnull(ProdMst.Code,'') = …)".
                        if (cOrigional.Substring(cOrigional.Trim().Length - 1) == ")")
                        {
                            cOrigional = cOrigional.Remove(cOrigional.Trim().Length - 1);
                            cOrigional = cOrigional + " And isnull(ProdMst.Code,'') = " + Code.v2c("C") +")";
                        }
                    }
                    using (DataTable TblView = new DataTable())
                    {
                        string cBranchCondition = "";
                        if (GlobalVars.gnBranchId > 0)
                        {                            
                            cBranchCondition = cBranchCondition + " And isnull(ProdMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }                       
                        // Among matches, the lowest serial is opened; with no match nSearchId
                        // keeps its previous value.
                        string cSQLCommand ="Select isnull(ProdMst.ProdId,0) ProdId "+                                            
                                            " From " + GlobalVars.gCurDatabase + ".dbo.ProdMst " +                                            
                                            " Where 1 = 1 "+                                            
                                            " And isnull(ProdMst.Code,'') = " + Code.v2c("C") + cBranchCondition + cOrigional +
                                            " Order By isnull(ProdMst.SerialNo,0)";
                        BaseClass.FillTable(TblView, cSQLCommand);
                        if (TblView.Rows.Count > 0)
                        {
                            nSearchId = TblView.Rows[0]["ProdId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                string cCaption, cEntityName, cFormatName, cAddButton;
                cCaption = "";
                cEntityName = Name;
                cFormatName = "";
                cAddButton = ((ToolStripButton)sender).Name;
                int nPrintPainterStartColumn = 0;

                frmSelectionList ObjSelectionList = new frmSelectionList(cCaption, cEntityName, cFormatName, cAddButton, null, (char)nPrintPainterStartColumn, default(Point),
                                                                            null, TblProdMst);
                ObjSelectionList.ShowDialog();               
                // The first row of the selection, if any, gives the ProdId; cancelling leaves
                // nSearchId unchanged.
                if (ObjSelectionList.Result != null)
                {
                    if (ObjSelectionList.Result.Count > 0)
                    {
                        nSearchId = ObjSelectionList.Result[0]["ProdId"].ToInt32();
                    }
                }
            }
            // The grid is left enabled but read-only, so the record is viewed until Edit is
            // pressed.
            await FilterProdMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurcChln.Enabled = true;
            grdPurcChln.ReadOnly = true;
            CallFooterTotal();
        }

        /// <summary>
        /// On entering the serial box, a blank serial or mode 1 (the mode in which SaveAfter stamps
        /// creation fields) takes the number from GetMaxNumber and writes it to both the box and
        /// the bound record.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {            
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtSerialNo.Text.ToInt32() == 0 || nAddEditMode == 1)
            {                
                string cCondition = " Where isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C");
                int nMaxNumber = BaseClass.GetMaxNumber("ProdMst", "SerialNo", cCondition);
                txtSerialNo.Text = nMaxNumber.Tostring();
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).SerialNo = nMaxNumber;
            }            
        }

        /// <summary>
        /// Rejects a serial already used by another record of the same Entry and Code; excluding
        /// the record's own ProdId lets an edited record keep its number.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            int nSerial = ((ZalverioTextBox)sender).Text.ToInt32();
            // A serial of 0 is not checked here; SaveBefore replaces it.
            if (txtSerialNo.Text.ToInt32() > 0)
            {
                string tmpCondition = " And isnull(Entry,'') =   " + Entry.v2c("C")+
                                      " And isnull(Code,'') =   " + Code.v2c("C") +
                                       " And isnull(SerialNo,0) = " + txtSerialNo.Text.ToInt32().ToString() +
                                       " And isnull(ProdId,0) <>  " + ((Models.ProdMst.ProdMst)bindingSource.Current).ProdId.ToInt32().ToString();
                var cVar = BaseClass.FindByPrimKey("ProdMst", "SerialNo", txtSerialNo.Text.ToInt32(), GlobalVars.gCurDatabase, tmpCondition);
                if (cVar != null)
                {
                    MessageBox.Show("Same Serial No alreay exists...", "Bluefield Infotech : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Enter in Remarks writes the trimmed text into the record directly and moves to the Save
        /// button.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ((Transaction.Models.ProdMst.ProdMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }
        /// <summary>
        /// Doubles single quotes so company text can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Builds one row per detail line for serials nFInvNo to nTInvNo inclusive within this
        /// Entry and Code; company fields and header fields repeat on each row, and TotQty is the
        /// sum of all detail Qty for the record.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "")
        {
            DataTable tmpTable = new DataTable();
            string cSQLCommand = "Select isnull(ProdMst.ProdId,0) ProdId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gCurrUserName) + "' UserName,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3" +
                ",'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption" +
                ",'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo" +
                ",'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo,convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt" +
                ",'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo,'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo" +
                ",convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,"+
                " (select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo," +                
                " isnull(ProdMst.SerialNo,0) SerialNo,convert(varchar(10),ProdMst.SerialDt,3) SerialDt, " +
                " isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(ItemMst.ItemName,'') Product, isnull(ProdMst.NetQty,0) NetQty, " +
                " isnull(ProdMst.BatchNo,'') BatchNo,isnull(ProdMst.LotNo,'') LotNo, isnull(ProdMst.Remarks,'') Remarks,"+
                " isnull(sumDet.TotQty,0) TotQty, "+
                " isnull(ConsItemMst.ItemName,'') ItemName,isnull(ScreenMst.ScreenName,'') ScreenName, isnull(ProdDet.Qty,0) Qty"+
                " From " + GlobalVars.gCurDatabase + ".dbo.ProdMst "+                
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ProdMst.ItemGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = ProdMst.ItemId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ProdDet on ProdDet.ProdId = ProdMst.ProdId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ConsItemMst on ConsItemMst.ItemId = ProdDet.ItemId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = ProdDet.ScreenId" +
                " left join (" +
                " select sumDet.ProdId,isnull(sum(SumDet.Qty),0) TotQty " +
                " From " + GlobalVars.gCurDatabase + ".dbo.ProdDet SumDet " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ProdMst on ProdMst.ProdId = SumDet.ProdId " +
                " where SumDet.ProdId = ProdMst.ProdId group by SumDet.ProdId)" +
                " SumDet on SumDet.ProdId = ProdMst.ProdId" +
                " where isnull(ProdMst.SerialNo,0) between " + nFInvNo + " And " + nTInvNo +
                " And isnull(ProdMst.Entry,'') = " + Entry.v2c("C")+
                " And isnull(ProdMst.Code,'') = " + Code.v2c("C")+ 
                " order by isnull(ProdMst.SerialNo,0)";
            BaseClass.FillTable(tmpTable, cSQLCommand);
            return tmpTable;
        }
        /// <summary>
        /// For each print file set up for this form and menu: reads default copies and printer,
        /// asks for print options over the current serial, then mails, previews or prints the table
        /// from GetPrintTable.
        /// </summary>
        private void CallPrint(object sender)
        {           
            List<string> lstPrint = BaseClass.GetPrintFileName(sender, this.Name, MenuName);
            foreach (string cWorkingFile in lstPrint)
            {
                DataRow drExcel = BaseClass.GetFormExcelRow(this.Name, MenuName, cWorkingFile);
                string cDefPrinter = "";
                int nDefCopies = 1;
                // Default printer is taken only when the file's row gives a positive copy count;
                // otherwise one copy and the empty printer name are passed.
                if (drExcel != null && drExcel["DefCopy"].ToInt32() > 0)
                {
                    nDefCopies = drExcel["DefCopy"].ToInt32();
                    cDefPrinter = drExcel["DefPrinter"].Tostring().Trim();
                }
                // An empty file name or a blank or "Cancel" option result ends the whole loop, so
                // later files are not printed.
                if (cWorkingFile == "") { return; }                
                frmPrintOption ObjPrintOption = new frmPrintOption(sender, txtSerialNo.Text.ToInt32(), txtSerialNo.Text.ToInt32(), "",  "", nDefCopies); 
                ObjPrintOption.ShowDialog();
                if (ObjPrintOption.Tag.Tostring().Trim() == "" || ObjPrintOption.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }
                bool bPrintPreview = false;
                if (ObjPrintOption.Tag.Tostring().Trim() == "Preview") { bPrintPreview = true; }                
                int nCopy = ObjPrintOption.nCopy;
                DataTable tmpTable = GetPrintTable(ObjPrintOption.nFInvNo, ObjPrintOption.nTInvNo, ObjPrintOption.cInvChr, ObjPrintOption.cTaxType);
                // "Mail" sends the table to the mail status form; any other option prints, and
                // "Preview" shows it first.
                if (ObjPrintOption.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus objMail = new frmeMailStatus(tmpTable, cWorkingFile, "ProdId");
                    objMail.ShowDialog();
                }
                else
                {
                    PrintExcelFile.OpenExcelPrint(tmpTable, cWorkingFile, "ProdId", bPrintPreview, nCopy, false, "", cDefPrinter);
                }
            }
        }
        /// <summary>
        /// After save: stamps creator for mode 1 or modifier for mode 2, then updates when ProdId
        /// is set or creates otherwise, optionally prints, and refreshes the browse list.
        /// </summary>
        private void frmProdMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (Prodmst != null && nAddEditMode == 1)
            {
                Prodmst.CrtBy = GlobalVars.gnUserID;
                Prodmst.CrtDate = DateTime.Now;
            }
            else if (Prodmst != null && nAddEditMode == 2)
            {
                Prodmst.MdfBy = GlobalVars.gnUserID;
                Prodmst.MdfDate = DateTime.Now;
            }     
            if (Prodmst.ProdId != 0)
            {
                ProdmstService.Edit(Prodmst);
            }
            else
            {
                 // nSearchId takes the ProdId read back from Prodmst after Create.
                 ProdmstService.Create(Prodmst);
                nSearchId = Prodmst.ProdId.ToInt32();
            }
            // The print prompt appears only when the base form's print alert flag is on.
            if (lPrintAlert)
            {
                if (MessageBox.Show(this, "Print this transaction ?", "Bluefield Infotech", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    CallPrint(sender);
                }
            }
            // FillViewTable moves nSearchId to the last listed row.
            FillViewTable();
        }

        private void frmProdMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void frmProdMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
        }

        private void frmProdMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {

        }

        private void txtSerialDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (txtSerialDt.Focused)
            {
                DateTime dt = ((ZalverioMaskTextBox)sender).Text.ToDateTime();               
            }
        }

        /// <summary>
        /// On entering the item combo, reloads it with only the items of the selected group,
        /// ordered by name, with packing id and rate.
        /// </summary>
        private void cboItemId_Enter(object sender, EventArgs e)
        {
            if(((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            int nItemId = cboItemId.SelectedValue.ToInt32();
            string cName = cboItemId.Text.Trim();

            DataTable TblData = new DataTable();
            string cSQLCommand = "Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemId,0) ItemId,isnull(ItemMst.PackingId,0) PackingId," +
                                " isnull(PackingMst.Rate,0) PackRate " +
                                " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                " left join " + GlobalVars.gCurDatabase + ".dbo.PackingMst on PackingMst.PackingId = ItemMst.PackingId" +
                                " where isnull(ItemMst.ItemGrpId,0) = " + cboItemGrpId.SelectedValue.ToInt32().ToString() + " order by isnull(ItemMst.ItemName,'')";
            BaseClass.FillTable(TblData, cSQLCommand);
            cboItemId.DataSource = TblData;
            cboItemId.DisplayMember = "ItemName";
            cboItemId.ValueMember = "ItemId";

            // The earlier item is reselected only when FindString finds its name in the new list,
            // so an item outside the group stays unselected.
            if(nItemId > 0)
            {
                if(cboItemId.FindString(cName) > -1)
                {
                    cboItemId.SelectedValue = nItemId;
                }
            }
        }

        private void grdPurcChln_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }

        /// <summary>
        /// After a confirmed delete: removes the header through the service on a worker thread,
        /// reloads the list, then deletes every ProdDet row whose ProdId no longer exists in
        /// ProdMst.
        /// </summary>
        private async void frmProdMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {            
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {                                                                                
                return;
            }          
           
            await Task.Run(() => { 

            ProdmstService.Delete(Prodmst.ProdId.ToInt32());              
            });
            FillViewTable();


            using (DataTable tmpTable = new DataTable())
            {
                string cSQLCommand = "Select isnull(ProdDet.ProdDetId,0) ProdDetId "+
                                     " From " + GlobalVars.gCurDatabase + ".dbo.ProdDet "+
                                     " where isnull(ProdDet.ProdId,0) not in "+
                                     "(Select isnull(ProdMst.ProdId,0) from " + GlobalVars.gCurDatabase + ".dbo.ProdMst)"; 
                BaseClass.FillTable(tmpTable, cSQLCommand);
                // Leftover detail rows are deleted one statement per ProdDetId.
                foreach(DataRow dr in tmpTable.Rows)
                {
                    int nProdDetId = dr["ProdDetId"].ToInt32();                    
                    string cCondition = "Delete from " + GlobalVars.gCurDatabase + ".dbo.ProdDet where isnull(ProdDetId,0) = " + nProdDetId.ToString();
                    BaseClass.ExecuteSQL(cCondition);
                }
            }
        }
    }
}

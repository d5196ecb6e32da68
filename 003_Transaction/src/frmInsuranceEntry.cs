/*
 * Runs the insurance declaration screen on top of frmNavigation, whose navigation events (load,
 * view, insert, edit, save, delete, print) arrive as the handlers wired in the designer. Each
 * handler loads or edits one LRLoadMst master and its LRLoadDet lines. The master is bound to
 * bindingSource, and its LRLoadDet collection is bound to bindingSourceDet, which feeds grdPurc;
 * FilterLRLoadMst rebuilds that chain whenever nSearchId changes. Picking an insurer fills the
 * policy fields and the opening balance, and leaving the From combo on Invoice replaces the grid
 * lines with the chosen sales invoices. UpdateValues then turns the lines and the deduction into
 * GrossAmt and BalAmt. Every query, duplicate check and number lookup filters on the Entry and
 * Code pair set in OnLoadNav; records are saved through LRLoadMstService, while lists, numbers and
 * print data come from SQL built with BaseClass helpers.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.Services;
using System.Threading.Tasks;
using Transaction.Models;
using Transaction.Models.LRLoadMst;
using System.ComponentModel;


namespace Transaction
{
    public partial class frmInsuranceEntry : frmNavigation
    {
        /// <summary>
        /// Detail-level binding source. OnLoadNav and FilterLRLoadMst chain it to bindingSource
        /// with DataMember "LRLoadDet", so it always lists the lines of whichever master is
        /// current.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Entry is fixed to "INSE" in OnLoadNav, and Code comes from the instance parameter or the
        /// parameter combo. LRLoadMst rows are read, numbered and checked for duplicates only
        /// within this pair.
        /// </summary>
        string Entry = "", Code = "";
        /// <summary>
        /// Id of the master that FilterLRLoadMst loads. Zero means take the last row of
        /// TblLRLoadMst, and a negative value yields a new blank record.
        /// </summary>
        protected int nSearchId { get; set; }

        protected LRLoadMstService LRLoadmstService = new LRLoadMstService();
        /// <summary>
        /// Browse list filled by FillViewTable, one row per master in date-then-number order; the
        /// View handler shows it in its selection list.
        /// </summary>
        protected DataTable TblLRLoadMst = new DataTable();
        /// <summary>
        /// The master currently bound to the form. FilterLRLoadMst replaces this object, and
        /// SaveAfter and DeleteAfter act on whatever object it holds at that moment.
        /// </summary>
        protected LRLoadMst LRLoadmst = new LRLoadMst();
        protected LRLoadDet LRLoaddet = new LRLoadDet();

        public frmInsuranceEntry()
        {
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// Used when the form is opened from a combo. OnLoadNav reads Code from Items[1], the View
        /// handler reads the record id from Items[2], and Load jumps straight to that record.
        /// </summary>
        public frmInsuranceEntry(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }

        private void frmInsuranceEntry_OnLoadNav(System.EventArgs e)
        {
            Entry = "INSE";
            // Code defaults to the instance parameter. A parameter combo overrides it, and if no
            // instance was given, the combo's code is written back to Param_NewInstance.
            Code = (Param_NewInstance).Tostring();

            if ((ParamCombo != null))
            {
                Code = ParamCombo.Items[1].Tostring().Trim();
                if ((Param_NewInstance).Tostring().Trim() == "")
                {
                    Param_NewInstance = Code;
                }
            }


            FillControlCenterArray();
            // Columns come only from the designer's DataPropertyName settings; auto-generation
            // would add a column for every LRLoadDet property.
            grdPurc.AutoGenerateColumns = false;

            bindingNavigator.KeyDown += bindingNavigator_KeyDown;

            // Positions are reset before the data sources are swapped; FilterLRLoadMst repeats the
            // same sequence when it rebinds.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = LRLoadmst;
            bindingNavigator.BindingSource = bindingSource;

            // Because the detail source is chained by DataMember, the grid follows bindingSource's
            // current master instead of holding a fixed list.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRLoadDet";

            grdPurc.DataSource = bindingSourceDet;

            // This runs after Entry and Code are assigned because the browse query filters on
            // both.
            FillViewTable();

        }

        private void grdPurc_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
        }

        private void grdPurc_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }
        private void bindingSourceDet_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            if ((grdPurc.Focused == true) && (grdPurc.Rows.Count == bindingSourceDet.Count) && (bindingSourceDet.Count > 0))
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 offers to build a spreadsheet that lists the field names of the print table for
            // the current serial number.
            if (e.KeyCode == Keys.F8)
            {
                DialogResult type1 = MessageBox.Show(this, "Generate new excel file ?", "Sample Suite", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (type1 == DialogResult.Yes)
                {
                    // The same number is passed as both ends of the range, so only the current
                    // serial number is queried; only the column names are used below.
                    DataTable dtPrint = GetPrintTable(txtChlNo.Text.ToInt32(), txtChlNo.Text.ToInt32(), "");

                    ExcelReport _excelReport = new ExcelReport(false, "", 1);
                    int ncHeight = dtPrint.Rows.Count;
                    int nRow = 1;
                    foreach (System.Data.DataColumn col in dtPrint.Columns)
                    {
                        // Each column name is wrapped in # and written to its own row of column 1,
                        // starting at row 1; no data values are written.
                        string tdata1 = "#" + col.ColumnName + "#";
                        _excelReport.addData(nRow, 1, tdata1, null, enumAlign.Default, "White", "Black", false, false, 10, "Arial New", false, false, "",false);
                        nRow = nRow + 1;
                    }
                    _excelReport.Open();
                }
            }
        }
        private void frmInsuranceEntry_Load(object sender, EventArgs e)
        {
            // ChlNo becomes the navigation field only when the base form has not set one.
            if ((NavigationField).Tostring().Trim() == "")
            {
                NavigationField = "ChlNo";
            }
            ColTPbox.Visible = false;
            txtStartDate.TabStop = txtEndDate.TabStop = true;
            // When opened from a combo, View is called with a null sender, which takes the record
            // id from the combo instead of showing the selection list.
            if (ParamCombo != null)
            {
                frmInsuranceEntry_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }


            // Saved layout for this form name is applied, and a footer is created for grdPurc;
            // CallFooterTotal later fills that footer through BaseClass.
            BaseClass.SetFormFromXML(Name, this);
            BaseClass.CreateFooter(this, grdPurc);

        }

        private void FillViewTable()
        { 
           
            // Dates use CONVERT style 3 (dd/mm/yy). The left join to InsCompMst supplies the
            // insurer and policy names shown in the browse list.
            string cSqlStr = "Select isnull(LRLoadMst.ChlNo,0) SerialNo,convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt, isnull(InsCompMst.InsCompName,'') InsCompName,isnull(InsCompMst.PolicyName,'') PolicyName, isnull(InsCompMst.PolicyNo,'') PolicyNo,isnull(LRLoadMst.MonthName,'') MonthName, convert(varchar(10),LRLoadMst.StartDate,3) StartDate,convert(varchar(10),LRLoadMst.EndDate,3) EndDate, isnull(LRLoadMst.MonthName,'') MonthName, isnull(LRLoadMst.InsBalAmt,0) InsBalAmt,isnull(LRLoadMst.GrossAmt,0) GrossAmt, isnull(LRLoadMst.LessPer,0) LessPer,isnull(LRLoadMst.LessAmt,0) LessAmt,isnull(LRLoadMst.BalAmt,0) BalAmt, isnull(LRLoadMst.Remarks,'') Remarks, isnull(LRLoadMst.LRLoadId,0) LRLoadId"
         + " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " 
         + " left join " + GlobalVars.gCurDatabase + ".dbo.InsCompMst on InsCompMst.InsCompId = LRLoadMst.InsCompId"
         + " where isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + " Order By LRLoadMst.ChlDt, isnull(LRLoadMst.ChlNo,0) ";

            BaseClass.FillTable(TblLRLoadMst, cSqlStr);
            // The last row is the latest record by date and number and becomes the default
            // nSearchId, so the screen opens on the newest declaration.
            int nLastRecord = TblLRLoadMst.Rows.Count - 1;
            if (nLastRecord > -1)
            {
                nSearchId = Convert.ToInt32(TblLRLoadMst.Rows[nLastRecord]["LRLoadId"]);
            }
        }
        protected async Task FilterLRLoadMst()
        {
            // Only zero falls back to the last row. The -1 set by InsertAfter is left alone and
            // leads to a blank record below.
            if (nSearchId == 0)
            {
                int nLastRecord = TblLRLoadMst.Rows.Count - 1;
                if (nLastRecord > -1)
                {
                    nSearchId = Convert.ToInt32(TblLRLoadMst.Rows[nLastRecord]["LRLoadId"]);
                }
            }
            if (nSearchId > 0)
            {
                // If Details returns null, the next check substitutes a blank record.
                LRLoadmst = await LRLoadmstService.Details((int)nSearchId);
            }

            // A blank master starts with one empty LRLoadDet, so the grid has a line bound to the
            // detail collection.
            if (LRLoadmst == null || nSearchId < 1)
            {
                LRLoadmst = new LRLoadMst();
                LRLoaddet = new LRLoadDet();
                LRLoadmst.LRLoadDet.Add(LRLoaddet);
            }

            // Rebinding follows the same order as OnLoadNav: positions reset, master source set,
            // then the detail source re-chained and the grid reattached.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = LRLoadmst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRLoadDet";

            grdPurc.DataSource = bindingSourceDet;
        }
        private async void frmInsuranceEntry_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            // Setting -1 makes FilterLRLoadMst build a fresh master instead of reloading the last
            // record.
            nSearchId = -1;
            // The first insurer is preselected, and its id is written to the blank master after
            // FilterLRLoadMst swaps it in.
            await FilterLRLoadMst();
            if(cboInsCompId.Items.Count>0)
            {
                cboInsCompId.SelectedIndex = 0;
                ((LRLoadMst)bindingSource.Current).InsCompId = Convert.ToInt32(cboInsCompId.SelectedValue);
            }    
            CallFooterTotal();
            txtChlNo.Focus();
        }

        private void frmInsuranceEntry_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            txtChlNo.Focus();
        }

        private void frmInsuranceEntry_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((LRLoadMst)bindingSource.Current).AgentId = null;
            ((LRLoadMst)bindingSource.Current).CityId = null;
            ((LRLoadMst)bindingSource.Current).AreaId = null;
            // This duplicate check excludes the record's own LRLoadId, so re-saving an existing
            // record does not match itself.
            if (txtChlNo.Text.ToInt32() > 0)
            {
                string cCondition = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(LRLoadId,0) <> " + (((LRLoadMst)bindingSource.Current).LRLoadId).ToInt32().ToString();
                object nDuplicateID = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, cCondition);
                if (nDuplicateID != null)
                {
                    if (System.Windows.Forms.MessageBox.Show(this, "This number alreay Exists. \n Generate New Number ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Answering Yes clears the number so the next block assigns one; answering
                        // No keeps the typed number.
                        txtChlNo.Text = "";
                    }
                }
            }
            // Numbering applies only in insert mode (nAddEditMode 1) and takes the value
            // BaseClass.GetMaxNumber returns for this Entry and Code.
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                string cKeyCol = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int nSerialNumber = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", cKeyCol);
                ((LRLoadMst)bindingSource.Current).ChlNo = nSerialNumber;
            }
            ((LRLoadMst)bindingSource.Current).Entry = Entry;
            ((LRLoadMst)bindingSource.Current).Code = Code;
            // EndEdit pushes pending control edits into the LRLoadMst object before SaveAfter
            // hands it to the service.
            bindingSource.EndEdit();
        }

        /// <summary>
        /// Refreshes the footer for the case, box, pieces, TGAmt, net and insured-amount columns;
        /// only these column names are passed to UpdateFooterTotalNew.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] col = new string[] { ColTPcase.Name, ColTPbox.Name, ColTPcs.Name, ColTGAmt.Name, ColAmt.Name, ColFinalAmt.Name};
            BaseClass.UpdateFooterTotalNew(grdPurc, col);
        }

        /// <summary>
        /// Recomputes the totals. Gross is the sum of the grid's TGAmt cells, and balance is
        /// InsBalAmt minus (gross plus deduction), rounded to a whole number; for example 100,000 −
        /// (25,000 + 250) = 74,750.
        /// </summary>
        private void UpdateValues()
        {
            double nGross = (grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => p.Cells[ColTGAmt.Name].Value.ToDouble()));
            ((LRLoadMst)bindingSource.Current).GrossAmt = nGross;
            txtGrossAmt.Text = nGross.ToString("0.00");
            // Math.Round without a mode rounds midpoints to even, so 74,750.5 becomes 74,750 and
            // 74,751.5 becomes 74,752. The text box and the bound BalAmt are computed from the
            // same fields, so they agree.
            txtBalAmt.Text = (Math.Round(((txtInsBalAmt.Text.ToDouble()) - ((txtGrossAmt.Text.ToDouble()) + txtLessAmt.Text.ToDouble()))).ToString("0.00"));
            ((LRLoadMst)bindingSource.Current).BalAmt =(Math.Round((txtInsBalAmt.Text.ToDouble()) - ((txtGrossAmt.Text.ToDouble()) + txtLessAmt.Text.ToDouble())));
            CallFooterTotal();
        }

        /// <summary>
        /// Totals are recomputed after any grid cell validates, except while Save or Cancel is
        /// checked.
        /// </summary>
        private void grdPurc_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;

            UpdateValues();
        }
        /// <summary>
        /// Asks for confirmation before a line is deleted. On Yes, the grid's own deletion is
        /// cancelled, and the current line is removed through the service and the binding source by
        /// hand. On No, the deletion is simply cancelled.
        /// </summary>
        private void grdPurc_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            if(MessageBox.Show(this, "Are you sure to delete this record ?",
                "Alert Box",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceDet.Current != null)
                {
                    e.Cancel = true;
                    LRLoadmstService.DeleteLRLoadDet((LRLoadDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                    // Totals are recomputed while a master is current, even when no rows remain.
                    if (bindingSource.Current != null)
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

        private void frmInsuranceEntry_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Chooses which record to show by one of three routes: a parameter combo, a filter
        /// condition held in the btnView Tag, or the user's pick from TblLRLoadMst. It then reloads
        /// the form on that id.
        /// </summary>
        private async void frmInsuranceEntry_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string cCondition = (bindingNavigator.Items["btnView"] as ToolStripButton).Tag.Tostring().Trim();
            // A null sender means the call came from Load. A non-empty Tag holds a ready filter
            // condition for a direct search.
            if ((sender == null) || cCondition != "")
            {
                if (ParamCombo != null)
                {
                    // Items[2] of the parameter combo is taken as the LRLoadId.
                    nSearchId = ParamCombo.Items[2].ToInt32();
                }
                else
                {
                    // If the condition ends with ")", the Code test is inserted before that
                    // parenthesis so it joins the same group. For example, " And (ChlNo = 5)"
                    // becomes " And (ChlNo = 5 And isnull(LRLoadMst.Code,'') = <quoted Code>)".
                    if (cCondition != "" && cCondition.Substring(cCondition.Trim().Length - 1) == ")")
                    {
                        cCondition = cCondition.Remove(cCondition.Trim().Length - 1);
                        cCondition = cCondition + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }
                    DataTable dtTable = new DataTable();
                    string cBranchCondition = "";
                    // A branch filter is added only when a positive branch id is set.
                    if (GlobalVars.gnBranchId > 0)
                        cBranchCondition = " And isnull(LRLoadMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32();
                    // Results are ordered by ChlNo, and the first row is taken, so the lowest
                    // matching number wins when several records match.
                    string cStr = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst Where 1 = 1  And isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + cBranchCondition + cCondition + " Order By isnull(LRLoadMst.ChlNo,0)";
                    BaseClass.FillTable(dtTable, cStr);
                    if (dtTable.Rows.Count > 0)
                    {
                        nSearchId = Convert.ToInt32(dtTable.Rows[0]["LRLoadId"]);
                    }
                }
            }
            else
            {
                // If the user closes the list without a choice, nSearchId keeps its value, and
                // FilterLRLoadMst reloads the same record.
                frmSelectionList oselectionfrom = new frmSelectionList("", Name, "", ((ToolStripButton)sender).Name, null, '\0', new Point(0), null, TblLRLoadMst);
                oselectionfrom.ShowDialog();
                if (oselectionfrom.Result != null)
                {
                    if (oselectionfrom.Result.Count > 0)
                    {
                        nSearchId = oselectionfrom.Result[0]["LRLoadId"].ToInt32();
                    }
                }
            }
            await FilterLRLoadMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
        }

        private void frmInsuranceEntry_Print_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>
        /// Builds print data with one row per detail line, so the company and master values repeat
        /// on every line. The SumDet subquery adds per-record totals of amount, cases, boxes,
        /// pieces, TGAmt and FinalAmt to each row.
        /// </summary>
        private DataTable GetPrintTable(int nFChlNo, int nTChlNo,string cInvChr="", string cTaxType="")
        {
            DataTable dtPrint = new DataTable();
            // Company details are spliced in as literal values. The left join to LRLoadDet means a
            // master with no lines still yields one row, with empty detail columns. The string
            // ends at "between <from>", and the caller supplies the upper bound.
            string cStr = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''")
                        + "' as CompAdd3,'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'"
                        + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch,'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC,'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo
                        + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt" + ",'" + GlobalVars.gcCompGstNo 
                        + "' as CompGstNo,isnull(UserMst.UserName,'') UserName, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,'" + GlobalVars.gcCompPAN + "' as CompPAN,'" + GlobalVars.gcCompNewGstNo
                        + "' as NewCompGstNo, '" + GlobalVars.gcCompPinCode + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart, " 
                        + " convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt"
                        + ", ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo"
                        + ", ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN"
                        + ", isnull(AgentMst.AccName,0) AgentName, isnull(StateMst.StateName,0) StateName" +
                        ",isnull(CityMst.CityName,0) CityName, isnull(AreaMst.AreaName,'') AreaName" +
                        ", isnull(LRLoadMst.ChlNo,0) SerialNo,isnull(LRLoadMst.ChlChr,'') SerialChr" +
                        ", convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt" +
                        ", isnull(LrLoadMst.MonthName,'') MonthName" +
                        ", isnull(LrLoadMst.LessPer,0) LessPer,isnull(LrLoadMst.LessAmt,0) LessAmt" +
                        ", isnull(LrLoadMst.GrossAmt, 0) GrossAmt, isnull(LrLoadMst.BalAmt,0) BalAmt"+
                        ",isnull(LrLoadMst.InsBalAmt,0) InsBalAmt"+
                        ", isnull(LrLoadMst.Remarks,'') Remarks" +
                        ", isnull(InsCompMst.InsCompName,'') InsCompName" +
                        ",isnull(InsCompMst.PolicyName,'') PolicyName, isnull(InsCompMst.PolicyNo,'') PolicyNo" +
                        ",convert(varchar(10),LrLoadMst.StartDate,3) StartDate" +
                        ",convert(varchar(10),LrLoadMst.EndDate,3) EndDate" +
                        ", isnull(InsCompMst.Amount,0) InsAmount" +
                        ", isnull(LrLoadDet.InvNo,0) InvNo,isnull(LrLoadDet.InvChr,'') InvChr,isnull(LrLoadDet.ChlInvNo,'') InvNoChr" +
                        ", convert(varchar(10),LrLoadDet.InvDt,3) InvDt" +
                        ", isnull(LrLoadDet.BookName,'') GridBookName,isnull(LrLoadDet.AccName,'') GridAccName" +
                        ", isnull(LrLoadDet.TransportName,'') TransportName" +
                        ",  isnull(LrLoadDet.VehicleNumber,'') VehicleNumber" +
                        ",  isnull(LrLoadDet.StateName,'') StateName,isnull(LrLoadDet.CityName,'') CityName" +
                        ",  isnull(LrLoadDet.LrNo,'') Lrno,convert(varchar(10),LrLoadDet.LrDt,3) LrDt" +
                        ", isnull(LrLoadDet.TPcase,0) TPcase,isnull(LrLoadDet.TPbox,0) TPbox" +
                        ", isnull(LrLoadDet.TPcs,0) TPcs,isnull(LrLoadDet.TGAmt,0) TGAmt" +
                        ", isnull(LrLoadDet.FinalAmt,0) FinalAmt" +
                        ", isnull(LrLoadDet.DedBillAmt,0) DedBillAmt,isnull(LrLoadDet.Amt,0) Amt" +
                        ", isnull(BookMst.AccName, '') BookName" +
                        ", isnull(AccMst.AccName,'') AccName,isnull(AccMst.BlockNo,'') BlockNo, isnull(AccMst.Street,'') Street" +
                        ", isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo" +
                        ",convert(varchar(10),AccMst.NewGstDate,3) NewGstDate" +
                        ", isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo" +
                        ", isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo" +
                        ", SumDet.TotAmt,SumDet.TotTPcase,SumDet.TotTPbox,SumDet.TotTPcs,SumDet.TotTGAmt,SumDet.TotFinalAmt" +
                        " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = LRLoadMst.CrtBy " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.LrLoadId = LRLoadMst.LrLoadId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.InsCompMst on InsCompMst.InsCompId = LRLoadMst.InsCompId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = LRLoadMst.AreaId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = LRLoadMst.AgentId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = LRLoadDet.SaleId " +
                        "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst " +
                        " on AccMst.AccId = SaleMst.AccId " +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId"+
                        "  left join ( select LRLoadDet.LrLoadId" +
                        ",isnull(sum(LRLoadDet.Amt),0) TotAmt,isnull(sum(LRLoadDet.TPcase),0) TotTPcase, "+
                        "isnull(sum(LRLoadDet.TPbox),0) TotTPbox,isnull(sum(LRLoadDet.TPcs),0) TotTPcs, " +
                        "isnull(sum(LRLoadDet.TGAmt),0) TotTGAmt,isnull(sum(LRLoadDet.FinalAmt),0) TotFinalAmt"+
                        " From " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet"+
                        " group by LRLoadDet.LRLoadId) " +
                        " SumDet on SumDet.LRLoadId = LRLoadMst.LRLoadId" +
                        "  where isnull(LRLoadMst.ChlNo,0) between " + nFChlNo.ToString(),
                        cEntryCondition = " And isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C");

            // For a range of 5 to 8, the final clause reads "between 5 And 8" followed by the
            // Entry and Code filter.
            BaseClass.FillTable(dtPrint, cStr + " And " + nTChlNo.ToString() + cEntryCondition);
            return dtPrint;
        }

        private void CallPrint(object sender)
        {
            // The loop runs once for each print file name configured for this form and menu.
            List<string> AllPrintFileName = BaseClass.GetPrintFileName(sender, Name, MenuName);
            foreach (string PrFileName in AllPrintFileName)
            {

                DataRow dtrow = BaseClass.GetFormExcelRow(Name, MenuName, PrFileName);
                string cPrinterName = "", cFileName = PrFileName;
                int PrinterCopy = 1;
                if (dtrow != null)
                {
                    // Copies and the default printer are taken only when DefCopy is positive;
                    // otherwise one copy goes to an empty printer name.
                    if (dtrow["DefCopy"].ToInt32() > 0)
                    {
                        PrinterCopy = dtrow["DefCopy"].ToInt32();
                        cPrinterName = (dtrow["DefPrinter"]).Tostring().Trim();
                    }
                }
                if (cFileName == "")
                {
                    // An empty file name ends the whole loop, not just this file.
                    return;
                }
                int nInvNo = ((LRLoadMst)bindingSource.Current).ChlNo.ToInt32();
                string cTaxType = "";
                // The dialog opens with the current ChlNo as both ends of the range. The user may
                // widen it, and the range returned in nFInvNo and nTInvNo drives GetPrintTable.
                frmPrintOption oPrintOption = new frmPrintOption(sender, nInvNo, nInvNo, "", "",PrinterCopy,0,cTaxType);
                oPrintOption.ShowDialog();

                // The dialog's Tag carries the chosen action. An empty Tag or Cancel stops all
                // remaining files as well.
                if ((oPrintOption.Tag.Tostring().Trim() == "") || (oPrintOption.Tag.Tostring().Trim() == "Cancel"))
                {
                    return;
                }
                bool bPreview = false;
                if ((oPrintOption.Tag.Tostring().Trim() == "Preview"))
                {
                    bPreview = true;
                }
                int iCopy = oPrintOption.nCopy;
                int Sr_No = oPrintOption.nFInvNo;
                DataTable arprintTable = GetPrintTable(oPrintOption.nFInvNo, oPrintOption.nTInvNo,oPrintOption.cInvChr,oPrintOption.cTaxType);
                if ((oPrintOption.Tag.Tostring().Trim() == "Mail"))
                {
                    // For Mail, the table goes to the e-mail status form with LRLoadId as the key
                    // column name.
                    frmeMailStatus orpt = new frmeMailStatus(arprintTable, cFileName, "LRLoadId");
                    orpt.ShowDialog();
                }
                else
                {
                    bool bPdf = false;
                    if ((oPrintOption.Tag.Tostring().Trim() == "PDF"))
                    {
                        bPdf = true;
                    }
                    // Otherwise the file is printed or previewed, or written as PDF when that
                    // option is chosen, with the chosen copies and printer.
                    PrintExcelFile.OpenExcelPrint(arprintTable, cFileName, "LRLoadId", bPreview, iCopy, false, cFileName, cPrinterName, true, bPdf, false, false, false, "", "");
                }
            }
        }
        /// <summary>
        /// While the number field has focus and holds a positive value, a matching number on
        /// another record in the same Entry and Code cancels validation, so focus stays in the
        /// field.
        /// </summary>
        private void txtSerialNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            int nSerialNumber = ((sender as ZalverioTextBox).Text).ToInt32();
            if (txtChlNo.Focused == true)
            {
                if (txtChlNo.Text.ToInt32() > 0)
                {
                    string cCondition = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(LRLoadId,0) <> " + (((LRLoadMst)bindingSource.Current).LRLoadId).ToInt32().ToString();
                    object nDuplicateID = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, cCondition);
                    if (nDuplicateID != null)
                    {
                        System.Windows.Forms.MessageBox.Show("This number alreay Exists", "Sample Suite : Alert box"); e.Cancel = true;
                    }
                }
            }
        }

        private void frmInsuranceEntry_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Validated cannot cancel, so a date outside the financial year shows a message and moves
        /// focus back to the date field.
        /// </summary>
        private void txtSerialDt_Validated(object sender, System.EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            if ((((((ZalverioMaskTextBox)sender).Text).ToDateTime() < GlobalVars.FyStartDate) || (((((ZalverioMaskTextBox)sender).Text).ToDateTime() > GlobalVars.FyEndDate))))
            {
                MessageBox.Show(this, "Serial Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString() , "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtChlDt.Focus();
            }
        }
        /// <summary>
        /// On entering the number field in insert mode with an empty or zero number, the field is
        /// filled from GetMaxNumber and the value is written to the record, so the user sees the
        /// number before saving.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            if (bindingSource.Current == null)
                return;
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                string cKeyCol = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int nSerialNumber = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", cKeyCol);
                txtChlNo.Text = nSerialNumber.ToString();
                ((LRLoadMst)bindingSource.Current).ChlNo = nSerialNumber;
            }
        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Leaving the From combo while it reports focus and holds Invoice (trimmed, any case)
        /// opens the invoice list; any other value does nothing.
        /// </summary>
        private void cboFromChl_Leave(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            if (cboFromChl.Focused == false)
                return;
            if (cboFromChl.Text.Trim().ToUpper() == "INVOICE")
            {
                bool bErrFlg = ListFromChallan("INVOICE");
                return;
            }
           
        }

        /// <summary>
        /// Lists sales invoices for the chosen period and replaces the grid lines with the rows the
        /// user selects, then recomputes totals. It returns false only when the type builds no
        /// query.
        /// </summary>
        private bool ListFromChallan(string type)
        {
            bool bErrorFlag = true;
            string cSql = "";
            if (type == "INVOICE")
            {
                // Selects sales invoices whose date falls in the Period From/To range, inclusive,
                // with per-sale PCase, Box and Pcs totals from SaleDet. InvNoChr joins number and
                // suffix, so 125 with "A" becomes "125-A" and 125 without a suffix stays "125".
                // LrDt uses CONVERT style 105 (dd-mm-yyyy).
                cSql = "Select 0 ColChk, isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') InvChr," +
                " convert(varchar(10),SaleMst.InvDt,3) InvDt, case when isnull(SaleMst.InvChr, '') <> '' then Convert(varchar(10),isnull(SaleMst.InvNo, 0)) " +
                "+ '-' + isnull(SaleMst.InvChr, '') else Convert(varchar(10),isnull(SaleMst.InvNo, 0)) end InvNoChr, " +
                " isnull(TransportMst.TransportName,'') TransportName, isnull(AccMst.AccName,'') AccName,isnull(BookMst.AccName,'') BookName, SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs, isnull(SaleMst.TGAmt,0) TGAmt" +
                ",isnull(SaleMst.NetAmt,0) NetAmt,isnull(SaleMst.FinalAmt,0) FinalAmt, isnull(VehicleMst.VehicleNumber,'') VehicleNumber, isnull(StateMst.StateName,'') StateName,isnull(CityMst.CityName,'') CityName," +
                "isnull(DriverMst.DriverName,'') DriverName, isnull(SaleMst.LrNo,'') LrNo,convert(varchar(10),SaleMst.LrDt,105) LrDt, isnull(SaleMst.SaleId,0) SaleId,"+
                "isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName," +
              "isnull(AgentMst.AccName,'') AgentName, isnull(SaleMst.DriverId,0) DriverId,isnull(AccMst.AreaId,0) AreaId,isnull(AccMst.CityId,0) CityId, isnull(AccMst.AgentId,0) AgentId " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst.TransportId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleMst.DriverId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = AccMst.CityId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst" +
                " on AgentMst.AccId = SaleMst.AgentId" +
                " left join ( select sumDet.SaleId" +
                    ",isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs " +
                    " From " + GlobalVars.gCurDatabase + ".dbo.SaleDet SumDet " +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SumDet.SaleId" +
                    " where SumDet.SaleId = SaleMst.SaleId group by SumDet.SaleId) " +
                    " SumDet on SumDet.SaleId = SaleMst.SaleId" +
                    " where convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c((txtStartDate.Text).Tostring(), "D") + " And " + BaseClass.v2c((txtEndDate.Text).Tostring(), "D");
            }
            // Only INVOICE builds a query; any other type returns false without opening the list.
            if (cSql == "")
            {
                return false;
            }

            frmSelectionList orvalue = new frmSelectionList(cSql, Name, Code, cboFromChl.Name);
            orvalue.ShowDialog();

            if (orvalue.Result != null)
            {
                if (orvalue.Result.Count > 0)
                {
                    // Chosen invoices replace the existing lines rather than being merged with
                    // them. Adding rows by hand is switched off first.
                    grdPurc.AllowUserToAddRows = false;
                    int nCurr = grdPurc.Rows.Count;
                    // Rows are walked from last to first, so removing one never shifts a row not
                    // yet visited. Setting CurrentCell moves bindingSourceDet onto that row, so
                    // DeleteLRLoadDet and RemoveCurrent both act on it.
                    for (int i = nCurr; i >= 1; i--)
                    {
                        if (grdPurc.Rows[i - 1].IsNewRow == false)
                        {
                            grdPurc.CurrentCell = grdPurc[0, i - 1];
                            LRLoadmstService.DeleteLRLoadDet((LRLoadDet)bindingSourceDet.Current);
                            bindingSourceDet.RemoveCurrent(); 
                        }
                    }
                    // The currency manager is refreshed so the grid reflects the emptied list
                    // before new lines are added.
                    bindingSourceDet.CurrencyManager.Refresh();
                    int j = 0;
                    bool bMonString = grdPurc.Enabled;
                    // The grid is disabled while lines are added and afterwards restored to its
                    // earlier Enabled state.
                    grdPurc.Enabled = false;
                    foreach (DataRowView dr in orvalue.Result)
                    {
                        // AddNew makes each new line current, so the assignments below go to it.
                        // Note the mapping: Amt takes the sale's FinalAmt, while the line's
                        // FinalAmt takes the sale's TGAmt.
                        bindingSourceDet.AddNew();
                        // SaleId is copied only when positive; GetPrintTable joins SaleMst on this
                        // id to fetch the account and book details.
                        if (Convert.ToInt32(dr["SaleId"]) > 0)
                        {
                            ((LRLoadDet)bindingSourceDet.Current).SaleId = Convert.ToInt32(dr["SaleId"]);
                        }
                        ((LRLoadDet)bindingSourceDet.Current).InvNo = Convert.ToInt32(dr["InvNo"]);
                        ((LRLoadDet)bindingSourceDet.Current).InvChr = (dr["InvChr"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).ChlInvNo = (dr["InvNoChr"].ToString()).Trim();
                        // InvDt is copied only when the year is after 1911; otherwise the line's
                        // date is left unset. LrDt below follows the same rule.
                        if (dr["InvDt"].ToDateTime().Year > 1911)
                        {
                            ((LRLoadDet)bindingSourceDet.Current).InvDt = dr["InvDt"].ToDateTime();
                        }
                        ((LRLoadDet)bindingSourceDet.Current).AccName = (dr["AccName"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).BookName = (dr["BookName"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).TPcase = dr["TotPCase"].ToDouble();
                        ((LRLoadDet)bindingSourceDet.Current).TPbox = dr["TotBox"].ToDouble();
                        ((LRLoadDet)bindingSourceDet.Current).TPcs = dr["TotPcs"].ToDouble();
                        ((LRLoadDet)bindingSourceDet.Current).TGAmt = Convert.ToDouble(dr["TGAmt"]);
                        ((LRLoadDet)bindingSourceDet.Current).Amt = Convert.ToDouble(dr["FinalAmt"]);
                        ((LRLoadDet)bindingSourceDet.Current).FinalAmt = Convert.ToDouble(dr["TGAmt"]);
                        ((LRLoadDet)bindingSourceDet.Current).TransportName = (dr["TransportName"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).VehicleNumber = (dr["VehicleNumber"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).StateName = (dr["StateName"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).CityName = (dr["CityName"].ToString()).Trim();
                        ((LRLoadDet)bindingSourceDet.Current).LrNo = (dr["LrNo"].ToString()).Trim();
                        if (dr["LrDt"].ToDateTime().Year > 1911)
                        {
                            ((LRLoadDet)bindingSourceDet.Current).LrDt = dr["LrDt"].ToDateTime();
                        }
                        // A line without a serial number gets its 1-based row position, so the
                        // third line gets 3.
                        if (grdPurc.CurrentRow.Cells[colSrNo.Name].Value.ToInt32() == 0)
                        {
                            ((LRLoadDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                            grdPurc.CurrentRow.Cells[colSrNo.Name].Value = grdPurc.CurrentRow.Index + 1;
                        }
                        j = j + 1;
                    }
                    grdPurc.Enabled = bMonString;
                    // EndEdit commits the last added line before the totals are recomputed from
                    // the grid.
                    bindingSourceDet.EndEdit();
                    UpdateValues();
                    CallFooterTotal();
                }
            }
            // Returns true whenever a query was built, whether or not the user chose any rows.
            return bErrorFlag;
        }

        private async void frmInsuranceEntry_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            // The service delete runs on a thread-pool thread. Awaiting it brings execution back
            // to the UI thread before FillViewTable touches form state.
            await Task.Run(() =>
            {
                LRLoadmstService.Delete(LRLoadmst.LRLoadId.ToInt32());
            });
            FillViewTable();
            using (DataTable dt = new DataTable())
            {
                // Finds every LRLoadDet row whose LRLoadId matches no master in the whole table,
                // not only the deleted record's lines, and removes each one with its own DELETE
                // statement.
                string cSqlStr = "Select isnull(LRLoadDet.LRLoadDetId,0) LRLoadDetId" +
                    " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(LRLoadDet.LRLoadId,0) not in" +
                    "    (Select isnull(LRLoadMst.LRLoadId,0) from " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst)";

                BaseClass.FillTable(dt, cSqlStr);

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    int Id = Convert.ToInt32(dr["LRLoadDetId"]);
                    string cSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(LRLoadDetId,0) = " + Id.ToString();
                    BaseClass.ExecuteSQL(cSql);
                }
            }
        }

        /// <summary>
        /// Stamps the user id by mode: 1 sets CrtBy and 2 sets MdfBy. A master with LRLoadId zero
        /// is created; otherwise it is edited. The browse list is then reloaded.
        /// </summary>
        private void frmInsuranceEntry_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            if (LRLoadmst != null && nAddEditMode == 1)
            {
                LRLoadmst.CrtBy = GlobalVars.gnUserID;
            }
            else if (LRLoadmst != null && nAddEditMode == 2)
            {
                LRLoadmst.MdfBy = GlobalVars.gnUserID;
            }

            if (LRLoadmst.LRLoadId != 0)
            {
                LRLoadmstService.Edit(LRLoadmst);
            }
            else
            {
                LRLoadmstService.Create(LRLoadmst);
                // The id is read after Create. FillViewTable, which follows, resets nSearchId to
                // the last browse row whenever the list is not empty.
                nSearchId = LRLoadmst.LRLoadId.ToInt32();
            }
            FillViewTable();
        }

        /// <summary>
        /// The deduction amount is LessPer × GrossAmt / 100, rounded to a whole number with
        /// midpoints away from zero. For example, 0.5 on 25,125 gives 125.625, then 126, shown as
        /// "126.00". It uses the bound GrossAmt, so the lines must be loaded first.
        /// </summary>
        private void txtLessPer_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            // Work proceeds only when the field reports focus. UpdateValues then carries the new
            // deduction into BalAmt.
            if (txtLessPer.Focused)
            {
                double nGross = ((LRLoadMst)bindingSource.Current).GrossAmt.ToDouble();
                txtLessAmt.Text = (Math.Round((((txtLessPer.Text).ToDouble() * nGross) / 100), 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                ((LRLoadMst)bindingSource.Current).LessAmt=(txtLessAmt.Text).ToDouble();
                UpdateValues();
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void txtInsBalAmt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After an insurer is chosen, copies its policy details onto the record and sets the
        /// opening cover balance.
        /// </summary>
        private void cboAgentId_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked == true)
                return;
            if ((bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked == true)
                return;
            // A blank insurer shows a warning and refocuses the combo; the code below still runs
            // because nothing returns here.
            if (cboInsCompId.Focused == true && (cboInsCompId.Text).Tostring() == "")
            {
                MessageBox.Show(this, "Ins.Name should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                cboInsCompId.Focus();
            }
            if (cboInsCompId.Focused == true)
            {
                // The selected row carries the columns from the designer's SQLQuery, including
                // PolicyName, PolicyNo, Amount and DeductionPer.
                DataRowView ownerInfo = (DataRowView)cboInsCompId.SelectedItem;
                if(ownerInfo!=null)
                {
                    txtPolicyName.Text = ownerInfo["PolicyName"].Tostring().Trim().ToUpper();
                    ((LRLoadMst)bindingSource.Current).PolicyName = ownerInfo["PolicyName"].Tostring().Trim().ToUpper();
                    txtPolicyNo.Text = ownerInfo["PolicyNo"].Tostring().Trim().ToUpper();
                    ((LRLoadMst)bindingSource.Current).PolicyNo = ownerInfo["PolicyNo"].Tostring().Trim().ToUpper();
                    txtAmount.Text = ownerInfo["Amount"].Tostring();
                    ((LRLoadMst)bindingSource.Current).Amount = (ownerInfo["Amount"]).ToDouble();
                    // DeductionPer seeds LessPer only. LessAmt is recomputed later, when
                    // txtLessPer is validated.
                    txtLessPer.Text = ownerInfo["DeductionPer"].Tostring();
                    ((LRLoadMst)bindingSource.Current).LessPer = (ownerInfo["DeductionPer"]).ToDouble();
                }
                using (DataTable dtTable = new DataTable())
                {
                    // The BalAmt of this insurer's record with the highest LRLoadId becomes the
                    // opening balance, so declarations chain. For example, cover of 500,000 with
                    // gross 120,000 and deduction 600 leaves 379,400, where the next declaration
                    // starts.
                    string cSqlStr = " Select top 1 BalAmt from " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
                        " where InsCompId = " + cboInsCompId.SelectedValue.ToInt32().ToString() + " order by LRLoadId desc ";
                    BaseClass.FillTable(dtTable, cSqlStr);
                    if (dtTable.Rows.Count > 0)
                    {
                        txtInsBalAmt.Text = dtTable.Rows[0]["BalAmt"].Tostring();
                        ((LRLoadMst)bindingSource.Current).InsBalAmt = (dtTable.Rows[0]["BalAmt"]).ToDouble();
                    }
                    else
                    {
                        txtInsBalAmt.Text = "";
                    }
                }
                // The full policy Amount is used only when the balance box is still empty and an
                // insurer row is available.
                if ((txtInsBalAmt.Text) == "" && ownerInfo != null)
                {
                    txtInsBalAmt.Text = (ownerInfo["Amount"]).Tostring().Trim();
                    ((LRLoadMst)bindingSource.Current).InsBalAmt = ownerInfo["Amount"].ToDouble();
                }
            }

        }
    }
}

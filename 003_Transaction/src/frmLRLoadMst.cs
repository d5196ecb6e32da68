/*
 * Records a vehicle load as one LRLoadMst master with LRLoadDet detail rows, each detail pointing
 * at a sale challan through SaleChlnId. When a challan id lands in the grid, the challan's number,
 * parties, cities, amounts, quantities and ids are queried and copied into that grid row and the
 * current detail object. Load-time setup binds LRLoadmst to bindingSource and chains
 * bindingSourceDet to its LRLoadDet list, so the grid always shows the details of the current
 * master. It also creates an add/less grid whose rows get amounts from formulas in
 * aAddLessFormulas. After an edit there, those formulas are evaluated, signed into a total and
 * folded into NetAmt. F8 on the navigator exports a sheet of #Column# placeholders taken from the
 * print table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using Liabrary;
using System.Security.Cryptography;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;



namespace Transaction
{
    public partial class frmLRLoadMst : frmNavigation
    {
        #region Variable Declaration

        /// <summary>
        /// Add/less grid created by BaseClass.CreateAddLessGrid in frmLRLoadMst_Load and fetched
        /// by the control name "grdAddLessGrid"; it stays null until that handler has run, and
        /// UpdateAddLessGridValues reads it directly.
        /// </summary>
        private AddLessGridView grdAdLs;
        /// <summary>
        /// Filled at load from one LrLoadMst row; each of these two stays 0 when there is no row or
        /// the stored id is not above 0.
        /// </summary>
        private int nLastHasteId = 0;
        private int nLastTHasteId = 0;
        /// <summary>
        /// Child source: its DataSource is bindingSource with DataMember "LRLoadDet", so its list
        /// follows the current master. Its Position decides which detail object DisplayUnBindFields
        /// writes into.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Each pair is the name matched against an add/less row's ColAmount Tag, then a formula
        /// whose #token# parts are replaced with numbers before evaluation.
        /// </summary>
        private List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        /// <summary>
        /// Set to "LOAD" when the navigation load event runs.
        /// </summary>
        private string Entry = "";

        /// <summary>
        /// Takes Param_NewInstance as text, or the second item of ParamCombo when a combo was
        /// passed in.
        /// </summary>
        string Code = "";

        protected LRLoadMstService LRLoadmstService = new LRLoadMstService();
        protected DataTable TblLRLoadMst = new DataTable();
        /// <summary>
        /// Serves as the DataSource of bindingSource; its LRLoadDet member feeds the detail grid.
        /// </summary>
        protected LRLoadMst LRLoadmst = new LRLoadMst();
        protected LRLoadDet LRLoaddet = new LRLoadDet();

        private IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioMultiCombo cboTHasteId;
        private ZalverioLabel zalverioLabel2;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel42;
        private ZalverioTextBox TextOwner;
        private ZalverioTextBox TextLicNo;
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBoxColumn colSrNo;
        private ZalverioTextBoxColumn ColChlChr;
        private ZalverioTextBoxColumn ColChlNo;
        private ZalverioTextBoxColumn ColFromAcc;
        private ZalverioTextBoxColumn ColCityName;
        private ZalverioTextBoxColumn ColToAcc;
        private ZalverioTextBoxColumn ColTCityName;
        private ZalverioTextBoxColumn ColLrNo;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColPrefixId;
        private ZalverioComboColumn ColVehicleId;
        private ZalverioComboColumn ColTransportId;
        private ZalverioComboColumn ColUnitId;
        private ZalverioTextBoxColumn ColPcs;
        private ZalverioTextBoxColumn ColInvNo;
        private ZalverioTextBoxColumn ColTAmt;
        private ZalverioTextBoxColumn ColWt;
        private ZalverioTextBoxColumn ColQty;
        private ZalverioTextBoxColumn ColDeliveryAt;
        private ZalverioTextBoxColumn ColDHasteName;
        private ZalverioTextBoxColumn ColOHasteName;
        private ZalverioTextBoxColumn ColCurrencyAmt;
        private ZalverioTextBoxColumn ColNetAmt;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColSaleChlnId;
        private ZalverioMultiCombo cboAccId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioTextBox txtHireAmt;
        private ZalverioLabel zalverioLabel5;
        private ZalverioMultiCombo cboBookId;
        private ZalverioLabel zalverioLabel6;
        private ZalverioTextBox txtTDSAmt;
        private ZalverioTextBox txtTDSPer;
        private ZalverioLabel zalverioLabel61;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel32;
        private ZalverioTextBox txtPaybleAmt;
        private ZalverioLabel zalverioLabel52;
        #endregion

        #region Constructor

        public frmLRLoadMst()
        {
            // Sets the base-class flag before InitializeComponent, so it is already true while
            // controls are built.
            lEntityCore = true;
            InitializeComponent();
        }
        public frmLRLoadMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            // A non-null ParamCombo changes both load handlers: Code is read from its items, and
            // the view is opened with the Edit button selected.
            ParamCombo = MULTICOMBO;
        }
        protected int nSearchId { get; set; }

        #endregion

        #region Form Events

        private void frmLRLoadMst_OnLoadNav(EventArgs e)
        {
            Entry = "LOAD";
            Code = (Param_NewInstance).Tostring();
            if (ParamCombo != null)
            {
                // Reads item index 1, so the passed combo needs at least two items;
                // Param_NewInstance is overwritten only when it is blank.
                Code = ParamCombo.Items[1].Tostring().Trim();
                if ((Param_NewInstance).Tostring().Trim() == "")
                {
                    Param_NewInstance = Code;
                }
            }
            FillControlCenterArray();
            // Every form load deletes detail rows in the current database that point at neither a
            // challan nor an invoice, before any binding takes place.
            string sql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(SaleChlnId,0) = 0 and isnull(SaleId,0) = 0";
            BaseClass.ExecuteSQL(sql);
            grdPurc.AutoGenerateColumns = false;
            bindingNavigator.KeyDown += bindingNavigator_KeyDown;
            // Detaches grdPurc_CellValueChanged and attaches GrdPurc_CellValueChanged, which has
            // the same body, so a single challan change triggers one refill and not two.
            grdPurc.CellValueChanged -= grdPurc_CellValueChanged;
            grdPurc.CellValueChanged += GrdPurc_CellValueChanged;

            // Both positions are reset before the data sources are assigned.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = LRLoadmst;

            bindingNavigator.BindingSource = bindingSource;

            // Binding the child source to the parent source plus a member name makes the grid's
            // rows follow whichever master is current.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "LRLoadDet";
            grdPurc.DataSource = bindingSourceDet;

            FillViewTable();


        }

        private void GrdPurc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for every cell change but acts only on the SaleChlnId column. The id is checked
            // on CurrentRow, while the row filled is e.RowIndex.
            if (grdPurc.Columns[e.ColumnIndex].Name == ColSaleChlnId.Name)

            {
                // A blank or 0 challan id gives ToInt() of 0, so the row is left untouched.
                if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value.ToInt32() > 0)
                {
                    DisplayUnBindFields(e.RowIndex);
                }
            }

        }


        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added while Save or Cancel is checked, such as during a rebind, are not
            // refilled from the database.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Example: RowIndex 3 with RowCount 2 visits rows 3 and 4. Position is moved first
            // because DisplayUnBindFields reads the challan id from bindingSourceDet.Current, not
            // from the grid row.
            for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
            {
                bindingSourceDet.Position = i;
                if (bindingSourceDet.Position > -1 && (LRLoadDet)bindingSourceDet.Current != null)
                {

                    // The grid's empty new-row placeholder has no challan yet, so it is skipped.
                    if (!grdPurc.Rows[i].IsNewRow)
                    {
                        DisplayUnBindFields(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same body as GrdPurc_CellValueChanged; the navigation load event detaches this one.
        /// </summary>
        private void grdPurc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (grdPurc.Columns[e.ColumnIndex].Name == ColSaleChlnId.Name)

            {
                if (grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColSaleChlnId.Name].Value.ToInt32() > 0)
                {
                    DisplayUnBindFields(e.RowIndex);
                }
            }

        }

        /// <summary>
        /// nRow picks the grid row to fill, but the challan id comes from bindingSourceDet.Current,
        /// so callers must have the binding position on the same row. With FromValidated false, the
        /// current cell moves to the ChlNo column of nRow; in a bound grid this also moves the
        /// binding source's current row.
        /// </summary>
        private void DisplayUnBindFields(int nRow, bool FromValidated = false)
        {
            if (!FromValidated)
            {
                if (ColChlNo.Visible)
                {
                    if (grdPurc.CurrentCell != null) { grdPurc.CurrentCell = grdPurc[ColChlNo.Name, nRow]; }
                }
            }

            using (DataTable tbl = new DataTable())
            {
                int nSaleChlnId = ((LRLoadDet)bindingSourceDet.Current).SaleChlnId.ToInt32();
                // Origin city joins on CityId and destination city on DCityID through a second
                // CityMst alias. isnull turns missing values into 0 or '', so the conversions
                // below never see DBNull.
                string sqlCommand = "Select "
               + " isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr,  "
               + " isnull(SaleChlnMst.fromAcc,'') fromAcc, isnull(SaleChlnMst.ToAcc,'') ToAcc, "
               + " isnull(SaleChlnMst.Remarks,'') Remarks, "
               + " isnull(SaleChlnMst.LrNo,'') LrNo, isnull(SaleChlnMst.Pcs,'') Pcs, isnull(SaleChlnMst.TAmt,'') TAmt,"
               + " isnull(SaleChlnMst.CurrencyAmt,0) CurrencyAmt, isnull(SaleChlnMst.NetAmt,0) NetAmt, "
               + " isnull(SaleChlnMst.Qty,0) Qty, isnull(SaleChlnMst.Wt,0) Wt, "
               + " isnull(SaleChlnMst.ItemId,0) ItemId,"
               + " isnull(VehicleMst.VehicleId,0) VehicleId, isnull(PrefixMst.PrefixId,0) PrefixId, "
               + " isnull(TransportMst.TransportName,'') TransportName,isnull(SaleChlnMst.InvNo,'') InvNo, "
               + " isnull(SaleChlnMst.UnitId,0) UnitId"
               + ", isnull(CityMst.CityName,'') CityName,isnull(DCityMst.CityName,'') DCityName "
               + " from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst "
               + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst on CityMst.CityId = SaleChlnMst.CityId "
               + " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId "
               + " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId "
               + " left join " + GlobalVars.gCurDatabase + ".dbo.PrefixMst PrefixMst on PrefixMst.PrefixId = SaleChlnMst.PrefixId "
               + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityID = SaleChlnMst.DCityID "
               + " Where isnull(SaleChlnMst.SaleChlnId,0) = " + nSaleChlnId.ToString();
                BaseClass.FillTable(tbl, sqlCommand);
                // When no challan matches, the row keeps whatever it showed before; only the first
                // returned row is used.
                if (tbl.Rows.Count > 0)
                {
                    // Serial numbers are assigned only when the row has none: the third row (nRow
                    // 2) gets 3, and an existing number is kept.
                    if (grdPurc.Rows[nRow].Cells[colSrNo.Name].Value.ToInt32() == 0)
                    {
                        grdPurc.Rows[nRow].Cells[colSrNo.Name].Value = nRow + 1;
                        ((LRLoadDet)bindingSourceDet.Current).SrNo = nRow + 1;

                    }
                    // These display columns are written only to grid cells, not to the LRLoadDet
                    // object; the ids further down go to both.
                    grdPurc.Rows[nRow].Cells[ColChlNo.Name].Value = tbl.Rows[0]["ChlNo"].ToInt32();
                    grdPurc.Rows[nRow].Cells[ColChlChr.Name].Value = tbl.Rows[0]["ChlChr"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColFromAcc.Name].Value = tbl.Rows[0]["fromAcc"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColCityName.Name].Value = tbl.Rows[0]["CityName"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColToAcc.Name].Value = tbl.Rows[0]["ToAcc"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColInvNo.Name].Value = tbl.Rows[0]["InvNo"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColRemarks.Name].Value = tbl.Rows[0]["Remarks"].Tostring().Trim();
                    grdPurc.Rows[nRow].Cells[ColTCityName.Name].Value = tbl.Rows[0]["DCityName"].Tostring().Trim();

                    grdPurc.Rows[nRow].Cells[ColLrNo.Name].Value = tbl.Rows[0]["LrNo"].Tostring().Trim();

                    grdPurc.Rows[nRow].Cells[ColPcs.Name].Value = tbl.Rows[0]["Pcs"].ToDouble();
                    grdPurc.Rows[nRow].Cells[ColTAmt.Name].Value = tbl.Rows[0]["TAmt"].ToDouble();
                    grdPurc.Rows[nRow].Cells[ColCurrencyAmt.Name].Value = tbl.Rows[0]["CurrencyAmt"].ToDouble();
                    grdPurc.Rows[nRow].Cells[ColNetAmt.Name].Value = tbl.Rows[0]["NetAmt"].ToDouble();
                    grdPurc.Rows[nRow].Cells[ColQty.Name].Value = tbl.Rows[0]["Qty"].ToDouble();
                    grdPurc.Rows[nRow].Cells[ColWt.Name].Value = tbl.Rows[0]["Wt"].ToDouble();

                    // Each id is copied only when above 0, so a challan with no item, vehicle,
                    // prefix or unit leaves the row's existing value in place.
                    if (tbl.Rows[0]["ItemId"].ToInt32() > 0)
                    {
                        grdPurc.Rows[nRow].Cells[ColItemId.Name].Value = tbl.Rows[0]["ItemId"].ToInt32();
                        ((LRLoadDet)bindingSourceDet.Current).ItemId = tbl.Rows[0]["ItemId"].ToInt32();
                    }
                    if (tbl.Rows[0]["VehicleId"].ToInt32() > 0)
                    {
                        grdPurc.Rows[nRow].Cells[ColVehicleId.Name].Value = tbl.Rows[0]["VehicleId"].ToInt32();
                        ((LRLoadDet)bindingSourceDet.Current).VehicleId = tbl.Rows[0]["VehicleId"].ToInt32();
                    }
                    if (tbl.Rows[0]["PrefixId"].ToInt32() > 0)
                    {
                        grdPurc.Rows[nRow].Cells[ColPrefixId.Name].Value = tbl.Rows[0]["PrefixId"].ToInt32();
                        ((LRLoadDet)bindingSourceDet.Current).PrefixId = tbl.Rows[0]["PrefixId"].ToInt32();
                    }
                    if (tbl.Rows[0]["UnitId"].ToInt32() > 0)
                    {
                        grdPurc.Rows[nRow].Cells[ColUnitId.Name].Value = tbl.Rows[0]["UnitId"].ToInt32();
                        ((LRLoadDet)bindingSourceDet.Current).UnitId = tbl.Rows[0]["UnitId"].ToInt32();
                    }
                }
            }
        }

        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Only while the grid has focus: when grid rows equal detail items, the last item is
            // removed before the new one is added. Example: 4 rows and 4 items remove the item at
            // index 3; an empty list removes nothing.
            if (grdPurc.Focused)
            {
                if (grdPurc.Rows.Count == bindingSourceDet.Count)
                {
                    if (bindingSourceDet.Count > 0)
                    {
                        bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
                    }
                }
            }
        }

        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // Button2 makes "No" the default answer.
                if (MessageBox.Show(this, "Generate new excel file ?", "Sample Software", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Called with zero ids and empty strings; only the table's columns are used,
                    // never its rows.
                    DataTable tbl = GetPrintTable(0, 0, "", "");
                    ExcelReport report = new ExcelReport(false, "", 1);
                    int Totalcnt = tbl.Rows.Count;
                    int H = 1;
                    // Each column name goes into column 1, one per row from row 1. Columns ChlNo
                    // and NetAmt give "#ChlNo#" in row 1 and "#NetAmt#" in row 2.
                    foreach (DataColumn col in tbl.Columns)
                    {
                        string ColName = "#" + col.ColumnName + "#";
                        report.addData(H, 1, ColName, null, enumAlign.left, "White", "Black");
                        H += 1;

                    }
                    report.Open();
                    return;
                }

            }
        }

        private void frmLRLoadMst_Load(object sender, EventArgs e)
        {
            // Navigation falls back to the ChlNo field when none is set.
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "ChlNo";
            }
            // A new entry, with a challan number of 0, starts with no haste selection.
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboHasteId.SelectedIndex = -1;
            }
            // When opened from a combo, the view is shown at once and focus goes to the Edit
            // button.
            if (ParamCombo != null)
            {
                frmLRLoadMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }
            BaseClass.CreateFooter(this, grdPurc);
            // The add/less grid is placed using the form width minus 289 and txtHireAmt's Top; 113
            // is passed as the last argument.
            int Width1 = Width - 289;
            int Lefty = (int)txtHireAmt.Top;
            BaseClass.CreateAddLessGrid(this, Lefty, Width1, 113);
            // The grid is looked up by name because CreateAddLessGrid adds it to Controls. Setup
            // and event wiring must follow this lookup.
            grdAdLs = (AddLessGridView)Controls["grdAddLessGrid"];
            AdLsGridSetup();
            grdAdLs.KeyDown += GrdAdLs_KeyDown;
            grdAdLs.CellValidated += GrdAdLs_CellValidated;
            BaseClass.SetFormFromXML(Name, this);
            // Tabbing moves from the hire amount into the add/less grid, which starts disabled.
            grdAdLs.TabIndex = txtHireAmt.TabIndex + 1;
            grdAdLs.TabStop = true;
            Controls["grdAddLessGrid"].Enabled = false;
            using (DataTable tbl = new DataTable())
            {

                // Reads HasteId and THasteId from a single LrLoadMst row; nulls come back as 0.
                string sqlComm = "Select top 1 isnull(LrLoadMst.HasteId,0) HasteId, isnull(LrLoadMst.THasteId,0) THasteId from " + GlobalVars.gCurDatabase + ".dbo.LrLoadMst";
                BaseClass.FillTable(tbl, sqlComm);
                if (tbl.Rows.Count > 0)
                {
                    if (tbl.Rows[0]["HasteId"].ToInt32() > 0)
                    {
                        nLastHasteId = tbl.Rows[0]["HasteId"].ToInt32();
                    }
                    if (tbl.Rows[0]["THasteId"].ToInt32() > 0)
                    {
                        nLastTHasteId = tbl.Rows[0]["THasteId"].ToInt32();
                    }
                }
            }

        }

        private void GrdAdLs_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the add/less grid clears its selection and moves focus to the TDS percent
            // box, but only when the navigator has items.
            if (e.KeyCode == Keys.Escape)
            {
                if (bindingNavigator.Items.Count > 0)
                {
                    if (Controls["grdAddLessGrid"] != null)
                    {
                        ((DataGridView)(AddLessGridView)Controls["grdAddLessGrid"]).ClearSelection();
                    }

                    txtTDSPer.Focus();
                }
            }

        }

        private void GrdAdLs_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            // No recalculation runs while Save or Cancel is checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Recalculates only for cells validated while still in edit mode. The add/less amounts
            // are updated first, then UpdateValues runs.
            if (grdAdLs.IsCurrentCellInEditMode)
            {
                UpdateAddLessGridValues(grdAdLs.Columns[e.ColumnIndex].Name, e.RowIndex);
                UpdateValues();
            }

        }

        /// <summary>
        /// AdLsGrdColumn and nFocusOnRowIndex name the edited cell, so a typed amount on that row
        /// can drive its percent instead of the other way round. Nothing happens without a current
        /// master.
        /// </summary>
        private void UpdateAddLessGridValues(string AdLsGrdColumn = "", int nFocusOnRowIndex = 0)
        {

            if (bindingSource.Current == null)
            {
                return;
            }

            double nTotalAdLsAmt = 0;
            foreach (Tuple<string, string> tup in aAddLessFormulas)
            {
                string FldName = tup.Item1.Trim();
                // Matches the add/less row by comparing its ColAmount Tag with the formula's field
                // name, ignoring case; row is null when none matches.
                DataGridViewRow row = grdAdLs.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == FldName.Tostring().Trim().ToUpper()).FirstOrDefault();
                string tmpFormula = tup.Item2.Trim();

                // Each pass replaces one #token# with a number. The loop ends when no #...# pair
                // remains.
                while (true)
                {
                    string InnerFormula = tmpFormula.Between("#", "#").Trim();

                    if (InnerFormula == "")
                    {
                        break;
                    }
                    string InnerFormulaValue = "";
                    if (InnerFormula.ToUpper().Contains("ADLSFLD"))
                    {
                        // For ADLSFLD tokens, the 11th character is read as a 1-based row number,
                        // so only one digit is taken. A 2 there reads row index 1.
                        int nRowNo = (InnerFormula.Substring(10, 1).ToInt32() - 1);
                        InnerFormulaValue = grdAdLs.Rows[nRowNo].Cells["ColAmount"].Value.ToDouble().ToString("0.00");
                    }
                    else if (Controls[InnerFormula] != null)
                    {
                        // A token naming a form control uses that control's text as a number. A
                        // token containing "txtT" reads the cell of that name in the grid footer.
                        InnerFormulaValue = ((TextBox)Controls[InnerFormula]).Text.ToDouble().ToString("0.00");

                    }
                    else if (InnerFormula.Trim().Contains("txtT"))
                    {
                        string gridFooterName = "grdFooter_" + grdPurc.Name;
                        string FooterFldName = InnerFormula;
                        InnerFormulaValue = ((DataGridView)Controls[gridFooterName]).Rows[0].Cells[InnerFormula].Value.ToDouble().ToString("0.00");

                    }
                    // A token matching none of these cases is replaced with an empty string, so it
                    // drops out of the expression and the loop still ends.
                    tmpFormula = tmpFormula.Replace("#" + InnerFormula + "#", InnerFormulaValue);
                }
                // The fully substituted expression gives the base amount that percentages are
                // applied to.
                double AddLessAmt = BaseClass.Evaluate(tmpFormula, false).ToDouble();
                if (row != null)
                {
                    double nAddLessPerc = row.Cells["ColPerc"].Value.ToDouble();
                    // A row is recalculated when it has a percent above 0 or is the row being
                    // edited.
                    if (nAddLessPerc > 0 || row.Index == nFocusOnRowIndex)
                    {
                        if (AdLsGrdColumn.ToUpper() == "COLAMOUNT" && row.Index == nFocusOnRowIndex)
                        {
                            if (row.Cells["ColAmount"].Value.ToDouble() > 0)
                            {
                                // A typed amount sets the percent: base 2000 and amount 50 give
                                // 2.5. A result of exactly 100 means amount equals base, and the
                                // percent is stored as 0. The typed amount is kept.
                                row.Cells["ColPerc"].Value = AddLessAmt == 0 ? 0d : (Math.Round(row.Cells["ColAmount"].Value.ToDouble() * 100 / AddLessAmt, 5, MidpointRounding.AwayFromZero));
                                if (row.Cells["ColPerc"].Value.ToDouble() == 100)
                                {
                                    row.Cells["ColPerc"].Value = 0;
                                }
                                AddLessAmt = row.Cells["ColAmount"].Value.ToDouble();
                            }
                            else if (row.Cells["ColAmount"].Value.ToDouble() == 0 && row.Cells["ColPerc"].Value.ToDouble() > 0 && AdLsGrdColumn.ToUpper() == "COLAMOUNT")
                            {
                                // Clearing the amount to 0 on a row with a percent recomputes the
                                // amount from that percent.
                                AddLessAmt = Math.Round(row.Cells["ColPerc"].Value.ToDouble() * AddLessAmt / 100, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // A ColPerc Tag of "NOCHANGE" keeps the raw formula result. Otherwise
                            // percent 5 on base 2000 gives 100, rounded to 4 places.
                            if (row.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                            {
                                AddLessAmt = Math.Round(row.Cells["ColPerc"].Value.ToDouble() * AddLessAmt / 100, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else
                    {
                        // Rows with no percent that are not being edited are zeroed, unless tagged
                        // "NOCHANGE".
                        if (row.Cells["ColPerc"].Tag.Tostring().Trim() != "NOCHANGE")
                        {
                            AddLessAmt = 0;
                        }
                    }

                    // Rounds to the row's ColRndOff decimals with default to-even rounding: 12.5
                    // with 0 decimals becomes 12.
                    int nRndOff = row.Cells["ColRndOff"].Value.ToInt32();
                    AddLessAmt = Math.Round(AddLessAmt, nRndOff);
                    row.Cells["ColAmount"].Value = AddLessAmt;
                    // "+" adds the amount to the total and "-" subtracts it; any other sign leaves
                    // the total unchanged.
                    string Sign = row.Cells["ColSign"].Value.Tostring().Trim().ToUpper();
                    if (Sign == "+")
                    {
                        nTotalAdLsAmt += AddLessAmt;
                    }
                    else if (Sign == "-")
                    {
                        nTotalAdLsAmt -= AddLessAmt;
                    }
                }

            }
            AdLsGridToTable(false);
            // The base is the net amount currently shown in txtNetAmt, and the signed add/less
            // total is added to it.
            double nNetAmt = (txtNetAmt.Text.ToDouble());
            if (!lNetAmtRndOff)
            {

                nNetAmt = Math.Round(nNetAmt + nTotalAdLsAmt, 2);
            }
            else
            {
                // With lNetAmtRndOff the result is rounded to a whole number away from zero, so
                // 1234.5 becomes 1235; otherwise it is rounded to 2 decimals.
                nNetAmt = Math.Round(nNetAmt + nTotalAdLsAmt, 0, MidpointRounding.AwayFromZero);
            }
            ((LRLoadMst)bindingSource.Current).NetAmt = nNetAmt;
            txtNetAmt.Text = nNetAmt.ToString("0.00");

        }

        #endregion
    }

}

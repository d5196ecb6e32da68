/*
 * Runs a Windows Forms entry screen for SaleChlnMst records: it lists the branch's records, binds
 * one record to the navigator, and starts new ones pre-filled from the last saved row. The form
 * load reads the newest SaleChlnMst row into the nLast and Last fields. The insert handler binds a
 * blank entity and copies those values into it. The save handler gives the record a number if it
 * has none, stamps Entry and Code, and refreshes the same fields, so the next insert repeats the
 * values just saved without a new query. F8 on the navigator writes the print-field names into a
 * new Excel report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using Transaction.Models.Services;
using Transaction.Models.SaleChlnMst;
using Liabrary;
using MySql.Data.MySqlClient;

namespace Transaction
{
    public partial class frmLrMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Ids remembered from the previous receipt and used to pre-fill the next insert. Zero
        /// means nothing to copy, and the insert handler skips any id that is not above zero.
        /// </summary>
        int nLastHasteId = 0, nLastOHasteId = 0, nLastDHasteId = 0, nLastPrefixId = 0, nLastItemId = 0, nLastUnitId = 0, nLastAccId = 0;
        /// <summary>
        /// SaleChlnId that FilterSaleChlnMst loads. Zero means the last row of TblSaleChlnMst, a
        /// positive value is fetched through the service, and a negative value yields a new blank
        /// entity.
        /// </summary>
        protected int nSearchId
        {
            get;
            set;
        }
        BindingSource bindingSourceDet = new BindingSource();
        BindingSource bindingSourceSubDet = new BindingSource();

        /// <summary>
        /// Grid column whose Tag list carries values for a receipt opened from another screen. It
        /// is set only by the second constructor.
        /// </summary>
        ZalverioComboColumn gridcombo = null;
        /// <summary>
        /// Entry and Code filter the list query and the numbering query, and the save handler
        /// writes both into every record.
        /// </summary>
        string Entry = "", Code = "";
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        protected SaleChlnMstService SaleChlnmstService = new SaleChlnMstService();
        /// <summary>
        /// Grid list of receipts, filled by FillViewTable and ordered by date and then number, so
        /// its last row is the newest by date.
        /// </summary>
        protected DataTable TblSaleChlnMst = new DataTable();
        /// <summary>
        /// Entity currently bound to bindingSource. It is replaced on every load, insert or
        /// navigation.
        /// </summary>
        protected SaleChlnMst SaleChlnmst = new SaleChlnMst();
        /// <summary>
        /// Text values from the previous receipt. Unlike the id fields, the form load assigns these
        /// even when they are empty.
        /// </summary>
        string LastLrChr = "", LastMode = "", LastLocalOgs = "";

        private System.ComponentModel.IContainer components;
        private ZalverioLabel zalverioLabel2;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel12;
        private ZalverioLabel zalverioLabel18;
        private ZalverioMultiCombo cboRdUrd;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioLabel zalverioLabel36;
        private ZalverioTextBox txtChlChr;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel lblBagSrNo;
        private ZalverioTextBox txtDimension;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMultiCombo cboCityId;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel10;
        private ZalverioMultiCombo cboDCityId;
        private ZalverioLabel zalverioLabel13;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioLabel zalverioLabel14;
        private ZalverioTextBox txtPcs;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioTextBox txtDAdd2;
        private ZalverioTextBox txtDAdd1;
        private ZalverioLabel zalverioLabel5;
        private ZalverioMultiCombo cboItemId;
        private ZalverioLabel zalverioLabel15;
        private ZalverioMultiCombo cboUnitId;
        private ZalverioTextBox txtTAmt;
        private ZalverioLabel zalverioLabel16;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox txtWt;
        private ZalverioLabel zalverioLabel19;
        private ZalverioTextBox txtQty;
        private ZalverioLabel zalverioLabel20;
        private ZalverioLabel zalverioLabel21;
        private ZalverioMultiCombo cboMode;
        private ZalverioLabel zalverioLabel22;
        private ZalverioTextBox txtOrderNo;
        private ZalverioLabel zalverioLabel23;
        private ZalverioTextBox txtTVatAmt;
        private ZalverioLabel lblHamali;
        private ZalverioTextBox txtTDisc1Amt;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox txtTDiscAmt;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBox txtTGAmt;
        private ZalverioLabel zalverioLabel28;
        private ZalverioTextBox txtLessAmt;
        private ZalverioLabel zalverioLabel30;
        private ZalverioTextBox txtAddAmt;
        private ZalverioLabel zalverioLabel31;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel32;
        private ZalverioTextBox txtCstPer;
        private ZalverioLabel zalverioLabel34;
        private ZalverioTextBox txtCstAmt;
        private ZalverioTextBox txtToAcc;
        private ZalverioTextBox txtFromAcc;
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox txtDAdd3;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel35;
        private ZalverioLabel zalverioLabel37;
        private ZalverioLabel zalverioLabel38;
        private ZalverioLabel zalverioLabel39;
        private ZalverioTextBox txtAdd3;
        private ZalverioTextBox txtAdd1;
        private ZalverioTextBox txtAdd2;
        private ZalverioLabel zalverioLabel29;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel33;
        private ZalverioMultiCombo cboOwnerRisk;
        private ZalverioLabel zalverioLabel40;
        private ZalverioTextBox txtContactNo;
        private ZalverioLabel zalverioLabel41;
        private ZalverioTextBox txtDContactNo;
        private ZalverioLabel zalverioLabel42;
        private ZalverioMultiCombo cboDAccId;
        private ZalverioMultiCombo cboAccId;
        private ZalverioMultiCombo cboDHasteId;
        private ZalverioLabel zalverioLabel43;
        private ZalverioMultiCombo cboOHasteId;
        private ZalverioLabel zalverioLabel44;
        private ZalverioLabel zalverioLabel45;
        private ZalverioLabel lblUnLoadDt;
        private ZalverioMaskTextBox TextLoadDt;
        private ZalverioMaskTextBox TextUnLoadDt;
        private ZalverioMultiCombo cboPrefixId;
        private ZalverioMaskTextBox TextDeliveryDt;
        private ZalverioLabel zalverioLabel46;
        private ZalverioTextBox TextRecName;
        private ZalverioLabel zalverioLabel47;
        private ZalverioTextBox txtPinCode;
        private ZalverioLabel zalverioLabel48;
        private ZalverioTextBox txtDPinCode;
        private ZalverioLabel zalverioLabel49;
        private ZalverioTextBox txtTinNo;
        private ZalverioLabel zalverioLabel50;
        private ZalverioTextBox txtDTinNo;
        private ZalverioLabel zalverioLabel51;
        private ZalverioMultiCombo cboInsCompId;
        private ZalverioLabel zalverioLabel52;
        private ZalverioLabel zalverioLabel53;
        private ZalverioTextBox txtHireRate;
        private ZalverioLabel zalverioLabel24;
        private ZalverioTextBox txtAdvance;
        private ZalverioLabel zalverioLabel25;
        private ZalverioTextBox txtHireAmt;
        private ZalverioLabel zalverioLabel54;
        private ZalverioLabel zalverioLabel55;
        private ZalverioTextBox TextTransport;
        private ZalverioTextBox txtLocalCollection;
        private ZalverioLabel zalverioLabel56;
        private ZalverioTextBox txtDoorDelivery;
        private ZalverioLabel zalverioLabel57;
        private ZalverioTextBox txteBillNo;
        private ZalverioLabel zalverioLabel58;
        private ZalverioLabel zalverioLabel59;
        private ZalverioMaskTextBox txteBillDt;
        private ZalverioTextBox txtRAmt;
        private ZalverioLabel zalverioLabel60;
        private ZalverioTextBox txtTDSAmt;
        private ZalverioTextBox txtTDSPer;
        private ZalverioLabel zalverioLabel61;
        private ZalverioTextBox txtPaybleAmt;
        private ZalverioLabel zalverioLabel62;

        #region Constructor
        public frmLrMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the grid column so that load code can copy its Tag values into the new record. In
        /// the Tag list, index 0 is HasteId, 1 is ChlNo, 2 is ChlChr, 3 is ChlDt and 4 is
        /// VehicleId.
        /// </summary>
        public frmLrMst(ZalverioComboColumn COMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            gridcombo = COMBO;
        }
        #endregion

        /// <summary>
        /// Sets the record type before anything is queried, because FillViewTable and the save
        /// numbering both filter on Entry and Code. Code comes from Param_NewInstance, and an empty
        /// value falls back to LRCH.
        /// </summary>
        private void frmLrMst_OnLoadNav(EventArgs e)
        {
            Entry = "LRCH";
            Code = this.Param_NewInstance.Tostring();
            if (Code == "LROP")
            {
                this.Text = "LR Opening";
            }

            if (Code == "") Code = "LRCH";
            // When the form has a ParamCombo and no parameter was passed, the default Code is
            // written back into Param_NewInstance.
            if (this.ParamCombo != null)
            {
                if (this.Param_NewInstance.Tostring().Trim() == "")
                {
                    this.Param_NewInstance = Code;
                }
            }
            FillControlCenterArray();
            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);

            // Resets the position before swapping the data source, so that the navigator rebinds
            // to the fresh SaleChlnmst entity.
            bindingSource.Position = -1;
            bindingSource.DataSource = SaleChlnmst;
            bindingNavigator.BindingSource = bindingSource;

            FillViewTable();
            // Opened from a grid column: a new record is started first, so that
            // bindingSource.Current is the blank entity that receives the Tag values. HasteId and
            // VehicleId are copied only when above zero, so a zero leaves any pre-filled value in
            // place.
            if (gridcombo != null)
            {
                RaiseInsert_Click();
                List<string> aTag = (gridcombo as DataGridViewBand).Tag as List<string>;
                if (aTag.Count > 3)
                {
                    if (aTag[0].ToInt32() > 0) ((SaleChlnMst)bindingSource.Current).HasteId = aTag[0].ToInt32();
                    ((SaleChlnMst)bindingSource.Current).ChlNo = aTag[1].ToInt32();
                    ((SaleChlnMst)bindingSource.Current).ChlChr = aTag[2].Tostring().Trim();
                    ((SaleChlnMst)bindingSource.Current).ChlDt = aTag[3].ToDateTime();
                    if (aTag[4].ToInt32() > 0) ((SaleChlnMst)bindingSource.Current).VehicleId = aTag[4].ToInt32();
                    txtChlDt.Focus();
                }
            }
        }
        /// <summary>
        /// F8 asks for confirmation, defaulting to No, and then builds a report that has one cell
        /// per column of the print table. Each cell holds the column name wrapped in # signs, with
        /// the index x rising from 1.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable TblPrint = GetPrintTable(0, 0, "");
                    ExcelReport Report = new ExcelReport(false, "", 1);

                    int nLastRow = TblPrint.Rows.Count;
                    int x = 1;
                    foreach (DataColumn item in TblPrint.Columns)
                    {
                        string FieldName = "#" + item.ColumnName + "#";
                        Report.addData(x, 1, FieldName, null, Liabrary.enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        x = x + 1;
                    }
                    Report.Open();
                }
            }
        }
        /// <summary>
        /// Sets ChlNo as the default navigation field and clears the account combo when no number
        /// is shown. It then reads the newest saved receipt to seed the pre-fill values.
        /// </summary>
        private void frmLrMst_Load(object sender, EventArgs e)
        {
            if (NavigationField.Tostring().Trim() == "") NavigationField = "ChlNo";
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = -1;
            }

            BaseClass.SetFormFromXML(this.Name, this);

            bindingNavigator.Focus();
            ((ToolStripButton)bindingNavigator.Items["btnAdd"]).Select();

            using (DataTable dt = new DataTable())
            {
                // The query has no Entry, Code or branch filter and orders by SaleChlnId
                // descending. It therefore returns the most recently inserted row of any kind, and
                // isnull turns missing values into 0 or an empty string.
                string Qry = "Select top 1 isnull(SaleChlnMst.ChlChr,'') ChlChr, isnull(SaleChlnMst.ItemId,0) ItemId,"
                    + "isnull(SaleChlnMst.UnitId,0) UnitId, isnull(SaleChlnMst.HasteId,0) HasteId,isnull(SaleChlnMst.InsCompId,0) InsCompId,"
                    + " isnull(SaleChlnMst.OHasteId,0) OHasteId,isnull(SaleChlnMst.DHasteId,0) DHasteId,"
                    + " isnull(SaleChlnMst.Mode,'') Mode,isnull(SaleChlnMst.PrefixId,0) PrefixId,"
                    + " isnull(SaleChlnMst.LocalOgs,'') LocalOgs,isnull(SalechlnMst.AccId,0) AccId from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst"
                    + " order by isnull(SaleChlnMst.SaleChlnId,0) Desc";

                BaseClass.FillTable(dt, Qry);
                if (dt.Rows.Count > 0)
                {
                    // Ids are taken only when above zero, so a zero in the newest row leaves the
                    // field at its earlier value, which starts at 0.
                    if (dt.Rows[0]["HasteId"].ToInt32() > 0) nLastHasteId = dt.Rows[0]["HasteId"].ToInt32();
                    if (dt.Rows[0]["AccId"].ToInt32() > 0) nLastAccId = dt.Rows[0]["AccId"].ToInt32();
                    LastLrChr = dt.Rows[0]["ChlChr"].Tostring().Trim();
                    LastMode = dt.Rows[0]["Mode"].Tostring().Trim();
                    LastLocalOgs = dt.Rows[0]["LocalOgs"].Tostring().Trim();

                    if (dt.Rows[0]["OHasteId"].ToInt32() > 0) nLastOHasteId = dt.Rows[0]["OHasteId"].ToInt32();
                    if (dt.Rows[0]["DHasteId"].ToInt32() > 0) nLastDHasteId = dt.Rows[0]["DHasteId"].ToInt32();
                    if (dt.Rows[0]["PrefixId"].ToInt32() > 0) nLastPrefixId = dt.Rows[0]["PrefixId"].ToInt32();
                    if (dt.Rows[0]["ItemId"].ToInt32() > 0) nLastItemId = dt.Rows[0]["ItemId"].ToInt32();
                    if (dt.Rows[0]["UnitId"].ToInt32() > 0) nLastUnitId = dt.Rows[0]["UnitId"].ToInt32();
                }
            }
            // Copies the Tag values into the current record again and then sets the Tag to null,
            // so the same values are not applied on a later pass.
            if (gridcombo != null)
            {
                List<string> aTag = (gridcombo as DataGridViewBand).Tag as List<string>;
                if (aTag.Count > 3)
                {
                    if (aTag[0].ToInt32() > 0) ((SaleChlnMst)bindingSource.Current).HasteId = aTag[0].ToInt32();
                    ((SaleChlnMst)bindingSource.Current).ChlNo = aTag[1].ToInt32();
                    ((SaleChlnMst)bindingSource.Current).ChlChr = aTag[2].Tostring().Trim();
                    ((SaleChlnMst)bindingSource.Current).ChlDt = aTag[3].ToDateTime();
                    if (aTag[4].ToInt32() > 0) ((SaleChlnMst)bindingSource.Current).VehicleId = aTag[4].ToInt32();
                }
                gridcombo.Tag = null;
                txtChlDt.Focus();
            }
        }
        /// <summary>
        /// Builds the list of receipts for the current Entry and Code, joined to account names and
        /// to three HasteMst names. Convert style 3 formats the date as dd/mm/yy.
        /// </summary>
        private void FillViewTable()
        {
            String branchWise = "";
            // A branch id above zero limits the list to that branch, while zero or less shows
            // every branch.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                branchWise = " And SaleChlnMst.BranchId = " + GlobalVars.gnBranchId;
            }

            string Qry = "Select isnull(SaleChlnMst.ChlNo,0) LRNo,isnull(SaleChlnMst.ChlChr,'') LRChr,convert(varchar(10),SaleChlnMst.ChlDt,3) LRDt,"
                + " isnull(HasteMst.HasteName,'') Branch,isnull(OHasteMst.HasteName,'') Origin,isnull(DHasteMst.HasteName,'') Destination,"
                + " isnull(SaleChlnMst.TaxType,'') TaxType, isnull(AccMst.AccName,'') Consinor,isnull(DAccMst.AccName,'') Consignee,"
                + " isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst "
                + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst on DAccMst.AccId = SaleChlnMst.DAccId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst OHasteMst on OHasteMst.HasteId = SaleChlnMst.OHasteId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleChlnMst.DHasteId"
                + " where isnull(SaleChlnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + branchWise + " Order By SaleChlnMst.ChlDt, isnull(SaleChlnMst.ChlNo,0) ";

            BaseClass.FillTable(TblSaleChlnMst, Qry);
            // Points nSearchId at the last row, which is the latest date and then the highest
            // number. An empty table leaves nSearchId unchanged.
            int nRow = TblSaleChlnMst.Rows.Count - 1;
            if (nRow > -1) nSearchId = TblSaleChlnMst.Rows[nRow]["SaleChlnId"].ToInt32();
        }
        /// <summary>
        /// Resolves nSearchId to an entity and binds it. For example, if nSearchId is -1, the row
        /// lookup and the Details call are both skipped, and the check for nSearchId below 1
        /// creates a new SaleChlnMst.
        /// </summary>
        protected async Task FilterSaleChlnMst()
        {
            if (nSearchId == 0)
            {
                int nRow = TblSaleChlnMst.Rows.Count - 1;
                if (nRow > -1) nSearchId = TblSaleChlnMst.Rows[nRow]["SaleChlnId"].ToInt32();
            }
            if (nSearchId > 0) SaleChlnmst = await SaleChlnmstService.Details(nSearchId);
            if (SaleChlnmst == null || nSearchId < 1) SaleChlnmst = new SaleChlnMst();

            // A record from another branch is rejected only when both the user's branch and the
            // record's branch are above zero. The method then returns before rebinding, so the
            // navigator keeps the entity it already had.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && SaleChlnmst != null && SaleChlnmst.BranchId.ToInt32() > 0 && SaleChlnmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                SaleChlnmst = bindingSource.DataSource as SaleChlnMst;
                return;
            }

            bindingSource.Position = -1;
            bindingSource.DataSource = SaleChlnmst;
            bindingNavigator.BindingSource = bindingSource;
        }
        /// <summary>
        /// Does nothing while Save or Cancel is checked. Otherwise it binds a blank record and
        /// fills it from the remembered values. Each value is written both to the control and to
        /// the entity, because the entity is what gets saved.
        /// </summary>
        private async void frmLrMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            // A negative id makes FilterSaleChlnMst bind a new blank entity instead of reloading
            // the latest one.
            nSearchId = -1;
            await FilterSaleChlnMst();

            // Load, unload and delivery dates and the receiver name are locked on a new record.
            // The gross and net amount boxes are disabled and also removed from the tab order.
            TextLoadDt.Enabled = TextUnLoadDt.Enabled = false;
            TextDeliveryDt.Enabled = this.TextRecName.Enabled = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = txtTGAmt.TabStop = txtNetAmt.TabStop = false;
            // Sets a default account from the first list entry. The remembered account below
            // replaces it when nLastAccId is above zero.
            if (cboAccId.Items.Count > 0)
            {
                cboAccId.SelectedIndex = 0;// we picking always first value  
                ((SaleChlnMst)bindingSource.Current).AccId = cboAccId.SelectedValue.ToInt32();
            }
            cboLocalOgs.SelectedIndex = 0;
            cboRdUrd.SelectedIndex = 0;
            cboOwnerRisk.SelectedIndex = 0;
            ((SaleChlnMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            ((SaleChlnMst)bindingSource.Current).RdUrd = cboRdUrd.Text.Trim();
            ((SaleChlnMst)bindingSource.Current).OwnerRisk = cboOwnerRisk.Text.Trim();

            ((SaleChlnMst)bindingSource.Current).ChlChr = LastLrChr.Tostring();

            // The entity field is set only if the combo still reports a selected value after the
            // assignment, so an id that the list does not contain is not copied. The same pattern
            // repeats for each remembered id.
            if (nLastHasteId > 0)
            {
                cboHasteId.SelectedValue = nLastHasteId;
                if (cboHasteId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).HasteId = nLastHasteId;
            }

            if (nLastAccId > 0)
            {
                cboAccId.SelectedValue = nLastAccId;
                if (cboAccId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).AccId = nLastAccId;
            }

            if (nLastItemId > 0)
            {
                cboItemId.SelectedValue = nLastItemId;
                if (cboItemId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).ItemId = nLastItemId;
            }

            if (nLastUnitId > 0)
            {
                cboUnitId.SelectedValue = nLastUnitId;
                if (cboUnitId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).UnitId = nLastUnitId;
            }

            if (LastLocalOgs.Tostring().Trim() == "")
            {
                LastLocalOgs = "TBB";
            }
            if (LastLocalOgs.Tostring().Trim() != "")
            {
                cboLocalOgs.Text = LastLocalOgs;
                ((SaleChlnMst)bindingSource.Current).LocalOgs = LastLocalOgs;
            }
            if (LastMode.Tostring().Trim() != "")
            {
                cboMode.Text = LastMode;
                ((SaleChlnMst)bindingSource.Current).Mode = LastMode;
            }
            if (nLastOHasteId > 0)
            {
                cboOHasteId.SelectedValue = nLastOHasteId;
                if (cboOHasteId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).OHasteId = nLastOHasteId;
            }
            if (nLastDHasteId > 0)
            {
                cboDHasteId.SelectedValue = nLastDHasteId;
                if (cboDHasteId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).DHasteId = nLastDHasteId;
            }
            if (nLastPrefixId > 0)
            {
                cboPrefixId.SelectedValue = nLastPrefixId;
                if (cboPrefixId.SelectedValue != null) ((SaleChlnMst)bindingSource.Current).PrefixId = nLastPrefixId;
            }
            // Focus goes to the date box when the record came from a grid column, because the
            // number and type were supplied there. Otherwise it goes to the first combo.
            if (gridcombo != null)
            {
                txtChlDt.Focus();
            }
            else
            {
                cboHasteId.Focus();
            }
        }

        /// <summary>
        /// Does nothing while Save or Cancel is checked. Otherwise it locks the same fields as the
        /// insert handler and puts focus on the date box.
        /// </summary>
        private void frmLrMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            TextLoadDt.Enabled = TextUnLoadDt.Enabled = false;
            TextDeliveryDt.Enabled = this.TextRecName.Enabled = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = txtTGAmt.TabStop = txtNetAmt.TabStop = false;

            txtChlDt.Focus();
        }

        /// <summary>
        /// Runs before the save. A number is assigned only when nAddEditMode is 1 and the number
        /// box reads as zero, so a number entered by hand or passed in the grid Tag is kept.
        /// </summary>
        private void frmLrMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                // The numbering filter uses Entry, Code and the typed ChlChr. When BookWise_InvNo
                // is Y, it also uses the selected HasteId. The result of GetMaxNumber for this
                // filter becomes ChlNo.
                string whr = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C")
                     + " And isnull(ChlChr,'') = " + BaseClass.v2c(txtChlChr.Text.Trim(), "C");
                if (BookWise_InvNo == "Y")
                {
                    whr = whr + " And isnull(HasteId,0) = " + cboHasteId.SelectedValue.ToInt32();
                }

                int nNo = BaseClass.GetMaxNumber("SaleChlnMst", "ChlNo", whr);
                ((SaleChlnMst)bindingSource.Current).ChlNo = nNo;
            }

            ((SaleChlnMst)bindingSource.Current).Entry = Entry;
            ((SaleChlnMst)bindingSource.Current).Code = Code;

            // Refreshes the pre-fill values from the record being saved, so the next insert copies
            // this record. These fields are assigned even when zero or empty, and the insert
            // handler then skips any zero id or empty text.
            nLastHasteId = ((SaleChlnMst)bindingSource.Current).HasteId.ToInt32();
            nLastAccId = ((SaleChlnMst)bindingSource.Current).AccId.ToInt32();

            LastLrChr = ((SaleChlnMst)bindingSource.Current).ChlChr.Tostring().Trim();
            LastLocalOgs = ((SaleChlnMst)bindingSource.Current).LocalOgs.Tostring().Trim();
            LastMode = ((SaleChlnMst)bindingSource.Current).Mode.Tostring().Trim();

            nLastOHasteId = ((SaleChlnMst)bindingSource.Current).OHasteId.ToInt32();
            nLastDHasteId = ((SaleChlnMst)bindingSource.Current).DHasteId.ToInt32();
            nLastPrefixId = ((SaleChlnMst)bindingSource.Current).PrefixId.ToInt32();
            nLastItemId = ((SaleChlnMst)bindingSource.Current).ItemId.ToInt32();
            nLastUnitId = ((SaleChlnMst)bindingSource.Current).UnitId.ToInt32();
        }
    }
}

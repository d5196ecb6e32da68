/*
 * Drives a master–detail order entry form built around one PurcInqMst header and its PurcInqDet
 * lines. The navigation load clears detail rows that have no item, fixes Entry and Code, and gives
 * both item columns a stock-balance lookup query. It then binds the header and detail list to the
 * navigator and grid, and lists earlier orders for that Entry, Code and branch. FilterPurcInqMst
 * loads one order by nSearchId through the service and rebinds, and the insert and edit handlers
 * build on it. Before save the header is checked for mixed tax, numbered when new, and stamped
 * with a reference, line serials, currency, branch, Entry and Code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using System.Data.SqlClient;
using System.Resources;
using Transaction.Models.PurcInqMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmPurcInquiryMst : frmNavigation 
    {
        private IContainer components;
        private AarkLabel aarkLabel1;
        private AarkLabel aarkLabel2;
        private AarkMultiCombo cboAccId;
        private AarkTextBox txtRemarks;
        private AarkLabel aarkLabel3;
        private AarkDataGridView grdPurc;
        private AarkMultiCombo cboAgentId;
        private AarkLabel aarkLabel4;
        private AarkLabel aarkLabel7;
        private AarkMaskTextBox txtOrdDt;
        private AarkTextBox txtOrdNo;
        private AarkLabel aarkLabel8;
        private AarkMultiCombo cboBookId;
        private AarkLabel aarkLabel11;
        private AarkLabel aarkLabel17;
        private AarkTextBox TextAddress;
        private AarkLabel aarkLabel12;
        private AarkLabel aarkLabel18;
        private AarkMultiCombo cboAreaId;
        private AarkLabel aarkLabel5;
        private AarkMultiCombo cboRdUrd;
        private AarkMultiCombo cboLocalOgs;
        private AarkMultiCombo cboTransportId;
        private AarkLabel aarkLabel35;
        private AarkMaskTextBox txtLrDt;
        private AarkTextBox txtLrNo;
        private AarkLabel aarkLabel25;
        private AarkTextBox txtOrdChr;
        private AarkTextBox txtPtyRefNo;
        private AarkLabel aarkLabel6;
        private AarkLabel aarkLabel9;
        private AarkMultiCombo cboStationId;
        private AarkMultiCombo cboHasteId;
        private AarkLabel aarkLabel10;
        private AarkTextBox txtCurrencyRate;
        private AarkLabel lblCurrencyRate;
        private AarkMultiCombo cboCurrencyId;
        private AarkLabel lblCurrency;
        private AarkTextBox txtCurrencyAmt;
        private AarkLabel lblCurrencyAmt;
        private AarkLabel aarkLabel14;
        private AarkTextBox txtNetAmt;
        private AarkLabel aarkLabel16;
        private AarkTextBox txtTGAmt;
        private AarkTextBoxColumn ColSrNo;
        private AarkComboColumn ColItemCode;
        private AarkComboColumn ColItemId;
        private AarkComboColumn ColItemSubGrpId;
        private AarkComboColumn ColLotId;
        private AarkTextBoxColumn ColExpDt;
        private AarkTextBoxColumn colPCase;
        private AarkTextBoxColumn ColBox;
        private AarkTextBoxColumn ColPcs;
        private AarkTextBoxColumn ColNetPcs;
        private AarkTextBoxColumn ColFCase;
        private AarkTextBoxColumn ColFBox;
        private AarkTextBoxColumn ColFPcs;
        private AarkTextBoxColumn ColFNetPcs;
        private AarkTextBoxColumn ColMstRate;
        private AarkTextBoxColumn ColPackPer;
        private AarkTextBoxColumn ColRate;
        private AarkTextBoxColumn ColMrp;
        private AarkComboColumn ColRateApp;
        private AarkTextBoxColumn colAmount;
        private AarkTextBoxColumn ColSGstPer;
        private AarkTextBoxColumn ColSGstAmt;
        private AarkTextBoxColumn ColCGstPer;
        private AarkTextBoxColumn ColCGstAmt;
        private AarkTextBoxColumn ColIGstPer;
        private AarkTextBoxColumn ColIGstAmt;
        private AarkTextBoxColumn ColGstGAmt;
        private AarkTextBoxColumn ColGAmt;
        private AarkTextBoxColumn ColRatePerUnit;
        private AarkMaskTextBoxColumn ColDispDate;
        private AarkTextBoxColumn ColRemarks;

        /// <summary>
        /// Only FilterPurcInqMst uses this service, to fetch a full order by its PurcInqId.
        /// </summary>
        protected Transaction.Models.Services.PurcInqMstService PurcInqmstService = new Transaction.Models.Services.PurcInqMstService();
        /// <summary>
        /// FillViewTable fills this with one row per order, sorted by date and then number. Its
        /// last row supplies the default nSearchId.
        /// </summary>
        protected DataTable TblPurcInqMst = new DataTable();
        /// <summary>
        /// Holds the id of the order to load. A value of 0 means the last listed order, a positive
        /// value is fetched, and -1 forces a blank order, as the insert handler does.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Each load or insert replaces this header object, and the form then rebinds bindingSource
        /// to the new instance.
        /// </summary>
        protected Transaction.Models.PurcInqMst.PurcInqMst PurcInqmst = new Transaction.Models.PurcInqMst.PurcInqMst();
        /// <summary>
        /// This is a single blank line item added to a brand-new header, so the grid has a row to
        /// start typing in.
        /// </summary>
        protected Transaction.Models.PurcInqMst.PurcInqDet PurcInqdet = new Transaction.Models.PurcInqMst.PurcInqDet();
        /// <summary>
        /// It is chained to bindingSource through the PurcInqDet member, so the grid always shows
        /// the lines of the current header.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Entry is set once at load. Code comes from Param_NewInstance. Both filter the order
        /// list, scope the next order number and are written onto the header at save.
        /// </summary>
        string Entry = ""; string Code = "";
        /// <summary>
        /// Load fills this with one tuple per grid column that has a non-blank Tag: column name,
        /// data property and Tag text.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        public frmPurcInquiryMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when navigation loads. Later handlers rely on the bindings, Entry, Code and
        /// nSearchId it sets up here.
        /// </summary>
        private void frmPurcInquiryMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();

            // The grid stays locked until the insert or edit handler enables it.
            grdPurc.Enabled = false;


            // Deletes every detail row in the table whose ItemId is null or 0, across all orders
            // and not only this form's, each time the form loads.
            var sDelete = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcInqDet" +
                " where isnull(ItemId,0) = 0";

            BaseClass.ExecuteSQL(sDelete);
            Entry = "PORD";
            // Code takes the instance parameter as text. The value "OPEN" only changes the title
            // here, but it also separates these orders from others in listing and numbering.
            Code = Extension.Tostring(Param_NewInstance);
            if (Code == "OPEN")
            {
                this.Text = "Purchase Order Opening";
            }
            grdPurc.AutoGenerateColumns = false;
            // Builds one row per item with a balance of opening stock plus purchases, free
            // purchases, sales returns and free sales returns, minus sales, free sales, purchase
            // returns and free purchase returns. This is done separately for pieces, boxes, cases
            // and net pieces. For example, OpPcs 10, PPcs 5 and SPcs 3 give BalPcs 12. Stock rows
            // whose BookName contains REJECTION are left out, and NetBalFPcs is always 0.00.
            var ssql = "" +
                "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs," +
                "A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId " +

                "from (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                "(isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                "(isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, " +
                "(isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, " +
                "(isnull(ItemMst.OpNetPcs, 0) " +
                "+ isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, " +
                "0.00 NetBalFPcs," +
                "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, " +
                "isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, " +
                "isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, " +
                "isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, " +
                "isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " +

                "From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId " +
                "left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId  " +
                "left join " +
                "( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs,  " +
                "isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs, " +
                "isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox, " +
                "isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, " +
                "isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, " +
                "isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,  " +
                "isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, isnull(sum(PrtnNetPcs),0) PrtnNetPcs," +
                "isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs" +
                "            From CurrDb.View_ItemStockSumm " +
                "Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId  " +
                ") as A order by isnull(A.ItemName,'')";

            // One query list is shared by the name and code columns, so picking an item by either
            // one offers the same rows.
            List<string> SQLServerQuery = new List<string>();
            SQLServerQuery.Add(ssql);
            ColItemId.SQLQuery = SQLServerQuery;
            ColItemCode.SQLQuery = SQLServerQuery;

            this.bindingNavigator.KeyDown += new KeyEventHandler(this.bindingNavigator_KeyDown);

            // Both positions are reset before the sources are reassigned. FilterPurcInqMst repeats
            // the same rebinding steps.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = PurcInqmst;
            bindingNavigator.BindingSource = bindingSource;
           
            // Binding the detail source to the master source rather than to the object makes the
            // grid follow the header the navigator is on.
            bindingSourceDet.DataSource = this.bindingSource;
            bindingSourceDet.DataMember = "PurcInqDet";
            grdPurc.DataSource = bindingSourceDet;
           
                // This sets nSearchId to the last listed order, if there is one, before any record
                // is shown.
                FillViewTable();
           
        }
        /// <summary>
        /// Runs on form Load after the navigation load. It sets defaults, lays out the grid and
        /// limits the book list to the current branch.
        /// </summary>
        private void frmPurcInquiryMst_Load(object sender, EventArgs e)
        {
            // When the navigator has no key field set, it falls back to OrdNo.
            if (Extension.Tostring(this.NavigationField).Trim() == "")
            {
                this.NavigationField = "OrdNo";
            }
            // This restores a blank instance parameter from Code, so a reopened form keeps the
            // same order series.
            if (Extension.Tostring(Param_NewInstance).Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }

            // These columns and the currency controls are hidden whatever the saved layout says,
            // because this runs before the XML layout is applied.
            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = false;
            lblCurrency.Visible = lblCurrencyAmt.Visible = lblCurrencyRate.Visible = false;
            txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = false;

            // With no order number shown, the party, agent, transport and book selections start
            // empty.
            if (Extension.ToInt32(txtOrdNo.Text) == 0)
            {
                cboAccId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = cboBookId.SelectedIndex = -1;
            }
            
            // The saved column layout is applied first, and then the footer is created over those
            // columns.
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            // Columns are scanned after the XML layout, so Tags set by the layout are captured as
            // well.
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string v = Extension.Tostring(col.Tag).Trim();
                if (v != "")
                { aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, v)); }
            }
            BaseClass.SetFormFromXML(this.Name, this);
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // Only when a branch is active is the book combo reloaded with purchase books of that
            // branch. Otherwise it keeps its designer or XML source.
            if (Extension.ToInt32(GlobalVars.gnBranchId)>0)
            {
                string sWhBranch = "";
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                { sWhBranch = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString(); }
                DataTable aTable = new DataTable();
                // Loads purchase-book accounts with balance, limits and tax type, and passes the
                // same query to the combo as its SQLQuery.
                string ssql = " Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr," +
                    "isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType " +
                    "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'PURCHASE BOOK'" + sWhBranch + " order by AM.AccName";
                BaseClass.FillTable(aTable, ssql);
                cboBookId.DataSource = aTable;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> SQLServerQuery = new List<string>();
                SQLServerQuery.Add(ssql);
                this.cboBookId.SQLQuery = SQLServerQuery;
            }
        }
        /// <summary>
        /// Fills TblPurcInqMst with the orders of the current Entry and Code, limited to the active
        /// branch when one is set. OrdDt is formatted with SQL Server style 3, which is dd/mm/yy.
        /// </summary>
        void FillViewTable()
        {
            var sWh = ""; var sSql = "";
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            { sWh = " And PurcInqMst.BranchId = " + GlobalVars.gnBranchId.ToString();}
            sSql = "Select isnull(PurcInqMst.OrdNo,0) OrdNo,isnull(PurcInqMst.OrdChr,'') OrdChr,convert(varchar(10),PurcInqMst.OrdDt,3) OrdDt, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(PurcInqMst.LrNo,'') LrNo, isnull(PurcInqMst.Remarks,'') Remarks, isnull(PurcInqMst.PurcInqId,0) PurcInqId " +
            "From " + GlobalVars.gCurDatabase + ".dbo.PurcInqMst  left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcInqMst.AccId " +
            "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcInqMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId " +
            "where isnull(PurcInqMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + sWh + 
            " Order By PurcInqMst.OrdDt, isnull(PurcInqMst.OrdNo,0) ";
            BaseClass.FillTable(TblPurcInqMst, sSql);

            // The last row is the latest order by date and then number. An empty list leaves
            // nSearchId unchanged.
            int n = TblPurcInqMst.Rows.Count - 1;
            if (n > -1) { nSearchId = Extension.ToInt32(TblPurcInqMst.Rows[n]["PurcInqId"]); }
        }
        /// <summary>
        /// Loads the order named by nSearchId, or a blank one, and rebinds the form to it.
        /// </summary>
        protected async Task FilterPurcInqMst()
        {
            // A value of 0 falls back to the last listed order. A value of -1 skips this and the
            // fetch, and leads to a blank order.
            if (nSearchId == 0)
            { int n = TblPurcInqMst.Rows.Count - 1; if (n > -1) { nSearchId = Extension.ToInt32(TblPurcInqMst.Rows[n]["PurcInqId"]); } }

            var oPrevPurcInqmst = PurcInqmst;
            if (nSearchId > 0)
            { PurcInqmst = await PurcInqmstService.Details(Extension.ToInt32(nSearchId)); }
            // A failed fetch or a non-positive id both give a fresh header with one empty line.
            if (PurcInqmst == null || nSearchId < 1)
            { PurcInqmst = new Transaction.Models.PurcInqMst.PurcInqMst(); PurcInqdet = new Transaction.Models.PurcInqMst.PurcInqDet(); PurcInqmst.PurcInqDet.Add(PurcInqdet); }
            // An order from another branch is refused before rebinding. The PurcInqmst field then
            // already holds that order, while the bindings still show the previous one.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0 && PurcInqmst!=null && Extension.ToInt32(PurcInqmst.BranchId) > 0 && Extension.ToInt32(PurcInqmst.BranchId) != Extension.ToInt32(GlobalVars.gnBranchId))
            {
                MessageBox.Show("Branch differ", "Alert Message!"); PurcInqmst = oPrevPurcInqmst; return;
            }

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = PurcInqmst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcInqDet";
            grdPurc.DataSource = bindingSourceDet;
        }
        /// <summary>
        /// While the grid has focus, this drops the last detail item before a new one is added, if
        /// the grid's row count equals the detail count and the count is above zero.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused == true && grdPurc.Rows.Count == this.bindingSourceDet.Count && this.bindingSourceDet.Count > 0)
            {
                this.bindingSourceDet.RemoveAt(this.bindingSourceDet.Count - 1);
            }
        }
        /// <summary>
        /// Only F8 is handled. Every other key passes through untouched.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // Declining the prompt does nothing. Accepting it builds a sheet with no data
                // rows.
                if (MessageBox.Show(this, "Generate new excel file ?", "Demo Company", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // GetPrintTable is called only for its columns. For each column, the name
                    // wrapped in # is written in column 1, one row per column, starting at row 1.
                    // For example, columns OrdNo and AccName give "#OrdNo#" in row 1 and
                    // "#AccName#" in row 2.
                    DataTable aTable = GetPrintTable(0, 0, "");
                    ExcelReport aReport = new ExcelReport(false, "", 1);

                    int n = aTable.Rows.Count; int nRow = 1;

                    foreach (DataColumn orow in aTable.Columns)
                    {
                        string sData = "#" + orow.ColumnName + "#";
                        aReport.addData(nRow, 1, sData, null, enumAlign.LEFT, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        nRow++;
                    }
                    aReport.Open();
                }
                return;
            }
        }

        /// <summary>
        /// Runs after Add. It loads a blank order and then applies defaults for book, tax scope and
        /// registration.
        /// </summary>
        private async void frmPurcInquiryMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Does nothing while a save or cancel is in progress, so defaults are not applied
            // again then.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            { return; }
            // A value of -1 makes FilterPurcInqMst skip both the fallback to the last order and
            // the fetch, which yields a new empty order.
            nSearchId = -1;
            await FilterPurcInqMst();

            // Totals and currency amount are not typed directly; their inputs are disabled.
            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;

            grdPurc.Enabled = true;
            colAmount.ReadOnly = true;

            // When books exist, the first one is chosen, and its id is also written straight into
            // the bound header.
            if (cboBookId.Items.Count > 0)
            {
                this.cboBookId.SelectedIndex = 0;
                ((PurcInqMst)bindingSource.Current).BookId = Extension.ToInt32(cboBookId.SelectedValue);
            }
            // Index 0 is chosen for both combos, and the tax-scope text is copied into the header
            // as LocalOgs.
            this.cboLocalOgs.SelectedIndex = 0;
            this.cboRdUrd.SelectedIndex = 0;
            ((PurcInqMst)bindingSource.Current).LocalOgs = this.cboLocalOgs.Text.Trim();

            cboBookId.Focus();
            // This recomputes the footer for the new blank order.
            CallFooterTotal();
            
        }

        /// <summary>
        /// Runs after Edit. It unlocks the grid for the loaded order but keeps totals, currency
        /// amount and address read-only.
        /// </summary>
        private void frmPurcInquiryMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            { return; }
            
            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false;
            colAmount.ReadOnly = true;
            cboBookId.Focus();
            
        }
        /// <summary>
        /// Runs before save and can cancel it. It also completes the header's number, reference,
        /// line serials and stamps.
        /// </summary>
        private void frmPurcInquiryMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // If SGst or CGst is above 0, an IGst above 0 cancels the save. For example, SGst
                // 9 with IGst 18 is refused, while SGst 9 with CGst 9 passes.
                if (Extension.ToDouble(((PurcInqMst)bindingSource.Current).TSGstAmt) > 0 || Extension.ToDouble(((PurcInqMst)bindingSource.Current).TCGstAmt) > 0)
                {
                    if (Extension.ToDouble(((PurcInqMst)bindingSource.Current).TIGstAmt) > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not" +
                            " possible in same invoice", "Alert Message!");
                        e.Cancel = true; return;
                    }
                }
            }

            var sWh = ""; var ssql = "";
            // Only an order with no number gets one. The number comes from GetMaxNumber over
            // orders of the same Entry and Code, with no branch filter.
            if (Extension.ToInt32(txtOrdNo.Text) == 0)
            {
                sWh = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int n = BaseClass.GetMaxNumber("PurcInqMst", "OrdNo", sWh);
                ((PurcInqMst)bindingSource.Current).OrdNo = n;
            }

            var sCompSym = ""; var sMonth = "";var sItemNo = "";var sItemPad = "";var sFinYr = "";

            using (DataTable aTable = new DataTable())
            {
                // Reads the symbol of the current company. If no row is found the symbol stays
                // empty and the reference has no prefix.
                ssql = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
                BaseClass.FillTable(aTable, ssql);
                if (aTable.Rows.Count > 0)
                {
                    sCompSym = Extension.Tostring(aTable.Rows[0]["CompSymbol"]).Trim();
                }
            }
            {
                // The month abbreviation follows the current culture. The year range is the
                // April-to-March financial year that holds the order date.
                sMonth = Extension.ToDateTime(txtOrdDt.Text).ToString("MMM");
                sFinYr = Extension.Tostring(Extension.ToDateTime(txtOrdDt.Text).AddMonths(-3).Year).Trim() + "-" + Extension.Tostring(Extension.ToDateTime(txtOrdDt.Text).AddMonths(-3).AddYears(1).Year).Trim();
                sItemNo = "";
                // Numbers shorter than five characters are zero-padded to five, and longer ones
                // are used as they are. For example, 42 becomes 00042 and 123456 stays 123456.
                if (Extension.Tostring(((PurcInqMst)bindingSource.Current).OrdNo).Trim().Length < 5)
                { sItemNo = Extension.Tostring(Extension.ToInt32(((PurcInqMst)bindingSource.Current).OrdNo)).PadLeft(5, '0'); }
                else { sItemNo = Extension.Tostring(Extension.ToInt32(((PurcInqMst)bindingSource.Current).OrdNo)).Trim(); }
                sItemPad = sCompSym;

                // The slash is added only after a non-empty symbol. Symbol ABC, month May, OrdNo
                // 42 and order year N give ABC/May/00042/N-(N+1). An empty symbol gives
                // May/00042/N-(N+1).
                if (sItemPad != "") { sItemPad += "/"; }
                // The built reference overwrites PtyRefNo on every save, including edits.
                sItemPad += sMonth + "/" + sItemNo + "/" + sFinYr;

                ((PurcInqMst)bindingSource.Current).PtyRefNo = sItemPad;
                // Renumbers the lines in grid order. Moving CurrentCell makes
                // bindingSourceDet.Current follow the row, so its SrNo becomes the row index plus
                // 1. Rows whose SrNo is 0 or blank are skipped and keep their value.
                foreach (DataGridViewRow orow in grdPurc.Rows)
                {
                    if(!orow.IsNewRow && Extension.ToInt32(orow.Cells[ColSrNo.Name].Value) > 0 )
                    {
                        grdPurc.CurrentCell = grdPurc[ColSrNo.Name, orow.Index];
                        ((PurcInqDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;

                    }
                }
                // Currency and branch are overwritten only when the matching global value is
                // positive. Otherwise the header keeps its own value.
                if (Extension.ToInt32(GlobalVars.gCurrRateCurrencyId) > 0)
                { ((PurcInqMst)bindingSource.Current).CurrencyId = Extension.ToInt32(GlobalVars.gCurrRateCurrencyId); }
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                { ((PurcInqMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId; }
                ((PurcInqMst)bindingSource.Current).Entry = Entry;
                ((PurcInqMst)bindingSource.Current).Code = Code;
            }
        }
    }
}

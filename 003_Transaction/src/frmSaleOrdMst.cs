/*
 * Runs the sale order entry screen: it loads a master order and binds its detail lines to the item
 * grid, fills the list of orders to browse, and builds a spreadsheet of print field names on F8.
 * On navigation load, Entry and Code are fixed, the item lookups get their stock query, the
 * bindings are chained, and FillViewTable picks the newest order's id. FilterSaleOrdMst then turns
 * nSearchId into the order shown: it loads an existing order or makes a blank one. The insert and
 * edit handlers unlock the grid and set defaults. The master binding and the detail binding must
 * stay chained in that order.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Transaction.Models.SaleOrdMst;
using Transaction.Models.Services;
using Keys = System.Windows.Forms.Keys;

namespace Transaction
{
    public partial class frmSaleOrdMst : frmNavigation
    {
        #region Controls
        private IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        /// <summary>
        /// Item line grid, bound to bindingSourceDet so its rows are the SaleOrdDet lines of the
        /// current master order.
        /// </summary>
        private ZalverioDataGridView grdPurc;
        private ZalverioMultiCombo cboAgentId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtOrdDt;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioMultiCombo cboBookId;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox TextAddress;
        private ZalverioLabel zalverioLabel12;
        private ZalverioMultiCombo cboAreaId;
        private ZalverioLabel zalverioLabel5;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioLabel zalverioLabel35;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel zalverioLabel25;
        private ZalverioTextBox txtOrdChr;
        private ZalverioTextBox txtPtyRefNo;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioLabel zalverioLabel10;
        private ZalverioMultiCombo cboStationId;
        private ZalverioLabel zalverioLabel9;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioMultiCombo cboCurrencyId;
        private ZalverioLabel lblCurrency;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioComboColumn ColItemCode;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColItemSubGrpId;
        private ZalverioComboColumn ColLotId;
        private ZalverioTextBoxColumn ColExpDt;
        private ZalverioTextBoxColumn ColPkgDt;
        private ZalverioTextBoxColumn colPCase;
        private ZalverioTextBoxColumn ColBox;
        private ZalverioTextBoxColumn ColPcs;
        private ZalverioTextBoxColumn ColNetPcs;
        private ZalverioTextBoxColumn ColFCase;
        private ZalverioTextBoxColumn ColFBox;
        private ZalverioTextBoxColumn ColFPcs;
        private ZalverioTextBoxColumn ColFNetPcs;
        private ZalverioTextBoxColumn ColMstRate;
        private ZalverioTextBoxColumn ColPackPer;
        private ZalverioTextBoxColumn ColRate;
        private ZalverioTextBoxColumn ColMrp;
        private ZalverioComboColumn ColRateApp;
        private ZalverioTextBoxColumn colAmount;
        private ZalverioTextBoxColumn ColDiscPer;
        private ZalverioTextBoxColumn ColDiscAmt;
        private ZalverioTextBoxColumn ColDisc1Per;
        private ZalverioTextBoxColumn ColDisc1Amt;
        private ZalverioTextBoxColumn ColSGstPer;
        private ZalverioTextBoxColumn ColSGstAmt;
        private ZalverioTextBoxColumn ColCGstPer;
        private ZalverioTextBoxColumn ColCGstAmt;
        private ZalverioTextBoxColumn ColIGstPer;
        private ZalverioTextBoxColumn ColIGstAmt;
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColRatePerUnit;
        private ZalverioMaskTextBoxColumn ColDispDate;
        private ZalverioComboColumn ColStatus;
        private ZalverioTextBoxColumn ColRemarks;
        #endregion

        #region Declaration
        /// <summary>
        /// Id of the order FilterSaleOrdMst should show. Zero means the last row of TblSaleOrdMst,
        /// a positive value is loaded through the service, and a negative value (used by insert)
        /// gives a blank order.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Detail binding chained to bindingSource through the SaleOrdDet member, so it follows
        /// whichever master object is current.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        protected SaleOrdMstService SaleOrdmstService = new SaleOrdMstService();
        /// <summary>
        /// Browse list filled by FillViewTable, sorted by order date and then number, so its last
        /// row is the latest order.
        /// </summary>
        protected DataTable TblSaleOrdMst = new DataTable();
        /// <summary>
        /// Entry and Code are the filter values that FillViewTable matches against SaleOrdMst.Entry
        /// and SaleOrdMst.Code.
        /// </summary>
        string Entry = "";
        string Code = "";

        /// <summary>
        /// Current master order, replaced each time FilterSaleOrdMst runs. A new order starts with
        /// one empty detail line.
        /// </summary>
        protected SaleOrdMst SaleOrdmst = new SaleOrdMst();
        protected SaleOrdDet SaleOrddet = new SaleOrdDet();
        /// <summary>
        /// Triples of column name, data property name and the column's Tag text, collected on load
        /// from grid columns whose Tag is not blank.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        #endregion

        #region Constructor
        public frmSaleOrdMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        #endregion

        #region Events
        private void frmSaleOrdMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();

            // Removes detail rows whose ItemId is null or zero from the current database's
            // SaleOrdDet table, for every order and not just this form's, before any data is
            // shown.
            string sqry = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet where isnull(ItemId,0) = 0";
            BaseClass.ExecuteSQL(sqry);

            Entry = "SORD";
            // The launch parameter picks the order kind. For example, "OPEN" retitles the form,
            // and FillViewTable then lists only orders whose Code is "OPEN", so opening orders
            // never mix with regular ones.
            Code = Param_NewInstance.Tostring();
            if (Code == "OPEN")
            {
                this.Text = "Sale Order Opening";
            }

            grdPurc.AutoGenerateColumns = false;

            // Item lookup rows with stock balances, computed as opening quantity plus inward
            // movements minus outward movements, per unit level. For example, OpPcs 10, PPcs 5 and
            // SPcs 3 give BalPcs 12. Movements from books whose name contains REJECTION are left
            // out, and NetBalFPcs is always 0.00.
            var Qry = "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId from (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.ProdPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.ProdConsPcs, 0) + isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId left join ( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(ProdPcs),0) ProdPcs, isnull(sum(ProdConsPcs),0) ProdConsPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs             From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId ) as A order by isnull(A.ItemName,'')";


            // The same list instance is given to both the item name column and the item code
            // column, so both lookups run one query.
            var list = new List<String>();
            list.Add(Qry);

            ColItemId.SQLQuery = list;
            ColItemCode.SQLQuery = list;

            bindingNavigator.KeyDown += bindingNavigator_KeyDown;

            // Positions are reset before the data sources change. Detail DataSource is set to the
            // master binding before DataMember, because the member is resolved against that
            // source.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = SaleOrdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleOrdDet";

            grdPurc.DataSource = bindingSourceDet;

            // Also sets nSearchId to the newest listed order, so the first FilterSaleOrdMst call
            // shows it.
            FillViewTable();
        }
        /// <summary>
        /// When the grid has focus and it shows exactly as many rows as there are detail items (at
        /// least one), the last detail item is removed before the new one is added. For example, 3
        /// items shown in 3 rows leaves 2 items plus the new one.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused & (grdPurc.Rows.Count == bindingSourceDet.Count & bindingSourceDet.Count > 0))
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        /// <summary>
        /// On F8, after a Yes (the default button is No), the form writes each print table column
        /// name wrapped in # into column 1, one per row from row 1. For example, columns OrdNo and
        /// AccName give "#OrdNo#" in row 1 and "#AccName#" in row 2.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Demo Softworks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable aTable = GetPrintTable(0, 0, "");
                    ExcelReport aExcelReport = new ExcelReport(false, "", 1);
                    int aMaxRow = aTable.Rows.Count;
                    int aRow = 1;
                    foreach (DataColumn aColumn in aTable.Columns)
                    {
                        var bColumn = "#" + aColumn.ColumnName + "#";
                        aExcelReport.addData(aRow, 1, bColumn, null, enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        aRow += 1;
                    }
                    aExcelReport.Open();
                }
            }
        }
        /// <summary>
        /// Finishes setup after the navigation load. Param_NewInstance is restored from Code when
        /// blank, so the opening-order mode set earlier is kept.
        /// </summary>
        private void frmSaleOrdMst_Load(object sender, EventArgs e)
        {
            if (NavigationField.Tostring().Trim() == "")
            {
                NavigationField = "OrdNo";
            }
            if (Param_NewInstance.Tostring().Trim() == "" & Code != "")
            {
                Param_NewInstance = Code;
            }
            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            ColDiscPer.Visible = ColDiscAmt.Visible = ColDisc1Per.Visible = ColDisc1Amt.Visible = ColStatus.Visible = false;
            lblCurrencyRate.Visible = lblCurrency.Visible = lblCurrencyAmt.Visible = txtCurrencyRate.Visible = cboCurrencyId.Visible = txtCurrencyAmt.Visible = false;

            // A zero order number means no order is loaded yet, so the main combos are cleared
            // rather than left on their first entry.
            if ((txtOrdNo.Text.ToInt32() == 0))
            {
                cboAccId.SelectedIndex = cboAgentId.SelectedIndex = cboBookId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }

            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            // Runs after SetGridFromXML, so the Tags collected are those on the columns once the
            // saved layout has been applied.
            foreach (DataGridViewColumn aCol in grdPurc.Columns)
            {
                string aTag = aCol.Tag.Tostring().Trim();
                if ((aTag != ""))
                {
                    aFormulas.Add(new Tuple<string, string, string>(aCol.Name, aCol.DataPropertyName, aTag));
                }
            }
            BaseClass.SetFormFromXML(this.Name, this);
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);

            bindingNavigator.Focus(); bindingNavigator.Items["btnAdd"].Select();

            // With a branch set, the book combo is refilled with only that branch's sales book
            // accounts, and the same query is kept as its SQLQuery. With no branch, the combo
            // keeps its existing source.
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                var sBranch = "";
                if (GlobalVars.gnBranchId.ToInt32() > 0)
                {
                    sBranch = " And AM.BranchId = " + GlobalVars.gnBranchId;
                }

                var Table = new DataTable();
                var SQry = " Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'SALES BOOK'" + sBranch + " order by AM.AccName";
                BaseClass.FillTable(Table, SQry);
                cboBookId.DataSource = Table;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";

                var Qry = new List<String>();
                Qry.Add(SQry);
                cboBookId.SQLQuery = Qry;
            }
        }
        /// <summary>
        /// Fills the browse list with orders matching Entry and Code, limited to the current branch
        /// when one is set. Dates are shown in SQL Server style 3 (dd/mm/yy). nSearchId is set to
        /// the last row's SaleOrdId. An empty result leaves nSearchId unchanged.
        /// </summary>
        private void FillViewTable()
        {
            var sBranch = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                sBranch = " And SaleOrdMst.BranchId = " + GlobalVars.gnBranchId;
            }
            var sqry = "Select isnull(SaleOrdMst.OrdNo,0) OrdNo,isnull(SaleOrdMst.OrdChr,'') OrdChr,convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDt, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleOrdMst.LrNo,'') LrNo, isnull(SaleOrdMst.SaleOrdId,0) SaleOrdId From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst  left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleOrdMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleOrdMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId where isnull(SaleOrdMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleOrdMst.Code,'') = " + BaseClass.v2c(Code, "C") + sBranch + " Order By SaleOrdMst.OrdDt, isnull(SaleOrdMst.OrdNo,0) ";
            BaseClass.FillTable(TblSaleOrdMst, sqry);

            int Pos = TblSaleOrdMst.Rows.Count - 1;
            if (Pos > -1)
            {
                nSearchId = TblSaleOrdMst.Rows[Pos]["SaleOrdId"].ToInt32();
            }
        }
        /// <summary>
        /// Turns nSearchId into the bound order. 0 is replaced by the last browse row's id, a
        /// positive id is loaded through the service, and a negative id, a zero id that stays zero,
        /// or a null load each give a new order with one blank detail line.
        /// </summary>
        protected async Task FilterSaleOrdMst()
        {
            if (nSearchId == 0)
            {
                int Pos = TblSaleOrdMst.Rows.Count - 1;
                if (Pos > -1)
                {
                    nSearchId = TblSaleOrdMst.Rows[Pos]["SaleOrdId"].ToInt32();
                }
            }

            var oPrevSaleOrdmst = SaleOrdmst;
            if (nSearchId > 0)
                SaleOrdmst = await SaleOrdmstService.Details(nSearchId);

            if ((SaleOrdmst == null || (nSearchId < 1)))
            {
                SaleOrdmst = new SaleOrdMst();
                SaleOrddet = new SaleOrdDet();
                SaleOrdmst.SaleOrdDet.Add(SaleOrddet);
            }
            // An order from another branch is rejected before rebinding, so the grid keeps its
            // previous binding even though SaleOrdmst already holds the loaded order. For example,
            // branch 2 loading an order of branch 3 alerts. An order with BranchId 0 passes.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && SaleOrdmst != null && SaleOrdmst.BranchId.ToInt32() > 0 && SaleOrdmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!"); SaleOrdmst = oPrevSaleOrdmst; return;
            }

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = SaleOrdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleOrdDet";

            grdPurc.DataSource = bindingSourceDet;
        }
        /// <summary>
        /// Skipped while the Save or Cancel button is checked. Otherwise it forces a blank order,
        /// unlocks the grid and fills the defaults.
        /// </summary>
        private async void frmSaleOrdMst_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            // -1 is neither 0 nor positive, so FilterSaleOrdMst skips both the last-row lookup and
            // the service load and builds a new order.
            nSearchId = -1;
            await FilterSaleOrdMst();

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;

            colAmount.ReadOnly = true;
            // The first book is selected and its id is also written straight onto the current
            // record, so the new order carries a BookId.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((SaleOrdMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }

            // New orders default to "Local", copied onto the record the same way as the book.
            cboLocalOgs.Text = "Local";
            ((SaleOrdMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();

            CallFooterTotal();
            cboBookId.Focus();
        }
        /// <summary>
        /// Skipped while Save or Cancel is checked. Editing unlocks the grid but keeps the address
        /// box disabled and the amount column read-only.
        /// </summary>
        private void frmSaleOrdMst_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false; colAmount.ReadOnly = true;
            cboBookId.Focus();
        }
        #endregion
    }
}

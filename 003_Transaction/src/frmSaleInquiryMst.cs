/*
 * Lets the user enter and browse sales inquiries: one master record and its detail lines are bound
 * to a navigator and a grid, with a lookup table of saved masters behind them. The navigation load
 * step builds the item lookup query with computed stock balances, wires the master-detail binding
 * and fills the lookup table, whose last row supplies the default record id. FilterSaleInqMst
 * turns that id into a record fetched through the service, or into a blank record with one empty
 * line, and then rebinds both sources. The insert and edit handlers open the grid for input, and
 * insert forces a blank record first. F8 on the navigator exports the print table's column names
 * as a header row.
 */
using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Collections.Generic;
using Transaction.Models.Services;
using Transaction.Models.SaleInqMst;

namespace Transaction
{
    public partial class frmSaleInquiryMst : frmNavigation
    {
        private IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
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
        private ZalverioTextBoxColumn ColRemarks;

        /// <summary>
        /// Id of the record FilterSaleInqMst should show: 0 means take the last row of
        /// TblSaleInqMst, a negative value forces a blank record, and a positive value is fetched
        /// through the service.
        /// </summary>
        protected int nSearchId { get; set; }

        /// <summary>
        /// Chained to bindingSource with DataMember "SaleInqDet", so the grid always lists the
        /// detail collection of whichever master is current.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();

        /// <summary>
        /// Entry and Code filter the lookup query in FillViewTable; both are set in the navigation
        /// load handler before that query runs.
        /// </summary>
        private string Entry = "";
        private string Code = "";

        /// <summary>
        /// Each tuple holds a grid column name, its data property and the formula text read from
        /// the column Tag; it is filled once in the Load handler.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();

        protected SaleInqMstService SaleInqmstService = new SaleInqMstService();

        /// <summary>
        /// Rows are ordered by date and then number, so the last row is the latest entry and gives
        /// the default record id.
        /// </summary>
        protected DataTable TblSaleInqMst = new DataTable();

        /// <summary>
        /// Replaced on every FilterSaleInqMst call, after which the binding sources are pointed at
        /// the new object.
        /// </summary>
        protected SaleInqMst SaleInqmst = new SaleInqMst();
        protected SaleInqDet SaleInqdet = new SaleInqDet();

        public frmSaleInquiryMst()
        {
            // Set before InitializeComponent so the flag already holds its value when the designer
            // code runs.
            lEntityCore = true;
            InitializeComponent();
        }

        private void frmSaleInquiryMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();

            // Removes every SaleInqDet row whose ItemId is null or 0 from the whole table, not
            // just this branch or entry type, each time the form loads.
            var nQry = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet where isnull(ItemId,0) = 0";
            BaseClass.ExecuteSQL(nQry);

            // The same form lists a different set of records depending on the parameter copied
            // into Code; "OPEN" also changes the caption.
            Entry = "SORD";
            Code = Extension.Tostring(Param_NewInstance);
            if (Code == "OPEN")
            {
                Text = "Sale Order Opening";
            }
            // Only the designer columns appear; detail properties that have no column stay hidden.
            grdPurc.AutoGenerateColumns = false;

            // Balance per item is opening plus inward movements (production, purchase, free
            // purchase, sale return, free sale return) minus outward ones (consumption, sale, free
            // sale, purchase return, free purchase return); for example OpPcs 10, PPcs 5 and SPcs
            // 3 give BalPcs 12. Box, case and net-piece balances follow the same pattern without
            // production, NetBalFPcs is always 0.00, and movements from books whose name contains
            // REJECTION are left out.
            string sDetQry = @"select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs,
	A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate,
	A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId from (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode,
isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer,

(isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.ProdPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - 
(isnull(ItmStk.ProdConsPcs, 0) + isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0)))
as BalPcs,

(isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - 
(isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox,

(isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - 
(isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase,

(isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) -
(isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0)))  NetBalPcs,
0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox,
isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer,
isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer,
isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId
From CurrDb.ItemMst
left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId
left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId
left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId
left join (
select isnull(ItemId,0) ItemId, 
isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs,
isnull(sum(ProdPcs),0) ProdPcs, 
isnull(sum(ProdConsPcs),0) ProdConsPcs, 
isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,
isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox,
isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox,
isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,
isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase,
isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase,
isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase,
isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs,
isnull(sum(PrtnNetPcs),0) PrtnNetPcs,
isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs,
isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs 
            From CurrDb.View_ItemStockSumm 
            Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%'
group by isnull(ItemId,0)
) ItmStk on ItmStk.ItemId = ItemMst.ItemId
) as A order by isnull(A.ItemName,'')";

            List<string> arrSqlQry = new List<string>();
            arrSqlQry.Add(sDetQry);

            // Both item columns share one query list, so choosing an item by code or by name draws
            // on the same rows and balances.
            ColItemId.SQLQuery = arrSqlQry;
            ColItemCode.SQLQuery = arrSqlQry;
           

            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);

            // Positions are cleared before the data sources are reassigned; FilterSaleInqMst
            // repeats this same sequence whenever it swaps the record.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = SaleInqmst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleInqDet";
            grdPurc.DataSource = bindingSourceDet;

            // Runs after binding, so the initial empty SaleInqmst is bound while nSearchId
            // receives the last saved record's id.
            FillViewTable();
        }


        /// <summary>
        /// When the grid has focus, shows exactly as many rows as the detail list holds and that
        /// count is at least one, the last detail item is removed before the new one is added; for
        /// example 3 items and 3 grid rows leave 2 items plus the new one. An empty list is never
        /// trimmed.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }

        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // Asks before exporting, with No as the default button, so a stray Enter does
                // nothing.
                if (MessageBox.Show(this, "Generate new excel file ?", "Contoso Suite", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only the column set of this table is used; its rows are not written.
                    var tbl = GetPrintTable(0, 0, "");

                    ExcelReport excel = new ExcelReport(false, "", 1);

                    int iRow = tbl.Rows.Count;
                    // Spreadsheet columns are 1-based, so the first header goes in column 1.
                    int iCol = 1;

                    //create header
                    foreach (DataColumn lstCol in tbl.Columns)
                    {
                        // Each header is the column name wrapped in '#' marks, for example
                        // "#OrdNo#".
                        var ColDataPropertyName = "#" + lstCol.ColumnName + "#";
                        // Every header goes in row 1, one column per table column, centred in
                        // 10-point Arial.
                        excel.addData(iCol, 1, ColDataPropertyName, null, enumAlign.Center, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        iCol++;
                    }

                    excel.Open();
                }
            }
        }

        private void frmSaleInquiryMst_Load(object sender, EventArgs e)
        {
            // Navigation searches on OrdNo unless a field was already set.
            if (Extension.Tostring(NavigationField).Trim() == "")
            {
                NavigationField = "OrdNo";
            }

            // Puts the parameter back from Code when it is blank; Code is only non-empty if the
            // navigation load handler has already run.
            if (Extension.Tostring(Param_NewInstance).Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }

            // Net pieces, pack, master rate, lot, sub-group, expiry and both discount columns are
            // hidden here, even if they were visible in the designer.
            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = false;
            ColDiscPer.Visible = ColDiscAmt.Visible = ColDisc1Per.Visible = ColDisc1Amt.Visible = false;

            // Currency label, rate, amount and selector are all hidden, so no currency input is
            // offered.
            lblCurrency.Visible = lblCurrencyAmt.Visible = lblCurrencyRate.Visible = false;
            txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = false;



            // A new entry (order number reading as 0) starts with party, book, agent and transport
            // unselected.
            if (Extension.ToInt32(txtOrdNo.Text) == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }

            // The saved grid layout is applied first, and the footer is created on that layout.
            BaseClass.SetGridFromXML(Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            //Formulas are taken from the Datagridview column Tag property.
            foreach (DataGridViewColumn lstCol in grdPurc.Columns)
            {
                string sformula = Extension.Tostring(lstCol.Tag).Trim();
                if (sformula != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(lstCol.Name, lstCol.DataPropertyName, sformula));
                }

            }

            BaseClass.SetFormFromXML(Name, this);
            // Sets up the rate-applies-on column together with the case, box, piece and rate
            // columns it is paired with.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);
            bindingNavigator.Focus();
            // Leaves the Add button selected so the user can start a new entry at once.
            bindingNavigator.Items["btnAdd"].Select();

            // With a branch set, the book combo is rebound to the sales books of that branch only;
            // without one it keeps whatever list it already had.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                string sBfltr = "";
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                {
                    sBfltr = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }

                DataTable tbl = new DataTable();
                // Besides the book name and id, each row carries balance, Cr/Dr flag, book
                // character, registration type, debit and credit limits and tax type for the
                // selected book.
                string sDetQry = @" Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd,
isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'SALES BOOK'" + sBfltr + " order by AM.AccName";

                BaseClass.FillTable(tbl, sDetQry);

                cboBookId.DataSource = tbl;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";

                List<string> arrSqlQry = new List<string>();
                arrSqlQry.Add(sDetQry);

                // The combo is also given the query text, in the same way as the item columns.
                cboBookId.SQLQuery = arrSqlQry;

            }
        }

        private void FillViewTable()
        {
            string sBfltr = "";
            // A branch id above 0 limits the list to that branch's records; 0 lists every branch.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                sBfltr = " And SaleInqMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }

            // Dates are converted with style 3, which renders them as dd/mm/yy; only rows whose
            // Entry and Code match this form's values are listed.
            var sQryMst = "Select isnull(SaleInqMst.OrdNo,0) OrdNo,isnull(SaleInqMst.OrdChr,'') OrdChr,convert(varchar(10),SaleInqMst.OrdDt,3) OrdDt, isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,"
                        + Environment.NewLine + "isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleInqMst.LrNo,'') LrNo, isnull(SaleInqMst.SaleInqId,0) SaleInqId"
                        + Environment.NewLine + "From " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst "
                           + Environment.NewLine + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleInqMst.AccId"
                           + Environment.NewLine + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleInqMst.AgentId"
                           + Environment.NewLine + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId"
                           + Environment.NewLine + $@" where isnull(SaleInqMst.Entry,'') = {BaseClass.v2c(Entry, "C")} And isnull(SaleInqMst.Code,'') = {BaseClass.v2c(Code, "C")} {sBfltr} "
                           + Environment.NewLine + "Order By SaleInqMst.OrdDt, isnull(SaleInqMst.OrdNo,0) ";

            BaseClass.FillTable(TblSaleInqMst, sQryMst);

            // With an empty table nSearchId keeps its previous value; otherwise it becomes the id
            // of the latest row.
            int nLastRow = TblSaleInqMst.Rows.Count - 1;
            if (nLastRow > -1)
            {
                nSearchId = Extension.ToInt32(TblSaleInqMst.Rows[nLastRow]["SaleInqId"]);
            }
        }

        protected async Task FilterSaleInqMst()
        {
            // An id of 0 falls back to the latest row of the lookup table; a negative id skips
            // this and the fetch below, giving a blank record.
            if (nSearchId == 0)
            {
                var nIndex = TblSaleInqMst.Rows.Count - 1;

                if (nIndex > -1)
                {
                    nSearchId = Extension.ToInt32(TblSaleInqMst.Rows[nIndex]["SaleInqId"]);
                }
            }

            var oPrevSaleInqmst = SaleInqmst;
            if (nSearchId > 0)
            {
                SaleInqmst = await SaleInqmstService.Details(nSearchId);
            }

            // A missing record or an id below 1 yields a new master with one empty detail line, so
            // the grid always has a row to type into.
            if (SaleInqmst == null || nSearchId < 1)
            {

                SaleInqmst = new SaleInqMst();
                SaleInqdet = new SaleInqDet();
                SaleInqmst.SaleInqDet.Add(SaleInqdet);

            }
            //--- Branch validation
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0 && SaleInqmst != null && Extension.ToInt32(SaleInqmst.BranchId) > 0 &&
                Extension.ToInt32(SaleInqmst.BranchId) != Extension.ToInt32(GlobalVars.gnBranchId))
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                SaleInqmst = oPrevSaleInqmst;
                return;
            }

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            // The detail source is rebound through the master source, so the grid follows the new
            // object's SaleInqDet collection.
            bindingSource.DataSource = SaleInqmst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleInqDet";
            grdPurc.DataSource = bindingSourceDet;
        }

        private async void frmSaleInquiryMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Does nothing while the Save or Cancel button is in its checked state.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Forces FilterSaleInqMst to build a blank record instead of loading the latest one.
            nSearchId = -1;
            await FilterSaleInqMst();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            // Amount stays read-only while the rest of the grid is opened for input.
            colAmount.ReadOnly = true;

            if (cboBookId.Items.Count > 0)
            {
                // The first book is preselected and its id is written straight onto the bound
                // master as well as shown in the combo.
                cboBookId.SelectedIndex = 0;
                ((SaleInqMst)bindingSource.Current).BookId = Extension.ToInt32(cboBookId.SelectedValue);
            }

            // New entries default to "Local", also stored directly on the current master.
            cboLocalOgs.Text = "Local";
            ((SaleInqMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();

            CallFooterTotal();

            cboBookId.Focus();
        }

        /// <summary>
        /// Does nothing while Save or Cancel is checked; otherwise it opens the grid as insert does
        /// but keeps the current record and disables the address box.
        /// </summary>
        private void frmSaleInquiryMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false;
            colAmount.ReadOnly = true;

            cboBookId.Focus();
        }
    }
}

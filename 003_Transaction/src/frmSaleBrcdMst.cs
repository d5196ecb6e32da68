/*
 * Backs a sales invoice screen that keeps invoices with their item lines and sub-lines. On
 * navigation load it tidies the data, builds the item lookup query with computed stock balances,
 * chains master, detail and sub-detail BindingSources, and fills the invoice list. On form Load it
 * clears purchase sub-line links to sale lines that no longer exist, hides unused grid columns,
 * restores the saved layout, collects column formulas, creates the add-and-deduct grid and
 * remembers defaults from the newest invoice. FilterSaleMst loads one invoice through the service,
 * using nSearchId, which FillViewTable sets, and rebinds every source to the new object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {

        /// <summary>
        /// Created at runtime by BaseClass.CreateAddLessGrid in Load and fetched by the control
        /// name "grdAddLessGrid", so it is null until Load has run.
        /// </summary>
        private AddLessGridView grdAdLs;
        /// <summary>
        /// SaleId of the invoice FilterSaleMst loads; FillViewTable sets it to the last listed
        /// invoice, and a value below 1 gives a blank invoice instead.
        /// </summary>
        protected int nSearchId { get; set; }
        /// <summary>
        /// Chained to bindingSource with DataMember "SaleDet", so it always shows the item lines of
        /// the current master; the grid and the single-line item and amount fields bind here.
        /// </summary>
        private BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Chained to bindingSourceDet with DataMember "SaleSubDet", so it follows the current item
        /// line.
        /// </summary>
        private BindingSource bindingSourceSubDet = new BindingSource();
        /// <summary>
        /// Set to the current time in Load.
        /// </summary>
        DateTime LastDate;
        /// <summary>
        /// Filled in Load from the newest SaleMst row by SaleId; if no invoice exists it stays 0.
        /// </summary>
        int LastBookId;
        int LastAgentId;
        int LastDueDays;
        /// <summary>
        /// Entry and Code scope the invoice list and tag untagged invoices; they default to "SALE"
        /// and Param_NewInstance, and ParamCombo's first two items replace both.
        /// </summary>
        string Entry = "";
        string Code = "";
        /// <summary>
        /// Created in code rather than by the designer; Load names it, hides it and adds it to the
        /// form's controls.
        /// </summary>
        ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();

        /// <summary>
        /// Supplies Details(id), the async lookup that FilterSaleMst uses to load a whole invoice.
        /// </summary>
        protected SaleMstService SalemstService = new SaleMstService();
        /// <summary>
        /// Invoice list filled by FillViewTable; its last row gives the default nSearchId.
        /// </summary>
        protected System.Data.DataTable TblSaleMst = new System.Data.DataTable();
        /// <summary>
        /// The bound master object; FilterSaleMst replaces it on every load, and the binding
        /// sources are pointed at the new instance each time.
        /// </summary>
        protected Transaction.Models.SaleMst.SaleMst Salemst = new Transaction.Models.SaleMst.SaleMst();
        protected Transaction.Models.SaleMst.SaleDet Saledet = new Transaction.Models.SaleMst.SaleDet();
        protected Transaction.Models.SaleMst.SaleSubDet SalesubDet = new Transaction.Models.SaleMst.SaleSubDet();
        /// <summary>
        /// One entry per grid column whose Tag holds a formula: column name, bound property,
        /// formula text; filled in Load after the layout is restored.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        /// <summary>
        /// Hidden grid added to the form in the navigation-load handler.
        /// </summary>
        ZalverioDataGridView grdSubDet = new ZalverioDataGridView();
        private System.ComponentModel.IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox txtRemarks;
        private ZalverioDataGridView grdPurc;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboMode;
        private ZalverioMultiCombo cboBookId;
        private ZalverioTextBox txtTGAmt;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel16;
        private ZalverioLabel zalverioLabel19;
        private ZalverioLabel zalverioLabel21;
        private ZalverioMultiCombo cboStatus;
        private ZalverioLabel zalverioLabel14;
        private ZalverioTextBox txtInvChr;
        private ZalverioTextBox TextPurcSubDetId;
        private ZalverioLabel zalverioLabel44;
        private ZalverioLabel zalverioLabel29;
        private ZalverioMaskTextBox txtInvTime;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioLabel zalverioLabel34;
        private ZalverioLabel zalverioLabel5;
        private ZalverioTextBox TextAmt;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox TextDiscPer;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBox TextDiscAmt;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox TextGstAmt;
        private ZalverioLabel zalverioLabel4;
        private ZalverioTextBox TextGstPer;
        private ZalverioLabel zalverioLabel15;
        private ZalverioTextBox TextGAmt;
        private ZalverioLabel zalverioLabel25;
        private ZalverioMultiCombo ComboItemId;
        private ZalverioLabel zalverioLabel3;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMultiCombo cboAgentId;
        private ZalverioTextBox txtRefName;
        private ZalverioTextBox txtMobNo;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox TextBalCredit;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioTextBoxColumn ColPurcSubDetId;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColScreenId;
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
        private ZalverioComboColumn ColRateApp;
        private ZalverioTextBoxColumn colAmt;
        private ZalverioTextBoxColumn ColDiscPer;
        private ZalverioTextBoxColumn ColDiscAmt;
        private ZalverioTextBoxColumn ColDisc1Per;
        private ZalverioTextBoxColumn ColDisc1Amt;
        private ZalverioTextBoxColumn ColDisc2Per;
        private ZalverioTextBoxColumn ColDisc2Amt;
        private ZalverioTextBoxColumn ColVatPer;
        private ZalverioTextBoxColumn ColVatAmt;
        private ZalverioTextBoxColumn ColCessPer;
        private ZalverioTextBoxColumn ColCessAmt;
        private ZalverioTextBoxColumn ColSGstPer;
        private ZalverioTextBoxColumn ColSGstAmt;
        private ZalverioTextBoxColumn ColCGstPer;
        private ZalverioTextBoxColumn ColCGstAmt;
        private ZalverioTextBoxColumn ColIGstPer;
        private ZalverioTextBoxColumn ColIGstAmt;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColFSGstPer;
        private ZalverioTextBoxColumn ColFSGstAmt;
        private ZalverioTextBoxColumn ColFCGstPer;
        private ZalverioTextBoxColumn ColFCGstAmt;
        private ZalverioTextBoxColumn ColFIGstPer;
        private ZalverioTextBoxColumn ColFIGstAmt;
        private ZalverioTextBoxColumn ColFGstGAmt;
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColVatGAmt;
        private ZalverioTextBoxColumn ColRatePerUnit;
        private ZalverioTextBoxColumn ColSchemeItemDetId;
        private ZalverioTextBoxColumn ColItemGrpId;
        private ZalverioTextBoxColumn ColMrp;
        private ZalverioTextBoxColumn ColAddPer;
        private ZalverioTextBoxColumn ColAddAmt;
        private ZalverioTextBoxColumn ColPTR;
        private ZalverioTextBoxColumn ColPTS;
        private ZalverioMultiCombo cboAccId;
        private ZalverioLabel zalverioLabel2;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel12;
        private ZalverioTextBox txtContainerNo;
        private ZalverioLabel zalverioLabel13;
        private ZalverioTextBox txtContainerSealNo;
        private ZalverioTextBox txtDueDays;
        private ZalverioLabel zalverioLabel17;
        private ZalverioLabel zalverioLabel20;
        private ZalverioMaskTextBox txtDueDate;
        private ZalverioTextBox txtLrNo;

        /// <summary>
        /// Mode and tax type of the newest invoice, read in Load; both stay empty when there are no
        /// invoices.
        /// </summary>
        string LastMode = "";
        string LastTaxType = "";
        /// <summary>
        /// lEntityCore is set before InitializeComponent, so it is already true while the designer
        /// code builds the controls.
        /// </summary>
        public frmSaleBrcdMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// The combo's first two items are taken as Entry and Code, and in Load its presence opens
        /// the invoice list and then moves focus to the Edit button.
        /// </summary>
        public frmSaleBrcdMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }

        /// <summary>
        /// Runs the data clean-up, builds the item query, binds the sources and fills the invoice
        /// list; Load reads the Entry and Code set here.
        /// </summary>
        private void frmSaleBrcdMst_OnLoadNav(EventArgs e)
        {
            // The hidden grid needs this name to be found among the form's controls.
            grdSubDet.Name = "grdSubDet";
            this.Controls.Add(grdSubDet);
            grdSubDet.Visible = false;
            FillControlCenterArray();


            Entry = "SALE";
            Code = Param_NewInstance.Tostring();
            // Items[0] and Items[1] must both exist, since they are read without a count check.
            if (ParamCombo != null)
            {
                Entry = ParamCombo.Items[0].Tostring().Trim();
                Code = ParamCombo.Items[1].Tostring().Trim();
            }
            // Removes item lines in every invoice, not only the current one, whose rate, pieces,
            // cases, boxes, free pieces, free cases, free boxes and amount are all zero or null; a
            // line with any one of them non-zero stays.
            string DeleteSQL = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet "
                 + " Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0"
                 + " And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
            BaseClass.ExecuteSQL(DeleteSQL);
            // Gives invoices that have both Entry and Code blank the current pair, so they pass
            // the list filter in FillViewTable; a row with only one of the two blank is left
            // alone.
            string UpdateSQL = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set Entry = " + BaseClass.v2c(Entry, "C") + ",code = " + BaseClass.v2c(Code, "C") + " where isnull(Entry,'') = '' and isnull(Code,'') = ''";
            BaseClass.ExecuteSQL(UpdateSQL);

            grdPurc.AutoGenerateColumns = false;
            // Each balance is the item's opening quantity plus four stock-summary columns minus
            // four others, e.g. opening 10 + (5+0+2+0) − (4+1+0+0) = 12. Left joins keep items
            // that have no tax or stock rows, with zeros from isnull. NetBalFPcs is always 0.00,
            // and rows come back ordered by item name.
            string sSQL = "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,"
                + "A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate,"
                + " A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId "
                + "from (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode,"
                + " isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate,"
                + " isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer,"
                + " (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) "
                + "- (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs,"
                + " (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) "
                + "- (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox,"
                + " (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) "
                + "- (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase,"
                + " (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) "
                + "- (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, "
                + "0.00 NetBalFPcs,"
                + "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,"
                + "isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox,"
                + " isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer,"
                + " isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer,"
                + " isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,"
                + "isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId "
                + "From CurrDb.ItemMst "
                + "left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId "
                + "left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId "
                + "left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                + "left join CurrDb.View_ItemStockSumm ItmStk on ItmStk.ItemId = ItemMst.ItemId "
                + ") as A "
            + "order by isnull(A.ItemName,'')";

            // One list holding the single query, shared by the grid's item column and the
            // standalone item combo.
            List<string> SQLQuery = new List<string>();

            SQLQuery.Add(sSQL);
            ColItemId.SQLQuery = SQLQuery;
            ComboItemId.SQLQuery = SQLQuery;

            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);
            // Only this Code value changes the window title.
            if (Code == "DRCT")
            {
                this.Text = "Estimate Sale";
            }

            // Positions are reset before the data sources change, and the detail DataMember is set
            // after its DataSource so the "SaleDet" member resolves against the master.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;

            bindingSourceDet.DataMember = "SaleDet";
            grdPurc.DataSource = bindingSourceDet;

            // If the "SaleSubDet" member cannot be bound, the exception is swallowed and loading
            // carries on without sub-lines.
            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleSubDet";
            }
            catch (Exception) { }

            // Must run after Entry and Code are set, because its query filters on them.
            FillViewTable();
        }
        /// <summary>
        /// Depends on Code being set by the navigation-load handler; if Code is empty,
        /// Param_NewInstance is not changed below.
        /// </summary>
        private void frmSaleBrcdMst_Load(object sender, EventArgs e)
        {

            // Navigation falls back to the invoice number when no field is configured.
            if (NavigationField.Trim() == "")
            {
                NavigationField = "InvNo";
            }

            // Clears SaleDetId on purchase sub-lines whose sale line is gone, for example one
            // removed by the empty-line delete; a null SaleDetId counts as 0 and matches only if
            // some sale line also maps to 0.
            string SQL = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet Set SaleDetId = null"
                + " where  isnull(SaleDetId,0) not in ( select isnull(SaleDetId,0) From " + GlobalVars.gCurDatabase + ".dbo.SaleDet )";
            BaseClass.ExecuteSQL(SQL);

            // Copies Code into Param_NewInstance only when it is blank, so an explicit parameter
            // wins.
            if (Param_NewInstance.Tostring().Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }


            LastDate = DateTime.Now;

            // These columns start hidden; the saved layout applied by SetGridFromXML runs
            // afterwards.
            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPTR.Visible = ColPTS.Visible = false;
            ColScreenId.Visible = false;

            TextDrivMobNo.Name = "TextDrivMobNo";
            TextDrivMobNo.Visible = false;
            this.Controls.Add(TextDrivMobNo);

            DateTime nFromDate = ("January 01 2015").ToDateTime();
            DateTime nToDate = ("January 01 2016").ToDateTime();
            BaseClass.DateTimeSpan nDateTimeSpan = BaseClass.DateTimeSpan.CompareDates(nFromDate, nToDate);

            ColPackPer.Visible = false;
            ColMstRate.Visible = false;
            ColVatGAmt.Visible = ColGstGAmt.Visible = false;
            ColRatePerUnit.Visible = false;
            ColScreenId.Visible = false;
            ColMrp.Visible = false;

            ColLotId.Visible = ColItemSubGrpId.Visible = ColSchemeItemDetId.Visible = ColItemGrpId.Visible = ColExpDt.Visible = false;
            ColFSGstPer.Visible = ColFCGstPer.Visible = ColFIGstPer.Visible = false;
            ColDisc1Amt.Visible = ColDisc1Per.Visible = ColDisc2Amt.Visible = ColDisc2Per.Visible = false;
            ColAddAmt.Visible = ColAddPer.Visible = false;

            ColVatAmt.Visible = ColVatPer.Visible = ColCessAmt.Visible = ColCessPer.Visible = false;

            // A form with no invoice number starts with no book selected.
            if (txtInvNo.Text.ToInt32() == 0)
            {
                cboBookId.SelectedIndex = -1;
            }

            // The layout is restored before the footer is built and before Tags are read, so the
            // formula list reflects the restored columns.
            BaseClass.SetGridFromXML(Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            for (int i = 0; i <= grdPurc.Columns.Count - 1; i++)
            {
                DataGridViewColumn oColum = grdPurc.Columns[i];
                string Formula = oColum.Tag.Tostring().Trim();
                if (Formula != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(oColum.Name, oColum.DataPropertyName, Formula));
                }
            }

            // Places the add-and-deduct grid 5 pixels to the right of the total field, level with
            // its top.
            int X = txtTGAmt.Left + txtTGAmt.Width + 5;
            int Y = txtTGAmt.Top;

            BaseClass.CreateAddLessGrid(this, Y, X, 113);
            // This lookup must follow CreateAddLessGrid, which adds the control under this name.
            grdAdLs = (AddLessGridView)this.Controls["grdAddLessGrid"];
            AdLsGridSetup();

            grdAdLs.KeyDown += new KeyEventHandler(grdAdLs_KeyDown);
            grdAdLs.CellEnter += new DataGridViewCellEventHandler(GrdAdLs_CellEnter);
            grdAdLs.CellValidated += new DataGridViewCellEventHandler(grdAdLs_CellValidated);

            // The grid is disabled when first created.
            this.Controls["grdAddLessGrid"].Enabled = false;

            BaseClass.SetFormFromXML(Name, this);


            // Fills the rate-applicability column from the quantity and rate columns, then updates
            // it against the SaleDet table keyed on SaleDetId.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFBox, ColFCase, ColFPcs, ColMstRate);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "SaleDet", "SaleDetId");

            using (System.Data.DataTable Tbl = new System.Data.DataTable())
            {
                // Only the newest invoice by SaleId is read; an empty table leaves all the Last*
                // defaults at 0 or "".
                string SQL1 = "Select top 1 isnull(BookId,0) BookId,isnull(SaleMst.AgentId,0) AgentId,isnull(SaleMst.DueDays,0) DueDays, isnull(SaleMst.Mode,'') Mode,isnull(SaleMst.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.SaleMst order by isnull(SaleId,0) Desc";
                BaseClass.FillTable(Tbl, SQL1);
                if (Tbl.Rows.Count > 0)
                {
                    LastBookId = Tbl.Rows[0]["BookId"].ToInt32();
                    LastAgentId = Tbl.Rows[0]["AgentId"].ToInt32();
                    LastTaxType = Tbl.Rows[0]["TaxType"].Tostring().Trim();
                    LastMode = Tbl.Rows[0]["Mode"].Tostring().Trim();
                    LastDueDays = Tbl.Rows[0]["DueDays"].ToInt32();
                }

            }

            // These controls bind to the detail source, so they show whichever item line is
            // current.
            ComboItemId.DataBindings.Add(new Binding("SelectedValue", bindingSourceDet, "ItemId", true));
            TextAmt.DataBindings.Add(new Binding("Text", bindingSourceDet, "Amt", true));
            TextDiscPer.DataBindings.Add(new Binding("Text", bindingSourceDet, "DiscPer", true));
            TextDiscAmt.DataBindings.Add(new Binding("Text", bindingSourceDet, "DiscAmt", true));
            TextGAmt.DataBindings.Add(new Binding("Text", bindingSourceDet, "gAmt", true));

            grdAdLs.TabStop = true;
            // Puts the add-and-deduct grid right after the status combo in tab order.
            grdAdLs.TabIndex = cboStatus.TabIndex + 1;

            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

            // When opened with a combo, the invoice list is opened at once and focus moves to Edit
            // rather than Add.
            if (ParamCombo != null)
            {
                frmSaleBrcdMst_View_Click(null, null);
                bindingNavigator.Focus();
                bindingNavigator.Items["btnEdit"].Select();
            }



        }
        /// <summary>
        /// Fills TblSaleMst with invoices that match Entry and Code, and also the branch when
        /// gnBranchId is above zero, ordered by date then number. InvNoChr joins number and suffix,
        /// e.g. 125 and "A" give "125A"; dates use SQL Server style 3, dd/mm/yy. Afterwards
        /// nSearchId points at the last row, or keeps its old value if the list is empty.
        /// </summary>
        private void FillViewTable()
        {
            string BranchCondt = "";
            if (GlobalVars.gnBranchId.ToInt32() > 0)
            {
                BranchCondt = " And SaleMst.BranchId = " + GlobalVars.gnBranchId;
            }

            string SQL = "Select "
                + "isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') Invchr, "
                + "ltrim(convert(nvarChar(20),SaleMst.InvNo)) + isnull(SaleMst.InvChr,'') InvNoChr,"
                + "isnull(SaleMst.TaxType,'') TaxType, "
                + "convert(varchar(10),SaleMst.InvDt,3) InvDt,"
                + "isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(SaleMst.LrNo,'') LrNo, "
                + "round(isnull(SaleMst.NetAmt,0),2) NetAmt, isnull(SaleMst.Status,'') Status, isnull(SaleMst.ChlNo,'') ChlNo, "
                + "isnull(TransportMst.TransportName,'') TransportName,isnull(SaleMst.Remarks,'') Remarks, isnull(LrLoadMst.ChlNo,0) DelLoadNo,convert(varchar(10),LrLoadMst.ChlDt,3) DelLoadDt, isnull(HasteMst.HasteName,'') HasteName,"
                + "isnull(HasteMst.MobNo,'') HasteMobNo, isnull(SaleMst.SaleId,0) SaleId "
                + "From " + GlobalVars.gCurDatabase + ".dbo.SaleMst "
                + " left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadDet on LrLoadDet.SaleId = SaleMst.SaleId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.LrLoadMst on LrLoadMst.LrLoadId = LrLoadDet.LrLoadId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleMst.TransportId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId"
                + " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleMst.HasteId"
                + " where isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + BranchCondt + " Order By SaleMst.InvDt,"
                + " isnull(SaleMst.InvNo,0) ";
            BaseClass.FillTable(TblSaleMst, SQL);
            int nLastRec = TblSaleMst.Rows.Count - 1;
            if (nLastRec > -1)
            {
                nSearchId = TblSaleMst.Rows[nLastRec]["SaleId"].ToInt32();
            }
        }
        /// <summary>
        /// Loads the invoice named by nSearchId, or the last listed one when it is zero, and
        /// rebinds all sources to it.
        /// </summary>
        protected async Task FilterSaleMst()
        {
            // Zero means no choice has been made yet, so the last invoice in the list is used; an
            // empty list leaves it at zero.
            if (nSearchId == 0)
            {
                int nLastRec = TblSaleMst.Rows.Count - 1;
                if (nLastRec > -1)
                {
                    nSearchId = TblSaleMst.Rows[nLastRec]["SaleId"].ToInt32();
                }
            }

            if (nSearchId > 0)
            {
                // Details may return null when no invoice has this id; the next check covers that
                // case.
                Salemst = await SalemstService.Details(nSearchId);
            }
            // A missing or unset invoice becomes a new one with a single empty line, so the detail
            // grid has a row to edit.
            if (Salemst == null || nSearchId < 1)
            {
                Salemst = new Transaction.Models.SaleMst.SaleMst();
                Saledet = new Transaction.Models.SaleMst.SaleDet();
                Salemst.SaleDet.Add(Saledet);
            }

            // Same rebinding order as at navigation load: reset positions, point the master at the
            // new object, then re-chain detail and sub-detail; the serial lines are let go of the
            // item lines first.
            bindingSourceSubDet.DataSource = null;
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;

            bindingSourceDet.DataMember = "SaleDet";
            grdPurc.DataSource = bindingSourceDet;
            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleSubDet";
            }
            catch (Exception) { }

        }

        /// <summary>
        /// When the grid has focus and its row count equals the item count, the last item is
        /// removed before the new one is added, e.g. 3 items and 3 grid rows leave 2 items plus the
        /// new one; an empty list is left alone.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            if (grdPurc.Focused && grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
    }
}

/*
 * Drives a sales-return entry screen that, when opened with the code CRNT, also serves as a credit
 * note. The header object SaleRtnmst feeds bindingSource. Two child binding sources follow its
 * SaleRtnDet and SaleRtnAdjDet lists into the item grid and the bill-adjustment grid. A third
 * child, bindingSourceProdDet, hangs off the current item line and feeds the serial-detail grid
 * grdSubDet, which is built in code and kept hidden. The load handler must run before SetSubGrid,
 * because SetSubGrid binds grdSubDet to bindingSourceProdDet, which the load handler chains up.
 * Deleting a serial-detail row goes through the service, then values and footer totals are
 * recomputed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;
using Transaction.Models.SaleRtnMst;

namespace Transaction
{
    public partial class frmSaleRtnMst : frmNavigation
    {
        /***** Constructors *****/
        #region Method(s)

        private bool IsEInvGenrated = false;
        protected int nSearchId { get; set; }
        /// <summary>
        /// Follows the current header's SaleRtnDet list and feeds the item grid grdPurc.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Follows the current header's SaleRtnAdjDet list and feeds grdAdjBill, not serial
        /// details.
        /// </summary>
        BindingSource bindingSourceSubDet = new BindingSource();
        /// <summary>
        /// Chained onto bindingSourceDet, so it shows the SaleRtnSubDet list of whichever item line
        /// is current in grdPurc.
        /// </summary>
        BindingSource bindingSourceProdDet = new BindingSource();
        AddLessGridView grdAdLs = null;

        /// <summary>
        /// Set to "SRTN" by the load handler.
        /// </summary>
        string Entry = "";
        string TdsName = "";
        protected SaleRtnMstService SaleRtnmstService = new SaleRtnMstService();
        protected DataTable TblSaleRtnMst = new DataTable();
        protected SaleRtnMst SaleRtnmst = new SaleRtnMst();
        protected SaleRtnDet SaleRtndet = new SaleRtnDet();
        protected SaleRtnAdjDet SaleRtnAdjdet = new SaleRtnAdjDet();
        protected SaleRtnSubDet SalesubDet = new SaleRtnSubDet();
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        /// <summary>
        /// Screen mode code. It is taken first from Param_NewInstance and then replaced by the
        /// second item of ParamCombo when a combo was passed in.
        /// </summary>
        string Code = "";
        string IsRSP = "";
        /// <summary>
        /// Created in code rather than by the designer. The load handler adds it to Controls
        /// hidden, and SetSubGrid lays out its columns, size and handlers.
        /// </summary>
        ZalverioDataGridView grdSubDet = new ZalverioDataGridView();

        private int LastBookId;
        private System.ComponentModel.IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtSerialNo;
        private ZalverioLabel zalverioLabel5;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioMultiCombo cboAgentId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtSerialDt;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboMode;
        private ZalverioMultiCombo cboBookId;
        private ZalverioTextBox txtTAmt;
        private ZalverioLabel zalverioLabel13;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel16;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel lblTransport;
        private ZalverioTextBox TextAddress;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioLabel zalverioLabel19;
        private ZalverioTextBox txtTDiscAmt;
        private ZalverioLabel zalverioLabel23;
        private ZalverioTextBox txtTVatAmt;
        private ZalverioLabel zalverioLabel24;
        private ZalverioTextBox txtTCessAmt;
        private ZalverioTextBox txtTDisc1Amt;
        private ZalverioLabel zalverioLabel27;
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMultiCombo cboStatus;
        private ZalverioLabel zalverioLabel21;
        private ZalverioLabel zalverioLabel8;
        private ZalverioTextBox txtTGAmt;
        private GroupBox grpVat;
        private ZalverioTextBox txtCess12Amt;
        private ZalverioTextBox txtCess4Amt;
        private ZalverioTextBox txtCess0Amt;
        private ZalverioTextBox txtVat12Amt;
        private ZalverioTextBox txtVat4Amt;
        private ZalverioTextBox txtVat0Amt;
        private ZalverioTextBox txtgAmt12;
        private ZalverioTextBox txtgAmt4;
        private ZalverioTextBox txtgAmt0;
        private ZalverioLabel zalverioLabel34;
        private ZalverioLabel zalverioLabel33;
        private ZalverioLabel zalverioLabel32;
        private ZalverioLabel zalverioLabel31;
        private ZalverioLabel zalverioLabel30;
        private ZalverioLabel zalverioLabel29;
        private ZalverioLabel zalverioLabel28;
        private ZalverioButton btnAdjust;
        private ZalverioDataGridView grdAdjBill;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioLabel lblLrDt;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel lblLrNo;
        private ZalverioLabel zalverioLabel36;
        private ZalverioTextBox TextCurBal;
        private ZalverioMultiCombo cboCurrencyId;
        private ZalverioLabel lblCurrency;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioTextBox TextDiffAmt;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox txtTDisc2Amt;
        private ZalverioLabel zalverioLabel14;
        private ZalverioTextBoxColumn ColInvNo;
        private ZalverioTextBoxColumn ColNetAmt;
        private ZalverioTextBoxColumn ColRecAmt;
        private ZalverioTextBoxColumn ColAdjAmt;
        private ZalverioTextBoxColumn ColBalAmt;
        private ZalverioTextBoxColumn ColStatus;
        private ZalverioMultiCombo cboReason;
        private ZalverioLabel zalverioLabel15;
        private ZalverioTextBox txtDocNo;
        private ZalverioLabel zalverioLabel18;
        private ZalverioTextBox txteBillNo;
        private ZalverioLabel zalverioLabel20;
        private ZalverioLabel zalverioLabel22;
        private ZalverioMaskTextBox txteBillDt;
        private ZalverioMultiCombo cboEntryFor;
        private ZalverioLabel lblAgainst;
        private ZalverioLabel zalverioLabel12;
        private ZalverioMaskTextBox txtDocDt;
        private ZalverioTextBox TextGstAmt;
        private ZalverioLabel zalverioLabel17;
        private ZalverioLabel zalverioLabel25;
        private ZalverioTextBox txtTdsOnNetAmt;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox txtTDSAmt;
        private ZalverioTextBox txtTDSPer;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox txtPaybleAmt;
        private ZalverioLabel zalverioLabel37;
        private ZalverioLabel zalverioLabel47;
        private ZalverioTextBox txtFinalAmt;
        private ZalverioTextBox txtTCSAmt;
        private ZalverioTextBox txtTCSPer;
        private ZalverioLabel zalverioLabel48;
        private ZalverioTextBox txtIsRcm;
        private ZalverioLabel zalverioLabel38;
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
        private ZalverioTextBoxColumn ColNMrpPer;
        private ZalverioTextBoxColumn ColNMrp;
        private ZalverioComboColumn ColRateApp;
        private ZalverioTextBoxColumn ColType;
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
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBoxColumn ColAddPer;
        private ZalverioTextBoxColumn ColAddAmt;
        private ZalverioTextBoxColumn ColPTR;
        private ZalverioTextBoxColumn ColPTS;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColFSGstPer;
        private ZalverioTextBoxColumn ColFSGstAmt;
        private ZalverioTextBoxColumn ColFCGstPer;
        private ZalverioTextBoxColumn ColFCGstAmt;
        private ZalverioTextBoxColumn ColFIGstPer;
        private ZalverioTextBoxColumn ColFIGstAmt;
        private ZalverioTextBoxColumn ColFGstGAmt;
        private ZalverioTextBoxColumn ColVatGAmt;
        private ZalverioTextBoxColumn ColRatePerUnit;
        private ZalverioTextBoxColumn ColPSaleRate;
        private ZalverioTextBoxColumn ColPMrp;
        private ZalverioTextBoxColumn ColPRate;

        /// <summary>
        /// lEntityCore is set before InitializeComponent, so the flag already holds while the
        /// designer setup runs.
        /// </summary>
        public frmSaleRtnMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// The passed combo is stored in ParamCombo after the controls exist. At load, its second
        /// item, trimmed, overrides the mode code.
        /// </summary>
        public frmSaleRtnMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            this.ParamCombo = MULTICOMBO;
        }

        #endregion

        #region EVENTS
        /// <summary>
        /// Fixes the screen mode, purges item-less detail rows, attaches the item lookup query to
        /// both item columns, and wires the three-level binding chain before FillViewTable runs.
        /// </summary>
        private void frmSaleRtnMst_OnLoadNav(EventArgs e)
        {
            // The serial-detail grid joins the form hidden and is sized over the item grid by
            // SetSubGrid.
            grdSubDet.Name = "grdSubDet";
            this.Controls.Add(grdSubDet);
            grdSubDet.Visible = false;

            grpVat.Enabled = false;
            grdPurc.Enabled = false;

            grdAdjBill.AutoGenerateColumns = false;
            grdAdjBill.Enabled = false;

            Entry = "SRTN";

            // Credit-note layout is decided from Param_NewInstance alone, before any ParamCombo
            // override. For example, Param_NewInstance "CRNT" hides the transport fields even if
            // the combo later gives another code.
            Code = Extension.Tostring(Param_NewInstance);
            if (Code == "CRNT")
            {
                this.Text = "Crebit Note";
                lblAgainst.Visible = cboEntryFor.Visible = false;
                // The chained assignment sets every listed Visible and TabStop to false, so hidden
                // transport and LR fields are also skipped by the Tab key.
                lblTransport.Visible = lblLrNo.Visible = lblLrDt.Visible = cboTransportId.Visible = txtLrNo.Visible = txtLrDt.Visible = txtLrNo.TabStop = cboTransportId.TabStop = txtLrDt.TabStop = false;
            }

            if (ParamCombo != null)
            {
                // Items[1] is read without a count check, so a passed combo needs at least two
                // items.
                Code = Extension.Tostring(ParamCombo.Items[1]).Trim();
            }

            // Fills a blank Param_NewInstance from Code. For example, a combo whose Items[1] is "
            // SRTN " gives Code "SRTN", and Param_NewInstance becomes "SRTN".
            if (Extension.Tostring(Param_NewInstance).Trim() == "")
            {
                Param_NewInstance = Code;
            }

            FillControlCenterArray();

            // Removes every SaleRtnDet row in the current database whose ItemId is null or 0,
            // across all returns and not just one. It runs on each open, before any data is bound.
            string Sql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleRtnDet where isnull(ItemId,0) = 0";
            BaseClass.ExecuteSQL(Sql);

            // Keeps grdPurc to its designer-defined columns instead of adding one per property of
            // the bound objects.
            grdPurc.AutoGenerateColumns = false;
            // Builds one row per item with rates, tax percentages and stock balances. Each balance
            // is the opening value plus the summed inflow columns minus the outflow columns of
            // View_ItemStockSumm, and rows whose BookName contains REJECTION are left out. Example
            // for BalPcs: OpPcs 10, PPcs 50, SrtnPcs 5, SPcs 30 and PrtnPcs 2 give 10 + 50 + 5 -
            // (30 + 2) = 33. The box, case and net-piece balances have no production terms, and
            // NetBalFPcs is always 0.00. The left joins keep items that have no stock rows, with
            // their opening values as the balance.
            string StrItemQry = "select A.ItemName,A.ItemCode,A.IsRSP,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId, A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId " + "from (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName, isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.IsRSP,'') IsRSP,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.ProdPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.ProdConsPcs, 0) + isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs" + ",isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, isnull(ItemMst.PurchRate, 0) PurchRate, isnull(ItemMst.Mrp, 0) Mrp,isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp, isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " + "From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId left join ( " + "select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(ProdPcs),0) ProdPcs, isnull(sum(ProdConsPcs),0) ProdConsPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs             " + "From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) " + ") ItmStk on ItmStk.ItemId = ItemMst.ItemId ) as A order by isnull(A.ItemName,'')";

            // The same list instance backs both the item-id and item-code columns, so both look up
            // against identical rows.
            List<string> ItemQry = new List<string>();
            ItemQry.Add(StrItemQry);
            ColItemId.SQLQuery = ItemQry;
            ColItemCode.SQLQuery = ItemQry;

            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);

            // Positions are reset before the sources are rebound. bindingSourceProdDet is not
            // reset here.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSourceSubDet.Position = -1;
            // The header source holds a single SaleRtnMst object, and the navigator moves over
            // this source.
            bindingSource.DataSource = SaleRtnmst;

            bindingNavigator.BindingSource = bindingSource;
            // Binding to bindingSource with a DataMember makes the item lines follow whichever
            // header is current.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleRtnDet";

            this.grdPurc.DataSource = bindingSourceDet;

            // The adjustment lines hang off the header, in parallel with the item lines.
            bindingSourceSubDet.DataSource = bindingSource;
            bindingSourceSubDet.DataMember = "SaleRtnAdjDet";
            this.grdAdjBill.DataSource = bindingSourceSubDet;

            // Any exception while chaining SaleRtnSubDet is swallowed. Load then continues with
            // bindingSourceProdDet left unchained.
            try
            {
                bindingSourceProdDet.DataSource = bindingSourceDet;
                bindingSourceProdDet.DataMember = "SaleRtnSubDet";
            }
            catch (Exception)
            {
            }

            FillViewTable();
        }

        /// <summary>
        /// Lays out grdSubDet as a pop-over on the item grid and attaches its handlers. The width
        /// is 350 plus the four optional column widths when lVisibleSubGridFields is true. At 140
        /// each, that is 350 + 560 = 910. When the flag is false, the width stays 350. Each call
        /// adds one more subscription of every handler.
        /// </summary>
        private void SetSubGrid()
        {
            int TotAdd = 0;
            // Of the columns the grid holds when this runs, only the serial-detail fields named
            // here stay visible.
            foreach (DataGridViewColumn Col in grdSubDet.Columns)
            {
                if (Col.Name == "SrNo" || Col.Name == "ProdNo" || Col.Name == "Remarks" || Col.Name == "EngineNo" || Col.Name == "ChasisNo" || Col.Name == "Colour" || Col.Name == "KeyNo")
                {
                    Col.Visible = true;
                }
                else
                {
                    Col.Visible = false;
                }
            }

            // Binding to bindingSourceProdDet makes the grid show the serial rows of the current
            // item line only.
            grdSubDet.DataSource = bindingSourceProdDet;
            // ProdNo is shown first, ahead of SrNo, even though SrNo is named first in the
            // visibility test.
            grdSubDet.Columns["ProdNo"].DisplayIndex = 0;
            grdSubDet.Columns["SrNo"].DisplayIndex = 1;
            grdSubDet.Columns["Remarks"].DisplayIndex = 2;
            grdSubDet.Columns["EngineNo"].DisplayIndex = 3;
            grdSubDet.Columns["ChasisNo"].DisplayIndex = 4;
            grdSubDet.Columns["Colour"].DisplayIndex = 5;
            grdSubDet.Columns["KeyNo"].DisplayIndex = 6;

            grdSubDet.Columns["SrNo"].Width = 40;
            grdSubDet.Columns["ProdNo"].Width = 140;
            grdSubDet.Columns["EngineNo"].Width = 140;
            grdSubDet.Columns["ChasisNo"].Width = 140;
            grdSubDet.Columns["Colour"].Width = 140;
            grdSubDet.Columns["KeyNo"].Width = 140;

            // SrNo cannot be edited in the grid.
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            // The grid stays hidden after layout.
            grdSubDet.Visible = false;

            // The extra width comes from the four optional columns, so changing their widths above
            // changes the grid width.
            TotAdd = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width
                + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;

            // With optional fields off, those four columns are hidden and locked, and they add no
            // width.
            if (lVisibleSubGridFields == false)
            {
                TotAdd = 0;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible
                    = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly
                    = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }

            // Places the grid at the item grid's top, shifted 100 pixels right, with a fixed
            // height of 200.
            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + TotAdd;
            grdSubDet.Height = 200;
            grdSubDet.KeyPress += new KeyPressEventHandler(GrdSubDet_KeyPress);
            grdSubDet.KeyDown += new KeyEventHandler(GrdSubDet_KeyDown);
            grdSubDet.CellValidated += new DataGridViewCellEventHandler(GrdSubDet_CellValidated);
            grdSubDet.UserDeletingRow += new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);
        }

        /// <summary>
        /// After a Yes answer with a current item, the row leaves through the service and the
        /// binding source rather than through the grid. A No answer, or a Yes with no current item,
        /// does not run the removal here. The row taken out is bindingSourceProdDet's current item.
        /// </summary>
        private void GrdSubDet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceProdDet.Current != null)
                {
                    // Cancelling stops the grid's own removal, so the row is removed only by
                    // RemoveCurrent after the service delete.
                    e.Cancel = true;
                    e.Cancel = true;
                    // The entity is deleted through the service first, then dropped from the bound
                    // list.
                    SaleRtnmstService.DeleteSaleRtnSubDet((SaleRtnSubDet)bindingSourceProdDet.Current);
                    bindingSourceProdDet.RemoveCurrent();

                    // Values and footer totals are recomputed only when the item grid still has
                    // rows.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();

                        CallFooterTotal();
                    }
                }
            }
            else
                e.Cancel = true;
        }
        #endregion
    }
}

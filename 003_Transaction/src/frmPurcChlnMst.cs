/*
 * Sets up the purchase challan entry form. frmPurcChlnMst_OnLoadNav adds a hidden sub-detail grid
 * and gives the item columns a lookup query that carries running stock balances. It also chains
 * three binding sources, so the header object PurcChlnmst feeds its PurcChlnDet rows into grdPurc,
 * and the current detail row feeds its PurcChlnSubDet rows. SetSubGrid binds the hidden grid to
 * that innermost source, lays out its columns and attaches its event handlers. frmPurcChlnMst_Load
 * hides unused columns, applies saved layouts, gathers column formulas into aFormulas, records the
 * book of the newest challan and, when a branch is set, narrows the book list to that branch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.Services;
using Transaction.Models.PurcChlnMst;


namespace Transaction
{
    public partial class frmPurcChlnMst : frmNavigation
    {
        /// <summary>
        /// Controls placed on the form by InitializeComponent; the grid columns from ColSrNo onward
        /// belong to grdPurc and can carry a formula in their Tag.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioMultiCombo cboAgentId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioMultiCombo cboBookId;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox TextAddress;
        private ZalverioLabel zalverioLabel12;
        private ZalverioLabel zalverioLabel18;
        private ZalverioTextBox zalverioTextBox1;
        private ZalverioLabel zalverioLabel22;
        private ZalverioMultiCombo cboAreaId;
        private ZalverioLabel zalverioLabel5;
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel27;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMaskTextBox txtSerialDt;
        private ZalverioTextBox txtSerialNo;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioLabel zalverioLabel19;
        private ZalverioMultiCombo cboRdUrd;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel zalverioLabel10;
        private ZalverioLabel zalverioLabel13;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtSerialChr;
        private ZalverioTextBox txtChlChr;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioMultiCombo cboCurrencyId;
        private ZalverioLabel lblCurrency;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel42;
        private ZalverioTextBox txteBillNo;
        private ZalverioLabel zalverioLabel33;
        private ZalverioLabel zalverioLabel32;
        private ZalverioMaskTextBox txteBillDt;
        private ZalverioLabel lblFreePcs;
        private ZalverioTextBox textFreePcs;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioComboColumn ColItemCode;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColScreenId;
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
        private ZalverioTextBoxColumn ColSaleRate;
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
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBoxColumn ColSGstPer;
        private ZalverioTextBoxColumn ColSGstAmt;
        private ZalverioTextBoxColumn ColCGstPer;
        private ZalverioTextBoxColumn ColCGstAmt;
        private ZalverioTextBoxColumn ColIGstPer;
        private ZalverioTextBoxColumn ColIGstAmt;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColVatGAmt;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColFSGstPer;
        private ZalverioTextBoxColumn ColFSGstAmt;
        private ZalverioTextBoxColumn ColFCGstPer;
        private ZalverioTextBoxColumn ColFCGstAmt;
        private ZalverioTextBoxColumn ColFIGstPer;
        private ZalverioTextBoxColumn ColFIGstAmt;
        private ZalverioTextBoxColumn ColFGstGAmt;
        private ZalverioTextBoxColumn ColRatePerUnit;
        private ZalverioTextBoxColumn ColSchemeItemDetId;
        private ZalverioTextBoxColumn ColItemGrpId;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel zalverioLabel38;

        protected int nSearchId { get; set; }

        public frmPurcChlnMst()
        {
            // The flag is set before InitializeComponent, so it is already in place while the
            // designer code builds the controls.
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// Service object for this challan's data; the three model objects below are the header,
        /// detail and sub-detail records the bindings hang from.
        /// </summary>
        protected PurcChlnMstService PurcChlnmstService = new PurcChlnMstService();

        protected DataTable TblPurcChlnMst = new DataTable();

        protected Transaction.Models.PurcChlnMst.PurcChlnMst PurcChlnmst = new Models.PurcChlnMst.PurcChlnMst();
        protected Transaction.Models.PurcChlnMst.PurcChlnDet PurcChlndet = new Models.PurcChlnMst.PurcChlnDet();
        protected Transaction.Models.PurcChlnMst.PurcChlnSubDet PurcChlnsubDet = new Models.PurcChlnMst.PurcChlnSubDet();

        /// <summary>
        /// bindingSourceDet and bindingSourceSubDet are the detail and sub-detail links in the
        /// chain that frmPurcChlnMst_OnLoadNav builds under bindingSource.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource(), bindingSourceSubDet = new BindingSource();

        /// <summary>
        /// Built in code rather than by the designer, so it only becomes part of the form when
        /// frmPurcChlnMst_OnLoadNav adds it to Controls.
        /// </summary>
        ZalverioDataGridView grdSubDet = new ZalverioDataGridView();
        /// <summary>
        /// Entry gets "PCHL" and Code gets the instance parameter text during
        /// frmPurcChlnMst_OnLoadNav; the value "OPEN" switches the form title to the opening
        /// variant.
        /// </summary>
        string Entry = "";
        string Code = "";
        /// <summary>
        /// Values kept from earlier entries. Only LastBookId is filled here, in
        /// frmPurcChlnMst_Load; it stays 0 when no challan exists yet.
        /// </summary>
        DateTime LastDate;
        int LastBookId, LastAccId, LastAgentId, LastTransportId;

        /// <summary>
        /// Each tuple holds a grdPurc column's Name, its DataPropertyName and the non-blank formula
        /// text taken from its Tag, in the grid's column order.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        private void frmPurcChlnMst_OnLoadNav(EventArgs e)
        {
            // The name is set before the grid is added, which matters because SetSubGrid and other
            // code can find it by that name; the grid stays hidden until something shows it over
            // grdPurc.
            grdSubDet.Name = "grdSubDet";
            Controls.Add(grdSubDet);
            grdSubDet.Visible = false;

            FillControlCenterArray();
            Entry = "PCHL";
            Code = Param_NewInstance.Tostring();

            if (Code == "OPEN")
            {
                this.Text = "Purchase Challan Opening";
            }

            grdPurc.AutoGenerateColumns = false;

            // Item lookup shared by the item-name and item-code columns. For each item the balance
            // is the opening value plus the P, PF, Srtn and SrtnF sums, minus the S, SF, Prtn and
            // PrtnF sums. Pieces, boxes, cases and net pieces are each worked out this way. For
            // example, OpPcs 10, PPcs 5 and SPcs 3 give BalPcs 12. Stock rows whose book name
            // contains REJECTION are left out. NetBalFPcs is always 0.00, and every result is
            // sorted by item name.
            string sql = "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate," +
                "A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase," +
                "A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, " +
                "A.UnitId, A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId from " +
                "(select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, " +
                "isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, " +
                "isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                " (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - " +
                " (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                " (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) " +
                " + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - " +
                " (isnull(ItmStk.SPCase , 0) + isnull(ItmStk.SFCase , 0) + isnull(ItmStk.PrtnPCase , 0) + isnull(ItmStk.PrtnFCase , 0))) as BalCase, " +
                " (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - " +
                "(isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs," +
                "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs, " +
                "isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, " +
                "isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, isnull(ItemMst.PurchRate, 0) PurchRate, isnull(ItemMst.Mrp, 0) Mrp," +
                "isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp,  isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, " +
                "isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate," +
                "isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " +
                "" +
                "From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId " +
                "left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                "" +
                "left join (select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, " +
                " isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, " +
                " isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, " +
                " isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, " +
                " isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, " +
                " isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, " +
                " isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, " +
                " isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, " +
                " isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs " +
                " From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' " +
                " group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId ) as A order by isnull(A.ItemName,'')";

            List<string> SqlQry = new List<string>();

            SqlQry.Add(sql);

            // Both columns receive the same list instance, so choosing by code or by name draws on
            // identical rows and columns.
            ColItemId.SQLQuery = SqlQry;
            ColItemCode.SQLQuery = SqlQry;

            // The handler is removed before it is added, so running this load again still leaves
            // exactly one KeyDown subscription.
            bindingNavigator.KeyDown -= new System.Windows.Forms.KeyEventHandler(bindingNavigator_KeyDown);
            bindingNavigator.KeyDown += new System.Windows.Forms.KeyEventHandler(bindingNavigator_KeyDown);

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            // Binding chain: bindingSource wraps the header object, bindingSourceDet lists that
            // header's PurcChlnDet collection, and grdPurc shows those rows. Moving the navigator
            // therefore changes the detail rows the grid displays.
            bindingSource.DataSource = PurcChlnmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcChlnDet";
            grdPurc.DataSource = bindingSourceDet;

          

            // The sub-detail source follows the current detail row through its PurcChlnSubDet
            // member; any exception raised while binding it is swallowed here.
            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "PurcChlnSubDet";
            }
            catch (Exception)
            {
            }
            // Runs last, after the whole binding chain is in place.
            FillViewTable();
        }

        /// <summary>
        /// Only the seven columns listed in the condition stay visible; every other column of the
        /// sub-detail source is hidden.
        /// </summary>
        private void SetSubGrid()
        {
            foreach (DataGridViewColumn dc in grdSubDet.Columns)
            {
                if (dc.Name == "SrNo" || dc.Name == "ProdNo" || dc.Name == "Remarks" || dc.Name == "EngineNo" || dc.Name == "ChasisNo" ||
                    dc.Name == "Colour" || dc.Name == "KeyNo")
                {
                    dc.Visible = true;
                }
                else
                {
                    dc.Visible = false;
                }
            }

            // The grid is bound before the columns are looked up by name, because those columns
            // come from the data source's properties.
            grdSubDet.DataSource = bindingSourceSubDet;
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
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            grdSubDet.Visible = false;

            // Room for the four optional columns: 4 × 140 = 560. The grid width then comes to 350
            // + 560 = 910. When lVisibleSubGridFields is false, the width stays 350 and those four
            // columns are hidden and made read-only.
            int SubGrdWidth = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;

            if (lVisibleSubGridFields == false)
            {
                SubGrdWidth = 0;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }

            // Places the grid over grdPurc, 100 pixels in from its left edge and 200 pixels tall.
            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + SubGrdWidth;
            grdSubDet.Height = 200;

            // Each handler is detached before it is attached, so calling SetSubGrid more than once
            // never makes a handler fire twice for one event.
            grdSubDet.KeyPress -= new KeyPressEventHandler(grdSubDet_KeyPress);
            grdSubDet.KeyDown -= new KeyEventHandler(GrdSubDet_KeyDown);
            grdSubDet.CellValidated -= new DataGridViewCellEventHandler(grdSubDet_CellValidated);
            grdSubDet.CellValidating -= new DataGridViewCellValidatingEventHandler(GrdSubDet_CellValidating);
            grdSubDet.RowEnter -= new DataGridViewCellEventHandler(grdSubDet_RowEnter);
            grdSubDet.UserDeletingRow -= new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);

            grdSubDet.KeyPress += new KeyPressEventHandler(grdSubDet_KeyPress);
            grdSubDet.KeyDown += new KeyEventHandler(GrdSubDet_KeyDown);
            grdSubDet.CellValidated += new DataGridViewCellEventHandler(grdSubDet_CellValidated);
            grdSubDet.CellValidating += new DataGridViewCellValidatingEventHandler(GrdSubDet_CellValidating);
            grdSubDet.RowEnter += new DataGridViewCellEventHandler(grdSubDet_RowEnter);
            grdSubDet.UserDeletingRow += new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);
        }

        private void frmPurcChlnMst_Load(object sender, EventArgs e)
        {
            // When no navigation field has been given, records are stepped through by SerialNo.
            if(NavigationField.Tostring().Trim()== "")
            {
                NavigationField = "SerialNo";
            }
           
            // These columns and controls start hidden; saved settings applied below through
            // SetGridFromXML and SetFormFromXML can change the grid's layout.
            ColNetPcs.Visible = ColFNetPcs.Visible = ColType.Visible = false;
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColScreenId.Visible = false;
            ColVatGAmt.Visible = ColRatePerUnit.Visible = ColSaleRate.Visible = false;
            ColFSGstPer.Visible = ColFCGstPer.Visible = ColFIGstPer.Visible = false;
            lblFreePcs.Visible = textFreePcs.Visible = false;
            ColNMrp.Visible = ColNMrpPer.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            lblCurrency.Visible = lblCurrencyAmt.Visible = lblCurrencyRate.Visible = false;
            txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = false;
            // A challan number that converts to 0 means no saved challan is loaded, so the
            // account, book, agent and transport selections are cleared instead of showing the
            // first list item.
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }
            // The saved layout is applied before the footer is created and before the Tags are
            // read, so the formulas gathered next are the ones in effect after loading.
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, this.grdPurc);


            foreach (DataGridViewColumn dc in grdPurc.Columns)
            {
                // A column joins aFormulas only when its Tag text is non-blank after trimming.
                string sFormula = dc.Tag.Tostring().Trim();
                if (sFormula != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(dc.Name, dc.DataPropertyName, sFormula));
                }
            }

            BaseClass.SetFormFromXML(this.Name, this);
            // Fills the rate-applies-to choices in ColRateApp, using the quantity columns and
            // ColMstRate it is given.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFBox, ColFPcs, ColMstRate);
            using (DataTable Tbl = new DataTable())
            {
                // Sorting by PurcChlnId in descending order and taking the top row gives the book
                // of the challan with the highest id. When the table has no rows, LastBookId keeps
                // its default of 0.
                string sql = "Select top 1 isnull(BookId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst order by isnull(PurcChlnId,0) Desc";

                BaseClass.FillTable(Tbl, sql);
                if (Tbl.Rows.Count > 0)
                {
                    LastBookId = Tbl.Rows[0]["BookId"].ToInt32();
                }
            }

            // Only when a branch id greater than 0 is set is the book list rebuilt, limited to
            // PURCHASE BOOK accounts with that BranchId and sorted by account name. Otherwise
            // cboBookId keeps the source it already has.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                string str = "";

                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                {
                    str = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }

                DataTable dtbl = new DataTable();
                string s = " Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd," +
                    "isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType " +
                    "from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType = 'PURCHASE BOOK'" + str +
                    " order by AM.AccName";

                BaseClass.FillTable(dtbl, s);
                // BookName is shown and BookId is stored. The other selected fields, such as
                // TaxType, RdUrd, BookChr and the limits, stay available on the selected row.
                cboBookId.DataSource = dtbl;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";

                // The same query text is stored on the combo, just as the item columns get theirs
                // in frmPurcChlnMst_OnLoadNav.
                List<string> SqlQry = new List<string>();
                SqlQry.Add(s);
                cboBookId.SQLQuery = SqlQry;
            }
        }
    }
}

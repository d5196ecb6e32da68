/*
 * Sets up a sales invoice entry form in which a master record, its invoice lines and each line's
 * per-unit details are edited through three chained binding sources. On load, the handler works
 * out the entry type and code, deletes blank detail rows, and stamps old master rows that have no
 * entry type or code. It then builds the item lookup query with computed stock balances and links
 * the master, detail and sub-detail binding sources so the grids follow the current record.
 * SetSubGrid depends on that chain: it binds the code-created sub-detail grid to
 * bindingSourceSubDet and sets its columns, size and key handlers. The row-deletion handler asks
 * for confirmation before a sub-detail row is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;
using Transaction.Models.SaleMst;
using Transaction.Models.SaleOrdMst;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        protected int nSearchId { get; set; }
        /// <summary>
        /// Detail source for the invoice grid. During load its DataSource becomes the master source
        /// with DataMember "SaleDet", so it lists the lines of whichever master record is current.
        /// </summary>
        BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Sub-detail source chained to bindingSourceDet through the "SaleSubDet" member, so it
        /// follows the current invoice line rather than the master record.
        /// </summary>
        BindingSource bindingSourceSubDet = new BindingSource();
        /// <summary>
        /// Entry starts as "SALE" and Code as the instance parameter on load, unless a parameter
        /// combo overrides both. Together they are the values written into master rows that have no
        /// Entry and no Code.
        /// </summary>
        string Entry = "",Code="", IsRSP="";
        bool IsEInvGenrated;
        double nBalPcs;
        AddLessGridView grdAdLs;
        DateTime LastDate;
        int LastBookId;
        int LastAccId;
        int LastAgentId;
        int LastTransportId;
        int LastAreaId;
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        /// <summary>
        /// The sub-detail grid is created in code, not with the other controls. Load names it, adds
        /// it to Controls and hides it, and SetSubGrid later binds and sizes it.
        /// </summary>
        ZalverioDataGridView grdSubDet = new ZalverioDataGridView();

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
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboMode;
        private ZalverioMultiCombo cboBookId;
        private ZalverioTextBox txtTGAmt;
        private ZalverioLabel zalverioLabel13;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel16;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox TextAddress;
        private ZalverioLabel zalverioLabel12;
        private ZalverioLabel zalverioLabel18;
        private ZalverioLabel zalverioLabel19;
        private ZalverioLabel zalverioLabel20;
        private ZalverioMaskTextBox txtDueDate;
        private ZalverioLabel zalverioLabel21;
        private ZalverioMultiCombo cboStatus;
        private ZalverioTextBox txtFormNo;
        private ZalverioTextBox txtTDiscAmt;
        private ZalverioLabel zalverioLabel23;
        private ZalverioTextBox txtTVatAmt;
        private ZalverioLabel zalverioLabel24;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox txtDueDays;
        private ZalverioMultiCombo cboAreaId;
        private ZalverioLabel zalverioLabel5;
        private ZalverioTextBox txtTDisc1Amt;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBox txtTCessAmt;
        private ZalverioTextBox txtTAmt;
        private ZalverioLabel zalverioLabel14;
        private ZalverioLabel zalverioLabel15;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel25;
        private ZalverioLabel zalverioLabel26;
        private ZalverioMaskTextBox txtOrdDt;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel lblOrdNo;
        private ZalverioTextBox txtInvChr;
        private ZalverioMultiCombo cboRdUrd;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioMultiCombo cboDAccId;
        private ZalverioLabel zalverioLabel36;
        private ZalverioMultiCombo cboCreditAccId;
        private ZalverioLabel zalverioLabel37;
        private ZalverioLabel zalverioLabel38;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel zalverioLabel39;
        private ZalverioLabel zalverioLabel40;
        private ZalverioTextBox TextCurBal;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioMultiCombo cboCurrencyId;
        private ZalverioLabel lblCurrency;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioLabel zalverioLabel41;
        private ZalverioMaskTextBox txtSDate;
        private ZalverioLabel zalverioLabel42;
        private ZalverioMaskTextBox txtEDate;
        private ZalverioTextBox txtTDisc2Amt;
        private ZalverioLabel zalverioLabel43;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel44;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioLabel lblDay;
        private ZalverioLabel zalverioLabel28;
        private ZalverioLabel zalverioLabel29;
        private ZalverioMaskTextBox txtInvTime;
        private ZalverioLabel zalverioLabel30;
        private ZalverioTextBox txtContainerSealNo;
        private ZalverioTextBox txtContainerNo;
        private ZalverioLabel zalverioLabel31;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioMaskTextBox txteBillDt;
        private ZalverioLabel zalverioLabel32;
        private ZalverioTextBox txteBillNo;
        private ZalverioLabel zalverioLabel33;
        private ZalverioTextBox txtTIGstAmt;
        private ZalverioLabel zalverioLabel34;
        private ZalverioTextBox txtTCGstAmt;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox txtTSGstAmt;
        private ZalverioLabel zalverioLabel46;
        private ZalverioTextBox textFreePcs;
        private ZalverioLabel lblFreePcs;
        private ZalverioTextBox txtGrSrNo;
        private ZalverioLabel lblGrSrNo;
        private ZalverioTextBox txtMobNo;
        private ZalverioTextBox txtRefName;
        private ZalverioLabel lblCustMobNo;
        private ZalverioTextBox txtTCSAmt;
        private ZalverioTextBox txtTCSPer;
        private ZalverioLabel zalverioLabel22;
        private ZalverioTextBox txtFinalAmt;
        private ZalverioLabel zalverioLabel47;
        private ZalverioTextBox txtIsRcm;
        private ZalverioLabel zalverioLabel48;
        private ZalverioMultiCombo cboFAccId;
        private ZalverioLabel lbldeliveryfrom;
        private ZalverioLabel lblgst;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioTextBoxColumn ColOrdChl;
        private ZalverioComboColumn ColItemCode;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColScreenId;
        private ZalverioComboColumn ColItemSubGrpId;
        private ZalverioComboColumn ColLotId;
        private ZalverioComboColumn ColVehicleId;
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
        private ZalverioTextBoxColumn ColPRate;
        private ZalverioTextBoxColumn ColPackPer;
        private ZalverioTextBoxColumn ColRate;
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
        private ZalverioTextBoxColumn ColNMrpPer;
        private ZalverioTextBoxColumn ColNMrp;
        private ZalverioTextBoxColumn ColAddPer;
        private ZalverioTextBoxColumn ColAddAmt;
        private ZalverioTextBoxColumn ColPTR;
        private ZalverioTextBoxColumn ColPTS;
        private ZalverioMaskTextBoxColumn ColFDate;
        private ZalverioMaskTextBoxColumn ColTDate;
        private ZalverioTextBoxColumn ColDays;

        /// <summary>
        /// Sets lEntityCore before InitializeComponent. Without a parameter combo, the entry type
        /// stays "SALE" on load.
        /// </summary>
        public frmSaleMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        /// <summary>
        /// Stores the passed combo as ParamCombo. On load its first item supplies the entry type
        /// and its second the code, replacing the "SALE" defaults.
        /// </summary>
        public frmSaleMst(ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }
        /// <summary>
        /// Service and entity instances for this form. Salemst is the object the master binding
        /// source wraps during load.
        /// </summary>
        protected SaleMstService SalemstService = new SaleMstService();
        protected DataTable TblSaleMst = new DataTable();
        protected SaleMst Salemst = new SaleMst();
        protected SaleDet Saledet = new SaleDet();
        protected SaleSubDet SalesubDet = new SaleSubDet();
        ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();
        /// <summary>
        /// Load sequence: register the hidden sub-detail grid, resolve Entry and Code, run two
        /// maintenance statements, attach the item lookup query, bind the master, detail and
        /// sub-detail sources in that order, and then call FillViewTable. The detail source can
        /// only take "SaleDet" as its member after the master source already holds Salemst.
        /// </summary>
        private void frmSaleMst_OnLoadNav(EventArgs e)
        {
            grdSubDet.Name = "grdSubDet";
            Controls.Add(grdSubDet);
            grdSubDet.Visible = false;
            Entry = "SALE";
            // Default code is the instance parameter as text; the parameter combo may replace it
            // below.
            Code = (Param_NewInstance.Tostring());
            // Items[0] and Items[1] are read without a count check, so a passed combo must hold at
            // least two items.
            if (ParamCombo != null)
            {
                Entry = ParamCombo.Items[0].Tostring().Trim();
                Code = ParamCombo.Items[1].Tostring().Trim();
                // A blank instance parameter takes the combo's code. A non-blank one is left as it
                // was, even when it differs from Code.
                if (Param_NewInstance.Tostring().Trim() == "")
                {
                    Param_NewInstance = Code;
                }
            }
            FillControlCenterArray();
            // A blank menu name falls back to "MNUSALEINVOICE"; a name the caller has already set
            // is kept.
            if (MenuName == "")
            {
                MenuName = "MNUSALEINVOICE";
            }
            // Removes invoice lines in which Rate, Pcs, PCase, Box, Amt and the free pieces, cases and
            // boxes are all zero or null. A line with any one of these non-zero, for example Pcs 0
            // and Amt 150, is kept.
            string sSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet  Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0 And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
            BaseClass.ExecuteSQL(sSql);
            // Gives this form's Entry and Code to master rows where both columns are null or
            // blank. A row with Entry set but Code blank is left unchanged, because both
            // conditions must hold.
            string sSql1 = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set Entry = " + BaseClass.v2c(Entry,"C") + ",code = " + BaseClass.v2c(Code, "C") + " where isnull(Entry,'') = '' and isnull(Code,'') = ''";
            BaseClass.ExecuteSQL(sSql1);
            grdPurc.AutoGenerateColumns = false;
            // Item lookup: only items whose IsActive is not 'N' are listed, and a null IsActive
            // counts as active. Each balance is the opening quantity plus inward movements minus
            // outward ones, taken from per-item sums over View_ItemStockSumm with any book whose
            // name contains REJECTION left out. For example, OpPcs 10, ProdPcs 0, PPcs 5, SrtnPcs
            // 2 and SPcs 3 give BalPcs 10+0+5+2-3 = 14. The box and case balances have no
            // production terms, and NetBalFPcs is always 0.00. The left join keeps items with no
            // stock movements, and their isnull terms turn the missing sums into 0.
            string sSql2 = "select A.ItemName,A.ItemCode,A.IsRSP,A.ItemGrpName,A.HSNCode," +
                        "A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc," +
                        "A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,   " +
                        "A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.UnitName, A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId from " +
                        "(select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt, " +
                        "isnull(ItemMst.IsRSP,'') IsRSP,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, " +
                        "isnull(ItemMst.UnitId, 0) UnitId,isnull(UnitMst.UnitName,0) UnitName,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, " +
                        "isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                        "(isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.ProdPcs, 0) + isnull(ItmStk.PPcs, 0) + " +
                        "isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.ProdConsPcs, 0) + " +
                        "isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                        "(isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + " +
                        "isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + " +
                        "isnull(ItmStk.PrtnFBox, 0))) as BalBox, (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + " +
                        "isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + " +
                        "isnull(ItmStk.PrtnFCase, 0))) as BalCase, " +
                        "(isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + " +
                        "isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + " +
                        "isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs," +
                        "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs, " +
                        "isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer, " +
                        "isnull(ItemMst.PcsPerBox, 0) PcsPerBox, isnull(ItemMst.BoxPerCase, 0) BoxPerCase, " +
                        "isnull(ItemMst.NetPcs, 0) NetPcs, isnull(VatMst.VatPer, 0) VatPer, " +
                        "isnull(VatMst.CessPer, 0) CessPer, isnull(ItemMst.PurchRate, 0) PurchRate, " +
                        "isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, " +
                        "isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp, " +
                        "isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, " +
                        "isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId "+
                        "From CurrDb.ItemMst " +
                        "left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId " +
                        "left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId " +
                        "left join CurrDb.UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
                        "left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                        "left join ( " +
                        "select isnull(ItemId,0) ItemId,"+
                        "isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, " +
                        "isnull(sum(ProdPcs),0) ProdPcs, isnull(sum(ProdConsPcs),0) ProdConsPcs, " +
                        "isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs," +
                        "isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, " +
                        "isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs," +
                        "isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, " +
                        "isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox," +
                        "isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, " +
                        "isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox," +
                        "isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, " +
                        "isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase," +
                        "isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, " +
                        "isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, " +
                        "isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs," +
                        "isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, " +
                        "isnull(sum(PrtnNetPcs),0) PrtnNetPcs, " +
                        "isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, " +
                        "isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs             " +
                        "From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' " +
                        "group by isnull(ItemId,0)" +
                        " ) ItmStk on ItmStk.ItemId = ItemMst.ItemId " +
                        "where isnull(ItemMst.IsActive,'') <> 'N' " +
                        ") as A order by isnull(A.ItemName,'')";
            // One query list is shared by the item-id and item-code columns, so both lookups offer
            // the same rows and balances.
            List<string> aQuery = new List<string>();
            aQuery.Add(sSql2);
            ColItemId.SQLQuery = aQuery;
            ColItemCode.SQLQuery = aQuery;
            bindingNavigator.KeyDown += bindingNavigator_KeyDown;
            // Both positions are set to -1 before either source gets its data source.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Salemst;
            bindingNavigator.BindingSource = bindingSource;
            // The detail source takes the master binding source, not the entity, so moving the
            // navigator also changes the lines shown.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleDet";
            grdPurc.DataSource = bindingSourceDet;
            // Sub-detail binding needs a current detail list exposing "SaleSubDet". If that
            // binding throws, the exception is ignored and loading still reaches FillViewTable.
            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleSubDet";
            }
            catch (Exception)
            {
            }
            FillViewTable();
        }
        /// <summary>
        /// Sets up the sub-detail grid. It expects bindingSourceSubDet to be chained already, as
        /// load does, because the column lookups by name assume that binding produces these
        /// columns.
        /// </summary>
        void SetSubGrid()
        {
            // Only serial, product number, remarks, engine, chassis, colour and key columns stay
            // visible; every other bound column is hidden.
            grdSubDet.DataSource = bindingSourceSubDet;
            foreach (DataGridViewColumn col in grdSubDet.Columns)
            {
                if (col.Name == "SrNo" || col.Name == "ProdNo" || col.Name == "Remarks" || col.Name == "EngineNo" || col.Name == "ChasisNo" || col.Name == "Colour" || col.Name == "KeyNo")
                {
                    col.Visible = true;
                }
                else
                {
                    col.Visible = false;
                }
            }
            // Display order puts ProdNo first and SrNo second, whatever order the columns bind in.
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
            // SrNo can't be edited by the user; the other visible columns stay editable unless the
            // block below locks them.
            grdSubDet.Columns["SrNo"].ReadOnly = true;

            // Setup leaves the grid hidden even though it is now bound and sized.
            grdSubDet.Visible = false;

            // Extra width for the four vehicle columns, which is 140 × 4 = 560 with the widths set
            // above. When lVisibleSubGridFields is false, this drops to 0 and those columns are
            // hidden and made read-only.
            int k=grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;
            if (lVisibleSubGridFields == false)
            {
                k = 0;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }
            // The grid is placed over the invoice grid, 100 pixels from its left edge, with a
            // width of 350 plus the extra, so 910 when the vehicle columns show and 350 when they
            // don't.
            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350+k;
            grdSubDet.Height = 200;
            // Key handlers are removed before being added, so repeated calls keep exactly one
            // subscription each.
            grdSubDet.KeyPress -= grdSubDet_KeyPress;
            grdSubDet.KeyDown -= grdSubDet_KeyDown;
            grdSubDet.KeyPress += grdSubDet_KeyPress;
            grdSubDet.KeyDown += grdSubDet_KeyDown;
            grdSubDet.CellValidated+= grdSubDet_CellValidated;
            grdSubDet.RowEnter+= grdSubDet_RowEnter;
        }
        /// <summary>
        /// Runs when the user deletes a row in the sub-detail grid and asks for confirmation first.
        /// </summary>
        private void GrdSubDet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // No is the default button, so pressing Enter on the prompt declines, and the deletion
            // is then cancelled.
            if ((MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == DialogResult.Yes)
            {
                if (this.bindingSourceDet.Current == null)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}

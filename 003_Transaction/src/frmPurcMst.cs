/*
 * Edits supplier purchase invoices held in a PurcMst object. Its PurcDet lines reach grdPurc
 * through a chain of BindingSources, and each line's PurcSubDet serial records reach a second,
 * hidden grid built at runtime. On load, the handler adds that hidden grid and picks the entry
 * code from a parameter or from the combo given to the constructor. It then deletes detail rows
 * that carry no rate, quantity or amount, and gives both item combo columns one shared
 * stock-balance query. SetSubGrid needs the sub-detail binding to exist already, because it binds
 * grdSubDet to bindingSourceSubDet and then arranges that grid's columns by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Liabrary;
using System.ComponentModel;
using System.Data.Common;
using Transaction.Models.PurcMst;
using Transaction.Models.Services;


namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        #region ControlDeclarationArea
        private ZalverioLabel zalverioLabel1;
        private ZalverioTextBox txtSerialNo;
        private ZalverioLabel zalverioLabel5;
        private ZalverioLabel zalverioLabel6;
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioMultiCombo cboAgentId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtSerialDt;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboMode;
        private ZalverioMultiCombo cboBookId;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel16;
        private ZalverioLabel zalverioLabel11;
        private ZalverioLabel zalverioLabel17;
        private ZalverioLabel zalverioLabel18;
        private ZalverioMultiCombo cboTaxType;
        private ZalverioLabel zalverioLabel19;
        private ZalverioLabel zalverioLabel20;
        private ZalverioMaskTextBox txtDueDate;
        private ZalverioLabel zalverioLabel21;
        private ZalverioMultiCombo cboStatus;
        private ZalverioTextBox txtFormNo;
        private ZalverioLabel zalverioLabel22;
        private ZalverioTextBox txtTVatAmt;
        private ZalverioLabel zalverioLabel24;
        private ZalverioTextBox txtTCessAmt;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox txtDueDays;
        private ZalverioTextBox txtTGAmt;
        private ZalverioLabel zalverioLabel14;
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel15;
        private ZalverioMultiCombo cboRdUrd;
        private ZalverioMultiCombo cboLocalOgs;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioMultiCombo cboCreditAccId;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel zalverioLabel25;
        private ZalverioLabel zalverioLabel35;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioLabel zalverioLabel36;
        private ZalverioTextBox TextCurBal;
        private ZalverioTextBox txtCurrencyRate;
        private ZalverioLabel lblCurrencyRate;
        private ZalverioMultiCombo cboCurrencyId;
        private ZalverioLabel lblCurrency;
        private ZalverioMultiCombo cboAreaId;
        private ZalverioLabel zalverioLabel37;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox TextAddress;
        private ZalverioTextBox txtSerialChr;
        private ZalverioLabel zalverioLabel12;
        private ZalverioMaskTextBox txtOrdDt;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel zalverioLabel38;
        private ZalverioLabel zalverioLabel39;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel40;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel42;
        private ZalverioLabel zalverioLabel28;
        private ZalverioTextBox txtTDisc2Amt;
        private ZalverioLabel zalverioLabel43;
        private ZalverioTextBox txtCurrencyAmt;
        private ZalverioLabel lblCurrencyAmt;
        private ZalverioTextBox txtTAmt;
        private ZalverioTextBox txtTDisc1Amt;
        private ZalverioLabel zalverioLabel13;
        private ZalverioTextBox txtTDiscAmt;
        private ZalverioLabel zalverioLabel23;
        private ZalverioLabel zalverioLabel27;
        private ZalverioLabel zalverioLabel29;
        private ZalverioMaskTextBox txtEDate;
        private ZalverioLabel zalverioLabel41;
        private ZalverioMaskTextBox txtFDate;
        private ZalverioTextBox txteBillNo;
        private ZalverioLabel zalverioLabel33;
        private ZalverioLabel zalverioLabel32;
        private ZalverioMaskTextBox txteBillDt;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioTextBoxColumn ColOrdChl;
        private ZalverioComboColumn ColItemCode;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColUnitId;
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
        private ZalverioTextBoxColumn ColSGstPer;
        private ZalverioTextBoxColumn ColSGstAmt;
        private ZalverioTextBoxColumn ColCGstPer;
        private ZalverioTextBoxColumn ColCGstAmt;
        private ZalverioTextBoxColumn ColIGstPer;
        private ZalverioTextBoxColumn ColIGstAmt;
        private ZalverioTextBoxColumn ColGAmt;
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
        private ZalverioTextBoxColumn ColAddPer;
        private ZalverioTextBoxColumn ColAddAmt;
        private ZalverioTextBox textFreePcs;
        private ZalverioLabel lblFreePcs;
        private ZalverioTextBox txtIsRcm;
        private ZalverioLabel zalverioLabel44;
        private ZalverioTextBox txtRndOff;
        private ZalverioTextBox txtFinalAmt;
        private ZalverioTextBox txtTCSAmt;
        private ZalverioTextBox txtTCSPer;
        private ZalverioLabel zalverioLabel48;
        private ZalverioLabel lblRnfOff;
        private ZalverioLabel zalverioLabel47;
        private ZalverioTextBox txtTDSAmt;
        private ZalverioTextBox txtTDSPer;
        private ZalverioLabel zalverioLabel49;
        private ZalverioLabel zalverioLabel50;
        private ZalverioTextBox txtTdsOnNetAmt;
        private ZalverioLabel zalverioLabel51;
        private ZalverioTextBox txtPaybleAmt;
        private ZalverioLabel zalverioLabel52;
        protected int nSearchId { get; set; }
        #endregion ControlDeclarationArea

        #region StructuresArea
        /// <summary>
        /// Detail source chained to bindingSource with DataMember "PurcDet", so its list follows
        /// whichever header record is current.
        /// </summary>
        private BindingSource bindingSourceDet = new BindingSource();
        /// <summary>
        /// Chained one level lower to bindingSourceDet with DataMember "PurcSubDet", so it lists
        /// the serial records of the current detail row only.
        /// </summary>
        private BindingSource bindingSourceSubDet = new BindingSource();
        /// <summary>
        /// Set to "PURC" on every load, whatever the entry code turns out to be.
        /// </summary>
        private string Entry = "";
        private string TdsName = "";
        /// <summary>
        /// Entry code read on load; the value "SOPN" replaces the window title.
        /// </summary>
        private string Code = "";
        private string IsRSP = "";

        private DateTime LastDate;
        private int LastBookId;
        private int LastAccId;
        private int LastAgentId;
        private int LastTransportId;
        private double LastPTRPerc;
        private double LastPTSPerc;

        /// <summary>
        /// Purcmst is the object the header binding source points at, and every detail and
        /// sub-detail list is reached through it.
        /// </summary>
        protected Transaction.Models.Services.PurcMstService PurcmstService = new PurcMstService();
        protected DataTable TblPurcMst = new DataTable();
        protected PurcMst Purcmst = new Transaction.Models.PurcMst.PurcMst();
        protected PurcDet Purcdet = new Transaction.Models.PurcMst.PurcDet();
        protected PurcSubDet PurcsubDet = new Transaction.Models.PurcMst.PurcSubDet();

        /// <summary>
        /// Built in code rather than declared with the designer controls, so the load handler must
        /// name it and add it to the form's Controls before it can be shown.
        /// </summary>
        private ZalverioDataGridView grdSubDet = new ZalverioDataGridView();
        private System.Collections.Generic.List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        private System.Collections.Generic.List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        AddLessGridView grdAdLs;
        ZalverioTextBox txtTSGstAmt;
        ZalverioLabel zalverioLabel30;
        ZalverioTextBox txtTCGstAmt;
        ZalverioLabel zalverioLabel31;
        ZalverioTextBox txtTIGstAmt;
        ZalverioLabel zalverioLabel34;

        #endregion StructuresArea
        //*********************************Entity Framework*******************************************

        #region ConstructorAreaCode
        public frmPurcMst()
        {
            // The flag is set before InitializeComponent in both constructors, so it already holds
            // while the designer code runs.
            lEntityCore = true;
            InitializeComponent();
        }
        public frmPurcMst(Liabrary.ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            // The load handler reads this combo's Items[1] as the entry code, so the combo needs
            // at least two items or that read throws.
            ParamCombo = MULTICOMBO;
            
        }
        #endregion ConstructorAreaCode

        #region EventHandlingsArea

        //*************************************************************************************************
        private void frmPurcMst_OnLoadNav(EventArgs e)
        {
            #region ReCreate Components as Dynaamic
            // A runtime-built grid gets no designer name, so one is given here.
            grdSubDet.Name = "grdSubDet";
            this.Controls.Add(grdSubDet);
            // Starts hidden; SetSubGrid hides it again after every layout pass.
            grdSubDet.Visible = false;

            #endregion ReCreate Components as Dynaamic

            FillControlCenterArray();
                                 
            Entry = "PURC";

            // The new-instance parameter gives the default code; a combo, when passed, replaces
            // it. For example, Items[1] of " SOPN " trims to "SOPN" and matches the check below.
            Code = Param_NewInstance.Tostring();
            if (ParamCombo != null)
            {
                Code = ParamCombo.Items[1].Tostring().Trim();
            }
            if (Code == "SOPN")
            {
                this.Text = "Product Serial Number Opening";
            }
            // Removes detail rows in which Rate, Pcs, PCase, Box, Amt and the free pieces, cases and
            // boxes are all zero, with isnull counting NULL as zero. A row with a rate but no
            // quantity is kept, because every one of them must be zero. The table is qualified with the current database name, so
            // this runs over all stored invoices, not only the one on screen, and it runs on every
            // load before any record is bound.
            string lsSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcDet " +
                                            " Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And " +
                                            " isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0 And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
            BaseClass.ExecuteSQL(lsSql);

            // Starts disabled; nothing in this handler enables it.
            grdPurc.Enabled = false;
            // Without this, binding to PurcDet would add a column per property next to the
            // declared Col* columns; turning it off leaves only the declared ones.
            grdPurc.AutoGenerateColumns = false;
            // One row per item with rates, pack sizes, tax percentages and stock balances. Each
            // balance adds the item's opening figure plus the PPcs, PFPcs, SrtnPcs and SrtnFPcs
            // sums, and subtracts the SPcs, SFPcs, PrtnPcs and PrtnFPcs sums. The same is done for
            // boxes, cases and net pieces. Example: OpPcs 10, PPcs 50, PFPcs 2, SrtnPcs 3, SPcs
            // 40, SFPcs 1, PrtnPcs 4, with the rest 0, gives 65 - 45 = 20 BalPcs.
            string lSqlQuery = " select A.ItemName,A.ItemCode,A.IsRSP,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate," +
                               " A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase," +
                               " A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer," +
                               " A.MinStkWt MinStock, A.UnitId,A.UnitName, A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId from (select " +
                               " isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt," +
                               " isnull(ItemMst.IsRSP,'') IsRSP,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, " +
                               " isnull(ItemMst.UnitId, 0) UnitId,isnull(UnitMst.UnitName,0) UnitName,isnull(ItemMst.SaleRate, 0) SaleRate," +
                               " isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                               " (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - " +
                               " (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                               " (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) -" +
                               " (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, " +
                               " (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + " +
                               " isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) " +
                               " + isnull(ItmStk.PrtnFCase, 0))) as BalCase, " +
                               " (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) " +
                               " - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, " +
                               " 0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc, " +
                               " isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, " +
                               " isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) " +
                               " CessPer, isnull(ItemMst.PurchRate, 0) PurchRate, isnull(ItemMst.Mrp, 0) Mrp,isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp, " +
                               " isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, " +
                               " GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId From CurrDb.ItemMst" +
                               " left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId" +
                               " left join CurrDb.UnitMst on UnitMst.UnitId = ItemMst.UnitId left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                               " left join ( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, " +
                               " isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) " +
                               " PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox, " +
                               " isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) " +
                               " PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase, " +
                               " isnull(sum(SFCase),0) SFCase, isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs, " +
                               @" isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, isnull(sum(PrtnNetPcs),0) PrtnNetPcs,
                                isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs             From CurrDb.View_ItemStockSumm
                               Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%'
                                " + @" 
                               group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId  ) as A order by isnull(A.ItemName,'')";
            
            // A single list instance is handed to both columns, so ColItemId and ColItemCode look
            // items up with the same query, and any change to this list reaches both.
            List<string> _List = new List<string>();
            _List.Add(lSqlQuery);           
            ColItemId.SQLQuery = _List;
            ColItemCode.SQLQuery = _List;



            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            // The header source wraps the one Purcmst object, and the navigator moves over that
            // source.
            bindingSource.DataSource = Purcmst;
            bindingNavigator.BindingSource = bindingSource;
            // Pointing the detail source at bindingSource rather than at Purcmst is what chains
            // the two, so moving the header position re-targets the detail list. PurcMst must
            // expose a property named PurcDet for the DataMember to resolve.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcDet";

            // The grid shows the chained detail list, so it always holds the lines of the current
            // invoice only.
            grdPurc.DataSource = bindingSourceDet;
            try
            {
                // Same chaining one level down: the serial list follows the current detail row.
                // Any exception here is caught and dropped, so the load goes on to FillViewTable
                // either way.
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "PurcSubDet";

            }
            catch (Exception)
            {

                
            }
            // Runs only after all three binding sources are wired.
            FillViewTable();
                      
        }

        //*************************************************************************************************
        private void SetSubGrid()
        {
            // Collects the widths of the optional engine, chassis, colour and key columns so the
            // grid can be widened to fit them.
            int TotalColWidth = 0;
            grdSubDet.DataSource = bindingSourceSubDet;
            // Only the seven listed column names stay visible; every other column on the grid at
            // this point is hidden.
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
            // Once bound, columns are reached by name. The collection's string indexer returns
            // null for a missing name, so each name used below must exist or the next member
            // access throws.
            // ProdNo comes first and SrNo second, although SrNo is listed first in the visibility
            // check above.
            grdSubDet.Columns["ProdNo"].DisplayIndex = 0;
            grdSubDet.Columns["SrNo"].DisplayIndex = 1;
            grdSubDet.Columns["Remarks"].DisplayIndex = 2;
            grdSubDet.Columns["EngineNo"].DisplayIndex = 3;
            grdSubDet.Columns["ChasisNo"].DisplayIndex = 4;
            grdSubDet.Columns["Colour"].DisplayIndex = 5;
            grdSubDet.Columns["KeyNo"].DisplayIndex = 6;

            // SrNo only holds a short number; the other columns get 140 each. Remarks keeps its
            // existing width and is not part of the total.
            grdSubDet.Columns["SrNo"].Width = 40;                                           
            grdSubDet.Columns["ProdNo"].Width = 140;
            grdSubDet.Columns["EngineNo"].Width = 140;
            grdSubDet.Columns["ChasisNo"].Width = 140;
            grdSubDet.Columns["Colour"].Width = 140;
            grdSubDet.Columns["KeyNo"].Width = 140;

            // SrNo is read-only; users edit the product number and the other fields.
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            grdSubDet.Visible = false;
            // With the widths above this is 140 * 4 = 560, so the grid becomes 350 + 560 = 910
            // wide. When the flag below is false, the total drops to 0 and the grid stays 350
            // wide.
            TotalColWidth = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;
            // With the flag off, the four optional columns are hidden and also set read-only, so
            // keyboard moves cannot put values into them.
            if (lVisibleSubGridFields == false)
            {
                TotalColWidth = 00;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }

            // Sits over the top of grdPurc, shifted 100 pixels right, so it covers part of the
            // item grid while shown.
            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + TotalColWidth;
            grdSubDet.Height = 200;

            // Removing before adding keeps exactly one KeyPress and one KeyDown subscription, even
            // when SetSubGrid runs more than once.
            grdSubDet.KeyPress -= new KeyPressEventHandler(grdSubDet_KeyPress);
            grdSubDet.KeyPress += new KeyPressEventHandler(grdSubDet_KeyPress);

            grdSubDet.KeyDown -= new KeyEventHandler(GrdSubDet_KeyDown);
            grdSubDet.KeyDown += new KeyEventHandler(GrdSubDet_KeyDown);

            // Validation, row entry and row deletion on the serial grid go to handlers of their
            // own.
            grdSubDet.CellValidated -= new DataGridViewCellEventHandler(grdSubDet_CellValidated);
            grdSubDet.CellValidated += new DataGridViewCellEventHandler(grdSubDet_CellValidated);
            grdSubDet.CellValidating -= new DataGridViewCellValidatingEventHandler(GrdSubDet_CellValidating);
            grdSubDet.CellValidating += new DataGridViewCellValidatingEventHandler(GrdSubDet_CellValidating);

            grdSubDet.RowEnter -= new DataGridViewCellEventHandler(grdSubDet_RowEnter);
            grdSubDet.RowEnter += new DataGridViewCellEventHandler(grdSubDet_RowEnter);
            grdSubDet.UserDeletingRow -= new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);
            grdSubDet.UserDeletingRow += new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);
        }
        

        #endregion EventHandlingsArea
    }
}

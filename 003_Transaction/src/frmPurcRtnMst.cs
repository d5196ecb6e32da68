/*
 * A Windows Forms entry screen, built on Liabrary.frmNavigation, that edits one PurcRtnMst record
 * together with its PurcRtnDet item lines, its PurcRtnAdjDet adjustment rows and the PurcRtnSubDet
 * rows under each item line. When the navigation load runs, the handler adjusts the layout for the
 * "DRNT" code, deletes stored detail rows that have no item, gives the item columns their lookup
 * query, and then chains the binding sources. The master model feeds bindingSource, two child
 * sources follow its current record, and a third source is nested under the detail source.
 * SetSubGrid sets up a hidden floating grid over that nested source. Deleting a row in that grid
 * removes it through the service and then recomputes the line values and footer totals.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Liabrary;
namespace Transaction
{
    public partial class frmPurcRtnMst : Liabrary.frmNavigation
    {
        #region Classes
        /// <summary>
        /// Its DeletePurcRtnSubDet is called when a row is deleted from the floating sub-row grid.
        /// Persistence of those deletions goes through this instance.
        /// </summary>
        protected Models.Services.PurcRtnMstService PurcRtnmstService = new Models.Services.PurcRtnMstService();
        protected System.Data.DataTable TblPurcRtnMst = new System.Data.DataTable();


        /// <summary>
        /// This is the object bound to bindingSource at load. Its PurcRtnDet and PurcRtnAdjDet
        /// members are used as DataMember names by the child binding sources, so those property
        /// names must stay as they are.
        /// </summary>
        protected Models.PurcRtnMst.PurcRtnMst PurcRtnmst = new Models.PurcRtnMst.PurcRtnMst();
        protected Models.PurcRtnMst.PurcRtnDet PurcRtndet = new Models.PurcRtnMst.PurcRtnDet();
        protected Models.PurcRtnMst.PurcRtnAdjDet PurcRtnAdjdet = new Models.PurcRtnMst.PurcRtnAdjDet();
        protected Models.PurcRtnMst.PurcRtnSubDet PurcsubDet = new Models.PurcRtnMst.PurcRtnSubDet();
        private List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        private List<Tuple<string, string>> aAddLessFormulas = new List<Tuple<string, string>>();
        #endregion

        #region Variables
        private bool IsEInvGenrated;
        /// <summary>
        /// Entry is set to "PRTN" at load. Code starts from Param_NewInstance and is then replaced
        /// by the second item of ParamCombo when a combo was passed to the constructor.
        /// </summary>
        private string Entry = "", TdsName = "", Code = "", IsRSP = "";
        private int LastBookId;
        #endregion

        #region Controls
        private Liabrary.AddLessGridView grdAdLs;
        private System.ComponentModel.IContainer components;
        private Liabrary.ZalverioLabel zalverioLabel1;
        private Liabrary.ZalverioLabel zalverioLabel2;
        private Liabrary.ZalverioMultiCombo cboAccId;
        private Liabrary.ZalverioTextBox txtSerialNo;
        private Liabrary.ZalverioLabel zalverioLabel5;
        private Liabrary.ZalverioTextBox txtRemarks;
        private Liabrary.ZalverioLabel zalverioLabel3;
        /// <summary>
        /// This is the item line grid, bound to bindingSourceDet. It shows only its designer
        /// columns because AutoGenerateColumns is switched off at load, and it starts disabled.
        /// </summary>
        private Liabrary.ZalverioDataGridView grdPurc;
        private Liabrary.ZalverioMultiCombo cboAgentId;
        private Liabrary.ZalverioLabel zalverioLabel4;
        private Liabrary.ZalverioLabel zalverioLabel7;
        private Liabrary.ZalverioMaskTextBox txtSerialDt;
        private Liabrary.ZalverioLabel zalverioLabel9;
        private Liabrary.ZalverioMultiCombo cboMode;
        private Liabrary.ZalverioMultiCombo cboBookId;
        private Liabrary.ZalverioTextBox txtTAmt;
        private Liabrary.ZalverioLabel zalverioLabel13;
        private Liabrary.ZalverioTextBox txtNetAmt;
        private Liabrary.ZalverioLabel zalverioLabel16;
        private Liabrary.ZalverioLabel zalverioLabel11;
        private Liabrary.ZalverioLabel lblTransport;
        private Liabrary.ZalverioTextBox TextAddress;
        private Liabrary.ZalverioMultiCombo cboTaxType;
        private Liabrary.ZalverioLabel zalverioLabel19;
        private Liabrary.ZalverioTextBox txtTDiscAmt;
        private Liabrary.ZalverioLabel zalverioLabel23;
        private Liabrary.ZalverioTextBox txtTVatAmt;
        private Liabrary.ZalverioLabel zalverioLabel24;
        private Liabrary.ZalverioTextBox txtTCessAmt;
        private Liabrary.ZalverioTextBox txtTDisc1Amt;
        private Liabrary.ZalverioLabel zalverioLabel27;
        private Liabrary.ZalverioMultiCombo cboFromOrdChl;
        private Liabrary.ZalverioLabel zalverioLabel6;
        private Liabrary.ZalverioMultiCombo cboStatus;
        private Liabrary.ZalverioLabel zalverioLabel21;
        private Liabrary.ZalverioLabel zalverioLabel8;
        private Liabrary.ZalverioTextBox txtTGAmt;
        private System.Windows.Forms.GroupBox grpVat;
        private Liabrary.ZalverioTextBox txtCess12Amt;
        private Liabrary.ZalverioTextBox txtCess4Amt;
        private Liabrary.ZalverioTextBox txtCess0Amt;
        private Liabrary.ZalverioTextBox txtVat12Amt;
        private Liabrary.ZalverioTextBox txtVat4Amt;
        private Liabrary.ZalverioTextBox txtVat0Amt;
        private Liabrary.ZalverioTextBox txtgAmt12;
        private Liabrary.ZalverioTextBox txtgAmt4;
        private Liabrary.ZalverioTextBox txtgAmt0;
        private Liabrary.ZalverioLabel zalverioLabel34;
        private Liabrary.ZalverioLabel zalverioLabel33;
        private Liabrary.ZalverioLabel zalverioLabel32;
        private Liabrary.ZalverioLabel zalverioLabel31;
        private Liabrary.ZalverioLabel zalverioLabel30;
        private Liabrary.ZalverioLabel zalverioLabel29;
        private Liabrary.ZalverioLabel zalverioLabel28;
        private Liabrary.ZalverioButton btnAdjust;
        /// <summary>
        /// The adjustment grid is fed by bindingSourceSubDet, which means the PurcRtnAdjDet list of
        /// the current master record. It uses designer columns only and starts disabled.
        /// </summary>
        private Liabrary.ZalverioDataGridView grdAdjBill;
        private Liabrary.ZalverioTextBoxColumn ColInvNo;
        private Liabrary.ZalverioTextBoxColumn ColNetAmt;
        private Liabrary.ZalverioTextBoxColumn ColRecAmt;
        private Liabrary.ZalverioTextBoxColumn ColAdjAmt;
        private Liabrary.ZalverioTextBoxColumn ColBalAmt;
        private Liabrary.ZalverioTextBoxColumn ColStatus;
        private Liabrary.ZalverioMultiCombo cboLocalOgs;
        /// <summary>
        /// In "DRNT" mode the load handler hides this combo, the LR number and LR date boxes and
        /// their labels, and clears TabStop on all three inputs.
        /// </summary>
        private Liabrary.ZalverioMultiCombo cboTransportId;
        private Liabrary.ZalverioLabel lblLrDt;
        private Liabrary.ZalverioMaskTextBox txtLrDt;
        private Liabrary.ZalverioTextBox txtLrNo;
        private Liabrary.ZalverioLabel lblLrNo;
        private Liabrary.ZalverioLabel zalverioLabel36;
        private Liabrary.ZalverioTextBox TextCurBal;
        private Liabrary.ZalverioTextBox txtCurrencyRate;
        private Liabrary.ZalverioLabel lblCurrencyRate;
        private Liabrary.ZalverioMultiCombo cboCurrencyId;
        private Liabrary.ZalverioLabel lblCurrency;
        private Liabrary.ZalverioTextBox txtCurrencyAmt;
        private Liabrary.ZalverioLabel lblCurrencyAmt;
        private Liabrary.ZalverioTextBox TextDiffAmt;
        private Liabrary.ZalverioLabel zalverioLabel10;
        private Liabrary.ZalverioTextBox txtTDisc2Amt;
        private Liabrary.ZalverioLabel zalverioLabel14;
        private Liabrary.ZalverioMultiCombo cboReason;
        private Liabrary.ZalverioLabel zalverioLabel15;
        private Liabrary.ZalverioTextBox txtDocNo;
        private Liabrary.ZalverioLabel zalverioLabel18;
        private Liabrary.ZalverioTextBox txteBillNo;
        private Liabrary.ZalverioLabel zalverioLabel20;
        private Liabrary.ZalverioLabel zalverioLabel22;
        private Liabrary.ZalverioMaskTextBox txteBillDt;
        /// <summary>
        /// It is hidden, together with lblAgainst, when the form opens with the "DRNT" code.
        /// </summary>
        private Liabrary.ZalverioMultiCombo cboEntryFor;
        private Liabrary.ZalverioLabel lblAgainst;
        private Liabrary.ZalverioLabel zalverioLabel12;
        private Liabrary.ZalverioMaskTextBox txtDocDt;
        private Liabrary.ZalverioTextBox TextGstAmt;
        private Liabrary.ZalverioLabel zalverioLabel17;
        private Liabrary.ZalverioTextBox txtPaybleAmt;
        private Liabrary.ZalverioLabel zalverioLabel37;
        private Liabrary.ZalverioLabel zalverioLabel25;
        private Liabrary.ZalverioTextBox txtTdsOnNetAmt;
        private Liabrary.ZalverioLabel zalverioLabel26;
        private Liabrary.ZalverioTextBox txtTDSAmt;
        private Liabrary.ZalverioTextBox txtTDSPer;
        private Liabrary.ZalverioLabel zalverioLabel35;
        private Liabrary.ZalverioLabel zalverioLabel47;
        private Liabrary.ZalverioTextBox txtFinalAmt;
        private Liabrary.ZalverioTextBox txtTCSAmt;
        private Liabrary.ZalverioTextBox txtTCSPer;
        private Liabrary.ZalverioLabel zalverioLabel48;
        private Liabrary.ZalverioTextBox txtIsRcm;
        private Liabrary.ZalverioLabel zalverioLabel38;
        private Liabrary.ZalverioTextBox zalverioTextBox1;
        private Liabrary.ZalverioLabel zalverioLabel39;
        private Liabrary.ZalverioLabel zalverioLabel40;
        private Liabrary.ZalverioMaskTextBox zalverioMaskTextBox1;
        private Liabrary.ZalverioMultiCombo cboDAccId;
        private Liabrary.ZalverioLabel zalverioLabel41;
        private Liabrary.ZalverioLabel zalverioLabel44;
        private Liabrary.ZalverioMultiCombo cboVehicleId;
        private Liabrary.ZalverioLabel lbldeliveryfrom;
        private Liabrary.ZalverioMultiCombo cboFAccId;
        private Liabrary.ZalverioTextBoxColumn ColSrNo;
        /// <summary>
        /// It shares one SQL list instance with ColItemId, so both item columns look up items with
        /// the same query.
        /// </summary>
        private Liabrary.ZalverioComboColumn ColItemCode;
        private Liabrary.ZalverioComboColumn ColItemId;
        private Liabrary.ZalverioComboColumn ColItemSubGrpId;
        private Liabrary.ZalverioComboColumn ColLotId;
        private Liabrary.ZalverioTextBoxColumn ColExpDt;
        private Liabrary.ZalverioTextBoxColumn ColPkgDt;
        private Liabrary.ZalverioTextBoxColumn colPCase;
        private Liabrary.ZalverioTextBoxColumn ColBox;
        private Liabrary.ZalverioTextBoxColumn ColPcs;
        private Liabrary.ZalverioTextBoxColumn ColNetPcs;
        private Liabrary.ZalverioTextBoxColumn ColFCase;
        private Liabrary.ZalverioTextBoxColumn ColFBox;
        private Liabrary.ZalverioTextBoxColumn ColFPcs;
        private Liabrary.ZalverioTextBoxColumn ColFNetPcs;
        private Liabrary.ZalverioTextBoxColumn ColMstRate;
        private Liabrary.ZalverioTextBoxColumn ColPackPer;
        private Liabrary.ZalverioTextBoxColumn ColRate;
        private Liabrary.ZalverioTextBoxColumn ColPRate;
        private Liabrary.ZalverioTextBoxColumn ColMrp;
        private Liabrary.ZalverioTextBoxColumn ColNMrpPer;
        private Liabrary.ZalverioTextBoxColumn ColNMrp;
        private Liabrary.ZalverioComboColumn ColRateApp;
        private Liabrary.ZalverioTextBoxColumn ColType;
        private Liabrary.ZalverioTextBoxColumn colAmt;
        private Liabrary.ZalverioTextBoxColumn ColAddPer;
        private Liabrary.ZalverioTextBoxColumn ColAddAmt;
        private Liabrary.ZalverioTextBoxColumn ColPTR;
        private Liabrary.ZalverioTextBoxColumn ColPTS;
        private Liabrary.ZalverioTextBoxColumn ColDiscPer;
        private Liabrary.ZalverioTextBoxColumn ColDiscAmt;
        private Liabrary.ZalverioTextBoxColumn ColDisc1Per;
        private Liabrary.ZalverioTextBoxColumn ColDisc1Amt;
        private Liabrary.ZalverioTextBoxColumn ColDisc2Per;
        private Liabrary.ZalverioTextBoxColumn ColDisc2Amt;
        private Liabrary.ZalverioTextBoxColumn ColVatPer;
        private Liabrary.ZalverioTextBoxColumn ColVatAmt;
        private Liabrary.ZalverioTextBoxColumn ColCessPer;
        private Liabrary.ZalverioTextBoxColumn ColCessAmt;
        private Liabrary.ZalverioTextBoxColumn ColSGstPer;
        private Liabrary.ZalverioTextBoxColumn ColSGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColCGstPer;
        private Liabrary.ZalverioTextBoxColumn ColCGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColIGstPer;
        private Liabrary.ZalverioTextBoxColumn ColIGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColGAmt;
        private Liabrary.ZalverioTextBoxColumn ColRemarks;
        private Liabrary.ZalverioTextBoxColumn ColGstGAmt;
        private Liabrary.ZalverioTextBoxColumn ColFSGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFSGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFCGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFCGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFIGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFIGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFGstGAmt;
        private Liabrary.ZalverioTextBoxColumn ColVatGAmt;
        private Liabrary.ZalverioTextBoxColumn ColRatePerUnit;
        #endregion

        #region Constructors
        /// <summary>
        /// Sets the inherited lEntityCore flag and then builds the designer controls. ParamCombo is
        /// not assigned here, so at load Code comes from Param_NewInstance alone.
        /// </summary>
        public frmPurcRtnMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// The load handler reads Items[1] of the combo passed here and uses it as Code, so the
        /// combo needs at least two items. Like the other constructor, it sets lEntityCore before
        /// InitializeComponent.
        /// </summary>
        public frmPurcRtnMst(Liabrary.ZalverioMultiCombo MULTICOMBO)
        {
            lEntityCore = true;
            InitializeComponent();
            ParamCombo = MULTICOMBO;
        }
        #endregion

        #region BindingSource
        /// <summary>
        /// With bindingSource as DataSource and "PurcRtnDet" as DataMember, this source always
        /// lists the item lines of whichever master record is current.
        /// </summary>
        System.Windows.Forms.BindingSource bindingSourceDet = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Although its name suggests the sub-row grid, this source is bound to the "PurcRtnAdjDet"
        /// member and feeds grdAdjBill, not grdSubDet.
        /// </summary>
        System.Windows.Forms.BindingSource bindingSourceSubDet = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// This grid is created in code rather than by the designer. The load handler names it
        /// "grdSubDet", adds it to the form's Controls and hides it. SetSubGrid gives it its
        /// columns, size and handlers.
        /// </summary>
        Liabrary.ZalverioDataGridView grdSubDet = new Liabrary.ZalverioDataGridView();
        /// <summary>
        /// This source is chained under bindingSourceDet with the "PurcRtnSubDet" member, so it
        /// lists the sub-rows of the current item line. It is the DataSource of grdSubDet.
        /// </summary>
        System.Windows.Forms.BindingSource bindingSourceProdDet = new System.Windows.Forms.BindingSource();
        #endregion
        protected int nSearchId { get; set; }
        /// <summary>
        /// Runs when the navigation base loads the form. It sets up the layout first, then the item
        /// lookup query, then the chain of binding sources, and it calls FillViewTable only after
        /// all of these are in place.
        /// </summary>
        private void frmPurcRtnMst_OnLoadNav(EventArgs e)
        {
            // The grid gets a name so it can be found by name, and it stays invisible until other
            // code shows it.
            grdSubDet.Name = "grdSubDet";
            this.Controls.Add(grdSubDet);
            grdSubDet.Visible = false;
            FillControlCenterArray();
            // The VAT group and both grids start disabled.
            grpVat.Enabled = false;
            grdPurc.Enabled = false;
            grdAdjBill.AutoGenerateColumns = false;
            grdAdjBill.Enabled = false;
            // Code is taken from Param_NewInstance before the ParamCombo check below. The "DRNT"
            // layout therefore depends only on Param_NewInstance.
            Entry = "PRTN";
            Code = Param_NewInstance.Tostring();
            // The "DRNT" case retitles the form as "Debit Note" and hides the EntryFor and
            // transport and LR inputs. Every other code keeps the full layout.
            if (Code == "DRNT")
            {
                this.Text = "Debit Note";

                lblAgainst.Visible = cboEntryFor.Visible = false;

                lblTransport.Visible = lblLrNo.Visible = lblLrDt.Visible = cboTransportId.Visible = txtLrNo.Visible = txtLrDt.Visible = false;
                cboTransportId.TabStop = txtLrNo.TabStop = txtLrDt.TabStop = false;

            }

            // This runs after the "DRNT" layout has been decided, so a code supplied through
            // ParamCombo changes Code but does not change which controls are hidden.
            if (ParamCombo != null)
            {
                Code = ParamCombo.Items[1].Tostring().Trim();
            }

            // Removes, from the current database, every PurcRtnDet row whose ItemId is null or 0.
            // This runs before any binding source is set up.
            string lSql = "Delete from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.PurcRtnDet where isnull(ItemId,0) = 0";
            Liabrary.BaseClass.ExecuteSQL(lSql);

            grdPurc.AutoGenerateColumns = false;

            // For each item, every balance is the opening quantity plus PPcs, PFPcs, SrtnPcs and
            // SrtnFPcs, minus SPcs, SFPcs, PrtnPcs and PrtnFPcs. The same pattern applies to Box,
            // Case and NetPcs. For example, OpPcs 10, PPcs 5, SPcs 3 and PrtnPcs 2, with the rest
            // zero, gives BalPcs 10 + 5 − (3 + 2) = 10. Stock rows whose BookName contains
            // REJECTION are left out. Items with no stock, VAT or GST rows get zeros through
            // isnull. NetBalFPcs is always 0.00, and rows are ordered by ItemName.
            lSql = "select A.ItemName,A.ItemCode,A.IsRSP,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, "
                 + "A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, "
                 + "A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId from "
                 + "(select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName, isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.IsRSP,'') IsRSP, "
                 + "isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, "
                 + "isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, "
                 + "(isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, "
                 + "(isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, "
                 + "(isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, "
                 + "(isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs, "
                 + "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, "
                 + "isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, isnull(ItemMst.PurchRate, 0) PurchRate, "
                 + "isnull(ItemMst.Mrp, 0) Mrp,isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp, isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, "
                 + "isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,"
                 + "isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId "
                 + "From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId "
                 + "left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                 + "left join "
                 + "( select isnull(ItemId,0) ItemId, "
                 + "isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, "
                 + "isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, "
                 + "isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, "
                 + "isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, "
                 + "isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, "
                 + "isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, "
                 + "isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, "
                 + "isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs "
                 + "From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) ) ItmStk "
                 + "on ItmStk.ItemId = ItemMst.ItemId "
                 + ") as A order by isnull(A.ItemName,'')";

            // One list instance is assigned to both columns, so any later change to it is seen by
            // ColItemId and ColItemCode alike.
            var aList = new List<string>();
            aList.Add(lSql);
            ColItemId.SQLQuery = aList;
            ColItemCode.SQLQuery = aList;

            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSourceSubDet.Position = -1;

            // The master model must be the DataSource before the child sources below are chained
            // to bindingSource by member name.
            bindingSource.DataSource = PurcRtnmst;
            bindingNavigator.BindingSource = bindingSource;

            // Because the child sources use bindingSource plus a DataMember, moving to another
            // master record through the navigator switches the detail and adjustment lists with
            // it.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcRtnDet";
            grdPurc.DataSource = bindingSourceDet;

            bindingSourceSubDet.DataSource = bindingSource;
            bindingSourceSubDet.DataMember = "PurcRtnAdjDet";
            grdAdjBill.DataSource = bindingSourceSubDet;

            // Any exception from binding the nested PurcRtnSubDet member is caught and ignored, so
            // loading still reaches FillViewTable.
            try
            {
                bindingSourceProdDet.DataSource = bindingSourceDet;
                bindingSourceProdDet.DataMember = "PurcRtnSubDet";
            }
            catch (Exception ex)
            { }

            FillViewTable();
        }
        /// <summary>
        /// Configures the floating grid so that it shows only SrNo, ProdNo, Remarks, EngineNo,
        /// ChasisNo, Colour and KeyNo, with ProdNo placed first. The lookups by column name assume
        /// that the PurcRtnSubDet items expose properties with these names once the grid is bound.
        /// </summary>
        private void SetSubGrid()
        {
            // This pass covers only the columns the grid already has at this point, before its
            // DataSource is assigned below.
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

            grdSubDet.DataSource = bindingSourceProdDet;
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

            // SrNo is the only column that is always read-only. The other visible columns stay
            // editable unless lVisibleSubGridFields is false.
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            grdSubDet.Visible = false;
            // With the widths set above, this adds four columns of 140, giving 560. The grid then
            // ends up 350 + 560 = 910 wide, or 350 wide when lVisibleSubGridFields is false.
            int lWidth = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width + grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;

            // When lVisibleSubGridFields is false, the four vehicle-style columns are hidden and
            // made read-only, and their width is not counted.
            if (lVisibleSubGridFields == false)
            {
                lWidth = 0;
                grdSubDet.Columns["EngineNo"].Visible = grdSubDet.Columns["ChasisNo"].Visible = grdSubDet.Columns["Colour"].Visible = grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = grdSubDet.Columns["ChasisNo"].ReadOnly = grdSubDet.Columns["Colour"].ReadOnly = grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }

            // The grid is laid over the item grid, aligned to its top and 100 pixels in from its
            // left, at a fixed height of 200. It stays hidden because Visible was set to false
            // above.
            grdSubDet.Top = grdPurc.Top;
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + lWidth;
            grdSubDet.Height = 200;

            // The handlers are added each time this method runs, so every call adds one more
            // subscription to each of the four events.
            grdSubDet.KeyPress += new KeyPressEventHandler(GrdSubDet_KeyPress);
            grdSubDet.KeyDown += new KeyEventHandler(GrdSubDet_KeyDown);
            grdSubDet.CellValidated += new DataGridViewCellEventHandler(GrdSubDet_CellValidated);
            grdSubDet.UserDeletingRow += new DataGridViewRowCancelEventHandler(GrdSubDet_UserDeletingRow);
        }

        /// <summary>
        /// Asks for confirmation with No as the default button. On Yes with a current sub-row, it
        /// deletes that row through the service, removes it from bindingSourceProdDet and
        /// recomputes totals. On No, the grid's deletion is cancelled. On Yes with no current
        /// sub-row, the grid's own deletion is left to proceed.
        /// </summary>
        private void GrdSubDet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (bindingSourceProdDet.Current != null)
                {
                    // The grid's built-in removal is cancelled so that the row leaves the list
                    // only through the service call and RemoveCurrent below.
                    e.Cancel = true;
                    e.Cancel = true;
                    PurcRtnmstService.DeletePurcRtnSubDet((Models.PurcRtnMst.PurcRtnSubDet)bindingSourceProdDet.Current);
                    bindingSourceProdDet.RemoveCurrent();
                    // UpdateValues and CallFooterTotal run only while the item grid still has
                    // rows. With no item rows, the footer totals are not recomputed.
                    if (grdPurc.Rows.Count > 0)
                    {
                        UpdateValues();
                        CallFooterTotal();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}

/*
 * Runs a branch stock-receipt screen: it loads receipt headers into a lookup table, binds the
 * chosen receipt and its item lines to the form and the grid, and fills in numbering and context
 * fields before the navigation base saves. The Entry and Code values set on load control which
 * receipts are listed and how serial numbers are counted. nSearchId is the shared cursor:
 * FillViewTable points it at the latest receipt, FilterRcvdMst loads whatever it names, and the
 * insert handler sets it to -1 to get a blank record. Header values from the last save are
 * remembered and used to prefill the next new receipt.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data.SqlClient;
using Liabrary;

namespace Transaction
{
    public partial class frmBranchRec : Liabrary.frmNavigation
    {
        /// <summary>
        /// Holds the challan date from the last save. Until a save sets it, it keeps the default
        /// DateTime of year 1, so the insert handler's year test skips it.
        /// </summary>
        DateTime LastDate;
        /// <summary>
        /// This and the next two ids are copied from the combos in the save handler and applied to
        /// the next new receipt when they are above zero.
        /// </summary>
        Int32 LastBookId = 0;
        Int32 LastAccId = 0;
        Int32 LastTransportId = 0;

        System.ComponentModel.IContainer components;
        ZalverioLabel zalverioLabel1;
        ZalverioLabel zalverioLabel2;
        ZalverioMultiCombo cboAccId;
        ZalverioTextBox txtRemarks;
        ZalverioLabel zalverioLabel3;
        ZalverioDataGridView grdPurc;
        ZalverioMultiCombo cboToBranchId;
        ZalverioLabel zalverioLabel4;
        ZalverioLabel zalverioLabel7;
        ZalverioMaskTextBox txtChlDt;
        ZalverioTextBox txtChlNo;
        ZalverioLabel zalverioLabel8;
        ZalverioMultiCombo cboBookId;
        ZalverioLabel zalverioLabel17;
        ZalverioTextBox TextAddress;
        ZalverioMultiCombo cboTransportId;
        ZalverioLabel zalverioLabel35;
        ZalverioMaskTextBox txtLrDt;
        ZalverioTextBox txtLrNo;
        ZalverioLabel zalverioLabel25;
        ZalverioMultiCombo cboVehicleId;
        ZalverioLabel zalverioLabel10;
        ZalverioLabel zalverioLabel45;
        ZalverioMultiCombo cboDriverId;
        ZalverioTextBox txtSerialChr;
        ZalverioLabel zalverioLabel5;
        ZalverioMaskTextBox txtSerialDt;
        ZalverioTextBox txtSerialNo;
        ZalverioLabel zalverioLabel6;
        ZalverioTextBoxColumn ColSrNo;
        ZalverioComboColumn ColItemCode;
        ZalverioComboColumn ColItemId;
        ZalverioComboColumn ColItemSubGrpId;
        ZalverioComboColumn ColLotId;
        ZalverioTextBoxColumn colPCase;
        ZalverioTextBoxColumn ColBox;
        ZalverioTextBoxColumn ColPcs;
        ZalverioTextBoxColumn ColNetPcs;
        ZalverioTextBoxColumn ColRate;
        ZalverioComboColumn ColRateApp;
        ZalverioTextBoxColumn colAmt;
        ZalverioTextBoxColumn ColDiscPer;
        ZalverioTextBoxColumn ColDiscAmt;
        ZalverioTextBoxColumn ColDisc1Per;
        ZalverioTextBoxColumn ColDisc1Amt;
        ZalverioTextBoxColumn ColDisc2Per;
        ZalverioTextBoxColumn ColDisc2Amt;
        ZalverioTextBoxColumn ColVatPer;
        ZalverioTextBoxColumn ColVatAmt;
        ZalverioTextBoxColumn ColCessPer;
        ZalverioTextBoxColumn ColCessAmt;
        ZalverioTextBoxColumn ColSGstPer;
        ZalverioTextBoxColumn ColSGstAmt;
        ZalverioTextBoxColumn ColCGstPer;
        ZalverioTextBoxColumn ColCGstAmt;
        ZalverioTextBoxColumn ColIGstPer;
        ZalverioTextBoxColumn ColIGstAmt;
        ZalverioTextBoxColumn ColGAmt;
        ZalverioTextBoxColumn ColRemarks;
        ZalverioTextBoxColumn ColGstGAmt;
        ZalverioTextBoxColumn ColVatGAmt;
        ZalverioTextBoxColumn ColItemGrpId;
        ZalverioMultiCombo cboFromOrdChl;
        ZalverioLabel zalverioLabel15;

        /// <summary>
        /// The service loads a full receipt by id. TblRcvdMst holds the header list that picks
        /// which id to load. Rcvdmst and Rcvddet are the objects the form is bound to.
        /// </summary>
        protected Transaction.Models.Services.RcvdMstService RcvdmstService = new Transaction.Models.Services.RcvdMstService();
        protected DataTable TblRcvdMst = new DataTable();
        protected Transaction.Models.RcvdMst.RcvdMst Rcvdmst = new Transaction.Models.RcvdMst.RcvdMst();
        protected Transaction.Models.RcvdMst.RcvdDet Rcvddet = new Transaction.Models.RcvdMst.RcvdDet();

        /// <summary>
        /// Id of the receipt to show. 0 means the last listed receipt, -1 means a new blank
        /// receipt, and a positive value means that RcvdId.
        /// </summary>
        protected Int32 nSearchId { get; set; }
        BindingSource bindingSourceDet = new BindingSource();
        BindingSource bindingSourceSubDet = new BindingSource();

        /// <summary>
        /// Hidden textbox, named and added to Controls in the load handler, that receives the
        /// selected driver's MobNo during save.
        /// </summary>
        ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();
        string Entry = "";
        string Code = "";

        /// <summary>
        /// Each entry is a grid column's name, its DataPropertyName and the formula text taken from
        /// its Tag. Only columns whose Tag is not blank are added.
        /// </summary>
        List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();

        public frmBranchRec()
        {
            this.lEntityCore = true;
            InitializeComponent();
        }

        private void frmBranchRec_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();
            grdPurc.Enabled = false;

            // Entry and Code filter the header list and scope serial numbering, and the save
            // handler writes both onto every record. Code comes from the instance parameter, so
            // one form class serves more than one receipt type.
            Entry = "RCVD";
            Code = this.Param_NewInstance.Tostring();

            // The "OPEN" variant changes only the window title here. Its records are still kept
            // apart through Code.
            if(Code=="OPEN")
            {
                this.Text = "Branch Rcvd Opening";                
            }
            grdPurc.AutoGenerateColumns = false;

            // Item lookup for the grid combos. Each balance is opening stock plus purchases, free
            // purchases and sale returns, minus sales, free sales and purchase returns. For
            // example, OpPcs 10, PPcs 5 and SPcs 3 with all else 0 gives BalPcs 12. Box, case and
            // net-piece balances are worked out the same way.
            var cSqlQuery = " select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase, A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer, A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId from (select isnull(ItemMst.ItemCode,'') ItemCode," +
                             " isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode," +
                             " isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate," +
                             " isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                             " (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - " +
                             " (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                             " (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - " +
                             " (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, " +
                             " (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - " +
                             " (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, " +
                             " (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - " +
                             " (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, " +
                             " 0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc," +
                             " isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, " +
                             " isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, " +
                             " isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, " +
                             " isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, " +
                             " isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " +
                             " From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId left join " +
                             " CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                             // The stock view holds a row for each document line: an item's lines are
                             // summed, as the sale screens' item lists do, so the item is listed once.
                             "left join ( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs, " +
                             "isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs, isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, " +
                             "isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox, isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox, " +
                             "isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase, isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, " +
                             "isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs, isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, " +
                             "isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs " +
                             "From CurrDb.View_ItemStockSumm group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId ) as A " +
                             " order by isnull(A.ItemName,'')";


            // The same single-query list goes to both the item-id and item-code columns, so both
            // combos show the same item rows.
            List<string> lSqlQuery = new List<string>();
            lSqlQuery.Add(cSqlQuery);
            ColItemId.SQLQuery = lSqlQuery;
            ColItemCode.SQLQuery = lSqlQuery;

            bindingNavigator.KeyDown += BindingNavigator_KeyDown;
            // Positions are reset before rebinding. The detail source is chained to the master
            // source with DataMember "RcvdDet", so the grid always shows the lines of the current
            // header.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Rcvdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "RcvdDet";
            grdPurc.DataSource = bindingSourceDet;
            // Sets nSearchId to the latest listed receipt, so the first FilterRcvdMst call shows
            // that receipt.
            FillViewTable();
        }

        /// <summary>
        /// Runs when the grid is focused, its row count equals the bound line count, and at least
        /// one line exists. In that case the last bound line is removed before the new one is
        /// added. An empty list is never trimmed.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused == true && grdPurc.Rows.Count == this.bindingSourceDet.Count && this.bindingSourceDet.Count > 0)
            {
                this.bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }

        private void BindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 writes a template with one "#ColumnName#" placeholder per print-table column. The
            // first argument of addData goes up by one per column while the second stays at 1. For
            // example, columns SerialNo and ChlNo give (1,1) "#SerialNo#" and (2,1) "#ChlNo#".
            if (e.KeyCode == Keys.F8)
            {
                // The default button is No, so pressing Enter on the prompt does not create the
                // file.
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    var DT = GetPrintTable(0, 0, "", "");
                    ExcelReport mExcelReport = new ExcelReport();
                    int RowNum = DT.Rows.Count + 0;
                    int nCol1 = 1;
                    foreach (DataColumn DC in DT.Columns)
                    {
                        var oControl1 = "#" + DC.ColumnName + "#";
                        mExcelReport.addData(nCol1, 1, oControl1);
                        nCol1++;
                    }
                    mExcelReport.Open();
                }
                // Ends handling after F8 whatever the answer was. Other keys are left alone.
                return;
            }
        }

        private void frmBranchRec_Load(object sender, EventArgs e)
        {
            // Falls back to SerialNo when no navigation field has been configured.
            if(this.NavigationField.Tostring().Trim()=="")
            {
                this.NavigationField = "SerialNo";
            }
            

            TextDrivMobNo.Name = "TextDrivMobNo";
            TextDrivMobNo.Visible = false;
            this.Controls.Add(TextDrivMobNo);

            // When no challan number is shown, the header combos are cleared so nothing is
            // preselected.
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboToBranchId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }

            ColLotId.Visible = false;
            ColItemSubGrpId.Visible = false;

            ColNetPcs.Visible = false;

            // Grid layout is loaded from XML before the footer is built and before the column Tags
            // are read for formulas.
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);

            foreach (DataGridViewColumn oColumn in grdPurc.Columns)
            {
                // A column's Tag holds its formula text. Columns with an empty Tag are skipped.
                string cFormula = oColumn.Tag.Tostring().Trim();
                if (cFormula != "")
                    aFormulas.Add(new Tuple<string, string, string>(oColumn.Name, oColumn.DataPropertyName, cFormula));
            }


            BaseClass.SetFormFromXML(this.Name, this);
            // Links the rate-applicability column to the case, box, piece and net-piece columns.
            // The last four arguments are passed as null.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, null, null, null, null);

            // Focus goes to the Add button so the user can start a new receipt straight away.
            this.bindingNavigator.Focus();
            this.bindingNavigator.Items["btnAdd"].Select();
        }

        private void FillViewTable()
        {
            // Lists receipts of this Entry and Code only. SerialDt is formatted with SQL Server
            // date style 3. Ordering by ChlDt and then ChlNo makes the last row the most recent
            // challan.
            var cSqlQuery = "Select isnull(RcvdMst.SerialNo,0) SerialNo,isnull(RcvdMst.SerialChr,'') SerialChr, convert(varchar(10),RcvdMst.SerialDt,3) SerialDt, " +
                            "isnull(RcvdMst.ChlNo,'') ChlNo, isnull(AccMst.AccName,'') AccName, isnull(RcvdMst.LrNo,'') LrNo, "+
                            "isnull(RcvdMst.Remarks,'') Remarks,  isnull(RcvdMst.RcvdId,0) RcvdId From "+GlobalVars.gCurDatabase+ ".dbo.RcvdMst  left join "+GlobalVars.gCurDatabase+ ".dbo.AccMst on AccMst.AccId = RcvdMst.AccId " +
                           " where isnull(RcvdMst.Entry,'') = " + Entry.v2c("C") + " And isnull(RcvdMst.Code,'') = " + Code.v2c("C") + " Order By RcvdMst.ChlDt, isnull(RcvdMst.ChlNo,0) ";

            BaseClass.FillTable(TblRcvdMst, cSqlQuery);
            // An empty result leaves nSearchId as it was.
            int Row = TblRcvdMst.Rows.Count - 1;
            if (Row > -1)
            {
                nSearchId = TblRcvdMst.Rows[Row]["RcvdId"].ToInt32();
            }
        }

        /// <summary>
        /// Loads the receipt named by nSearchId and rebinds the form. If the id is 0 it first falls
        /// back to the last listed receipt; if the id is -1, or the lookup returns null, it builds
        /// a new header with one empty detail line.
        /// </summary>
        protected async Task FilterRcvdMst()
        {
            // Zero means the last listed receipt. A list of 3 rows whose last RcvdId is 42 sets
            // nSearchId to 42.
            if (nSearchId == 0)
            {
                int CurrPos = TblRcvdMst.Rows.Count - 1;
                if (CurrPos > -1)
                {
                    nSearchId = TblRcvdMst.Rows[CurrPos]["RcvdId"].ToInt32();
                }
            }


            if (nSearchId > 0)
            {
                Rcvdmst = await RcvdmstService.Details(nSearchId);
            }

            // The new header always starts with one detail line, so the grid has a row to type
            // into.
            if (Rcvdmst == null || nSearchId < 1)
            {
                Rcvdmst = new Transaction.Models.RcvdMst.RcvdMst();
                Rcvddet = new Transaction.Models.RcvdMst.RcvdDet();

                Rcvdmst.RcvdDet.Add(Rcvddet);
            }

            // Rebinding is needed because Rcvdmst may now be a different object. Without it the
            // grid would keep showing the previous receipt's lines.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = Rcvdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "RcvdDet";
            grdPurc.DataSource = bindingSourceDet;
        }

        private async void frmBranchRec_InsertAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Does nothing while Save or Cancel is checked, so the blank record is not rebuilt
            // during those actions.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // -1 makes FilterRcvdMst skip the lookup and create a blank receipt.
            nSearchId = -1;
            await FilterRcvdMst();

            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            ColGAmt.ReadOnly = true;

            // Sets the first book by default, but a remembered LastBookId below replaces it.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).BookId = cboBookId.SelectedValue.ToInt32();
            }

            if (LastDate.Year > 1911)
            {
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).ChlDt = LastDate;
            }
            if (LastBookId > 0)
            {
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).BookId = LastBookId;
            }
            if (LastAccId > 0)
            {
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).AccId = LastAccId;
            }
            if (LastTransportId > 0)
            {
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).TransportId = LastTransportId;
            }
            // The header shows what was carried over.
            bindingSource.ResetBindings(false);

            
            // Refreshes the footer totals for the newly bound empty lines.
            CallFooterTotal();
            cboBookId.Focus();            
        }

        private void frmBranchRec_EditAfter_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Uses the same Save and Cancel guard as insert. Editing unlocks the grid but keeps
            // TextAddress and the gross-amount column read-only.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false;
            ColGAmt.ReadOnly = true;
            cboBookId.Focus();
            
            
        }

        private void frmBranchRec_SaveBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.bindingSource.Current != null)
            {
                // Stops the save when SGST or CGST is combined with IGST. For example, TSGstAmt 9
                // with TIGstAmt 18 cancels the save; TSGstAmt 9 with TIGstAmt 0 passes.
                if ((((Transaction.Models.RcvdMst.RcvdMst)this.bindingSource.Current).TSGstAmt.ToDouble() > 0 || ((Transaction.Models.RcvdMst.RcvdMst)this.bindingSource.Current).TCGstAmt.ToDouble() > 0))
                {
                    if (((Transaction.Models.RcvdMst.RcvdMst)this.bindingSource.Current).TIGstAmt.ToDouble() > 0)
                    {
                        MessageBox.Show("Invalid Gst Details\nSGst Amount,CGst Amount And IGst Amount not possible in same invoice", "Alert Message!");
                        e.Cancel = true;
                        return;
                    }
                }
            }


            // Numbers only new receipts with no challan number. The count is scoped to this Entry
            // and Code, and also to the selected book when BookWise_InvNo is "Y", so each book
            // keeps its own series.
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                var cWhere = " where isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C");
                if (BookWise_InvNo == "Y")
                {
                    cWhere += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }
                var nSerialNo = BaseClass.GetMaxNumber("RcvdMst", "SerialNo", cWhere);
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).SerialNo = nSerialNo;
            }

            // Each row must become the current cell so that bindingSourceDet.Current points at its
            // line before SrNo is set. Rows are renumbered by grid position: lines with SrNo 3 and
            // 7 at indices 0 and 1 become 1 and 2. Rows whose SrNo is 0 or blank, and the new row,
            // keep their value.
            foreach (DataGridViewRow Row in grdPurc.Rows)
            {
                if (!Row.IsNewRow && Row.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, Row.Index];
                    ((Transaction.Models.RcvdMst.RcvdDet)this.bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                }
            }

            // The currency is written only when a global rate currency is set; otherwise the
            // record's value is kept.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).CurrencyId = GlobalVars.gCurrRateCurrencyId.ToInt32();
            }

            ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).BranchId = GlobalVars.gnBranchId;            
            ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).Entry = Entry;
            ((Transaction.Models.RcvdMst.RcvdMst)bindingSource.Current).Code = Code;

            // Remembers these header values so the insert handler can prefill the next receipt.
            LastDate = txtChlDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
            LastAccId = cboAccId.SelectedValue.ToInt32();
            LastTransportId = cboTransportId.SelectedValue.ToInt32();            
            // Reads MobNo only when the driver combo's selected item is a DataRowView. Otherwise
            // the hidden textbox keeps its previous text.
            DataRowView DriverRow = cboDriverId.SelectedItem as DataRowView;
            if (DriverRow != null)
            {
                TextDrivMobNo.Text = DriverRow["MobNo"].Tostring().Trim();
            }
        }
        /// <summary>
        /// Footer sums cover the case, piece and box quantities, the amounts, the three discount
        /// amounts and the VAT, cess and GST amounts.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] cColumn;
            cColumn = new string[] { colPCase.Name, ColPcs.Name,ColBox.Name, colAmt.Name, ColGAmt.Name, ColDiscAmt.Name, ColVatAmt.Name, ColCessAmt.Name, ColDisc1Amt.Name, ColDisc2Amt.Name, ColCGstAmt.Name, ColSGstAmt.Name, ColIGstAmt.Name };
            grdPurc.UpdateFooterTotalNew(cColumn);
        }

    }
}

/*
 * Runs a purchase order entry form. At navigation load it deletes detail rows that have no item
 * and sets Entry to PORD and Code from Param_NewInstance. It then gives the stock-balance item
 * query to the item columns, chains the detail binding to the order binding, and fills the order
 * list for that entry, code and branch. FilterPurcOrdMst turns nSearchId into either a stored
 * PurcOrdMst or a new one with one empty detail, and rebinds both sources; the insert handler
 * forces the new case by setting nSearchId to -1. The other load handler hides unused columns,
 * collects column Tag formulas and fills the branch's purchase book list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using Transaction.Models.PurcOrdMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmPurcOrdMst : Liabrary.frmNavigation
    {
        private System.ComponentModel.IContainer components = null;
        private AarkLabel zalverioLabel1;
        private AarkLabel zalverioLabel2;
        private AarkMultiCombo cboAccId;
        private AarkTextBox txtRemarks;
        private AarkLabel zalverioLabel3;
        private AarkDataGridView grdPurc;
        private AarkMultiCombo cboAgentId;
        
        private AarkLabel zalverioLabel4;
        private AarkLabel zalverioLabel7;
        private AarkMaskTextBox txtOrdDt;
        private AarkTextBox txtOrdNo;
        private AarkLabel zalverioLabel8;
        private AarkMultiCombo cboBookId;
        private AarkLabel zalverioLabel11;
        private AarkLabel zalverioLabel17;
        private AarkTextBox TextAddress;
        private AarkLabel zalverioLabel12;
        private AarkLabel zalverioLabel18;
        private AarkMultiCombo cboAreaId;
        private AarkLabel zalverioLabel5;
        private AarkMultiCombo cboRdUrd;
        private AarkMultiCombo cboLocalOgs;
        private AarkMultiCombo cboTransportId;
        private AarkLabel zalverioLabel35;
        private AarkMaskTextBox txtLrDt;
        private AarkTextBox txtLrNo;
        private AarkLabel zalverioLabel25;
        private AarkTextBox txtOrdChr;
        private AarkTextBox txtPtyRefNo;
        private AarkLabel zalverioLabel6;
        private AarkLabel zalverioLabel9;
        private AarkMultiCombo cboStationId;
        private AarkMultiCombo cboHasteId;
        private AarkLabel zalverioLabel10;
        private AarkTextBox txtCurrencyRate;
        private AarkLabel lblCurrencyRate;
        private AarkMultiCombo cboCurrencyId;
        private AarkLabel lblCurrency;
        private AarkTextBox txtCurrencyAmt;
        private AarkLabel lblCurrencyAmt;
        private AarkLabel zalverioLabel14;
        private AarkTextBox txtNetAmt;
        private AarkLabel zalverioLabel16;
        private AarkTextBox txtTGAmt;
        /// <summary>
        /// Chained to bindingSource through DataMember PurcOrdDet, so it always lists the details
        /// of whichever order bindingSource holds, and it feeds grdPurc.
        /// </summary>
        private BindingSource bindingSourceDet = new BindingSource();
        private AarkTextBoxColumn ColSrNo;
        private AarkComboColumn ColItemCode;
        private AarkComboColumn ColItemId;
        private AarkComboColumn ColItemSubGrpId;
        private AarkComboColumn ColLotId;
        private AarkTextBoxColumn ColExpDt;
        private AarkTextBoxColumn ColPkgDt;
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
        /// Entry and Code together filter the order list in FillViewTable, so both must be set
        /// before that query is built.
        /// </summary>
        private string Entry = "";
        private string Code = "";
        /// <summary>
        /// One tuple for each grid column whose trimmed Tag is not empty, holding the column name,
        /// the bound property name and the Tag text, gathered when the form loads.
        /// </summary>
        private List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();

        /// <summary>
        /// Order id used by FilterPurcOrdMst: 0 means take the last row of TblPurcOrdMst, and a
        /// value below 1 that is left after that step means start a new order.
        /// </summary>
        protected int nSearchId { get; set; }
        protected PurcOrdMstService PurcOrdmstService = new PurcOrdMstService();
        /// <summary>
        /// Order list for the current Entry, Code and branch, sorted by date and then number, so
        /// its last row is the latest order by date.
        /// </summary>
        protected DataTable TblPurcOrdMst = new DataTable();
        /// <summary>
        /// Record currently bound to bindingSource; FilterPurcOrdMst replaces it each time it loads
        /// or starts an order.
        /// </summary>
        protected PurcOrdMst PurcOrdmst = new PurcOrdMst();
        protected PurcOrdDet PurcOrddet = new PurcOrdDet();

        public frmPurcOrdMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }

        private void frmPurcOrdMst_OnLoadNav(EventArgs e)
        {
            FillControlCenterArray();
            grdPurc.Enabled = false;
            // Clears detail rows stored with a null or zero ItemId before any order is bound, so
            // such blank lines are not loaded into the grid.
            string sSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet where isnull(ItemId,0) = 0";
            BaseClass.ExecuteSQL(sSql);

            Entry = "PORD";
            // A Param_NewInstance of OPEN only changes the title here, but Code also goes into the
            // order list filter, so opening orders are listed apart from the others.
            Code = Extension.Tostring(Param_NewInstance);
            if (Code == "OPEN")
            {
                this.Text = "Purchase Order Opening";
            }
            grdPurc.AutoGenerateColumns = false;

            List<string> p1 = new List<string>();
            // Builds one row per item with its rates, packing, VAT and GST percentages and dates.
            // Each stock balance (pieces, boxes, cases, net pieces) is the opening figure plus the
            // P, PF, Srtn and SrtnF sums, minus the S, SF, Prtn and PrtnF sums. These sums come
            // from View_ItemStockSumm rows whose BookName does not contain REJECTION, grouped by
            // item. Example: OpPcs 10, PPcs 5, SPcs 3 and all others 0 gives BalPcs 12. NetBalFPcs
            // is always 0.00, and items without stock rows get balances from their opening figures
            // only.
            string sSql1 = "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit," +
            " A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer," +
            " A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId from (select isnull(ItemMst.ItemCode,'') ItemCode," +
            " isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, " +
            " isnull(ItemMst.UnitId, 0) UnitId,isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer," +
            " (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.SPcs, 0) + " +
            " isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + " +
            " isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, " +
            " (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) +isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + " +
            " isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + " +
            " isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, " +
            " 0.00 NetBalFPcs,isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer," +
            " isnull(ItemMst.PcsPerBox, 0) PcsPerBox, isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer," +
            " isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, " +
            " GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " +
            " From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
            " left join ( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, " +
            " isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox," +
            " isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,isnull(sum(SPCase),0) SPCase," +
            " isnull(sum(SFCase),0) SFCase, isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, " +
            " isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs " +
            " From CurrDb.View_ItemStockSumm Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId ) as A order by isnull(A.ItemName,'')";
            p1.Add(sSql1);

            // The item id column and the item code column share the same query list, so both
            // lookups offer the same rows.
            ColItemId.SQLQuery = p1;
            ColItemCode.SQLQuery = p1;
            // Hooks F8 on the navigator to the spreadsheet export.
            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);
            // Positions are reset before the sources are swapped. The detail source is then bound
            // to the master source rather than to a list, so moving between orders also changes
            // the grid's rows. FilterPurcOrdMst repeats this same sequence.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = PurcOrdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcOrdDet";
            grdPurc.DataSource = bindingSourceDet;
            // Besides filling the list, this sets nSearchId to the last order's id when the list
            // is not empty.
            FillViewTable();
        }

        private void frmPurcOrdMst_Load(object sender, EventArgs e)
        {
            // Navigation falls back to the order number when no field has been set.
            if (Extension.Tostring(NavigationField).Trim() == "")
            {
                NavigationField = "OrdNo";
            }
            // Copies Code back into a blank Param_NewInstance, so the two agree after navigation
            // load has run.
            if (Extension.Tostring(Param_NewInstance).Trim() == "" && Code != "")
            {
                Param_NewInstance = Code;
            }

            // These columns and the currency fields are always hidden here, whatever the saved
            // layout says.
            ColNetPcs.Visible = ColFNetPcs.Visible = false;
            ColPackPer.Visible = ColMstRate.Visible = false;
            ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
            lblCurrencyRate.Visible = lblCurrency.Visible = lblCurrencyAmt.Visible = false;
            cboCurrencyId.Visible = txtCurrencyRate.Visible = txtCurrencyAmt.Visible = false;

            // When the order number reads as 0, the header combos are cleared so the form does not
            // open with a first entry preselected.
            if (Extension.ToInt32(txtOrdNo.Text) == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }
            // The saved grid layout is applied before the footer is built and before the column
            // Tags are read below.
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                string sTag = Extension.Tostring(col.Tag).Trim();
                if (sTag != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, sTag));
                }
            }
            BaseClass.SetFormFromXML(this.Name, this);
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
            // The purchase book list is filled only when a branch is set; with no branch,
            // cboBookId is left as it is, and the insert handler then skips the book default if
            // the list is empty.
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                string sSubSql = "";
                if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
                {
                    sSubSql = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
                }
                DataTable TmpBookTable = new DataTable();
                // Lists accounts of type PURCHASE BOOK in the current branch, sorted by name, with
                // balance, limit and tax columns; the same text is stored in SQLQuery so the combo
                // holds the query it was filled from.
                string Cmdstr1 =
                    $@" Select  AM.AccName as BookName,AM.AccId as BookId, isnull(AM.CurBal,0) CurBal,
                isnull(Am.CurCrDr,'') CurCrDr,
                isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr,isnull(AM.RdUrd,'') RdUrd, 
                isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType 
                from {GlobalVars.gCurDatabase}.dbo.AccMst AM where AM.AccType = 'PURCHASE BOOK'{sSubSql} order by AM.AccName";
                    BaseClass.FillTable(TmpBookTable, Cmdstr1);
                cboBookId.DataSource = TmpBookTable;
                cboBookId.DisplayMember = "BookName";
                cboBookId.ValueMember = "BookId";
                List<string> p2 = new List<string>();
                p2.Add(Cmdstr1);
                cboBookId.SQLQuery = p2;
            }
        }

        private void FillViewTable()
        {
            string sSubSql = "";
            if (Extension.ToInt32(GlobalVars.gnBranchId) > 0)
            {
                sSubSql = " And PurcOrdMst.BranchId = " + GlobalVars.gnBranchId.ToString();
            }
            // Lists orders with party, agent, account group and mobile number from left joins, so
            // orders with missing accounts still appear with blank names. OrdDt is converted with
            // style 3 (dd/mm/yy).
            string Cmdstr =
                $@" Select isnull(PurcOrdMst.OrdNo,0) OrdNo,isnull(PurcOrdMst.OrdChr,'') OrdChr,convert(varchar(10),PurcOrdMst.OrdDt,3) OrdDt,
                isnull(AccMst.AccName,'') AccName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,
                isnull(AccMst.MobNo,'') MobNo, isnull(PurcOrdMst.LrNo,'') LrNo, isnull(PurcOrdMst.Remarks,'') Remarks, isnull(PurcOrdMst.PurcOrdId,0) PurcOrdId 
                From {GlobalVars.gCurDatabase}.dbo.PurcOrdMst 
                left join {GlobalVars.gCurDatabase}.dbo.AccMst on AccMst.AccId = PurcOrdMst.AccId 
                left join {GlobalVars.gCurDatabase}.dbo.AccMst AgentMst on AgentMst.AccId = PurcOrdMst.AgentId 
                left join {GlobalVars.gCurDatabase}.dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId 
                where isnull(PurcOrdMst.Entry,'') = {BaseClass.v2c(Entry, "C")} And isnull(PurcOrdMst.Code,'') = {BaseClass.v2c(Code, "C")}{sSubSql} 
                Order By PurcOrdMst.OrdDt, isnull(PurcOrdMst.OrdNo,0) ";

            BaseClass.FillTable(TblPurcOrdMst, Cmdstr);
            // n is the last row index, so it is -1 on an empty list, which leaves nSearchId
            // unchanged.
            int n = TblPurcOrdMst.Rows.Count - 1;
            if (n > -1)
            {
                nSearchId = Extension.ToInt32(TblPurcOrdMst.Rows[n]["PurcOrdId"]);
            }
        }

        protected async Task FilterPurcOrdMst()
        {
            // Zero means no order was chosen, so the latest listed order is taken; a negative
            // value skips this and the load below.
            if (nSearchId == 0)
            {
                int n = TblPurcOrdMst.Rows.Count-1;
                if (n > -1)
                {
                    nSearchId = Extension.ToInt32(TblPurcOrdMst.Rows[n]["PurcOrdId"]);
                }
            }
            var oPrevPurcOrdmst = PurcOrdmst;
            if (nSearchId > 0)
            {
                PurcOrdmst = await PurcOrdmstService.Details(nSearchId);
            }
            // A null result or an id below 1 gives a new order with one empty detail, so the grid
            // has a line to type into.
            if (PurcOrdmst == null || nSearchId < 1)
            {
                PurcOrdmst = new PurcOrdMst();
                PurcOrddet = new PurcOrdDet();
                PurcOrdmst.PurcOrdDet.Add(PurcOrddet);
            }
            // Applies only when both the current branch and the record's branch are set. On a
            // mismatch it returns before rebinding, so the form keeps its previous binding and
            // PurcOrdmst its previous record.
            if ((Extension.ToInt32(GlobalVars.gnBranchId) > 0) && (PurcOrdmst!=null) && (Extension.ToInt32(PurcOrdmst.BranchId) > 0) && (Extension.ToInt32(PurcOrdmst.BranchId) != Extension.ToInt32(GlobalVars.gnBranchId)))
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                PurcOrdmst = oPrevPurcOrdmst;
                return;
            }
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = PurcOrdmst;
            bindingNavigator.BindingSource = bindingSource;
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "PurcOrdDet";
            grdPurc.DataSource = bindingSourceDet;
        }

        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Acts only when the grid has focus, the source is not empty and the grid shows
            // exactly as many rows as the source holds; it then removes the last detail before the
            // new one is added.
            if (grdPurc.Focused && (grdPurc.Rows.Count == bindingSourceDet.Count) && bindingSourceDet.Count > 0)
            {
                bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
            }
        }
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            // On F8 and a Yes answer, fetches the print table and writes each column name wrapped
            // in # as a heading, numbered from 1, before calling Open on the report.
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, ("Generate new excel file ?"), "Stong solution", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable objLvarDtSele = GetPrintTable(0, 0, "");
                    ExcelReport objExcel = new ExcelReport(false, "", 1);
                    int PrvGrp = objLvarDtSele.Rows.Count;
                    int inx = 1;
                    foreach (DataColumn dc in objLvarDtSele.Columns)
                    {
                        string sheading = "#" + dc.ColumnName + "#";
                        objExcel.addData(inx, 1, sheading, null, enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);
                        inx = inx + 1;
                    }
                    objExcel.Open();
                }
            }
            return;
        }

        private async void frmPurcOrdMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Does nothing while Save or Cancel is checked on the navigator.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // A negative id makes FilterPurcOrdMst skip both the last-row fallback and the load,
            // so a new order with one empty detail is bound.
            nSearchId = -1;
            await FilterPurcOrdMst();
            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;
            grdPurc.Enabled = true;
            colAmount.ReadOnly = true;
            // The first purchase book is chosen and also written straight to the bound record.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                ((PurcOrdMst)bindingSource.Current).BookId = Extension.ToInt32(cboBookId.SelectedValue);
            }
            cboLocalOgs.SelectedIndex = 0;
            cboRdUrd.SelectedIndex = 0;
            ((PurcOrdMst)bindingSource.Current).LocalOgs = cboLocalOgs.Text.Trim();
            cboBookId.Focus();
            // Footer totals are recalculated for the newly bound order.
            CallFooterTotal();
        }

        /// <summary>
        /// Enables editing of the order already bound; unlike insert, it leaves nSearchId and the
        /// binding unchanged.
        /// </summary>
        private void frmPurcOrdMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            // Uses the same Save and Cancel guard as the insert handler.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            txtCurrencyAmt.Enabled = txtCurrencyAmt.TabStop = false;
            txtTGAmt.Enabled = txtNetAmt.Enabled = false;
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            // The address box stays disabled while editing, and the amount column stays read-only.
            TextAddress.Enabled = false;
            colAmount.ReadOnly = true;
            cboBookId.Focus();
        }
    }
}

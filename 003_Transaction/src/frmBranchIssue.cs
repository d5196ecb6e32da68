/*
 * Runs the branch issue entry screen, storing each entry as an IssueMst record with an IssueDet
 * item collection, tagged with Entry "ISSU" and a Code taken from the form's launch parameter. On
 * navigation load it prepares the item lookup query, binds the master record and its detail list
 * to the grid, and picks the latest entry through FillViewTable. FilterIssueMst then loads that
 * entry, or a blank one, and rebinds the form. The insert, edit and save-before handlers share the
 * Last* fields: saving copies the book, party, transport and date, and the next insert applies
 * them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction;
using Transaction.Models.IssueMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmBranchIssue : frmNavigation
    {
        /// <summary>
        /// Chooses which entry FilterIssueMst loads: 0 means the last row of TblIssueMst, a
        /// positive value loads that IssueId, and any value below 1 that is still unresolved gives
        /// a new blank entry.
        /// </summary>
        protected int nSearchId { get; set; }
        BindingSource bindingSourceDet = new BindingSource();
        BindingSource bindingSourceSubDet = new BindingSource();

        /// <summary>
        /// Hidden text box that the load handler adds to the form, and that the save-before handler
        /// fills with the selected driver's MobNo.
        /// </summary>
        ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();
        /// <summary>
        /// Values captured at each save and applied by the next insert. LastDate is only applied
        /// once its year passes 1911, so an unset DateTime (year 1) is ignored.
        /// </summary>
        private DateTime LastDate;
        private int LastBookId;
        private int LastAccId;
        private int LastTransportId;
        private IContainer components;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        private ZalverioDataGridView grdPurc;
        private ZalverioMultiCombo cboToBranchId;
        private ZalverioLabel zalverioLabel4;
        private ZalverioLabel zalverioLabel7;
        private ZalverioMaskTextBox txtChlDt;
        private ZalverioTextBox txtChlNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioMultiCombo cboBookId;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox TextAddress;
        private ZalverioMultiCombo cboTransportId;
        private ZalverioLabel zalverioLabel35;
        private ZalverioMaskTextBox txtLrDt;
        private ZalverioTextBox txtLrNo;
        private ZalverioLabel zalverioLabel25;
        private ZalverioMultiCombo cboVehicleId;
        private ZalverioLabel zalverioLabel10;
        private ZalverioLabel zalverioLabel45;
        private ZalverioMultiCombo cboDriverId;
        private ZalverioTextBox txtSerialChr;
        private ZalverioLabel zalverioLabel5;
        private ZalverioMaskTextBox txtSerialDt;
        private ZalverioTextBox txtSerialNo;
        private ZalverioLabel zalverioLabel6;
        private ZalverioTextBoxColumn ColSrNo;
        private ZalverioComboColumn ColItemCode;
        private ZalverioComboColumn ColItemId;
        private ZalverioComboColumn ColItemSubGrpId;
        private ZalverioComboColumn ColLotId;
        private ZalverioTextBoxColumn colPCase;
        private ZalverioTextBoxColumn ColBox;
        private ZalverioTextBoxColumn ColPcs;
        private ZalverioTextBoxColumn ColNetPcs;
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
        private ZalverioTextBoxColumn ColGAmt;
        private ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBoxColumn ColGstGAmt;
        private ZalverioTextBoxColumn ColVatGAmt;
        private ZalverioTextBoxColumn ColItemGrpId;
        /// <summary>
        /// Entry and Code are set during navigation load. They filter the entry list and the serial
        /// numbering, and they are written onto every saved record.
        /// </summary>
        string Entry = "", Code = "";
        /// <summary>
        /// One tuple per grid column whose Tag text is not blank: column name, DataPropertyName,
        /// and the trimmed Tag text.
        /// </summary>
        private List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        protected IssueMstService IssuemstService = new IssueMstService();
        protected DataTable TblIssueMst = new DataTable();             
        protected IssueMst Issuemst = new IssueMst();
        protected IssueDet Issuedet = new IssueDet();

        public frmBranchIssue()
        {
            lEntityCore = true;
            InitializeComponent();
        }
      
        /// <summary>
        /// Entry is fixed as "ISSU". Code comes from Param_NewInstance, and the value "OPEN" also
        /// renames the window for opening-stock entries.
        /// </summary>
        private void frmBranchIssue_OnLoadNav(System.EventArgs e)
        {
            FillControlCenterArray();
            grdPurc.Enabled = false;
            Entry = "ISSU";
            Code = Param_NewInstance.Tostring();
            if (Code == "OPEN")
            {
                this.Text = "Branch Issue Opening";
            }
            grdPurc.AutoGenerateColumns = false;
            //Item
            string sItmSql = "select A.ItemName,A.ItemCode,A.ItemGrpName,A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit,A.BalPcs,A.BalBox,A.BalCase,A.NetBalPcs,A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer,A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate,A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, A.UnitId,A.Mrp,A.ItemId,A.ItemSubGrpId from " +
                        "(select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName,isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId," +
                        "isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, " +
                        "(isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - (isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, " +
                        "(isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + isnull(ItmStk.PrtnFBox, 0))) as BalBox, " +
                        "(isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + isnull(ItmStk.PrtnFCase, 0))) as BalCase, " +
                        "(isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs," +
                        "isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs,isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc,isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, " +
                        "isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs,isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, " +
                        "isnull(ItemMst.PurchRate, 0) PurchRate,isnull(ItemMst.Mrp, 0) Mrp,isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, " +
                        "isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId,isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId " +
                        "From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                        // The stock view holds a row for each document line: an item's lines are
                        // summed, as the sale screens' item lists do, so the item is listed once.
                        "left join ( select isnull(ItemId,0) ItemId, isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs, " +
                        "isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs, isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, " +
                        "isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox, isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox, " +
                        "isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase, isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, " +
                        "isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs, isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, " +
                        "isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs " +
                        "From CurrDb.View_ItemStockSumm group by isnull(ItemId,0) ) ItmStk on ItmStk.ItemId = ItemMst.ItemId " +
                        ") as A " +
                        "order by isnull(A.ItemName,'')";

            // Both item combo columns share one query list, so choosing by code or by name reads
            // the same rows.
            var aColumnName = new List<string>();
            aColumnName.Add(sItmSql);
            ColItemId.SQLQuery = aColumnName;
            ColItemCode.SQLQuery = aColumnName;

            bindingNavigator.KeyDown += new KeyEventHandler(bindingNavigator_KeyDown);

            // Positions are reset before the data sources are replaced. The same sequence is
            // repeated in FilterIssueMst.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = Issuemst;
            bindingNavigator.BindingSource = bindingSource;

            // The detail source is chained to the master source through the IssueDet member, so
            // the grid always shows the item collection of whichever master record is current.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "IssueDet";
            grdPurc.DataSource = bindingSourceDet;

            // Must run after binding. It fills TblIssueMst and sets nSearchId to the newest entry.
            FillViewTable();
        }
        /// <summary>
        /// Runs only while the grid has focus. When the grid's row count equals the item count and
        /// there is at least one item, the last bound item is removed and the handler returns. In
        /// every other case the source adds its item normally.
        /// </summary>
        private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (grdPurc.Focused)
            {
                if ((grdPurc.Rows.Count == bindingSourceDet.Count && bindingSourceDet.Count > 0))
                {
                    bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
                    return;
                }
            }
        }
       
        /// <summary>
        /// F8 asks for confirmation, with No as the default button. It then writes each column name
        /// of an empty GetPrintTable result, wrapped in '#', across row 1 starting at column 1, and
        /// opens the sheet. For example, columns SerialNo and ChlNo become "#SerialNo#" in A1 and
        /// "#ChlNo#" in B1. All other keys are ignored.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            //Function key                      
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable tblPrint = GetPrintTable(0, 0, "", "");
                    ExcelReport objExcel = new ExcelReport(false, "", 1);
                    int nExLastRowNo = tblPrint.Rows.Count;
                    int nExLastColNo = 1;
                    foreach (var col in tblPrint.Columns)
                    {
                        var ColumnName = "#" + ((System.Data.DataColumn)col).ColumnName + "#";
                        objExcel.addData(nExLastColNo, 1, ColumnName);
                        nExLastColNo++;
                    }
                    objExcel.Open();
                }
                return;
            }
        }

        private void frmBranchIssue_Load(object sender, EventArgs e)
        {
            // Falls back to SerialNo when no navigation field was configured.
            if (NavigationField.Tostring().Trim() == "") { NavigationField = "SerialNo"; }
            TextDrivMobNo.Name = "TextDrivMobNo";
            TextDrivMobNo.Visible = false;
            this.Controls.Add(TextDrivMobNo);

            // When no challan number is shown, the party, book, branch and transport combos are
            // cleared, so no leftover selection appears.
            if (txtChlNo.Text.ToInt32() == 0)
            {
                cboAccId.SelectedIndex = cboBookId.SelectedIndex = cboToBranchId.SelectedIndex = cboTransportId.SelectedIndex = -1;
            }
            ColLotId.Visible = ColItemSubGrpId.Visible = false;
            ColNetPcs.Visible = false;            
            // The grid layout is loaded from XML before the footer is built and before the column
            // Tags are read for aFormulas, so aFormulas holds the Tags as they are after that
            // load.
            BaseClass.SetGridFromXML(this.Name, grdPurc.Name, grdPurc);
            BaseClass.CreateFooter(this, grdPurc);           
            foreach (DataGridViewColumn col in grdPurc.Columns)
            {
                var lextProp = col.Tag.Tostring().Trim();
                if (lextProp != "")
                {
                    aFormulas.Add(new Tuple<string, string, string>(col.Name, col.DataPropertyName, lextProp));
                }
            }
            BaseClass.SetFormFromXML(this.Name, this);
            // Rate-application choices are filled only after the form XML is applied. Focus then
            // moves to the Add button.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs);
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();

        }

        /// <summary>
        /// Lists this form's entries ordered by challan date and then challan number, with SerialDt
        /// shown as dd/mm/yy (SQL Server style 3). The last row is therefore the latest challan.
        /// Its IssueId becomes nSearchId, which stays at its previous value when the list is empty.
        /// </summary>
        private void FillViewTable()
        {
            string tSql = "Select isnull(IssueMst.SerialNo,0) SerialNo,isnull(IssueMst.SerialChr,'') SerialChr, " +
                          "convert(varchar(10),IssueMst.SerialDt,3) SerialDt,isnull(IssueMst.ChlNo,'') ChlNo, " +
                          "isnull(AccMst.AccName,'') AccName, " +
                          "isnull(IssueMst.LrNo,'') LrNo," +
                          "isnull(IssueMst.Remarks,'') Remarks, " +
                          " isnull(IssueMst.IssueId,0) IssueId" +
                          " From " + GlobalVars.gCurDatabase + ".dbo.IssueMst " +
                          " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = IssueMst.AccId" +
                          " where isnull(IssueMst.Entry,'') = " + Entry.v2c("C") + " And isnull(IssueMst.Code,'') = " + Code.v2c("C") +
                          " Order By IssueMst.ChlDt, isnull(IssueMst.ChlNo,0) ";
            BaseClass.FillTable(TblIssueMst, tSql);
            var iLastRow = TblIssueMst.Rows.Count - 1;
            if (iLastRow > -1)
            {
                nSearchId = TblIssueMst.Rows[iLastRow]["IssueId"].ToInt32();
            }
        }

        /// <summary>
        /// Resolves nSearchId and loads the entry through IssuemstService. If the lookup returns
        /// null, or the id is below 1, a new master with one empty detail row is created so the
        /// grid has a row to edit.
        /// </summary>
        protected async Task FilterIssueMst()
        {
            if (nSearchId == 0)
            {
                var iLastRow = TblIssueMst.Rows.Count - 1;
                if (iLastRow > -1)
                {
                    nSearchId = TblIssueMst.Rows[iLastRow]["IssueId"].ToInt32();
                }
            }
            IssueMst oPrevIssuemst = Issuemst;
            if (nSearchId > 0)
            {
                Issuemst = await IssuemstService.Details(nSearchId);                
            }
            if (Issuemst == null || nSearchId < 1)
            {
                Issuemst = new IssueMst();
                Issuedet = new IssueDet();
                Issuemst.IssueDet.Add(Issuedet);
            }

            // The check applies only when both the user's branch and the record's branch are set.
            // If they differ, the method returns before rebinding, so the form keeps its earlier
            // binding and its record.
            if (GlobalVars.gnBranchId.ToInt32() > 0 && Issuemst != null && Issuemst.BranchId.ToInt32() > 0 && Issuemst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
            {
                MessageBox.Show("Branch differ", "Alert Message!");
                Issuemst = oPrevIssuemst;
                return;
            }

            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;

            bindingSource.DataSource = Issuemst;
            bindingNavigator.BindingSource = bindingSource;

            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "IssueDet";
            grdPurc.DataSource = bindingSourceDet;
        }

        /// <summary>
        /// Does nothing while Save or Cancel is checked. Otherwise nSearchId = -1 forces
        /// FilterIssueMst to build a blank entry.
        /// </summary>
        private async void frmBranchIssue_InsertAfter_Click(object sender, CancelEventArgs e)
        {            
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            nSearchId = -1;
            await FilterIssueMst();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            ColGAmt.ReadOnly = true;
            // The first book is set as a default. LastBookId, applied below, replaces it once a
            // save has happened.
            if (cboBookId.Items.Count > 0)
            {
                cboBookId.SelectedIndex = 0;
                bindingSource.Current.GetType().GetProperty("BookId").SetValue(bindingSource.Current, cboBookId.SelectedValue.ToInt32());
            }

            // Values are written by reflection on the current object, so the property names must
            // match those on IssueMst exactly.
            if (LastDate.Year > 1911) { bindingSource.Current.GetType().GetProperty("ChlDt").SetValue(bindingSource.Current, LastDate); }
            if (LastBookId > 0) { bindingSource.Current.GetType().GetProperty("BookId").SetValue(bindingSource.Current, LastBookId); }
            if (LastAccId > 0) { bindingSource.Current.GetType().GetProperty("AccId").SetValue(bindingSource.Current, LastAccId); }
            if (LastTransportId > 0) { bindingSource.Current.GetType().GetProperty("TransportId").SetValue(bindingSource.Current, LastTransportId); }
            // The header shows what was carried over.
            bindingSource.ResetBindings(false);
            // Totals are refreshed for the new blank rows.
            CallFooterTotal();
            cboBookId.Focus();
        }

        /// <summary>
        /// Same guard as insert. On edit, the address box is disabled and the gross amount column
        /// stays read-only.
        /// </summary>
        private void frmBranchIssue_EditAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = false;
            TextAddress.Enabled = false;
            ColGAmt.ReadOnly = true;
            cboBookId.Focus();
        }
       
        private void frmBranchIssue_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // Numbering applies only to new entries (mode 1) with no challan number. The filter
            // always limits to this Entry and Code, and adds the selected book when BookWise_InvNo
            // is "Y". The result of GetMaxNumber is stored as SerialNo.
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                var aFilters = " where isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C");
                if (BookWise_InvNo == "Y")
                {
                    aFilters += " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32();
                }                
                int nLastInvNo = BaseClass.GetMaxNumber("IssueMst", "SerialNo", aFilters);
                bindingSource.Current.GetType().GetProperty("SerialNo").SetValue(bindingSource.Current, nLastInvNo);                
            }
            // Moving the current cell makes bindingSourceDet.Current follow each row, so SrNo is
            // set to the grid position plus one. Rows with SrNo 0 are skipped but still occupy
            // positions. For example, three rows with SrNo 4, 0, 9 become 1, 0, 3. The last
            // renumbered row is left as the current cell.
            foreach (DataGridViewRow dr in grdPurc.Rows)
            {
                if (!dr.IsNewRow && dr.Cells[ColSrNo.Name].Value.ToInt32() > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, dr.Index];
                    bindingSourceDet.Current.GetType().GetProperty("SrNo").SetValue(bindingSourceDet.Current, grdPurc.CurrentRow.Index + 1);
                }
            }

            // CurrencyId is set only when a positive currency is configured. BranchId, Entry and
            // Code are always stamped.
            if (GlobalVars.gCurrRateCurrencyId.ToInt32() > 0)
            {
                bindingSource.Current.GetType().GetProperty("CurrencyId").SetValue(bindingSource.Current, GlobalVars.gCurrRateCurrencyId.ToInt32());
            }
            bindingSource.Current.GetType().GetProperty("BranchId").SetValue(bindingSource.Current, GlobalVars.gnBranchId);
            bindingSource.Current.GetType().GetProperty("Entry").SetValue(bindingSource.Current, Entry);
            bindingSource.Current.GetType().GetProperty("Code").SetValue(bindingSource.Current, Code);

            // These are read from the controls, so the next insert reuses what is on screen at
            // save time.
            LastDate = txtChlDt.Text.ToDateTime();
            LastBookId = cboBookId.SelectedValue.ToInt32();
            LastAccId = cboAccId.SelectedValue.ToInt32();
            LastTransportId = cboTransportId.SelectedValue.ToInt32();

            // The mobile number is copied only when the selected driver item is a DataRowView.
            // Otherwise the hidden box keeps its previous text.
            var vDataRowView = cboDriverId.SelectedItem as DataRowView;
            if (vDataRowView != null)
            {
                TextDrivMobNo.Text = vDataRowView["MobNo"].Tostring().Trim();
            }
            
        }

        /// <summary>
        /// Passes the case, box, piece, amount, gross, discount and tax amount column names to
        /// UpdateFooterTotalNew. Called after an insert so the footer matches the blank entry.
        /// </summary>
        private void CallFooterTotal()
        {
            string[] tHideCols = { colPCase.Name, ColPcs.Name, ColBox.Name,
                                     colAmt.Name, ColGAmt.Name,
                                     ColDiscAmt.Name, ColVatAmt.Name, ColCessAmt.Name,
                                     ColDisc1Amt.Name, ColDisc2Amt.Name,
                                     ColCGstAmt.Name, ColSGstAmt.Name, ColIGstAmt.Name};
            BaseClass.UpdateFooterTotalNew(grdPurc, tHideCols);
        }
    }
}

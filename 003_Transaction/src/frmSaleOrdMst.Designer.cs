/*
 * Designer of frmSaleOrdMst (no other piece holds one): each control its fields declare,
 * created and placed in plain rows, its header fields bound to bindingSource as the code reads them
 * back from bindingSource.Current, the grid columns bound to the lines by DataPropertyName, and the
 * handlers its pieces hold wired to their events. The lookups' lists come from the .resx beside it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleOrdMst
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaleOrdMst));
            this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
            this.cboAccId = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
            this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
            this.cboAgentId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel4 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
            this.txtOrdDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtOrdNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
            this.cboBookId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel11 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel17 = new Liabrary.ZalverioLabel(this.components);
            this.TextAddress = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel12 = new Liabrary.ZalverioLabel(this.components);
            this.cboAreaId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel5 = new Liabrary.ZalverioLabel(this.components);
            this.cboTransportId = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboLocalOgs = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel35 = new Liabrary.ZalverioLabel(this.components);
            this.txtLrDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtLrNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel25 = new Liabrary.ZalverioLabel(this.components);
            this.txtOrdChr = new Liabrary.ZalverioTextBox(this.components);
            this.txtPtyRefNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel6 = new Liabrary.ZalverioLabel(this.components);
            this.cboHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel10 = new Liabrary.ZalverioLabel(this.components);
            this.cboStationId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel9 = new Liabrary.ZalverioLabel(this.components);
            this.txtCurrencyRate = new Liabrary.ZalverioTextBox(this.components);
            this.lblCurrencyRate = new Liabrary.ZalverioLabel(this.components);
            this.cboCurrencyId = new Liabrary.ZalverioMultiCombo(this.components);
            this.lblCurrency = new Liabrary.ZalverioLabel(this.components);
            this.txtCurrencyAmt = new Liabrary.ZalverioTextBox(this.components);
            this.lblCurrencyAmt = new Liabrary.ZalverioLabel(this.components);
            this.ColSrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColItemCode = new Liabrary.ZalverioComboColumn();
            this.ColItemId = new Liabrary.ZalverioComboColumn();
            this.ColItemSubGrpId = new Liabrary.ZalverioComboColumn();
            this.ColLotId = new Liabrary.ZalverioComboColumn();
            this.ColExpDt = new Liabrary.ZalverioTextBoxColumn();
            this.ColPkgDt = new Liabrary.ZalverioTextBoxColumn();
            this.colPCase = new Liabrary.ZalverioTextBoxColumn();
            this.ColBox = new Liabrary.ZalverioTextBoxColumn();
            this.ColPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColNetPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColFCase = new Liabrary.ZalverioTextBoxColumn();
            this.ColFBox = new Liabrary.ZalverioTextBoxColumn();
            this.ColFPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColFNetPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColMstRate = new Liabrary.ZalverioTextBoxColumn();
            this.ColPackPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColRate = new Liabrary.ZalverioTextBoxColumn();
            this.ColMrp = new Liabrary.ZalverioTextBoxColumn();
            this.ColRateApp = new Liabrary.ZalverioComboColumn();
            this.colAmount = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Per = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Amt = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColGstGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRatePerUnit = new Liabrary.ZalverioTextBoxColumn();
            this.ColDispDate = new Liabrary.ZalverioMaskTextBoxColumn();
            this.ColStatus = new Liabrary.ZalverioComboColumn();
            this.ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).BeginInit();
            this.SuspendLayout();
            // zalverioLabel1
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Text = "Book :";
            this.zalverioLabel1.Location = new System.Drawing.Point(10, 48);
            this.zalverioLabel1.Size = new System.Drawing.Size(90, 20);
            // cboBookId
            this.cboBookId.Name = "cboBookId";
            this.cboBookId.Location = new System.Drawing.Point(105, 45);
            this.cboBookId.Size = new System.Drawing.Size(220, 24);
            this.cboBookId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBookId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBookId.ColsToDisp = 1;
            this.cboBookId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboBookId.DisplayMember = "BookName";
            this.cboBookId.ValueMember = "BookId";
            this.cboBookId.EntityName = "AccMst";
            this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
            this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr,");
            this.cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,");
            this.cboBookId.SQLQuery.Add("isnull(AM.BookChr,'') BookChr,isnull(AM.TaxType,'') TaxType");
            this.cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboBookId.SQLQuery.Add("where AM.AccType = 'SALES BOOK'");
            this.cboBookId.SQLQuery.Add("order by AM.AccName");
            // zalverioLabel7
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Text = "&Date :";
            this.zalverioLabel7.Location = new System.Drawing.Point(330, 48);
            this.zalverioLabel7.Size = new System.Drawing.Size(90, 20);
            // txtOrdDt
            this.txtOrdDt.Name = "txtOrdDt";
            this.txtOrdDt.Location = new System.Drawing.Point(425, 45);
            this.txtOrdDt.Size = new System.Drawing.Size(220, 24);
            this.txtOrdDt.DataType = Liabrary.enumDataType.Date;
            this.txtOrdDt.DisplayFormat = "dd/MM/yyyy";
            this.txtOrdDt.Mask = "00/00/0000";
            this.txtOrdDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtOrdDt.Mendatory = true;
            // zalverioLabel8
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Text = "Order No. :";
            this.zalverioLabel8.Location = new System.Drawing.Point(650, 48);
            this.zalverioLabel8.Size = new System.Drawing.Size(90, 20);
            // txtOrdNo
            this.txtOrdNo.Name = "txtOrdNo";
            this.txtOrdNo.Location = new System.Drawing.Point(745, 45);
            this.txtOrdNo.Size = new System.Drawing.Size(120, 24);
            this.txtOrdNo.DataType = Liabrary.enumDataType.Numeric;
            this.txtOrdNo.DisplayFormat = "N0";
            this.txtOrdNo.MaxLength = 20;
            this.txtOrdNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // zalverioLabel2
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Text = "Party :";
            this.zalverioLabel2.Location = new System.Drawing.Point(10, 78);
            this.zalverioLabel2.Size = new System.Drawing.Size(90, 20);
            // cboAccId
            this.cboAccId.Name = "cboAccId";
            this.cboAccId.Location = new System.Drawing.Point(105, 75);
            this.cboAccId.Size = new System.Drawing.Size(220, 24);
            this.cboAccId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAccId.ColsToDisp = 1;
            this.cboAccId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboAccId.DisplayMember = "AccName";
            this.cboAccId.ValueMember = "AccId";
            this.cboAccId.EntityName = "AccMst";
            this.cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboAccId.SQLQuery.Add("select  AM.AccName,  AM.BlockNo, AM.Street, AM.LandMark, CM.CityName, ");
            this.cboAccId.SQLQuery.Add("isnull(AgentMst.AccName,'') AgentName,isnull(CategoryMst.CategoryName,'') Category,");
            this.cboAccId.SQLQuery.Add("isnull(TransportMst.TransportName,'') TransportName,isnull(StationMst.CityName,'') Station,");
            this.cboAccId.SQLQuery.Add("isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AM.AgentId,0) AgentId,");
            this.cboAccId.SQLQuery.Add("AM.AccId, isnull(AM.CategoryId,0) CategoryId, isnull(AM.TransportId,0) TransportId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.NewGstNo,'') NewGstNo, isnull(AM.AcGrpId,0) AcGrpId,isnull(AM.StationId,0) StationId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.MobNo,'') MobNo,");
            this.cboAccId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit, isnull(AM.CrLimit,0) CrLimit, isnull(AM.BlackList,'') BlackList,");
            this.cboAccId.SQLQuery.Add("isnull(AM.DiscPer,0) DiscPer,isnull(AM.Interest,0) Interest,");
            this.cboAccId.SQLQuery.Add("isnull(AM.IsDnd,'') IsDnd, isnull(AM.AccType,'') AccType,isnull(AM.CategoryType,'') CategoryType,");
            this.cboAccId.SQLQuery.Add("isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range");
            this.cboAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.StateMst StateMst on StateMst.StateId = AM.StateId");
            this.cboAccId.SQLQuery.Add("where AM.AccType In ('COMMON','SALES','PURCHASE','CASH')");
            this.cboAccId.SQLQuery.Add("order by AM.AccName");
            // zalverioLabel4
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Text = "Agent :";
            this.zalverioLabel4.Location = new System.Drawing.Point(330, 78);
            this.zalverioLabel4.Size = new System.Drawing.Size(90, 20);
            // cboAgentId
            this.cboAgentId.Name = "cboAgentId";
            this.cboAgentId.Location = new System.Drawing.Point(425, 75);
            this.cboAgentId.Size = new System.Drawing.Size(220, 24);
            this.cboAgentId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboAgentId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgentId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgentId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAgentId.ColsToDisp = 1;
            this.cboAgentId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboAgentId.DisplayMember = "AgentName";
            this.cboAgentId.ValueMember = "AgentId";
            this.cboAgentId.EntityName = "AccMst";
            this.cboAgentId.FormName_WithDll = "Liabrary.frmAgentMst";
            this.cboAgentId.SQLQuery.Add("select  AccName as AgentName, isnull(AccMst.MobNo,'') MobNo,");
            this.cboAgentId.SQLQuery.Add("isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId");
            this.cboAgentId.SQLQuery.Add("from CurrDb.AccMst");
            this.cboAgentId.SQLQuery.Add("where AccType = 'AGENT'");
            this.cboAgentId.SQLQuery.Add("order by AccName");
            // txtOrdChr
            this.txtOrdChr.Name = "txtOrdChr";
            this.txtOrdChr.Location = new System.Drawing.Point(555, 75);
            this.txtOrdChr.Size = new System.Drawing.Size(40, 24);
            this.txtOrdChr.DataType = Liabrary.enumDataType.Char;
            this.txtOrdChr.DisplayFormat = "";
            this.txtOrdChr.MaxLength = 3;
            // zalverioLabel5
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Text = "Area :";
            this.zalverioLabel5.Location = new System.Drawing.Point(10, 108);
            this.zalverioLabel5.Size = new System.Drawing.Size(90, 20);
            // cboAreaId
            this.cboAreaId.Name = "cboAreaId";
            this.cboAreaId.Location = new System.Drawing.Point(105, 105);
            this.cboAreaId.Size = new System.Drawing.Size(220, 24);
            this.cboAreaId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboAreaId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAreaId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAreaId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAreaId.ColsToDisp = 1;
            this.cboAreaId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboAreaId.DisplayMember = "AreaName";
            this.cboAreaId.ValueMember = "AreaId";
            this.cboAreaId.EntityName = "AreaMst";
            this.cboAreaId.FormName_WithDll = "Liabrary.frmAreaMst";
            this.cboAreaId.SQLQuery.Add("select  AreaName as AreaName,  AreaId AreaId");
            this.cboAreaId.SQLQuery.Add("from CurrDb.AreaMst");
            this.cboAreaId.SQLQuery.Add("order by AreaName");
            // zalverioLabel12
            this.zalverioLabel12.Name = "zalverioLabel12";
            this.zalverioLabel12.Text = "Address :";
            this.zalverioLabel12.Location = new System.Drawing.Point(330, 108);
            this.zalverioLabel12.Size = new System.Drawing.Size(90, 20);
            // TextAddress
            this.TextAddress.Name = "TextAddress";
            this.TextAddress.Location = new System.Drawing.Point(425, 105);
            this.TextAddress.Size = new System.Drawing.Size(220, 24);
            this.TextAddress.DataType = Liabrary.enumDataType.Char;
            this.TextAddress.DisplayFormat = "";
            this.TextAddress.MaxLength = 10;
            this.TextAddress.Enabled = false;
            // zalverioLabel11
            this.zalverioLabel11.Name = "zalverioLabel11";
            this.zalverioLabel11.Text = "Local/Ogs :";
            this.zalverioLabel11.Location = new System.Drawing.Point(650, 108);
            this.zalverioLabel11.Size = new System.Drawing.Size(90, 20);
            // cboLocalOgs
            this.cboLocalOgs.Name = "cboLocalOgs";
            this.cboLocalOgs.Location = new System.Drawing.Point(745, 105);
            this.cboLocalOgs.Size = new System.Drawing.Size(220, 24);
            this.cboLocalOgs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboLocalOgs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLocalOgs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLocalOgs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboLocalOgs.ColsToDisp = 1;
            this.cboLocalOgs.Database = Liabrary.enumDatabase.CurrDb;
            this.cboLocalOgs.Items.AddRange(new object[] { "Local", "Ogs", "Export", "Import" });
            // zalverioLabel17
            this.zalverioLabel17.Name = "zalverioLabel17";
            this.zalverioLabel17.Text = "Transport :";
            this.zalverioLabel17.Location = new System.Drawing.Point(10, 138);
            this.zalverioLabel17.Size = new System.Drawing.Size(90, 20);
            // cboTransportId
            this.cboTransportId.Name = "cboTransportId";
            this.cboTransportId.Location = new System.Drawing.Point(105, 135);
            this.cboTransportId.Size = new System.Drawing.Size(220, 24);
            this.cboTransportId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboTransportId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTransportId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTransportId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTransportId.ColsToDisp = 1;
            this.cboTransportId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboTransportId.DisplayMember = "TransportName";
            this.cboTransportId.ValueMember = "TransportId";
            this.cboTransportId.EntityName = "TransportMst";
            this.cboTransportId.FormName_WithDll = "Liabrary.frmTransportMst";
            this.cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
            this.cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
            this.cboTransportId.SQLQuery.Add("order by TransportName");
            // zalverioLabel25
            this.zalverioLabel25.Name = "zalverioLabel25";
            this.zalverioLabel25.Text = "LrNo :";
            this.zalverioLabel25.Location = new System.Drawing.Point(330, 138);
            this.zalverioLabel25.Size = new System.Drawing.Size(90, 20);
            // txtLrNo
            this.txtLrNo.Name = "txtLrNo";
            this.txtLrNo.Location = new System.Drawing.Point(425, 135);
            this.txtLrNo.Size = new System.Drawing.Size(220, 24);
            this.txtLrNo.DataType = Liabrary.enumDataType.Char;
            this.txtLrNo.DisplayFormat = "";
            this.txtLrNo.MaxLength = 50;
            // zalverioLabel35
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Text = "&LrDate :";
            this.zalverioLabel35.Location = new System.Drawing.Point(650, 138);
            this.zalverioLabel35.Size = new System.Drawing.Size(90, 20);
            // txtLrDt
            this.txtLrDt.Name = "txtLrDt";
            this.txtLrDt.Location = new System.Drawing.Point(745, 135);
            this.txtLrDt.Size = new System.Drawing.Size(220, 24);
            this.txtLrDt.DataType = Liabrary.enumDataType.Date;
            this.txtLrDt.DisplayFormat = "dd/MM/yyyy";
            this.txtLrDt.Mask = "00/00/0000";
            this.txtLrDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            // zalverioLabel9
            this.zalverioLabel9.Name = "zalverioLabel9";
            this.zalverioLabel9.Text = "Station :";
            this.zalverioLabel9.Location = new System.Drawing.Point(10, 168);
            this.zalverioLabel9.Size = new System.Drawing.Size(90, 20);
            // cboStationId
            this.cboStationId.Name = "cboStationId";
            this.cboStationId.Location = new System.Drawing.Point(105, 165);
            this.cboStationId.Size = new System.Drawing.Size(220, 24);
            this.cboStationId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboStationId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStationId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStationId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboStationId.ColsToDisp = 1;
            this.cboStationId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboStationId.DisplayMember = "CityName";
            this.cboStationId.ValueMember = "StationId";
            this.cboStationId.EntityName = "CityMst";
            this.cboStationId.FormName_WithDll = "Liabrary.frmCityMst";
            this.cboStationId.SQLQuery.Add("select  CityName ,  isnull(CityId,0)  StationId ");
            this.cboStationId.SQLQuery.Add("from CurrDb.CityMst");
            this.cboStationId.SQLQuery.Add("order by CityName ");
            // zalverioLabel10
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Text = "Haste :";
            this.zalverioLabel10.Location = new System.Drawing.Point(330, 168);
            this.zalverioLabel10.Size = new System.Drawing.Size(90, 20);
            // cboHasteId
            this.cboHasteId.Name = "cboHasteId";
            this.cboHasteId.Location = new System.Drawing.Point(425, 165);
            this.cboHasteId.Size = new System.Drawing.Size(220, 24);
            this.cboHasteId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHasteId.ColsToDisp = 1;
            this.cboHasteId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboHasteId.DisplayMember = "HasteName";
            this.cboHasteId.ValueMember = "HasteId";
            this.cboHasteId.EntityName = "HasteMst";
            this.cboHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboHasteId.SQLQuery.Add("select  HasteName ,  isnull(HasteId,0)  HasteId ");
            this.cboHasteId.SQLQuery.Add("from CurrDb.HasteMst");
            this.cboHasteId.SQLQuery.Add("order by HasteName ");
            // zalverioLabel6
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Text = "Ref.By :";
            this.zalverioLabel6.Location = new System.Drawing.Point(650, 168);
            this.zalverioLabel6.Size = new System.Drawing.Size(90, 20);
            // txtPtyRefNo
            this.txtPtyRefNo.Name = "txtPtyRefNo";
            this.txtPtyRefNo.Location = new System.Drawing.Point(745, 165);
            this.txtPtyRefNo.Size = new System.Drawing.Size(220, 24);
            this.txtPtyRefNo.DataType = Liabrary.enumDataType.Char;
            this.txtPtyRefNo.DisplayFormat = "";
            this.txtPtyRefNo.MaxLength = 50;
            // lblCurrency
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Text = "Currency :";
            this.lblCurrency.Location = new System.Drawing.Point(10, 198);
            this.lblCurrency.Size = new System.Drawing.Size(90, 20);
            // cboCurrencyId
            this.cboCurrencyId.Name = "cboCurrencyId";
            this.cboCurrencyId.Location = new System.Drawing.Point(105, 195);
            this.cboCurrencyId.Size = new System.Drawing.Size(220, 24);
            this.cboCurrencyId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboCurrencyId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurrencyId.ColsToDisp = 1;
            this.cboCurrencyId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboCurrencyId.DisplayMember = "CurrencyName";
            this.cboCurrencyId.ValueMember = "CurrencyId";
            this.cboCurrencyId.EntityName = "CurrencyMst";
            this.cboCurrencyId.FormName_WithDll = "Liabrary.frmCurrencyMst";
            this.cboCurrencyId.SQLQuery.Add("select  CurrencyName,  CurrencyId ");
            this.cboCurrencyId.SQLQuery.Add("from CurrDb.CurrencyMst");
            this.cboCurrencyId.SQLQuery.Add("order by CurrencyName");
            // lblCurrencyRate
            this.lblCurrencyRate.Name = "lblCurrencyRate";
            this.lblCurrencyRate.Text = "Rate :";
            this.lblCurrencyRate.Location = new System.Drawing.Point(330, 198);
            this.lblCurrencyRate.Size = new System.Drawing.Size(90, 20);
            // txtCurrencyRate
            this.txtCurrencyRate.Name = "txtCurrencyRate";
            this.txtCurrencyRate.Location = new System.Drawing.Point(425, 195);
            this.txtCurrencyRate.Size = new System.Drawing.Size(220, 24);
            this.txtCurrencyRate.DataType = Liabrary.enumDataType.Numeric;
            this.txtCurrencyRate.DisplayFormat = "N2";
            this.txtCurrencyRate.MaxLength = 9;
            this.txtCurrencyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // lblCurrencyAmt
            this.lblCurrencyAmt.Name = "lblCurrencyAmt";
            this.lblCurrencyAmt.Text = "Curr.Amt :";
            this.lblCurrencyAmt.Location = new System.Drawing.Point(650, 198);
            this.lblCurrencyAmt.Size = new System.Drawing.Size(90, 20);
            // txtCurrencyAmt
            this.txtCurrencyAmt.Name = "txtCurrencyAmt";
            this.txtCurrencyAmt.Location = new System.Drawing.Point(745, 195);
            this.txtCurrencyAmt.Size = new System.Drawing.Size(220, 24);
            this.txtCurrencyAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtCurrencyAmt.DisplayFormat = "N2";
            this.txtCurrencyAmt.MaxLength = 9;
            this.txtCurrencyAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // grdPurc
            this.grdPurc.Name = "grdPurc";
            this.grdPurc.Location = new System.Drawing.Point(10, 230);
            this.grdPurc.Size = new System.Drawing.Size(970, 260);
            this.grdPurc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdPurc.AllowUserToAddRows = true;
            this.grdPurc.AllowUserToDeleteRows = true;
            this.grdPurc.AllowUserToResizeRows = false;
            this.grdPurc.RowHeadersWidth = 30;
            this.grdPurc.TabOnEnterKey = true;
            this.grdPurc.Fields_TO_Display = (List<string>)resources.GetObject("grdPurc.Fields_TO_Display");
            this.grdPurc.Fields_TO_SubDisplay = (List<string>)resources.GetObject("grdPurc.Fields_TO_SubDisplay");
            this.grdPurc.Fields_TO_Update = (List<string>)resources.GetObject("grdPurc.Fields_TO_Update");
            this.grdPurc.SubParameters = (List<object>)resources.GetObject("grdPurc.SubParameters");
            this.grdPurc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColSrNo,
                this.ColItemCode,
                this.ColItemId,
                this.ColItemSubGrpId,
                this.ColLotId,
                this.ColExpDt,
                this.ColPkgDt,
                this.colPCase,
                this.ColBox,
                this.ColPcs,
                this.ColNetPcs,
                this.ColFCase,
                this.ColFBox,
                this.ColFPcs,
                this.ColFNetPcs,
                this.ColMstRate,
                this.ColPackPer,
                this.ColRate,
                this.ColMrp,
                this.ColRateApp,
                this.colAmount,
                this.ColDiscPer,
                this.ColDiscAmt,
                this.ColDisc1Per,
                this.ColDisc1Amt,
                this.ColSGstPer,
                this.ColSGstAmt,
                this.ColCGstPer,
                this.ColCGstAmt,
                this.ColIGstPer,
                this.ColIGstAmt,
                this.ColGAmt,
                this.ColGstGAmt,
                this.ColRatePerUnit,
                this.ColDispDate,
                this.ColStatus,
                this.ColRemarks});
            // ColSrNo
            this.ColSrNo.Name = "ColSrNo";
            this.ColSrNo.DataPropertyName = "SrNo";
            this.ColSrNo.HeaderText = "SNo";
            this.ColSrNo.Width = 35;
            this.ColSrNo.DataType = Liabrary.enumDataType.Numeric;
            this.ColSrNo.ReadOnly = true;
            this.ColSrNo.TabStop = false;
            // ColItemCode
            this.ColItemCode.Name = "ColItemCode";
            this.ColItemCode.DataPropertyName = "ItemId";
            this.ColItemCode.HeaderText = "ItemCode";
            this.ColItemCode.Width = 80;
            this.ColItemCode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemCode.Database = Liabrary.enumDatabase.CurrDb;
            this.ColItemCode.DispMember = "ItemCode";
            this.ColItemCode.ValMember = "ItemId";
            this.ColItemCode.EntityName = "ItemMst";
            this.ColItemCode.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemCode.SQLQuery = (List<string>)resources.GetObject("ColItemCode.SQLQuery");
            // ColItemId
            this.ColItemId.Name = "ColItemId";
            this.ColItemId.DataPropertyName = "ItemId";
            this.ColItemId.HeaderText = "Item Name";
            this.ColItemId.Width = 250;
            this.ColItemId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColItemId.DispMember = "ItemName";
            this.ColItemId.ValMember = "ItemId";
            this.ColItemId.EntityName = "ItemMst";
            this.ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemId.SQLQuery = (List<string>)resources.GetObject("ColItemId.SQLQuery");
            this.ColItemId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColItemId.MinimumWidth = 250;
            // ColItemSubGrpId
            this.ColItemSubGrpId.Name = "ColItemSubGrpId";
            this.ColItemSubGrpId.DataPropertyName = "ItemSubGrpId";
            this.ColItemSubGrpId.HeaderText = "ManuF.";
            this.ColItemSubGrpId.Width = 125;
            this.ColItemSubGrpId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemSubGrpId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColItemSubGrpId.DispMember = "ManuFName";
            this.ColItemSubGrpId.ValMember = "ItemSubGrpId";
            this.ColItemSubGrpId.EntityName = "ItemSubGrpMst";
            this.ColItemSubGrpId.FormName_WithDll = "Liabrary.frmItemSubGrpMst";
            this.ColItemSubGrpId.SQLQuery = (List<string>)resources.GetObject("ColItemSubGrpId.SQLQuery");
            // ColLotId
            this.ColLotId.Name = "ColLotId";
            this.ColLotId.DataPropertyName = "LotId";
            this.ColLotId.HeaderText = "Batch";
            this.ColLotId.Width = 125;
            this.ColLotId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColLotId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColLotId.DispMember = "Batch";
            this.ColLotId.ValMember = "LotId";
            this.ColLotId.EntityName = "LotMst";
            this.ColLotId.FormName_WithDll = "Liabrary.frmLotMst";
            this.ColLotId.SQLQuery = (List<string>)resources.GetObject("ColLotId.SQLQuery");
            // ColExpDt
            this.ColExpDt.Name = "ColExpDt";
            this.ColExpDt.DataPropertyName = "ExpDt";
            this.ColExpDt.HeaderText = "Exp.Dt";
            this.ColExpDt.Width = 55;
            this.ColExpDt.DataType = Liabrary.enumDataType.Char;
            // ColPkgDt
            this.ColPkgDt.Name = "ColPkgDt";
            this.ColPkgDt.DataPropertyName = "PkgDt";
            this.ColPkgDt.HeaderText = "Pkg.Dt";
            this.ColPkgDt.Width = 55;
            this.ColPkgDt.DataType = Liabrary.enumDataType.Char;
            // colPCase
            this.colPCase.Name = "colPCase";
            this.colPCase.DataPropertyName = "PCase";
            this.colPCase.HeaderText = "Case";
            this.colPCase.Width = 60;
            this.colPCase.DataType = Liabrary.enumDataType.Numeric;
            this.colPCase.DisplayFormat = "N0";
            // ColBox
            this.ColBox.Name = "ColBox";
            this.ColBox.DataPropertyName = "Box";
            this.ColBox.HeaderText = "Box";
            this.ColBox.Width = 60;
            this.ColBox.DataType = Liabrary.enumDataType.Numeric;
            this.ColBox.DisplayFormat = "N0";
            // ColPcs
            this.ColPcs.Name = "ColPcs";
            this.ColPcs.DataPropertyName = "Pcs";
            this.ColPcs.HeaderText = "Pcs";
            this.ColPcs.Width = 70;
            this.ColPcs.DataType = Liabrary.enumDataType.Numeric;
            this.ColPcs.DisplayFormat = "N3";
            // ColNetPcs
            this.ColNetPcs.Name = "ColNetPcs";
            this.ColNetPcs.DataPropertyName = "NetPcs";
            this.ColNetPcs.HeaderText = "NetPcs";
            this.ColNetPcs.Width = 70;
            this.ColNetPcs.DataType = Liabrary.enumDataType.Numeric;
            this.ColNetPcs.DisplayFormat = "N2";
            // ColFCase
            this.ColFCase.Name = "ColFCase";
            this.ColFCase.DataPropertyName = "FCase";
            this.ColFCase.HeaderText = "Free Case";
            this.ColFCase.Width = 60;
            this.ColFCase.DataType = Liabrary.enumDataType.Numeric;
            this.ColFCase.DisplayFormat = "N0";
            // ColFBox
            this.ColFBox.Name = "ColFBox";
            this.ColFBox.DataPropertyName = "FBox";
            this.ColFBox.HeaderText = "Free Box";
            this.ColFBox.Width = 60;
            this.ColFBox.DataType = Liabrary.enumDataType.Numeric;
            this.ColFBox.DisplayFormat = "N0";
            // ColFPcs
            this.ColFPcs.Name = "ColFPcs";
            this.ColFPcs.DataPropertyName = "FPcs";
            this.ColFPcs.HeaderText = "Free Pcs";
            this.ColFPcs.Width = 70;
            this.ColFPcs.DataType = Liabrary.enumDataType.Numeric;
            this.ColFPcs.DisplayFormat = "N3";
            // ColFNetPcs
            this.ColFNetPcs.Name = "ColFNetPcs";
            this.ColFNetPcs.DataPropertyName = "FNetPcs";
            this.ColFNetPcs.HeaderText = "FNetPcs";
            this.ColFNetPcs.Width = 70;
            this.ColFNetPcs.DataType = Liabrary.enumDataType.Numeric;
            this.ColFNetPcs.DisplayFormat = "N2";
            // ColMstRate
            this.ColMstRate.Name = "ColMstRate";
            this.ColMstRate.DataPropertyName = "MstRate";
            this.ColMstRate.HeaderText = "MstRate";
            this.ColMstRate.Width = 70;
            this.ColMstRate.DataType = Liabrary.enumDataType.Numeric;
            this.ColMstRate.DisplayFormat = "N3";
            // ColPackPer
            this.ColPackPer.Name = "ColPackPer";
            this.ColPackPer.DataPropertyName = "PackPer";
            this.ColPackPer.HeaderText = "PackPer";
            this.ColPackPer.Width = 70;
            this.ColPackPer.DataType = Liabrary.enumDataType.Numeric;
            this.ColPackPer.DisplayFormat = "N3";
            // ColRate
            this.ColRate.Name = "ColRate";
            this.ColRate.DataPropertyName = "Rate";
            this.ColRate.HeaderText = "Rate";
            this.ColRate.Width = 80;
            this.ColRate.DataType = Liabrary.enumDataType.Numeric;
            this.ColRate.DisplayFormat = "N2";
            // ColMrp
            this.ColMrp.Name = "ColMrp";
            this.ColMrp.DataPropertyName = "Mrp";
            this.ColMrp.HeaderText = "Mrp";
            this.ColMrp.Width = 70;
            this.ColMrp.DataType = Liabrary.enumDataType.Numeric;
            this.ColMrp.DisplayFormat = "N2";
            // ColRateApp
            this.ColRateApp.Name = "ColRateApp";
            this.ColRateApp.DataPropertyName = "RateApp";
            this.ColRateApp.HeaderText = "Per";
            this.ColRateApp.Width = 70;
            this.ColRateApp.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColRateApp.Database = Liabrary.enumDatabase.CurrDb;
            this.ColRateApp.DispMember = "RateApp";
            this.ColRateApp.ValMember = "RateApp";
            this.ColRateApp.EntityName = "";
            this.ColRateApp.FormName_WithDll = "";
            this.ColRateApp.SQLQuery = (List<string>)resources.GetObject("ColRateApp.SQLQuery");
            // colAmount
            this.colAmount.Name = "colAmount";
            this.colAmount.DataPropertyName = "Amount";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Width = 90;
            this.colAmount.DataType = Liabrary.enumDataType.Numeric;
            this.colAmount.DisplayFormat = "N2";
            this.colAmount.ReadOnly = true;
            // ColDiscPer
            this.ColDiscPer.Name = "ColDiscPer";
            this.ColDiscPer.DataPropertyName = "DiscPer";
            this.ColDiscPer.HeaderText = "Disc%";
            this.ColDiscPer.Width = 60;
            this.ColDiscPer.DataType = Liabrary.enumDataType.Numeric;
            this.ColDiscPer.DisplayFormat = "N2";
            // ColDiscAmt
            this.ColDiscAmt.Name = "ColDiscAmt";
            this.ColDiscAmt.DataPropertyName = "DiscAmt";
            this.ColDiscAmt.HeaderText = "DiscAmt";
            this.ColDiscAmt.Width = 70;
            this.ColDiscAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColDiscAmt.DisplayFormat = "N2";
            // ColDisc1Per
            this.ColDisc1Per.Name = "ColDisc1Per";
            this.ColDisc1Per.DataPropertyName = "Disc1Per";
            this.ColDisc1Per.HeaderText = "Disc1%";
            this.ColDisc1Per.Width = 60;
            this.ColDisc1Per.DataType = Liabrary.enumDataType.Numeric;
            this.ColDisc1Per.DisplayFormat = "N2";
            // ColDisc1Amt
            this.ColDisc1Amt.Name = "ColDisc1Amt";
            this.ColDisc1Amt.DataPropertyName = "Disc1Amt";
            this.ColDisc1Amt.HeaderText = "Disc1Amt";
            this.ColDisc1Amt.Width = 70;
            this.ColDisc1Amt.DataType = Liabrary.enumDataType.Numeric;
            this.ColDisc1Amt.DisplayFormat = "N2";
            // ColSGstPer
            this.ColSGstPer.Name = "ColSGstPer";
            this.ColSGstPer.DataPropertyName = "SGstPer";
            this.ColSGstPer.HeaderText = "SGst%";
            this.ColSGstPer.Width = 60;
            this.ColSGstPer.DataType = Liabrary.enumDataType.Numeric;
            this.ColSGstPer.DisplayFormat = "N2";
            this.ColSGstPer.ReadOnly = true;
            // ColSGstAmt
            this.ColSGstAmt.Name = "ColSGstAmt";
            this.ColSGstAmt.DataPropertyName = "SGstAmt";
            this.ColSGstAmt.HeaderText = "SGstAmt";
            this.ColSGstAmt.Width = 70;
            this.ColSGstAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColSGstAmt.DisplayFormat = "N2";
            this.ColSGstAmt.ReadOnly = true;
            // ColCGstPer
            this.ColCGstPer.Name = "ColCGstPer";
            this.ColCGstPer.DataPropertyName = "CGstPer";
            this.ColCGstPer.HeaderText = "CGst%";
            this.ColCGstPer.Width = 60;
            this.ColCGstPer.DataType = Liabrary.enumDataType.Numeric;
            this.ColCGstPer.DisplayFormat = "N2";
            this.ColCGstPer.ReadOnly = true;
            // ColCGstAmt
            this.ColCGstAmt.Name = "ColCGstAmt";
            this.ColCGstAmt.DataPropertyName = "CGstAmt";
            this.ColCGstAmt.HeaderText = "CGstAmt";
            this.ColCGstAmt.Width = 70;
            this.ColCGstAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColCGstAmt.DisplayFormat = "N2";
            this.ColCGstAmt.ReadOnly = true;
            // ColIGstPer
            this.ColIGstPer.Name = "ColIGstPer";
            this.ColIGstPer.DataPropertyName = "IGstPer";
            this.ColIGstPer.HeaderText = "IGst%";
            this.ColIGstPer.Width = 60;
            this.ColIGstPer.DataType = Liabrary.enumDataType.Numeric;
            this.ColIGstPer.DisplayFormat = "N2";
            this.ColIGstPer.ReadOnly = true;
            // ColIGstAmt
            this.ColIGstAmt.Name = "ColIGstAmt";
            this.ColIGstAmt.DataPropertyName = "IGstAmt";
            this.ColIGstAmt.HeaderText = "IGstAmt";
            this.ColIGstAmt.Width = 70;
            this.ColIGstAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColIGstAmt.DisplayFormat = "N2";
            this.ColIGstAmt.ReadOnly = true;
            // ColGAmt
            this.ColGAmt.Name = "ColGAmt";
            this.ColGAmt.DataPropertyName = "GAmt";
            this.ColGAmt.HeaderText = "GAmt";
            this.ColGAmt.Width = 90;
            this.ColGAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColGAmt.DisplayFormat = "N2";
            this.ColGAmt.ReadOnly = true;
            // ColGstGAmt
            this.ColGstGAmt.Name = "ColGstGAmt";
            this.ColGstGAmt.DataPropertyName = "GstGAmt";
            this.ColGstGAmt.HeaderText = "GstGAmt";
            this.ColGstGAmt.Width = 90;
            this.ColGstGAmt.DataType = Liabrary.enumDataType.Numeric;
            this.ColGstGAmt.DisplayFormat = "N2";
            this.ColGstGAmt.ReadOnly = true;
            // ColRatePerUnit
            this.ColRatePerUnit.Name = "ColRatePerUnit";
            this.ColRatePerUnit.DataPropertyName = "RatePerUnit";
            this.ColRatePerUnit.HeaderText = "RatePerUnit";
            this.ColRatePerUnit.Width = 70;
            this.ColRatePerUnit.DataType = Liabrary.enumDataType.Numeric;
            this.ColRatePerUnit.DisplayFormat = "N2";
            // ColDispDate
            this.ColDispDate.Name = "ColDispDate";
            this.ColDispDate.DataPropertyName = "DispDate";
            this.ColDispDate.HeaderText = "DispDate";
            this.ColDispDate.Width = 80;
            this.ColDispDate.DataType = Liabrary.enumDataType.Date;
            this.ColDispDate.DisplayFormat = "dd/MM/yyyy";
            // ColStatus
            this.ColStatus.Name = "ColStatus";
            this.ColStatus.DataPropertyName = "Status";
            this.ColStatus.HeaderText = "Status";
            this.ColStatus.Width = 60;
            this.ColStatus.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColStatus.Items.AddRange(new object[] { "P", "C" });
            // ColRemarks
            this.ColRemarks.Name = "ColRemarks";
            this.ColRemarks.DataPropertyName = "Remarks";
            this.ColRemarks.HeaderText = "Remarks";
            this.ColRemarks.Width = 120;
            this.ColRemarks.DataType = Liabrary.enumDataType.Char;
            // zalverioLabel3
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Text = "Remarks :";
            this.zalverioLabel3.Location = new System.Drawing.Point(10, 503);
            this.zalverioLabel3.Size = new System.Drawing.Size(90, 20);
            this.zalverioLabel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(105, 500);
            this.txtRemarks.Size = new System.Drawing.Size(540, 24);
            this.txtRemarks.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtRemarks.DataType = Liabrary.enumDataType.Char;
            this.txtRemarks.MaxLength = 50;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboAccId.SelectedIndexChanged += new System.EventHandler(this.cboAccId_SelectedIndexChanged);
            this.cboAccId.Enter += new System.EventHandler(this.cboAccId_Enter);
            this.cboAccId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboAccId_KeyUp);
            this.cboAccId.Validating += new System.ComponentModel.CancelEventHandler(this.cboAccId_Validating);
            this.cboAccId.Validated += new System.EventHandler(this.cboAccId_Validated);
            this.cboAgentId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAgentId_KeyDown);
            this.cboTransportId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboTransportId_KeyDown);
            this.cboLocalOgs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboLocalOgs_KeyDown);
            this.cboBookId.Validated += new System.EventHandler(this.cboBookId_Validated);
            this.cboAreaId.Validated += new System.EventHandler(this.cboAreaId_Validated);
            this.txtOrdDt.Enter += new System.EventHandler(this.txtChlDt_Enter);
            this.txtOrdDt.Validating += new System.ComponentModel.CancelEventHandler(this.txtChlDt_Validating);
            this.txtOrdNo.Enter += new System.EventHandler(this.txtChlNo_Enter);
            this.txtOrdNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChlNo_Validating);
            this.txtRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyDown);
            this.grdPurc.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellEnter);
            this.grdPurc.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdPurc_CellFormatting);
            this.grdPurc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValidated);
            this.grdPurc.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdPurc_EditingControlShowing);
            this.grdPurc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
            this.grdPurc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPurc_KeyDown);
            this.grdPurc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdPurc_KeyPress);
            // frmSaleOrdMst
            this.ClientSize = new System.Drawing.Size(990, 540);
            this.Controls.Add(this.zalverioLabel1);
            this.Controls.Add(this.cboBookId);
            this.Controls.Add(this.zalverioLabel7);
            this.Controls.Add(this.txtOrdDt);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.txtOrdNo);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.cboAccId);
            this.Controls.Add(this.zalverioLabel4);
            this.Controls.Add(this.cboAgentId);
            this.Controls.Add(this.txtOrdChr);
            this.Controls.Add(this.zalverioLabel5);
            this.Controls.Add(this.cboAreaId);
            this.Controls.Add(this.zalverioLabel12);
            this.Controls.Add(this.TextAddress);
            this.Controls.Add(this.zalverioLabel11);
            this.Controls.Add(this.cboLocalOgs);
            this.Controls.Add(this.zalverioLabel17);
            this.Controls.Add(this.cboTransportId);
            this.Controls.Add(this.zalverioLabel25);
            this.Controls.Add(this.txtLrNo);
            this.Controls.Add(this.zalverioLabel35);
            this.Controls.Add(this.txtLrDt);
            this.Controls.Add(this.zalverioLabel9);
            this.Controls.Add(this.cboStationId);
            this.Controls.Add(this.zalverioLabel10);
            this.Controls.Add(this.cboHasteId);
            this.Controls.Add(this.zalverioLabel6);
            this.Controls.Add(this.txtPtyRefNo);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.cboCurrencyId);
            this.Controls.Add(this.lblCurrencyRate);
            this.Controls.Add(this.txtCurrencyRate);
            this.Controls.Add(this.lblCurrencyAmt);
            this.Controls.Add(this.txtCurrencyAmt);
            this.Controls.Add(this.grdPurc);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.txtRemarks);
            this.cboBookId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "BookId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOrdDt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OrdDt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "dd/MM/yyyy"));
            this.txtOrdNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OrdNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboAccId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "AccId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboAgentId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "AgentId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOrdChr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OrdChr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboLocalOgs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LocalOgs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboTransportId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "TransportId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLrNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LrNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLrDt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LrDt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "dd/MM/yyyy"));
            this.cboStationId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "StationId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboHasteId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "HasteId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPtyRefNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PtyRefNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboCurrencyId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "CurrencyId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCurrencyRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CurrencyRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCurrencyAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CurrencyAmt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Remarks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.EntityName = "SaleOrdMst";
            this.Name = "frmSaleOrdMst";
            this.Text = "Sale Order";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_InsertAfter_Click);
            this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_EditBefore_Click);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_EditAfter_Click);
            this.DeleteBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_DeleteBefore_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_SaveAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_Print_Click);
            this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmSaleOrdMst_View_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmSaleOrdMst_OnLoadNav);
            this.Load += new System.EventHandler(this.frmSaleOrdMst_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Liabrary;
using System.Windows.Forms;


namespace Transaction
{
    partial class frmBranchRec
    {
        //InitializeComponent()
        private void InitializeComponent()
        {
        this.components = new Container();
        // DataGridViewCellStyle
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBranchRec));
        DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
            this.cboAccId = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
            this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
            this.ColSrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColItemCode = new Liabrary.ZalverioComboColumn();
            this.ColItemId = new Liabrary.ZalverioComboColumn();
            this.ColItemSubGrpId = new Liabrary.ZalverioComboColumn();
            this.ColLotId = new Liabrary.ZalverioComboColumn();
            this.colPCase = new Liabrary.ZalverioTextBoxColumn();
            this.ColBox = new Liabrary.ZalverioTextBoxColumn();
            this.ColPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColNetPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColRate = new Liabrary.ZalverioTextBoxColumn();
            this.ColRateApp = new Liabrary.ZalverioComboColumn();
            this.colAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Per = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Amt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc2Per = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc2Amt = new Liabrary.ZalverioTextBoxColumn();
            this.ColVatPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColVatAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColCessPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColCessAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            this.ColGstGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColVatGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColItemGrpId = new Liabrary.ZalverioTextBoxColumn();
            this.cboToBranchId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel4 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
            this.txtChlDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtChlNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
            this.cboBookId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel17 = new Liabrary.ZalverioLabel(this.components);
            this.TextAddress = new Liabrary.ZalverioTextBox(this.components);
            this.cboTransportId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel35 = new Liabrary.ZalverioLabel(this.components);
            this.txtLrDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtLrNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel25 = new Liabrary.ZalverioLabel(this.components);
            this.cboVehicleId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel10 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel45 = new Liabrary.ZalverioLabel(this.components);
            this.cboDriverId = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtSerialChr = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel5 = new Liabrary.ZalverioLabel(this.components);
            this.txtSerialDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtSerialNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel6 = new Liabrary.ZalverioLabel(this.components);
            this.cboFromOrdChl = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel15 = new Liabrary.ZalverioLabel(this.components);
            ((ISupportInitialize)this.bindingSource).BeginInit();
            ((ISupportInitialize)this.grdPurc).BeginInit();
            this.SuspendLayout();
            //
            //zalverioLabel1
            //
            this.zalverioLabel1.AutoSize = true;
            this.zalverioLabel1.BackColor = Color.Transparent;
            this.zalverioLabel1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel1.Location = new Point(40, 7);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new Size(49, 13);
            this.zalverioLabel1.TabIndex = 5;
            this.zalverioLabel1.Text = "Book  :";
            //
            //zalverioLabel2
            //
            this.zalverioLabel2.AutoSize = true;
            this.zalverioLabel2.BackColor = Color.Transparent;
            this.zalverioLabel2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel2.Location = new Point(17, 34);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new Size(72, 13);
            this.zalverioLabel2.TabIndex = 7;
            this.zalverioLabel2.Text = "Customer :";
            //
            //cboAccId
            //
            this.cboAccId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboAccId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboAccId.BackColor = Color.White;
            this.cboAccId.ColsToDisp = 1;
            this.cboAccId.Database = enumDatabase.Curr;
            this.cboAccId.DisplayMember = "AccName";
            this.cboAccId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboAccId.EntityName = "AccMst";
            this.cboAccId.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboAccId.FormattingEnabled = true;
            this.cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboAccId.Location = new Point(92, 29);
            this.cboAccId.Name = "cboAccId";
            this.cboAccId.Size = new Size(238, 24);
            //cboAccId.SQLQuery
            //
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
            this.cboAccId.TabIndex = 2;
            this.cboAccId.Tag = "CUSTOMER";
            this.cboAccId.ValueMember = "AccId";
            this.cboAccId.SelectedIndexChanged += new EventHandler(this.cboAccId_SelectedIndexChanged);
            this.cboAccId.KeyUp += new KeyEventHandler(this.cboAccId_KeyUp);
            this.cboAccId.Validating += new System.ComponentModel.CancelEventHandler(this.cboAccId_Validating);
            this.cboAccId.Validated += new EventHandler(this.cboAccId_Validated);
            //
            //txtRemarks
            //
            this.txtRemarks.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtRemarks.BackColor = Color.White;
            this.txtRemarks.Charactercasing = CharacterCasing.Upper;
            this.txtRemarks.CharacterCasing = CharacterCasing.Upper;
            this.txtRemarks.DataType = enumDataType.VCHAR;
            this.txtRemarks.DisplayFormat = "";
            this.txtRemarks.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtRemarks.Location = new Point(652, 449);
            this.txtRemarks.MaxLength = 50;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new Size(243, 23);
            this.txtRemarks.TabIndex = 16;
            this.txtRemarks.ToolTip = "";
            this.txtRemarks.KeyDown += new KeyEventHandler(this.txtRemarks_KeyDown);
            //
            //zalverioLabel3
            //
            this.zalverioLabel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zalverioLabel3.AutoSize = true;
            this.zalverioLabel3.BackColor = Color.Transparent;
            this.zalverioLabel3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel3.Location = new Point(581, 454);
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Size = new Size(67, 13);
            this.zalverioLabel3.TabIndex = 11;
            this.zalverioLabel3.Text = "Remarks :";
            //
            //grdPurc
            //
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            this.grdPurc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPurc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdPurc.BackgroundColor = Color.White;
            this.grdPurc.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.LightSkyBlue;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.grdPurc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdPurc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPurc.Columns.AddRange(new DataGridViewColumn[] {
            this.ColSrNo,
            this.ColItemCode,
            this.ColItemId,
            this.ColItemSubGrpId,
            this.ColLotId,
            this.colPCase,
            this.ColBox,
            this.ColPcs,
            this.ColNetPcs,
            this.ColRate,
            this.ColRateApp,
            this.colAmt,
            this.ColDiscPer,
            this.ColDiscAmt,
            this.ColDisc1Per,
            this.ColDisc1Amt,
            this.ColDisc2Per,
            this.ColDisc2Amt,
            this.ColVatPer,
            this.ColVatAmt,
            this.ColCessPer,
            this.ColCessAmt,
            this.ColSGstPer,
            this.ColSGstAmt,
            this.ColCGstPer,
            this.ColCGstAmt,
            this.ColIGstPer,
            this.ColIGstAmt,
            this.ColGAmt,
            this.ColRemarks,
            this.ColGstGAmt,
            this.ColVatGAmt,
            this.ColItemGrpId});
            this.grdPurc.ColumnToSkip = -1;
            this.grdPurc.EnableHeadersVisualStyles = false;
            this.grdPurc.Fields_TO_Display = (List<string>)resources.GetObject("grdPurc.Fields_TO_Display");
            this.grdPurc.Fields_TO_SubDisplay = (List<string>)resources.GetObject("grdPurc.Fields_TO_SubDisplay");
            this.grdPurc.Fields_TO_Update = (List<string>)resources.GetObject("grdPurc.Fields_TO_Update");
            this.grdPurc.FooterTotal = false;
            this.grdPurc.GridColor = Color.Blue;
            this.grdPurc.Location = new Point(7, 87);
            this.grdPurc.Method_For_List = "";
            this.grdPurc.Method_For_SubList = "";
            this.grdPurc.Name = "grdPurc";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdPurc.RowHeadersWidth = 30;
            dataGridViewCellStyle4.Font = new Font("Consolas", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdPurc.RowTemplate.DefaultCellStyle.Font = new Font("Consolas", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grdPurc.SelectionList_Width = 0;
            this.grdPurc.Size = new Size(888, 280);
            this.grdPurc.SubParameters = (List<object>)resources.GetObject("grdPurc.SubParameters");
            this.grdPurc.TabIndex = 10;
            this.grdPurc.TabOnEnterKey = true;
            this.grdPurc.CellValidated += new DataGridViewCellEventHandler(this.grdPurc_CellValidated);
            this.grdPurc.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdPurc_EditingControlShowing);
            this.grdPurc.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
            this.grdPurc.KeyDown += new KeyEventHandler(this.grdPurc_KeyDown);
            this.grdPurc.KeyPress += new KeyPressEventHandler(this.grdPurc_KeyPress);
            //
            // ColSrNo
            //
            this.ColSrNo.DataPropertyName = "SrNo";
            this.ColSrNo.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColSrNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColSrNo.HeaderText = "SNo";
            this.ColSrNo.MaxInputLength = 3;
            this.ColSrNo.Name = "ColSrNo";
            this.ColSrNo.ReadOnly = true;
            this.ColSrNo.SumThisColumn = false;
            this.ColSrNo.TabStop = false;
            this.ColSrNo.Width = 35;
            //
            //ColItemCode
            //
            this.ColItemCode.Database = enumDatabase.Curr;
            this.ColItemCode.DataPropertyName = "ItemId";
            this.ColItemCode.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemCode.DispMember = "ItemCode";
            this.ColItemCode.EntityName = "ItemMst";
            this.ColItemCode.Filter = "";
            this.ColItemCode.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemCode.HeaderText = "Item Code";
            this.ColItemCode.Name = "ColItemCode";
            this.ColItemCode.SQLQuery = (List<string>)resources.GetObject("ColItemCode.SQLQuery");
            this.ColItemCode.TabStop = true;
            this.ColItemCode.ValMember = "ItemId";
            this.ColItemCode.Width = 80;
            //
            //ColItemId
            //
            this.ColItemId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColItemId.Database = enumDatabase.Curr;
            this.ColItemId.DataPropertyName = "ItemId";
            this.ColItemId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemId.DispMember = "ItemName";
            this.ColItemId.EntityName = "ItemMst";
            this.ColItemId.Filter = "";
            this.ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemId.HeaderText = "Item Name";
            this.ColItemId.Mendatory = true;
            this.ColItemId.MinimumWidth = 150;
            this.ColItemId.Name = "ColItemId";
            this.ColItemId.SQLQuery = (List<string>)resources.GetObject("ColItemId.SQLQuery");
            this.ColItemId.TabStop = true;
            this.ColItemId.ValMember = "ItemId";
            //
            //ColItemSubGrpId
            //
            this.ColItemSubGrpId.Database = enumDatabase.Curr;
            this.ColItemSubGrpId.DataPropertyName = "ItemSubGrpId";
            this.ColItemSubGrpId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemSubGrpId.DispMember = "ManufName";
            this.ColItemSubGrpId.EntityName = "ItemSubGrpMst";
            this.ColItemSubGrpId.Filter = "";
            this.ColItemSubGrpId.FormName_WithDll = "Liabrary.frmItemSubGrpMst";
            this.ColItemSubGrpId.HeaderText = "SubGroup";
            this.ColItemSubGrpId.Name = "ColItemSubGrpId";
            this.ColItemSubGrpId.SQLQuery = (List<string>)resources.GetObject("ColItemSubGrpId.SQLQuery");
            this.ColItemSubGrpId.TabStop = true;
            this.ColItemSubGrpId.ValMember = "ItemSubGrpId";
            //
            //ColLotId
            //
            this.ColLotId.Database = enumDatabase.Curr;
            this.ColLotId.DataPropertyName = "LotId";
            this.ColLotId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColLotId.DispMember = "Batch";
            this.ColLotId.EntityName = "LotMst";
            this.ColLotId.Filter = "";
            this.ColLotId.FormName_WithDll = "Liabrary.frmLotMst";
            this.ColLotId.HeaderText = "Batch";
            this.ColLotId.Name = "ColLotId";
            this.ColLotId.SQLQuery = (List<string>)resources.GetObject("ColLotId.SQLQuery");
            this.ColLotId.TabStop = true;
            this.ColLotId.ValMember = "LotId";
            //
            //colPCase
            //
            this.colPCase.DataPropertyName = "PCase";
            this.colPCase.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = "0";
            this.colPCase.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPCase.HeaderText = "Case";
            this.colPCase.MaxInputLength = 8;
            this.colPCase.Name = "colPCase";
            this.colPCase.SumThisColumn = true;
            this.colPCase.TabStop = true;
            this.colPCase.Width = 70;
            //
            //ColBox
            //
            this.ColBox.DataPropertyName = "Box";
            this.ColBox.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = "0";
            this.ColBox.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColBox.HeaderText = "Box";
            this.ColBox.Name = "ColBox";
            this.ColBox.SumThisColumn = true;
            this.ColBox.TabStop = true;
            this.ColBox.Width = 70;
            //
            //ColPcs
            //
            this.ColPcs.DataPropertyName = "Pcs";
            this.ColPcs.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            dataGridViewCellStyle8.NullValue = "0";
            this.ColPcs.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColPcs.HeaderText = "Pcs";
            this.ColPcs.Name = "ColPcs";
            this.ColPcs.Resizable = DataGridViewTriState.True;
            this.ColPcs.SumThisColumn = true;
            this.ColPcs.TabStop = true;
            this.ColPcs.Width = 70;
            //
            //ColNetPcs
            //
            this.ColNetPcs.DataPropertyName = "NetPcs";
            this.ColNetPcs.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.ColNetPcs.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColNetPcs.HeaderText = "NetPcs";
            this.ColNetPcs.MaxInputLength = 9;
            this.ColNetPcs.Name = "ColNetPcs";
            this.ColNetPcs.SumThisColumn = false;
            this.ColNetPcs.TabStop = true;
            this.ColNetPcs.Width = 70;
            //
            //ColRate
            //
            this.ColRate.DataPropertyName = "Rate";
            this.ColRate.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.ColRate.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColRate.HeaderText = "Rate";
            this.ColRate.Name = "ColRate";
            this.ColRate.SumThisColumn = false;
            this.ColRate.TabStop = true;
            this.ColRate.Width = 60;
            //
            //ColRateApp
            //
            this.ColRateApp.Database = enumDatabase.Curr;
            this.ColRateApp.DataPropertyName = "RateApp";
            this.ColRateApp.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColRateApp.DispMember = "RateApp";
            this.ColRateApp.EntityName = "";
            this.ColRateApp.Filter = "";
            this.ColRateApp.FormName_WithDll = "";
            this.ColRateApp.HeaderText = "Per";
            this.ColRateApp.Name = "ColRateApp";
            this.ColRateApp.Resizable = DataGridViewTriState.True;
            this.ColRateApp.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ColRateApp.SQLQuery = (List<string>)resources.GetObject("ColRateApp.SQLQuery");
            this.ColRateApp.TabStop = true;
            this.ColRateApp.ValMember = "RateApp";
            this.ColRateApp.Width = 60;
            //
            //colAmt
            //
            this.colAmt.DataPropertyName = "Amt";
            this.colAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.colAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.colAmt.HeaderText = "Amount";
            this.colAmt.MaxInputLength = 9;
            this.colAmt.Name = "colAmt";
            this.colAmt.SumThisColumn = true;
            this.colAmt.TabStop = true;
            this.colAmt.Width = 70;
            //
            //ColDiscPer
            //
            this.ColDiscPer.DataPropertyName = "DiscPer";
            this.ColDiscPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.ColDiscPer.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColDiscPer.HeaderText = "Disc %";
            this.ColDiscPer.MaxInputLength = 5;
            this.ColDiscPer.Name = "ColDiscPer";
            this.ColDiscPer.SumThisColumn = false;
            this.ColDiscPer.TabStop = true;
            this.ColDiscPer.Width = 60;
            //
            //ColDiscAmt
            //
            this.ColDiscAmt.DataPropertyName = "DiscAmt";
            this.ColDiscAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = "0";
            this.ColDiscAmt.DefaultCellStyle = dataGridViewCellStyle13;
            this.ColDiscAmt.HeaderText = "Disc. Amt";
            this.ColDiscAmt.MaxInputLength = 8;
            this.ColDiscAmt.Name = "ColDiscAmt";
            this.ColDiscAmt.SumThisColumn = false;
            this.ColDiscAmt.TabStop = true;
            this.ColDiscAmt.Width = 70;
            //
            //ColDisc1Per
            //
            this.ColDisc1Per.DataPropertyName = "Disc1Per";
            this.ColDisc1Per.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.ColDisc1Per.DefaultCellStyle = dataGridViewCellStyle14;
            this.ColDisc1Per.HeaderText = "Disc1Per";
            this.ColDisc1Per.MaxInputLength = 5;
            this.ColDisc1Per.Name = "ColDisc1Per";
            this.ColDisc1Per.SumThisColumn = false;
            this.ColDisc1Per.TabStop = true;
            this.ColDisc1Per.Width = 70;
            //
            //ColDisc1Amt
            //
            this.ColDisc1Amt.DataPropertyName = "Disc1Amt";
            this.ColDisc1Amt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.ColDisc1Amt.DefaultCellStyle = dataGridViewCellStyle15;
            this.ColDisc1Amt.HeaderText = "Disc1Amt";
            this.ColDisc1Amt.MaxInputLength = 8;
            this.ColDisc1Amt.Name = "ColDisc1Amt";
            this.ColDisc1Amt.SumThisColumn = false;
            this.ColDisc1Amt.TabStop = true;
            this.ColDisc1Amt.Width = 70;
            //
            //ColDisc2Per
            //
            this.ColDisc2Per.DataPropertyName = "Disc2Per";
            this.ColDisc2Per.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.ColDisc2Per.DefaultCellStyle = dataGridViewCellStyle16;
            this.ColDisc2Per.HeaderText = "DiscPer2";
            this.ColDisc2Per.Name = "ColDisc2Per";
            this.ColDisc2Per.SumThisColumn = false;
            this.ColDisc2Per.TabStop = true;
            //
            //ColDisc2Amt
            //
            this.ColDisc2Amt.DataPropertyName = "Disc2Amt";
            this.ColDisc2Amt.DataType = enumDataType.VCHAR;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.ColDisc2Amt.DefaultCellStyle = dataGridViewCellStyle17;
            this.ColDisc2Amt.HeaderText = "DiscAmt2";
            this.ColDisc2Amt.Name = "ColDisc2Amt";
            this.ColDisc2Amt.SumThisColumn = false;
            this.ColDisc2Amt.TabStop = true;
            //
            //ColVatPer
            //
            this.ColVatPer.DataPropertyName = "VatPer";
            this.ColVatPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = "0";
            this.ColVatPer.DefaultCellStyle = dataGridViewCellStyle18;
            this.ColVatPer.HeaderText = "Vat %";
            this.ColVatPer.MaxInputLength = 5;
            this.ColVatPer.Name = "ColVatPer";
            this.ColVatPer.SumThisColumn = false;
            this.ColVatPer.TabStop = true;
            this.ColVatPer.Width = 60;
            //
            //ColVatAmt
            //
            this.ColVatAmt.DataPropertyName = "VatAmt";
            this.ColVatAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            dataGridViewCellStyle19.NullValue = "0";
            this.ColVatAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.ColVatAmt.HeaderText = "Vat Amt";
            this.ColVatAmt.MaxInputLength = 8;
            this.ColVatAmt.Name = "ColVatAmt";
            this.ColVatAmt.SumThisColumn = false;
            this.ColVatAmt.TabStop = true;
            this.ColVatAmt.Width = 70;
            //
            //ColCessPer
            //
            this.ColCessPer.DataPropertyName = "CessPer";
            this.ColCessPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = "0";
            this.ColCessPer.DefaultCellStyle = dataGridViewCellStyle20;
            this.ColCessPer.HeaderText = "A.Vat %";
            this.ColCessPer.MaxInputLength = 5;
            this.ColCessPer.Name = "ColCessPer";
            this.ColCessPer.SumThisColumn = false;
            this.ColCessPer.TabStop = true;
            this.ColCessPer.Width = 60;
            //
            //ColCessAmt
            //
            this.ColCessAmt.DataPropertyName = "CessAmt";
            this.ColCessAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            dataGridViewCellStyle21.NullValue = "0";
            this.ColCessAmt.DefaultCellStyle = dataGridViewCellStyle21;
            this.ColCessAmt.HeaderText = "A.Vat Amt";
            this.ColCessAmt.MaxInputLength = 8;
            this.ColCessAmt.Name = "ColCessAmt";
            this.ColCessAmt.SumThisColumn = false;
            this.ColCessAmt.TabStop = true;
            this.ColCessAmt.Width = 70;
            //
            //ColSGstPer
            //
            this.ColSGstPer.DataPropertyName = "SGstPer";
            this.ColSGstPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            this.ColSGstPer.DefaultCellStyle = dataGridViewCellStyle22;
            this.ColSGstPer.HeaderText = "SGst %";
            this.ColSGstPer.Name = "ColSGstPer";
            this.ColSGstPer.SumThisColumn = false;
            this.ColSGstPer.TabStop = true;
            this.ColSGstPer.Width = 70;
            //
            //ColSGstAmt
            //
            this.ColSGstAmt.DataPropertyName = "SGstAmt";
            this.ColSGstAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N2";
            this.ColSGstAmt.DefaultCellStyle = dataGridViewCellStyle23;
            this.ColSGstAmt.HeaderText = "SGst";
            this.ColSGstAmt.Name = "ColSGstAmt";
            this.ColSGstAmt.SumThisColumn = false;
            this.ColSGstAmt.TabStop = true;
            this.ColSGstAmt.Width = 80;
            //
            //ColCGstPer
            //
            this.ColCGstPer.DataPropertyName = "CGstPer";
            this.ColCGstPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            this.ColCGstPer.DefaultCellStyle = dataGridViewCellStyle24;
            this.ColCGstPer.HeaderText = "CGst %";
            this.ColCGstPer.Name = "ColCGstPer";
            this.ColCGstPer.SumThisColumn = false;
            this.ColCGstPer.TabStop = true;
            this.ColCGstPer.Width = 70;
            //
            //ColCGstAmt
            //
            this.ColCGstAmt.DataPropertyName = "CGstAmt";
            this.ColCGstAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N2";
            this.ColCGstAmt.DefaultCellStyle = dataGridViewCellStyle25;
            this.ColCGstAmt.HeaderText = "CGst";
            this.ColCGstAmt.Name = "ColCGstAmt";
            this.ColCGstAmt.SumThisColumn = false;
            this.ColCGstAmt.TabStop = true;
            this.ColCGstAmt.Width = 80;
            //
            //ColIGstPer
            //
            this.ColIGstPer.DataPropertyName = "IGstPer";
            this.ColIGstPer.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N2";
            this.ColIGstPer.DefaultCellStyle = dataGridViewCellStyle26;
            this.ColIGstPer.HeaderText = "IGst %";
            this.ColIGstPer.Name = "ColIGstPer";
            this.ColIGstPer.SumThisColumn = false;
            this.ColIGstPer.TabStop = true;
            this.ColIGstPer.Width = 70;
            //
            //ColIGstAmt
            //
            this.ColIGstAmt.DataPropertyName = "IGstAmt";
            this.ColIGstAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N2";
            this.ColIGstAmt.DefaultCellStyle = dataGridViewCellStyle27;
            this.ColIGstAmt.HeaderText = "IGst";
            this.ColIGstAmt.Name = "ColIGstAmt";
            this.ColIGstAmt.SumThisColumn = false;
            this.ColIGstAmt.TabStop = true;
            this.ColIGstAmt.Width = 80;
            //
            //ColGAmt
            //
            this.ColGAmt.DataPropertyName = "gAmt";
            this.ColGAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            dataGridViewCellStyle28.NullValue = "0";
            this.ColGAmt.DefaultCellStyle = dataGridViewCellStyle28;
            this.ColGAmt.HeaderText = "Grs. Amt";
            this.ColGAmt.MaxInputLength = 8;
            this.ColGAmt.Name = "ColGAmt";
            this.ColGAmt.ReadOnly = true;
            this.ColGAmt.SumThisColumn = false;
            this.ColGAmt.TabStop = true;
            this.ColGAmt.Width = 70;
            //
            //ColRemarks
            //
            this.ColRemarks.DataPropertyName = "Remarks";
            this.ColRemarks.DataType = enumDataType.VCHAR;
            this.ColRemarks.HeaderText = "Remarks";
            this.ColRemarks.MaxInputLength = 200;
            this.ColRemarks.Name = "ColRemarks";
            this.ColRemarks.SumThisColumn = false;
            this.ColRemarks.TabStop = true;
            //
            //ColGstGAmt
            //
            this.ColGstGAmt.DataPropertyName = "GstGAmt";
            this.ColGstGAmt.DataType = enumDataType.BIGINT;
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N2";
            this.ColGstGAmt.DefaultCellStyle = dataGridViewCellStyle29;
            this.ColGstGAmt.HeaderText = "GstGAmt";
            this.ColGstGAmt.MaxInputLength = 9;
            this.ColGstGAmt.Name = "ColGstGAmt";
            this.ColGstGAmt.SumThisColumn = false;
            this.ColGstGAmt.TabStop = true;
            this.ColGstGAmt.Width = 80;
            //
            //ColVatGAmt
            //
            this.ColVatGAmt.DataPropertyName = "VatGAmt";
            this.ColVatGAmt.DataType = enumDataType.INT;
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N2";
            this.ColVatGAmt.DefaultCellStyle = dataGridViewCellStyle30;
            this.ColVatGAmt.HeaderText = "VatGAmt";
            this.ColVatGAmt.Name = "ColVatGAmt";
            this.ColVatGAmt.ReadOnly = true;
            this.ColVatGAmt.SumThisColumn = false;
            this.ColVatGAmt.TabStop = true;
            this.ColVatGAmt.Visible = false;
            this.ColVatGAmt.Width = 70;
            //
            //ColItemGrpId
            //
            this.ColItemGrpId.DataPropertyName = "ItemGrpId";
            this.ColItemGrpId.DataType = enumDataType.VCHAR;
            this.ColItemGrpId.HeaderText = "ItemGrpId";
            this.ColItemGrpId.Name = "ColItemGrpId";
            this.ColItemGrpId.ReadOnly = true;
            this.ColItemGrpId.SumThisColumn = false;
            this.ColItemGrpId.TabStop = true;
            this.ColItemGrpId.Visible = false;
            //
            //cboToBranchId
            //
            this.cboToBranchId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboToBranchId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboToBranchId.BackColor = Color.White;
            this.cboToBranchId.ColsToDisp = 1;
            this.cboToBranchId.Database = enumDatabase.Curr;
            this.cboToBranchId.DisplayMember = "BranchName";
            this.cboToBranchId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboToBranchId.EntityName = "BranchMst";
            this.cboToBranchId.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboToBranchId.FormattingEnabled = true;
            this.cboToBranchId.FormName_WithDll = "Liabrary.frmBranchMst";
            this.cboToBranchId.Location = new Point(92, 57);
            this.cboToBranchId.Name = "cboToBranchId";
            this.cboToBranchId.Size = new Size(238, 24);
            //cboToBranchId.SQLQuery
            //
            this.cboToBranchId.SQLQuery.Add("select BranchName as BranchName, ");
            this.cboToBranchId.SQLQuery.Add(" BranchId");
            this.cboToBranchId.SQLQuery.Add("from CurrDb.BranchMst");
            this.cboToBranchId.SQLQuery.Add("order by BranchName");
            this.cboToBranchId.TabIndex = 3;
            this.cboToBranchId.ValueMember = "BranchId";
            //
            //zalverioLabel4
            //
            this.zalverioLabel4.AutoSize = true;
            this.zalverioLabel4.BackColor = Color.Transparent;
            this.zalverioLabel4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel4.Location = new Point(16, 61);
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Size = new Size(73, 13);
            this.zalverioLabel4.TabIndex = 14;
            this.zalverioLabel4.Text = "To Branch :";
            //
            //zalverioLabel7
            //
            this.zalverioLabel7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zalverioLabel7.AutoSize = true;
            this.zalverioLabel7.BackColor = Color.Transparent;
            this.zalverioLabel7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel7.Location = new Point(758, 33);
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Size = new Size(43, 13);
            this.zalverioLabel7.TabIndex = 7;
            this.zalverioLabel7.Text = "&Date :";
            //
            //txtChlDt
            //
            this.txtChlDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtChlDt.BackColor = Color.White;
            this.txtChlDt.DataType = enumDataType.DATE;
            this.txtChlDt.DisplayFormat = "dd/MM/yyyy";
            this.txtChlDt.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtChlDt.InsertKeyMode = InsertKeyMode.Overwrite;
            this.txtChlDt.Location = new Point(804, 29);
            this.txtChlDt.Mask = "00/00/0000";
            this.txtChlDt.Mendatory = true;
            this.txtChlDt.Name = "txtChlDt";
            this.txtChlDt.Size = new Size(91, 23);
            this.txtChlDt.TabIndex = 8;
            this.txtChlDt.Enter += new EventHandler(this.txtChlDt_Enter);
            this.txtChlDt.Validating += new System.ComponentModel.CancelEventHandler(this.txtChlDt_Validating);
            //
            //txtChlNo
            //
            this.txtChlNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtChlNo.BackColor = Color.White;
            this.txtChlNo.Charactercasing = CharacterCasing.Upper;
            this.txtChlNo.CharacterCasing = CharacterCasing.Upper;
            this.txtChlNo.DataType = enumDataType.VCHAR;
            this.txtChlNo.DisplayFormat = "";
            this.txtChlNo.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtChlNo.Location = new Point(660, 29);
            this.txtChlNo.MaxLength = 20;
            this.txtChlNo.Name = "txtChlNo";
            this.txtChlNo.Size = new Size(92, 23);
            this.txtChlNo.TabIndex = 7;
            this.txtChlNo.ToolTip = "";
            //
            //zalverioLabel8
            //
            this.zalverioLabel8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = Color.Transparent;
            this.zalverioLabel8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel8.Location = new Point(576, 34);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new Size(82, 13);
            this.zalverioLabel8.TabIndex = 5;
            this.zalverioLabel8.Text = "Challan No. :";
            //
            //cboBookId
            //
            this.cboBookId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboBookId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboBookId.BackColor = Color.White;
            this.cboBookId.ColsToDisp = 1;
            this.cboBookId.Database = enumDatabase.Curr;
            this.cboBookId.DisplayMember = "BookName";
            this.cboBookId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboBookId.EntityName = "AccMst";
            this.cboBookId.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboBookId.FormattingEnabled = true;
            this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboBookId.Location = new Point(92, 2);
            this.cboBookId.Name = "cboBookId";
            this.cboBookId.Size = new Size(238, 24);
            //cboBookId.SQLQuery
            //
            this.cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
            this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr,");
            this.cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,");
            this.cboBookId.SQLQuery.Add("isnull(AM.BookChr,'') BookChr,isnull(AM.TaxType,'') TaxType");
            this.cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboBookId.SQLQuery.Add("where AM.AccType = 'SALES BOOK'");
            this.cboBookId.SQLQuery.Add("order by AM.AccName");
            this.cboBookId.TabIndex = 1;
            this.cboBookId.Tag = "SALES BOOK";
            this.cboBookId.ValueMember = "BookId";
            this.cboBookId.Validated += new EventHandler(this.cboBookId_Validated);
            //
            //zalverioLabel17
            //
            this.zalverioLabel17.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zalverioLabel17.AutoSize = true;
            this.zalverioLabel17.BackColor = Color.Transparent;
            this.zalverioLabel17.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel17.Location = new Point(39, 397);
            this.zalverioLabel17.Name = "zalverioLabel17";
            this.zalverioLabel17.Size = new Size(70, 13);
            this.zalverioLabel17.TabIndex = 36;
            this.zalverioLabel17.Text = "Transport :";
            //
            //TextAddress
            //
            this.TextAddress.BackColor = Color.White;
            this.TextAddress.Charactercasing = CharacterCasing.Upper;
            this.TextAddress.CharacterCasing = CharacterCasing.Upper;
            this.TextAddress.DataType = enumDataType.VCHAR;
            this.TextAddress.DisplayFormat = "";
            this.TextAddress.Enabled = false;
            this.TextAddress.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TextAddress.Location = new Point(333, 2);
            this.TextAddress.MaxLength = 10;
            this.TextAddress.Multiline = true;
            this.TextAddress.Name = "TextAddress";
            this.TextAddress.Size = new Size(237, 49);
            this.TextAddress.TabIndex = 40;
            this.TextAddress.TabStop = false;
            this.TextAddress.ToolTip = "";
            //
            //cboTransportId
            //
            this.cboTransportId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cboTransportId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboTransportId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboTransportId.BackColor = Color.White;
            this.cboTransportId.ColsToDisp = 1;
            this.cboTransportId.Database = enumDatabase.Curr;
            this.cboTransportId.DisplayMember = "TransportName";
            this.cboTransportId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboTransportId.EntityName = "TransportMst";
            this.cboTransportId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboTransportId.FormattingEnabled = true;
            this.cboTransportId.FormName_WithDll = "Liabrary.frmTransport";
            this.cboTransportId.Location = new Point(111, 393);
            this.cboTransportId.Name = "cboTransportId";
            this.cboTransportId.Size = new Size(213, 24);
            //cboTransportId.SQLQuery
            //
            this.cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
            this.cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
            this.cboTransportId.SQLQuery.Add("order by TransportName");
            this.cboTransportId.TabIndex = 11;
            this.cboTransportId.ValueMember = "TransportId";
            //
            //zalverioLabel35
            //
            this.zalverioLabel35.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zalverioLabel35.AutoSize = true;
            this.zalverioLabel35.BackColor = Color.Transparent;
            this.zalverioLabel35.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel35.Location = new Point(357, 421);
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Size = new Size(54, 13);
            this.zalverioLabel35.TabIndex = 88;
            this.zalverioLabel35.Text = "&LrDate :";
            //
            //txtLrDt
            //
            this.txtLrDt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtLrDt.BackColor = Color.White;
            this.txtLrDt.DataType = enumDataType.DATE;
            this.txtLrDt.DisplayFormat = "dd/MM/yyyy";
            this.txtLrDt.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtLrDt.InsertKeyMode = InsertKeyMode.Overwrite;
            this.txtLrDt.Location = new Point(413, 418);
            this.txtLrDt.Mask = "00/00/0000";
            this.txtLrDt.Name = "txtLrDt";
            this.txtLrDt.Size = new Size(97, 23);
            this.txtLrDt.TabIndex = 13;
            //
            //txtLrNo
            //
            this.txtLrNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtLrNo.BackColor = Color.White;
            this.txtLrNo.Charactercasing = CharacterCasing.Upper;
            this.txtLrNo.CharacterCasing = CharacterCasing.Upper;
            this.txtLrNo.DataType = enumDataType.VCHAR;
            this.txtLrNo.DisplayFormat = "";
            this.txtLrNo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtLrNo.Location = new Point(111, 420);
            this.txtLrNo.MaxLength = 50;
            this.txtLrNo.Name = "txtLrNo";
            this.txtLrNo.Size = new Size(213, 23);
            this.txtLrNo.TabIndex = 12;
            this.txtLrNo.ToolTip = "";
            //
            //zalverioLabel25
            //
            this.zalverioLabel25.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zalverioLabel25.AutoSize = true;
            this.zalverioLabel25.BackColor = Color.Transparent;
            this.zalverioLabel25.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel25.Location = new Point(67, 425);
            this.zalverioLabel25.Name = "zalverioLabel25";
            this.zalverioLabel25.Size = new Size(42, 13);
            this.zalverioLabel25.TabIndex = 87;
            this.zalverioLabel25.Text = "LrNo :";
            //
            //cboVehicleId
            //
            this.cboVehicleId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cboVehicleId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboVehicleId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboVehicleId.BackColor = Color.White;
            this.cboVehicleId.ColsToDisp = 1;
            this.cboVehicleId.Database = enumDatabase.Curr;
            this.cboVehicleId.DisplayMember = "VehicleNumber";
            this.cboVehicleId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboVehicleId.EntityName = "VehicleMst";
            this.cboVehicleId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboVehicleId.FormattingEnabled = true;
            this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.cboVehicleId.Location = new Point(111, 446);
            this.cboVehicleId.Name = "cboVehicleId";
            this.cboVehicleId.Size = new Size(212, 24);
            //cboVehicleId.SQLQuery
            //
            this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,'') VehicleNumber ,  ");
            this.cboVehicleId.SQLQuery.Add("isnull(VehicleMst.DriverId,0) DriverId, isnull(VehicleMst.VehicleId,0)  VehicleId ");
            this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            this.cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,'')");
            this.cboVehicleId.TabIndex = 14;
            this.cboVehicleId.ValueMember = "VehicleId";
            this.cboVehicleId.Validated += new EventHandler(this.cboVehicleId_Validated);
            //
            //zalverioLabel10
            //
            this.zalverioLabel10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zalverioLabel10.AutoSize = true;
            this.zalverioLabel10.BackColor = Color.Transparent;
            this.zalverioLabel10.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel10.Location = new Point(44, 450);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new Size(65, 16);
            this.zalverioLabel10.TabIndex = 93;
            this.zalverioLabel10.Text = "Vehicle :";
            //
            //zalverioLabel45
            //
            this.zalverioLabel45.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zalverioLabel45.AutoSize = true;
            this.zalverioLabel45.BackColor = Color.Transparent;
            this.zalverioLabel45.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel45.Location = new Point(359, 454);
            this.zalverioLabel45.Name = "zalverioLabel45";
            this.zalverioLabel45.Size = new Size(52, 13);
            this.zalverioLabel45.TabIndex = 142;
            this.zalverioLabel45.Text = "Driver :";
            //
            //cboDriverId
            //
            this.cboDriverId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cboDriverId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboDriverId.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboDriverId.BackColor = Color.White;
            this.cboDriverId.ColsToDisp = 1;
            this.cboDriverId.Database = enumDatabase.Curr;
            this.cboDriverId.DisplayMember = "DriverName";
            this.cboDriverId.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboDriverId.EntityName = "DriverMst";
            this.cboDriverId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboDriverId.FormattingEnabled = true;
            this.cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
            this.cboDriverId.Location = new Point(413, 447);
            this.cboDriverId.Name = "cboDriverId";
            this.cboDriverId.Size = new Size(160, 24);
            //cboDriverId.SQLQuery
            //
            this.cboDriverId.SQLQuery.Add("select  DriverName,  isnull(MobNo,'') MobNo,DriverId ");
            this.cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
            this.cboDriverId.SQLQuery.Add("order by DriverName");
            this.cboDriverId.TabIndex = 15;
            this.cboDriverId.ValueMember = "DriverId";
            //
            //txtSerialChr
            //
            this.txtSerialChr.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSerialChr.BackColor = Color.White;
            this.txtSerialChr.Charactercasing = CharacterCasing.Upper;
            this.txtSerialChr.CharacterCasing = CharacterCasing.Upper;
            this.txtSerialChr.DataType = enumDataType.VCHAR;
            this.txtSerialChr.DisplayFormat = "";
            this.txtSerialChr.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSerialChr.Location = new Point(660, 2);
            this.txtSerialChr.MaxLength = 3;
            this.txtSerialChr.Name = "txtSerialChr";
            this.txtSerialChr.Size = new Size(20, 23);
            this.txtSerialChr.TabIndex = 4;
            this.txtSerialChr.ToolTip = "";
            this.txtSerialChr.Enter += new EventHandler(this.txtSerialChr_Enter);
            //
            //zalverioLabel5
            //
            this.zalverioLabel5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zalverioLabel5.AutoSize = true;
            this.zalverioLabel5.BackColor = Color.Transparent;
            this.zalverioLabel5.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel5.Location = new Point(758, 6);
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Size = new Size(43, 13);
            this.zalverioLabel5.TabIndex = 171;
            this.zalverioLabel5.Text = "&Date :";
            //
            //txtSerialDt
            //
            this.txtSerialDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSerialDt.BackColor = Color.White;
            this.txtSerialDt.DataType = enumDataType.DATE;
            this.txtSerialDt.DisplayFormat = "dd/MM/yyyy";
            this.txtSerialDt.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSerialDt.InsertKeyMode = InsertKeyMode.Overwrite;
            this.txtSerialDt.Location = new Point(804, 2);
            this.txtSerialDt.Mask = "00/00/0000";
            this.txtSerialDt.Mendatory = true;
            this.txtSerialDt.Name = "txtSerialDt";
            this.txtSerialDt.Size = new Size(91, 23);
            this.txtSerialDt.TabIndex = 6;
            this.txtSerialDt.Enter += new EventHandler(this.txtSerialDt_Enter);
            //
            //txtSerialNo
            //
            this.txtSerialNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSerialNo.BackColor = Color.White;
            this.txtSerialNo.Charactercasing = CharacterCasing.Upper;
            this.txtSerialNo.CharacterCasing = CharacterCasing.Upper;
            this.txtSerialNo.DataType = enumDataType.BIGINT;
            this.txtSerialNo.DisplayFormat = "N0";
            this.txtSerialNo.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSerialNo.Location = new Point(688, 2);
            this.txtSerialNo.MaxLength = 20;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new Size(63, 23);
            this.txtSerialNo.TabIndex = 5;
            this.txtSerialNo.TextAlign = HorizontalAlignment.Right;
            this.txtSerialNo.ToolTip = "";
            this.txtSerialNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSerialNo_Validating);
            //
            //zalverioLabel6
            //
            this.zalverioLabel6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = Color.Transparent;
            this.zalverioLabel6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel6.Location = new Point(586, 7);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new Size(72, 13);
            this.zalverioLabel6.TabIndex = 170;
            this.zalverioLabel6.Text = "Serial No. :";
            //
            //cboFromOrdChl
            //
            this.cboFromOrdChl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboFromOrdChl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboFromOrdChl.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboFromOrdChl.BackColor = Color.White;
            this.cboFromOrdChl.ColsToDisp = 1;
            this.cboFromOrdChl.Database = enumDatabase.Curr;
            this.cboFromOrdChl.DisplayMember = "FromOrdChl";
            this.cboFromOrdChl.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboFromOrdChl.EntityName = "";
            this.cboFromOrdChl.Font = new Font("Consolas", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboFromOrdChl.FormattingEnabled = true;
            this.cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Issue"});
            this.cboFromOrdChl.Location = new Point(804, 55);
            this.cboFromOrdChl.Name = "cboFromOrdChl";
            this.cboFromOrdChl.Size = new Size(91, 26);
            this.cboFromOrdChl.TabIndex = 9;
            this.cboFromOrdChl.ValueMember = "FromOrdChl";
            this.cboFromOrdChl.Leave += new EventHandler(this.cboFromOrdChl_Leave);
            //
            //zalverioLabel15
            //
            this.zalverioLabel15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zalverioLabel15.AutoSize = true;
            this.zalverioLabel15.BackColor = Color.Transparent;
            this.zalverioLabel15.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.zalverioLabel15.Location = new Point(752, 61);
            this.zalverioLabel15.Name = "zalverioLabel15";
            this.zalverioLabel15.Size = new Size(49, 13);
            this.zalverioLabel15.TabIndex = 173;
            this.zalverioLabel15.Text = "From  :";
            //
            //frmBranchRec
            //
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(903, 501);
            this.Controls.Add(this.cboFromOrdChl);
            this.Controls.Add(this.zalverioLabel15);
            this.Controls.Add(this.txtSerialChr);
            this.Controls.Add(this.zalverioLabel5);
            this.Controls.Add(this.txtSerialDt);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.zalverioLabel6);
            this.Controls.Add(this.zalverioLabel45);
            this.Controls.Add(this.cboDriverId);
            this.Controls.Add(this.cboVehicleId);
            this.Controls.Add(this.zalverioLabel10);
            this.Controls.Add(this.zalverioLabel35);
            this.Controls.Add(this.txtLrDt);
            this.Controls.Add(this.txtLrNo);
            this.Controls.Add(this.zalverioLabel25);
            this.Controls.Add(this.cboTransportId);
            this.Controls.Add(this.TextAddress);
            this.Controls.Add(this.zalverioLabel17);
            this.Controls.Add(this.cboBookId);
            this.Controls.Add(this.zalverioLabel7);
            this.Controls.Add(this.txtChlDt);
            this.Controls.Add(this.txtChlNo);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.cboToBranchId);
            this.Controls.Add(this.zalverioLabel4);
            this.Controls.Add(this.grdPurc);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.cboAccId);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.zalverioLabel1);
            this.EntityName = "RcvdMst";
            this.Margin = new Padding(5, 4, 5, 4);
            this.MinimumSize = new Size(689, 167);
            this.Name = "frmBranchRec";
            this.Text = "Branch Receive Module";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new frmNavigation.eventDelegate(this.frmBranchRec_InsertBefore_Click);
            this.InsertAfter_Click += new frmNavigation.eventDelegate(this.frmBranchRec_InsertAfter_Click);
            this.EditBefore_Click += new frmNavigation.eventDelegate(this.frmBranchRec_EditBefore_Click);
            this.EditAfter_Click += new frmNavigation.eventDelegate(this.frmBranchRec_EditAfter_Click);
            this.DeleteBefore_Click += new frmNavigation.eventDelegate(this.frmBranchRec_DeleteBefore_Click);
            this.DeleteAfter_Click += new frmNavigation.eventDelegate(this.frmBranchRec_DeleteAfter_Click);
            this.SaveBefore_Click += new frmNavigation.eventDelegate(this.frmBranchRec_SaveBefore_Click);
            this.SaveAfter_Click += new frmNavigation.eventDelegate(this.frmBranchRec_SaveAfter_Click);
            this.Print_Click += new frmNavigation.eventDelegate(this.frmBranchRec_Print_Click);
            this.View_Click += new frmNavigation.eventDelegate(this.frmBranchRec_View_Click);
            this.OnLoadNav += new frmNavigation.LoadDelegate(this.frmBranchRec_OnLoadNav);
            this.Load += new EventHandler(this.frmBranchRec_Load);
            this.Controls.SetChildIndex(this.zalverioLabel1, 0);
            this.Controls.SetChildIndex(this.zalverioLabel2, 0);
            this.Controls.SetChildIndex(this.cboAccId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel3, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.grdPurc, 0);
            this.Controls.SetChildIndex(this.zalverioLabel4, 0);
            this.Controls.SetChildIndex(this.cboToBranchId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel8, 0);
            this.Controls.SetChildIndex(this.txtChlNo, 0);
            this.Controls.SetChildIndex(this.txtChlDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel7, 0);
            this.Controls.SetChildIndex(this.cboBookId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel17, 0);
            this.Controls.SetChildIndex(this.TextAddress, 0);
            this.Controls.SetChildIndex(this.cboTransportId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel25, 0);
            this.Controls.SetChildIndex(this.txtLrNo, 0);
            this.Controls.SetChildIndex(this.txtLrDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel35, 0);
            this.Controls.SetChildIndex(this.zalverioLabel10, 0);
            this.Controls.SetChildIndex(this.cboVehicleId, 0);
            this.Controls.SetChildIndex(this.cboDriverId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel45, 0);
            this.Controls.SetChildIndex(this.zalverioLabel6, 0);
            this.Controls.SetChildIndex(this.txtSerialNo, 0);
            this.Controls.SetChildIndex(this.txtSerialDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel5, 0);
            this.Controls.SetChildIndex(this.txtSerialChr, 0);
            this.Controls.SetChildIndex(this.zalverioLabel15, 0);
            this.Controls.SetChildIndex(this.cboFromOrdChl, 0);
            ((ISupportInitialize)this.bindingSource).EndInit();
            ((ISupportInitialize)this.grdPurc).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }
    }
}

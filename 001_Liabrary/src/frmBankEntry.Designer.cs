namespace Liabrary
{
    public partial class frmBankEntry
    {
        #region [Controls]

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBankEntry));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtVoucher = new Utility_M.ZalverioTextBox(this.components);
            this.zalverioLabel1 = new Utility_M.ZalverioLabel(this.components);
            this.zalverioLabel2 = new Utility_M.ZalverioLabel(this.components);
            this.cboAccId = new Utility_M.ZalverioMultiCombo(this.components);
            this.zalverioLabel3 = new Utility_M.ZalverioLabel(this.components);
            this.zalverioLabel4 = new Utility_M.ZalverioLabel(this.components);
            this.txtDate = new Utility_M.ZalverioMaskTextBox(this.components);
            this.zalverioLabel5 = new Utility_M.ZalverioLabel(this.components);
            this.txtSlipNo = new Utility_M.ZalverioTextBox(this.components);
            this.txtVoucherChr = new Utility_M.ZalverioTextBox(this.components);
            this.lblChqno = new Utility_M.ZalverioLabel(this.components);
            this.txtChqNo = new Utility_M.ZalverioTextBox(this.components);
            this.lblChqDt = new Utility_M.ZalverioLabel(this.components);
            this.txtChqDate = new Utility_M.ZalverioMaskTextBox(this.components);
            this.txtClrDate = new Utility_M.ZalverioMaskTextBox(this.components);
            this.lblClrDate = new Utility_M.ZalverioLabel(this.components);
            this.zalverioLabel8 = new Utility_M.ZalverioLabel(this.components);
            this.txtAmount = new Utility_M.ZalverioTextBox(this.components);
            this.zalverioLabel9 = new Utility_M.ZalverioLabel(this.components);
            this.txtUnAdjAmt = new Utility_M.ZalverioTextBox(this.components);
            this.grdBankDet = new Utility_M.ZalverioDataGridView(this.components);
            this.ColEntry = new Utility_M.ZalverioComboColumn();
            this.ColBillNo = new Utility_M.ZalverioTextBoxColumn();
            this.ColAccName = new Utility_M.ZalverioTextBoxColumn();
            this.ColBillDate = new Utility_M.ZalverioTextBoxColumn();
            this.ColBillAmt = new Utility_M.ZalverioTextBoxColumn();
            this.ColNetOsAmt = new Utility_M.ZalverioTextBoxColumn();
            this.ColDiffAmt = new Utility_M.ZalverioTextBoxColumn();
            this.ColAdjAmt = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld1Perc = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld1Amount = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld2Perc = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld2Amount = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld3Perc = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld3Amount = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld4Perc = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld4Amount = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld5Perc = new Utility_M.ZalverioTextBoxColumn();
            this.ColFld5Amount = new Utility_M.ZalverioTextBoxColumn();
            this.ColStatus = new Utility_M.ZalverioTextBoxColumn();
            this.ColAdjBillId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAccId = new Utility_M.ZalverioTextBoxColumn();
            this.ColAcEfctTotAdd = new Utility_M.ZalverioTextBoxColumn();
            this.ColTGAmt = new Utility_M.ZalverioTextBoxColumn();
            this.zalverioLabel10 = new Utility_M.ZalverioLabel(this.components);
            this.txtAdjAmt = new Utility_M.ZalverioTextBox(this.components);
            this.grpFooter = new System.Windows.Forms.GroupBox();
            this.TextDueDays = new Utility_M.ZalverioTextBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.TextRetAmt = new Utility_M.ZalverioTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.TextJvAmt = new Utility_M.ZalverioTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.TextCrNoteAmt = new Utility_M.ZalverioTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.TextDrNoteAmt = new Utility_M.ZalverioTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.TextRecAmt = new Utility_M.ZalverioTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.TextPrevRecAmt = new Utility_M.ZalverioTextBox(this.components);
            this.lblString = new System.Windows.Forms.Label();
            this.TextNextSlip = new Utility_M.ZalverioTextBox(this.components);
            this.zalverioLabel11 = new Utility_M.ZalverioLabel(this.components);
            this.txtAdjBill = new Utility_M.ZalverioTextBox(this.components);
            this.zalverioLabel12 = new Utility_M.ZalverioLabel(this.components);
            this.zalverioLabel6 = new Utility_M.ZalverioLabel(this.components);
            this.txtRemarks = new Utility_M.ZalverioTextBox(this.components);
            this.lblChqBank = new Utility_M.ZalverioLabel(this.components);
            this.lblChqName = new Utility_M.ZalverioLabel(this.components);
            this.txtChqName = new Utility_M.ZalverioTextBox(this.components);
            this.TextAddress = new Utility_M.ZalverioTextBox(this.components);
            this.TextCurBal = new Utility_M.ZalverioTextBox(this.components);
            this.zalverioLabel13 = new Utility_M.ZalverioLabel(this.components);
            this.cboBookId = new Utility_M.ZalverioMultiCombo(this.components);
            this.cboChqBankId = new Utility_M.ZalverioMultiCombo(this.components);
            this.zalverioLabel14 = new Utility_M.ZalverioLabel(this.components);
            this.TextBookCurBal = new Utility_M.ZalverioTextBox(this.components);
            this.lblDay = new Utility_M.ZalverioLabel(this.components);
            this.cboAreaId = new Utility_M.ZalverioMultiCombo(this.components);
            this.lblArea = new Utility_M.ZalverioLabel(this.components);
            this.lblAmountUSD = new Utility_M.ZalverioLabel(this.components);
            this.txtAmountUSD = new Utility_M.ZalverioTextBox(this.components);
            this.lblExRate = new Utility_M.ZalverioLabel(this.components);
            this.txtExRate = new Utility_M.ZalverioTextBox(this.components);
            this.TextRndOff = new Utility_M.ZalverioTextBox(this.components);
            this.lblRndof = new Utility_M.ZalverioLabel(this.components);
            this.cboCostProId = new Utility_M.ZalverioMultiCombo(this.components);
            this.lblProject = new Utility_M.ZalverioLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBankDet)).BeginInit();
            this.grpFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtVoucher
            // 
            this.txtVoucher.BackColor = System.Drawing.Color.White;
            this.txtVoucher.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVoucher.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVoucher.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtVoucher.DisplayFormat = "N0";
            this.txtVoucher.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoucher.Location = new System.Drawing.Point(1011, 5);
            this.txtVoucher.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtVoucher.Mendatory = true;
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new System.Drawing.Size(95, 29);
            this.txtVoucher.TabIndex = 3;
            this.txtVoucher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVoucher.ToolTip = "";
            this.txtVoucher.Validating += new System.ComponentModel.CancelEventHandler(this.txtVoucher_Validating);
            this.txtVoucher.Enter += new System.EventHandler(this.txtVoucher_Enter);
            this.txtVoucher.TextChanged += new System.EventHandler(this.txtVoucher_TextChanged);
            // 
            // zalverioLabel1
            // 
            this.zalverioLabel1.AutoSize = true;
            this.zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel1.Location = new System.Drawing.Point(37, 10);
            this.zalverioLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new System.Drawing.Size(55, 17);
            this.zalverioLabel1.TabIndex = 9;
            this.zalverioLabel1.Text = "Book :";
            // 
            // zalverioLabel2
            // 
            this.zalverioLabel2.AutoSize = true;
            this.zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel2.Location = new System.Drawing.Point(17, 76);
            this.zalverioLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new System.Drawing.Size(76, 17);
            this.zalverioLabel2.TabIndex = 11;
            this.zalverioLabel2.Text = "Account :";
            // 
            // cboAccId
            // 
            this.cboAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccId.BackColor = System.Drawing.Color.White;
            this.cboAccId.ColsToDisp = 2;
            this.cboAccId.Database = Utility_M.enumDatabase.Current;
            this.cboAccId.DisplayMember = "AccName";
            this.cboAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAccId.EntityName = "AccMst";
            this.cboAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccId.FormattingEnabled = true;
            this.cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboAccId.Items.AddRange(new object[] {
            "select AM.AccId, AM.AccName,  CM.CityName",
            "from CurrDb.AccMst AM",
            "left join CurrDb.CityMst CM on AM.CityId = CM.CityId",
            "where AM.AccType In( \'SUPPLIER\',\'CUSTOMER\',\'COMMON\')",
            "order by AM.AccName"});
            this.cboAccId.Location = new System.Drawing.Point(94, 72);
            this.cboAccId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAccId.Mendatory = true;
            this.cboAccId.Name = "cboAccId";
            this.cboAccId.Size = new System.Drawing.Size(369, 30);
            this.cboAccId.SQLQuery.Add("select  AM.AccName, isnull(AM.AccType,\'\') AccType,isnull(AM.AccCode,\'\') Code,isnull(AM.CurB" +
        "al,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,");
            this.cboAccId.SQLQuery.Add("AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,\'\') AreaName,CM.CityName," +
        "");
            this.cboAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName, AM.AccId,AM.AcGrpId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.IsDnd,\'\') IsDnd,isnull(AM.MobNo,\'\') MobNo,");
            this.cboAccId.SQLQuery.Add("isnull(ScheduleMst.SubSchedule,\'\') ScheduleName,");
            this.cboAccId.SQLQuery.Add("isnull(AM.FullName,\'\') FullName,isnull(AcGrpMst.AcGrpName,\'\') AcGrpName,");
            this.cboAccId.SQLQuery.Add("isnull(ChqBankMst.ChqBankName,\'\') ChqBankName,isnull(AgentMst.AccName,\'\') AgentName" +
        ", isnull(CategoryMst.CategoryName,\'\') CategoryName, isnull(AM.ChqBankId,0) ChqBankId");
            this.cboAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.ChqBankMst on ChqBankMst.ChqbankId = AM.ChqBankId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AreaMst on AreaMst.AreaId = AM.AreaId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            this.cboAccId.SQLQuery.Add("Left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId ");
            this.cboAccId.SQLQuery.Add("left join CurrDb.ScheduleMst on ScheduleMst.ScheduleId = AM.ScheduleId");
            this.cboAccId.SQLQuery.Add("Left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboAccId.SQLQuery.Add(" order by AM.AccName");
            this.cboAccId.TabIndex = 9;
            this.cboAccId.Tag = "";
            this.cboAccId.ValueMember = "AccId";
            this.cboAccId.SelectedIndexChanged += new System.EventHandler(this.cboAccId_SelectedIndexChanged);
            this.cboAccId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboAccId_KeyUp);
            this.cboAccId.Validating += new System.ComponentModel.CancelEventHandler(this.cboAccId_Validating);
            this.cboAccId.Validated += new System.EventHandler(this.cboAccId_Validated);
            // 
            // zalverioLabel3
            // 
            this.zalverioLabel3.AutoSize = true;
            this.zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel3.Location = new System.Drawing.Point(895, 14);
            this.zalverioLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Size = new System.Drawing.Size(76, 17);
            this.zalverioLabel3.TabIndex = 1;
            this.zalverioLabel3.Text = "Voucher :";
            // 
            // zalverioLabel4
            // 
            this.zalverioLabel4.AutoSize = true;
            this.zalverioLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel4.Location = new System.Drawing.Point(1116, 14);
            this.zalverioLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel4.TabIndex = 4;
            this.zalverioLabel4.Text = "Date :";
            // 
            // txtDate
            // 
            this.txtDate.BackColor = System.Drawing.Color.White;
            this.txtDate.CurrentDateTime = true;
            this.txtDate.DataType = Utility_M.enumDataType.Date;
            this.txtDate.DisplayFormat = "dd/MM/yyyy";
            this.txtDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDate.Location = new System.Drawing.Point(1175, 5);
            this.txtDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDate.Mask = "00/00/0000";
            this.txtDate.Mendatory = true;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(127, 29);
            this.txtDate.TabIndex = 4;
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.Validated += new System.EventHandler(this.txtDate_Validated);
            // 
            // zalverioLabel5
            // 
            this.zalverioLabel5.AutoSize = true;
            this.zalverioLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel5.Location = new System.Drawing.Point(1104, 78);
            this.zalverioLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Size = new System.Drawing.Size(63, 17);
            this.zalverioLabel5.TabIndex = 7;
            this.zalverioLabel5.Text = "SlipNo :";
            // 
            // txtSlipNo
            // 
            this.txtSlipNo.BackColor = System.Drawing.Color.White;
            this.txtSlipNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSlipNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSlipNo.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtSlipNo.DisplayFormat = "N0";
            this.txtSlipNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlipNo.Location = new System.Drawing.Point(1175, 72);
            this.txtSlipNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSlipNo.Mendatory = true;
            this.txtSlipNo.Name = "txtSlipNo";
            this.txtSlipNo.Size = new System.Drawing.Size(127, 29);
            this.txtSlipNo.TabIndex = 6;
            this.txtSlipNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlipNo.ToolTip = "";
            // 
            // txtVoucherChr
            // 
            this.txtVoucherChr.BackColor = System.Drawing.Color.White;
            this.txtVoucherChr.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVoucherChr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVoucherChr.DataType = Utility_M.enumDataType.Normal;
            this.txtVoucherChr.DisplayFormat = "";
            this.txtVoucherChr.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoucherChr.Location = new System.Drawing.Point(977, 5);
            this.txtVoucherChr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtVoucherChr.Name = "txtVoucherChr";
            this.txtVoucherChr.Size = new System.Drawing.Size(27, 29);
            this.txtVoucherChr.TabIndex = 2;
            this.txtVoucherChr.ToolTip = "";
            // 
            // lblChqno
            // 
            this.lblChqno.AutoSize = true;
            this.lblChqno.BackColor = System.Drawing.Color.Transparent;
            this.lblChqno.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChqno.Location = new System.Drawing.Point(477, 47);
            this.lblChqno.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChqno.Name = "lblChqno";
            this.lblChqno.Size = new System.Drawing.Size(76, 17);
            this.lblChqno.TabIndex = 13;
            this.lblChqno.Text = "Chq.No. :";
            // 
            // txtChqNo
            // 
            this.txtChqNo.BackColor = System.Drawing.Color.White;
            this.txtChqNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChqNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChqNo.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtChqNo.DisplayFormat = "";
            this.txtChqNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChqNo.Location = new System.Drawing.Point(559, 39);
            this.txtChqNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtChqNo.Name = "txtChqNo";
            this.txtChqNo.Size = new System.Drawing.Size(135, 29);
            this.txtChqNo.TabIndex = 12;
            this.txtChqNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChqNo.ToolTip = "";
            this.txtChqNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChqNo_Validating);
            this.txtChqNo.Enter += new System.EventHandler(this.txtChqNo_Enter);
            // 
            // lblChqDt
            // 
            this.lblChqDt.AutoSize = true;
            this.lblChqDt.BackColor = System.Drawing.Color.Transparent;
            this.lblChqDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChqDt.Location = new System.Drawing.Point(698, 47);
            this.lblChqDt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChqDt.Name = "lblChqDt";
            this.lblChqDt.Size = new System.Drawing.Size(69, 17);
            this.lblChqDt.TabIndex = 15;
            this.lblChqDt.Text = "Chq.Dt :";
            // 
            // txtChqDate
            // 
            this.txtChqDate.BackColor = System.Drawing.Color.White;
            this.txtChqDate.CurrentDateTime = true;
            this.txtChqDate.DataType = Utility_M.enumDataType.Date;
            this.txtChqDate.DisplayFormat = "dd/MM/yyyy";
            this.txtChqDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChqDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtChqDate.Location = new System.Drawing.Point(774, 39);
            this.txtChqDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtChqDate.Mask = "00/00/0000";
            this.txtChqDate.Name = "txtChqDate";
            this.txtChqDate.Size = new System.Drawing.Size(115, 29);
            this.txtChqDate.TabIndex = 13;
            // 
            // txtClrDate
            // 
            this.txtClrDate.BackColor = System.Drawing.Color.White;
            this.txtClrDate.DataType = Utility_M.enumDataType.Date;
            this.txtClrDate.DisplayFormat = "dd/MM/yyyy";
            this.txtClrDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClrDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtClrDate.Location = new System.Drawing.Point(559, 106);
            this.txtClrDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtClrDate.Mask = "00/00/0000";
            this.txtClrDate.Name = "txtClrDate";
            this.txtClrDate.Size = new System.Drawing.Size(135, 29);
            this.txtClrDate.TabIndex = 14;
            // 
            // lblClrDate
            // 
            this.lblClrDate.BackColor = System.Drawing.Color.Transparent;
            this.lblClrDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClrDate.Location = new System.Drawing.Point(474, 111);
            this.lblClrDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClrDate.Name = "lblClrDate";
            this.lblClrDate.Size = new System.Drawing.Size(82, 34);
            this.lblClrDate.TabIndex = 18;
            this.lblClrDate.Text = "Clearing : Date ";
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel8.Location = new System.Drawing.Point(480, 161);
            this.zalverioLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(75, 17);
            this.zalverioLabel8.TabIndex = 20;
            this.zalverioLabel8.Text = "Amount :";
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmount.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtAmount.DisplayFormat = "N2";
            this.txtAmount.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(562, 154);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(133, 29);
            this.txtAmount.TabIndex = 18;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.ToolTip = "";
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // zalverioLabel9
            // 
            this.zalverioLabel9.AutoSize = true;
            this.zalverioLabel9.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel9.Location = new System.Drawing.Point(1062, 112);
            this.zalverioLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel9.Name = "zalverioLabel9";
            this.zalverioLabel9.Size = new System.Drawing.Size(106, 17);
            this.zalverioLabel9.TabIndex = 25;
            this.zalverioLabel9.Text = "UnAdj. Amt. :";
            // 
            // txtUnAdjAmt
            // 
            this.txtUnAdjAmt.BackColor = System.Drawing.Color.Silver;
            this.txtUnAdjAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnAdjAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnAdjAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtUnAdjAmt.DisplayFormat = "N2";
            this.txtUnAdjAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnAdjAmt.Location = new System.Drawing.Point(1175, 105);
            this.txtUnAdjAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtUnAdjAmt.Name = "txtUnAdjAmt";
            this.txtUnAdjAmt.Size = new System.Drawing.Size(127, 29);
            this.txtUnAdjAmt.TabIndex = 24;
            this.txtUnAdjAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnAdjAmt.ToolTip = "";
            // 
            // grdBankDet
            // 
            this.grdBankDet.AllowUserToResizeColumns = false;
            this.grdBankDet.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.grdBankDet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdBankDet.BackgroundColor = System.Drawing.Color.White;
            this.grdBankDet.SelectionList_Width = 0;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdBankDet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdBankDet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBankDet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColEntry,
            this.ColBillNo,
            this.ColAccName,
            this.ColBillDate,
            this.ColBillAmt,
            this.ColNetOsAmt,
            this.ColDiffAmt,
            this.ColAdjAmt,
            this.ColFld1Perc,
            this.ColFld1Amount,
            this.ColFld2Perc,
            this.ColFld2Amount,
            this.ColFld3Perc,
            this.ColFld3Amount,
            this.ColFld4Perc,
            this.ColFld4Amount,
            this.ColFld5Perc,
            this.ColFld5Amount,
            this.ColStatus,
            this.ColAdjBillId,
            this.ColAccId,
            this.ColAcEfctTotAdd,
            this.ColTGAmt});
            this.grdBankDet.ColumnToSkip = -1;
            this.grdBankDet.EnableHeadersVisualStyles = false;
            this.grdBankDet.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdBankDet.Fields_TO_Display")));
            this.grdBankDet.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdBankDet.Fields_TO_SubDisplay")));
            this.grdBankDet.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdBankDet.Fields_TO_Update")));
            this.grdBankDet.FooterTotal = false;
            this.grdBankDet.GridColor = System.Drawing.Color.Blue;
            this.grdBankDet.Location = new System.Drawing.Point(8, 188);
            this.grdBankDet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdBankDet.Method_For_List = "GetAdjBillList";
            this.grdBankDet.Method_For_SubList = "";
            this.grdBankDet.Name = "grdBankDet";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdBankDet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdBankDet.RowHeadersWidth = 20;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdBankDet.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdBankDet.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdBankDet.Size = new System.Drawing.Size(1302, 247);
            this.grdBankDet.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdBankDet.SubParameters")));
            this.grdBankDet.TabIndex = 20;
            this.grdBankDet.TabOnEnterKey = true;
            this.grdBankDet.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBankDet_RowEnter);
            this.grdBankDet.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBankDet_CellEnter);
            this.grdBankDet.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdBankDet_CellValidating);
            this.grdBankDet.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBankDet_CellValidated);
            this.grdBankDet.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdBankDet_UserDeletingRow);
            this.grdBankDet.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdBankDet_RowsAdded);
            this.grdBankDet.Validated += new System.EventHandler(this.grdBankDet_Validated);
            this.grdBankDet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdBankDet_KeyDown);
            this.grdBankDet.Paint += new System.Windows.Forms.PaintEventHandler(this.grdBankDet_Paint);
            // 
            // ColEntry
            // 
            this.ColEntry.Database = Utility_M.enumDatabase.Current;
            this.ColEntry.DataPropertyName = "Entry";
            this.ColEntry.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColEntry.DispMember = "Entry";
            this.ColEntry.EntityName = "";
            this.ColEntry.Filter = "";
            this.ColEntry.FormName_WithDll = "";
            this.ColEntry.HeaderText = "Entry";
            this.ColEntry.MinimumWidth = 6;
            this.ColEntry.Name = "ColEntry";
            this.ColEntry.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColEntry.SQLQuery")));
            this.ColEntry.TabStop = true;
            this.ColEntry.ValMember = "Entry";
            this.ColEntry.Width = 60;
            // 
            // ColBillNo
            // 
            this.ColBillNo.DataType = Utility_M.enumDataType.Normal;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Format = "N0";
            this.ColBillNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColBillNo.HeaderText = "Bill.No.";
            this.ColBillNo.MinimumWidth = 6;
            this.ColBillNo.Name = "ColBillNo";
            this.ColBillNo.ReadOnly = true;
            this.ColBillNo.SumThisColumn = false;
            this.ColBillNo.TabStop = true;
            this.ColBillNo.Width = 125;
            // 
            // ColAccName
            // 
            this.ColAccName.DataType = Utility_M.enumDataType.Normal;
            this.ColAccName.HeaderText = "AccName";
            this.ColAccName.MinimumWidth = 150;
            this.ColAccName.Name = "ColAccName";
            this.ColAccName.ReadOnly = true;
            this.ColAccName.SumThisColumn = false;
            this.ColAccName.TabStop = true;
            this.ColAccName.Width = 150;
            // 
            // ColBillDate
            // 
            this.ColBillDate.DataType = Utility_M.enumDataType.Date;
            dataGridViewCellStyle6.Format = "dd\'/\'MM\'/\'yyyy";
            this.ColBillDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColBillDate.HeaderText = "Bill Date";
            this.ColBillDate.MinimumWidth = 6;
            this.ColBillDate.Name = "ColBillDate";
            this.ColBillDate.ReadOnly = true;
            this.ColBillDate.SumThisColumn = false;
            this.ColBillDate.TabStop = true;
            this.ColBillDate.Width = 125;
            // 
            // ColBillAmt
            // 
            this.ColBillAmt.DataType = Utility_M.enumDataType.Normal;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            this.ColBillAmt.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColBillAmt.HeaderText = "BillAmt";
            this.ColBillAmt.MinimumWidth = 6;
            this.ColBillAmt.Name = "ColBillAmt";
            this.ColBillAmt.ReadOnly = true;
            this.ColBillAmt.SumThisColumn = false;
            this.ColBillAmt.TabStop = true;
            this.ColBillAmt.Width = 125;
            // 
            // ColNetOsAmt
            // 
            this.ColNetOsAmt.DataType = Utility_M.enumDataType.Normal;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ColNetOsAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColNetOsAmt.HeaderText = "Net. O/s ";
            this.ColNetOsAmt.MinimumWidth = 6;
            this.ColNetOsAmt.Name = "ColNetOsAmt";
            this.ColNetOsAmt.ReadOnly = true;
            this.ColNetOsAmt.SumThisColumn = false;
            this.ColNetOsAmt.TabStop = true;
            this.ColNetOsAmt.Width = 125;
            // 
            // ColDiffAmt
            // 
            this.ColDiffAmt.DataType = Utility_M.enumDataType.Normal;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.ColDiffAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColDiffAmt.HeaderText = "DiffAmt ";
            this.ColDiffAmt.MinimumWidth = 6;
            this.ColDiffAmt.Name = "ColDiffAmt";
            this.ColDiffAmt.ReadOnly = true;
            this.ColDiffAmt.SumThisColumn = false;
            this.ColDiffAmt.TabStop = true;
            this.ColDiffAmt.Width = 125;
            // 
            // ColAdjAmt
            // 
            this.ColAdjAmt.DataPropertyName = "AdjAmt";
            this.ColAdjAmt.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.ColAdjAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColAdjAmt.HeaderText = "AdjAmt";
            this.ColAdjAmt.MinimumWidth = 6;
            this.ColAdjAmt.Name = "ColAdjAmt";
            this.ColAdjAmt.SumThisColumn = false;
            this.ColAdjAmt.TabStop = true;
            this.ColAdjAmt.Width = 125;
            // 
            // ColFld1Perc
            // 
            this.ColFld1Perc.DataPropertyName = "Fld1Perc";
            this.ColFld1Perc.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.ColFld1Perc.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColFld1Perc.HeaderText = "Perc %";
            this.ColFld1Perc.MinimumWidth = 6;
            this.ColFld1Perc.Name = "ColFld1Perc";
            this.ColFld1Perc.SumThisColumn = false;
            this.ColFld1Perc.TabStop = true;
            this.ColFld1Perc.Width = 60;
            // 
            // ColFld1Amount
            // 
            this.ColFld1Amount.AllowNegative = true;
            this.ColFld1Amount.DataPropertyName = "Fld1Amount";
            this.ColFld1Amount.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.ColFld1Amount.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColFld1Amount.HeaderText = "Amt.";
            this.ColFld1Amount.MinimumWidth = 6;
            this.ColFld1Amount.Name = "ColFld1Amount";
            this.ColFld1Amount.SumThisColumn = false;
            this.ColFld1Amount.TabStop = true;
            this.ColFld1Amount.Width = 60;
            // 
            // ColFld2Perc
            // 
            this.ColFld2Perc.DataPropertyName = "Fld2Perc";
            this.ColFld2Perc.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            this.ColFld2Perc.DefaultCellStyle = dataGridViewCellStyle13;
            this.ColFld2Perc.HeaderText = "Perc %";
            this.ColFld2Perc.MinimumWidth = 6;
            this.ColFld2Perc.Name = "ColFld2Perc";
            this.ColFld2Perc.SumThisColumn = false;
            this.ColFld2Perc.TabStop = true;
            this.ColFld2Perc.Width = 60;
            // 
            // ColFld2Amount
            // 
            this.ColFld2Amount.AllowNegative = true;
            this.ColFld2Amount.DataPropertyName = "Fld2Amount";
            this.ColFld2Amount.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.ColFld2Amount.DefaultCellStyle = dataGridViewCellStyle14;
            this.ColFld2Amount.HeaderText = "Amt.";
            this.ColFld2Amount.MinimumWidth = 6;
            this.ColFld2Amount.Name = "ColFld2Amount";
            this.ColFld2Amount.SumThisColumn = false;
            this.ColFld2Amount.TabStop = true;
            this.ColFld2Amount.Width = 60;
            // 
            // ColFld3Perc
            // 
            this.ColFld3Perc.DataPropertyName = "Fld3Perc";
            this.ColFld3Perc.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N3";
            this.ColFld3Perc.DefaultCellStyle = dataGridViewCellStyle15;
            this.ColFld3Perc.HeaderText = "Perc %";
            this.ColFld3Perc.MinimumWidth = 6;
            this.ColFld3Perc.Name = "ColFld3Perc";
            this.ColFld3Perc.SumThisColumn = false;
            this.ColFld3Perc.TabStop = true;
            this.ColFld3Perc.Width = 60;
            // 
            // ColFld3Amount
            // 
            this.ColFld3Amount.AllowNegative = true;
            this.ColFld3Amount.DataPropertyName = "Fld3Amount";
            this.ColFld3Amount.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.ColFld3Amount.DefaultCellStyle = dataGridViewCellStyle16;
            this.ColFld3Amount.HeaderText = "Amt.";
            this.ColFld3Amount.MinimumWidth = 6;
            this.ColFld3Amount.Name = "ColFld3Amount";
            this.ColFld3Amount.SumThisColumn = false;
            this.ColFld3Amount.TabStop = true;
            this.ColFld3Amount.Width = 60;
            // 
            // ColFld4Perc
            // 
            this.ColFld4Perc.DataPropertyName = "Fld4Perc";
            this.ColFld4Perc.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N3";
            this.ColFld4Perc.DefaultCellStyle = dataGridViewCellStyle17;
            this.ColFld4Perc.HeaderText = "Perc %";
            this.ColFld4Perc.MinimumWidth = 6;
            this.ColFld4Perc.Name = "ColFld4Perc";
            this.ColFld4Perc.SumThisColumn = false;
            this.ColFld4Perc.TabStop = true;
            this.ColFld4Perc.Width = 60;
            // 
            // ColFld4Amount
            // 
            this.ColFld4Amount.AllowNegative = true;
            this.ColFld4Amount.DataPropertyName = "Fld4Amount";
            this.ColFld4Amount.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.ColFld4Amount.DefaultCellStyle = dataGridViewCellStyle18;
            this.ColFld4Amount.HeaderText = "Amt.";
            this.ColFld4Amount.MinimumWidth = 6;
            this.ColFld4Amount.Name = "ColFld4Amount";
            this.ColFld4Amount.SumThisColumn = false;
            this.ColFld4Amount.TabStop = true;
            this.ColFld4Amount.Width = 60;
            // 
            // ColFld5Perc
            // 
            this.ColFld5Perc.DataPropertyName = "Fld5Perc";
            this.ColFld5Perc.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.ColFld5Perc.DefaultCellStyle = dataGridViewCellStyle19;
            this.ColFld5Perc.HeaderText = "Perc %";
            this.ColFld5Perc.MinimumWidth = 6;
            this.ColFld5Perc.Name = "ColFld5Perc";
            this.ColFld5Perc.SumThisColumn = false;
            this.ColFld5Perc.TabStop = true;
            this.ColFld5Perc.Width = 60;
            // 
            // ColFld5Amount
            // 
            this.ColFld5Amount.AllowNegative = true;
            this.ColFld5Amount.DataPropertyName = "Fld5Amount";
            this.ColFld5Amount.DataType = Utility_M.enumDataType.NumericOnly;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.ColFld5Amount.DefaultCellStyle = dataGridViewCellStyle20;
            this.ColFld5Amount.HeaderText = "Amt.";
            this.ColFld5Amount.MinimumWidth = 6;
            this.ColFld5Amount.Name = "ColFld5Amount";
            this.ColFld5Amount.SumThisColumn = false;
            this.ColFld5Amount.TabStop = true;
            this.ColFld5Amount.Width = 70;
            // 
            // ColStatus
            // 
            this.ColStatus.DataType = Utility_M.enumDataType.Normal;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColStatus.DefaultCellStyle = dataGridViewCellStyle21;
            this.ColStatus.HeaderText = "Sts";
            this.ColStatus.MaxInputLength = 1;
            this.ColStatus.MinimumWidth = 6;
            this.ColStatus.Name = "ColStatus";
            this.ColStatus.ReadOnly = true;
            this.ColStatus.SumThisColumn = false;
            this.ColStatus.TabStop = true;
            this.ColStatus.Width = 40;
            // 
            // ColAdjBillId
            // 
            this.ColAdjBillId.DataPropertyName = "AdjBillId";
            this.ColAdjBillId.HeaderText = "AdjBillId";
            this.ColAdjBillId.MinimumWidth = 6;
            this.ColAdjBillId.Name = "ColAdjBillId";
            this.ColAdjBillId.ReadOnly = true;
            this.ColAdjBillId.Visible = false;
            this.ColAdjBillId.Width = 125;
            // 
            // ColAccId
            // 
            this.ColAccId.DataType = Utility_M.enumDataType.Normal;
            this.ColAccId.HeaderText = "AccId";
            this.ColAccId.MinimumWidth = 6;
            this.ColAccId.Name = "ColAccId";
            this.ColAccId.SumThisColumn = false;
            this.ColAccId.TabStop = true;
            this.ColAccId.Visible = false;
            this.ColAccId.Width = 125;
            // 
            // ColAcEfctTotAdd
            // 
            this.ColAcEfctTotAdd.DataPropertyName = "AcEfctTotAdd";
            this.ColAcEfctTotAdd.DataType = Utility_M.enumDataType.NumericOnly;
            this.ColAcEfctTotAdd.HeaderText = "AcEfctTotAdd";
            this.ColAcEfctTotAdd.MaxInputLength = 12;
            this.ColAcEfctTotAdd.MinimumWidth = 6;
            this.ColAcEfctTotAdd.Name = "ColAcEfctTotAdd";
            this.ColAcEfctTotAdd.ReadOnly = true;
            this.ColAcEfctTotAdd.SumThisColumn = false;
            this.ColAcEfctTotAdd.TabStop = true;
            this.ColAcEfctTotAdd.Visible = false;
            this.ColAcEfctTotAdd.Width = 125;
            // 
            // ColTGAmt
            // 
            this.ColTGAmt.DataType = Utility_M.enumDataType.Normal;
            this.ColTGAmt.HeaderText = "TGAmt";
            this.ColTGAmt.MinimumWidth = 6;
            this.ColTGAmt.Name = "ColTGAmt";
            this.ColTGAmt.ReadOnly = true;
            this.ColTGAmt.SumThisColumn = false;
            this.ColTGAmt.TabStop = true;
            this.ColTGAmt.Visible = false;
            this.ColTGAmt.Width = 125;
            // 
            // zalverioLabel10
            // 
            this.zalverioLabel10.AutoSize = true;
            this.zalverioLabel10.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel10.Location = new System.Drawing.Point(1040, 144);
            this.zalverioLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new System.Drawing.Size(125, 17);
            this.zalverioLabel10.TabIndex = 26;
            this.zalverioLabel10.Text = "Total Adj. Amt. :";
            // 
            // txtAdjAmt
            // 
            this.txtAdjAmt.BackColor = System.Drawing.Color.Silver;
            this.txtAdjAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdjAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdjAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtAdjAmt.DisplayFormat = "N2";
            this.txtAdjAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdjAmt.Location = new System.Drawing.Point(1175, 137);
            this.txtAdjAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAdjAmt.Name = "txtAdjAmt";
            this.txtAdjAmt.Size = new System.Drawing.Size(127, 29);
            this.txtAdjAmt.TabIndex = 25;
            this.txtAdjAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdjAmt.ToolTip = "";
            // 
            // grpFooter
            // 
            this.grpFooter.BackColor = System.Drawing.Color.Transparent;
            this.grpFooter.Controls.Add(this.TextDueDays);
            this.grpFooter.Controls.Add(this.label6);
            this.grpFooter.Controls.Add(this.TextRetAmt);
            this.grpFooter.Controls.Add(this.label5);
            this.grpFooter.Controls.Add(this.TextJvAmt);
            this.grpFooter.Controls.Add(this.label4);
            this.grpFooter.Controls.Add(this.TextCrNoteAmt);
            this.grpFooter.Controls.Add(this.label3);
            this.grpFooter.Controls.Add(this.TextDrNoteAmt);
            this.grpFooter.Controls.Add(this.label2);
            this.grpFooter.Controls.Add(this.TextRecAmt);
            this.grpFooter.Controls.Add(this.label1);
            this.grpFooter.Controls.Add(this.TextPrevRecAmt);
            this.grpFooter.Controls.Add(this.lblString);
            this.grpFooter.Location = new System.Drawing.Point(8, 479);
            this.grpFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpFooter.Name = "grpFooter";
            this.grpFooter.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpFooter.Size = new System.Drawing.Size(849, 84);
            this.grpFooter.TabIndex = 25;
            this.grpFooter.TabStop = false;
            // 
            // TextDueDays
            // 
            this.TextDueDays.BackColor = System.Drawing.Color.White;
            this.TextDueDays.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDueDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDueDays.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextDueDays.DisplayFormat = "N0";
            this.TextDueDays.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextDueDays.Location = new System.Drawing.Point(120, 50);
            this.TextDueDays.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextDueDays.Name = "TextDueDays";
            this.TextDueDays.Size = new System.Drawing.Size(59, 27);
            this.TextDueDays.TabIndex = 16;
            this.TextDueDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextDueDays.ToolTip = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(242, 54);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 17);
            this.label6.TabIndex = 15;
            this.label6.Text = "Rtn.Amt:";
            // 
            // TextRetAmt
            // 
            this.TextRetAmt.BackColor = System.Drawing.Color.White;
            this.TextRetAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRetAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRetAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextRetAmt.DisplayFormat = "N0";
            this.TextRetAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextRetAmt.Location = new System.Drawing.Point(319, 50);
            this.TextRetAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextRetAmt.Name = "TextRetAmt";
            this.TextRetAmt.Size = new System.Drawing.Size(111, 27);
            this.TextRetAmt.TabIndex = 14;
            this.TextRetAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextRetAmt.ToolTip = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(35, 55);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 17);
            this.label5.TabIndex = 13;
            this.label5.Text = "DueDays:";
            // 
            // TextJvAmt
            // 
            this.TextJvAmt.BackColor = System.Drawing.Color.White;
            this.TextJvAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextJvAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextJvAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextJvAmt.DisplayFormat = "N0";
            this.TextJvAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextJvAmt.Location = new System.Drawing.Point(725, 48);
            this.TextJvAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextJvAmt.Name = "TextJvAmt";
            this.TextJvAmt.Size = new System.Drawing.Size(115, 27);
            this.TextJvAmt.TabIndex = 12;
            this.TextJvAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextJvAmt.ToolTip = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(657, 54);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "JV Amt:";
            // 
            // TextCrNoteAmt
            // 
            this.TextCrNoteAmt.BackColor = System.Drawing.Color.White;
            this.TextCrNoteAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCrNoteAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCrNoteAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextCrNoteAmt.DisplayFormat = "N0";
            this.TextCrNoteAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextCrNoteAmt.Location = new System.Drawing.Point(534, 51);
            this.TextCrNoteAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextCrNoteAmt.Name = "TextCrNoteAmt";
            this.TextCrNoteAmt.Size = new System.Drawing.Size(115, 27);
            this.TextCrNoteAmt.TabIndex = 10;
            this.TextCrNoteAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextCrNoteAmt.ToolTip = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(435, 56);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "CrNot.Amt :";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // TextDrNoteAmt
            // 
            this.TextDrNoteAmt.BackColor = System.Drawing.Color.White;
            this.TextDrNoteAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDrNoteAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDrNoteAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextDrNoteAmt.DisplayFormat = "N0";
            this.TextDrNoteAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextDrNoteAmt.Location = new System.Drawing.Point(534, 16);
            this.TextDrNoteAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextDrNoteAmt.Name = "TextDrNoteAmt";
            this.TextDrNoteAmt.Size = new System.Drawing.Size(115, 27);
            this.TextDrNoteAmt.TabIndex = 8;
            this.TextDrNoteAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextDrNoteAmt.ToolTip = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(436, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "DrNot.Amt :";
            // 
            // TextRecAmt
            // 
            this.TextRecAmt.BackColor = System.Drawing.Color.White;
            this.TextRecAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRecAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRecAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextRecAmt.DisplayFormat = "N0";
            this.TextRecAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextRecAmt.Location = new System.Drawing.Point(319, 18);
            this.TextRecAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextRecAmt.Name = "TextRecAmt";
            this.TextRecAmt.Size = new System.Drawing.Size(111, 27);
            this.TextRecAmt.TabIndex = 6;
            this.TextRecAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextRecAmt.ToolTip = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(242, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Rec.Amt:";
            // 
            // TextPrevRecAmt
            // 
            this.TextPrevRecAmt.BackColor = System.Drawing.Color.White;
            this.TextPrevRecAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextPrevRecAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextPrevRecAmt.DataType = Utility_M.enumDataType.NumericOnly;
            this.TextPrevRecAmt.DisplayFormat = "N0";
            this.TextPrevRecAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextPrevRecAmt.Location = new System.Drawing.Point(120, 18);
            this.TextPrevRecAmt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextPrevRecAmt.Name = "TextPrevRecAmt";
            this.TextPrevRecAmt.Size = new System.Drawing.Size(115, 27);
            this.TextPrevRecAmt.TabIndex = 4;
            this.TextPrevRecAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextPrevRecAmt.ToolTip = "";
            // 
            // lblString
            // 
            this.lblString.AutoSize = true;
            this.lblString.ForeColor = System.Drawing.Color.Blue;
            this.lblString.Location = new System.Drawing.Point(3, 22);
            this.lblString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblString.Name = "lblString";
            this.lblString.Size = new System.Drawing.Size(107, 17);
            this.lblString.TabIndex = 1;
            this.lblString.Text = "Prev.Rec.Amt:";
            // 
            // TextNextSlip
            // 
            this.TextNextSlip.BackColor = System.Drawing.Color.White;
            this.TextNextSlip.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextNextSlip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextNextSlip.DataType = Utility_M.enumDataType.Normal;
            this.TextNextSlip.DisplayFormat = "";
            this.TextNextSlip.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextNextSlip.Location = new System.Drawing.Point(977, 38);
            this.TextNextSlip.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextNextSlip.MaxLength = 1;
            this.TextNextSlip.Name = "TextNextSlip";
            this.TextNextSlip.Size = new System.Drawing.Size(27, 29);
            this.TextNextSlip.TabIndex = 5;
            this.TextNextSlip.ToolTip = "";
            this.TextNextSlip.Validated += new System.EventHandler(this.TextNextSlip_Validated);
            // 
            // zalverioLabel11
            // 
            this.zalverioLabel11.AutoSize = true;
            this.zalverioLabel11.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel11.Location = new System.Drawing.Point(890, 44);
            this.zalverioLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel11.Name = "zalverioLabel11";
            this.zalverioLabel11.Size = new System.Drawing.Size(82, 17);
            this.zalverioLabel11.TabIndex = 26;
            this.zalverioLabel11.Text = "Next Slip :";
            // 
            // txtAdjBill
            // 
            this.txtAdjBill.BackColor = System.Drawing.Color.White;
            this.txtAdjBill.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdjBill.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdjBill.DataType = Utility_M.enumDataType.Normal;
            this.txtAdjBill.DisplayFormat = "";
            this.txtAdjBill.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdjBill.Location = new System.Drawing.Point(770, 154);
            this.txtAdjBill.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAdjBill.MaxLength = 1;
            this.txtAdjBill.Name = "txtAdjBill";
            this.txtAdjBill.Size = new System.Drawing.Size(27, 29);
            this.txtAdjBill.TabIndex = 19;
            this.txtAdjBill.ToolTip = "";
            this.txtAdjBill.Enter += new System.EventHandler(this.txtAdjBill_Enter);
            this.txtAdjBill.Validated += new System.EventHandler(this.TextAdjBill_Validated);
            // 
            // zalverioLabel12
            // 
            this.zalverioLabel12.AutoSize = true;
            this.zalverioLabel12.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel12.Location = new System.Drawing.Point(701, 163);
            this.zalverioLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel12.Name = "zalverioLabel12";
            this.zalverioLabel12.Size = new System.Drawing.Size(67, 17);
            this.zalverioLabel12.TabIndex = 28;
            this.zalverioLabel12.Text = "Adj.Bill :";
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel6.Location = new System.Drawing.Point(762, 493);
            this.zalverioLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(80, 17);
            this.zalverioLabel6.TabIndex = 29;
            this.zalverioLabel6.Text = "Remarks :";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.DataType = Utility_M.enumDataType.Normal;
            this.txtRemarks.DisplayFormat = "";
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(867, 488);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRemarks.MaxLength = 250;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(439, 69);
            this.txtRemarks.TabIndex = 21;
            this.txtRemarks.ToolTip = "";
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            this.txtRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyDown);
            // 
            // lblChqBank
            // 
            this.lblChqBank.AutoSize = true;
            this.lblChqBank.BackColor = System.Drawing.Color.Transparent;
            this.lblChqBank.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChqBank.Location = new System.Drawing.Point(464, 12);
            this.lblChqBank.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChqBank.Name = "lblChqBank";
            this.lblChqBank.Size = new System.Drawing.Size(87, 17);
            this.lblChqBank.TabIndex = 30;
            this.lblChqBank.Text = "Chq.Bank :";
            // 
            // lblChqName
            // 
            this.lblChqName.AutoSize = true;
            this.lblChqName.BackColor = System.Drawing.Color.Transparent;
            this.lblChqName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChqName.Location = new System.Drawing.Point(464, 78);
            this.lblChqName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChqName.Name = "lblChqName";
            this.lblChqName.Size = new System.Drawing.Size(86, 17);
            this.lblChqName.TabIndex = 32;
            this.lblChqName.Text = "ChqName :";
            // 
            // txtChqName
            // 
            this.txtChqName.BackColor = System.Drawing.Color.White;
            this.txtChqName.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChqName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChqName.DataType = Utility_M.enumDataType.Normal;
            this.txtChqName.DisplayFormat = "";
            this.txtChqName.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChqName.Location = new System.Drawing.Point(559, 72);
            this.txtChqName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtChqName.MaxLength = 110;
            this.txtChqName.Name = "txtChqName";
            this.txtChqName.Size = new System.Drawing.Size(329, 29);
            this.txtChqName.TabIndex = 10;
            this.txtChqName.ToolTip = "";
            // 
            // TextAddress
            // 
            this.TextAddress.BackColor = System.Drawing.Color.White;
            this.TextAddress.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextAddress.DataType = Utility_M.enumDataType.Normal;
            this.TextAddress.DisplayFormat = "";
            this.TextAddress.Enabled = false;
            this.TextAddress.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextAddress.Location = new System.Drawing.Point(94, 106);
            this.TextAddress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextAddress.MaxLength = 10;
            this.TextAddress.Multiline = true;
            this.TextAddress.Name = "TextAddress";
            this.TextAddress.Size = new System.Drawing.Size(369, 45);
            this.TextAddress.TabIndex = 41;
            this.TextAddress.TabStop = false;
            this.TextAddress.ToolTip = "";
            // 
            // TextCurBal
            // 
            this.TextCurBal.BackColor = System.Drawing.Color.White;
            this.TextCurBal.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.DataType = Utility_M.enumDataType.Normal;
            this.TextCurBal.DisplayFormat = "";
            this.TextCurBal.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextCurBal.Location = new System.Drawing.Point(94, 152);
            this.TextCurBal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextCurBal.MaxLength = 15;
            this.TextCurBal.Name = "TextCurBal";
            this.TextCurBal.Size = new System.Drawing.Size(145, 29);
            this.TextCurBal.TabIndex = 43;
            this.TextCurBal.TabStop = false;
            this.TextCurBal.ToolTip = "";
            // 
            // zalverioLabel13
            // 
            this.zalverioLabel13.AutoSize = true;
            this.zalverioLabel13.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel13.Location = new System.Drawing.Point(14, 158);
            this.zalverioLabel13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel13.Name = "zalverioLabel13";
            this.zalverioLabel13.Size = new System.Drawing.Size(73, 17);
            this.zalverioLabel13.TabIndex = 44;
            this.zalverioLabel13.Text = "Cur.Bal. :";
            // 
            // cboBookId
            // 
            this.cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBookId.BackColor = System.Drawing.Color.White;
            this.cboBookId.ColsToDisp = 2;
            this.cboBookId.Database = Utility_M.enumDatabase.Current;
            this.cboBookId.DisplayMember = "BookName";
            this.cboBookId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBookId.EntityName = "AccMst";
            this.cboBookId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBookId.FormattingEnabled = true;
            this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboBookId.Items.AddRange(new object[] {
            "select AM.AccId, AM.AccName,  CM.CityName",
            "from CurrDb.AccMst AM",
            "left join CurrDb.CityMst CM on AM.CityId = CM.CityId",
            "where AM.AccType In( \'SUPPLIER\',\'CUSTOMER\',\'COMMON\')",
            "order by AM.AccName"});
            this.cboBookId.Location = new System.Drawing.Point(94, 5);
            this.cboBookId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboBookId.Mendatory = true;
            this.cboBookId.Name = "cboBookId";
            this.cboBookId.Size = new System.Drawing.Size(369, 30);
            this.cboBookId.SQLQuery.Add("select  AM.AccName BookName,isnull(AM.AccCode,\'\') Code,");
            this.cboBookId.SQLQuery.Add("isnull(AM.Branch,\'\') Branch,isnull(AM.IFSC,\'\') IFSC,isnull(AM.AcNo,\'\') AcNo,");
            this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal,isnull(AM.CurCrDr,\'\') CurCrDr,isnull(AM.BookChr,\'\') B" +
        "ookChr,");
            this.cboBookId.SQLQuery.Add(" AM.AccId BookId");
            this.cboBookId.SQLQuery.Add(" from CurrDb.AccMst AM");
            this.cboBookId.SQLQuery.Add("where AM.AccType In( \'CASH\',\'BANK\')");
            this.cboBookId.SQLQuery.Add("order by AM.AccName");
            this.cboBookId.TabIndex = 7;
            this.cboBookId.Tag = "";
            this.cboBookId.ValueMember = "BookId";
            this.cboBookId.SelectedIndexChanged += new System.EventHandler(this.cboBookId_SelectedIndexChanged);
            this.cboBookId.Validating += new System.ComponentModel.CancelEventHandler(this.cboBookId_Validating);
            this.cboBookId.Validated += new System.EventHandler(this.cboBookId_Validated);
            // 
            // cboChqBankId
            // 
            this.cboChqBankId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChqBankId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboChqBankId.BackColor = System.Drawing.Color.White;
            this.cboChqBankId.ColsToDisp = 1;
            this.cboChqBankId.Database = Utility_M.enumDatabase.Current;
            this.cboChqBankId.DisplayMember = "ChqBankName";
            this.cboChqBankId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboChqBankId.EntityName = "ChqBankMst";
            this.cboChqBankId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboChqBankId.FormattingEnabled = true;
            this.cboChqBankId.FormName_WithDll = "Liabrary.frmChqBank";
            this.cboChqBankId.Items.AddRange(new object[] {
            "select AM.AccId, AM.AccName,  CM.CityName",
            "from CurrDb.AccMst AM",
            "left join CurrDb.CityMst CM on AM.CityId = CM.CityId",
            "where AM.AccType In( \'SUPPLIER\',\'CUSTOMER\',\'COMMON\')",
            "order by AM.AccName"});
            this.cboChqBankId.Location = new System.Drawing.Point(559, 5);
            this.cboChqBankId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboChqBankId.Name = "cboChqBankId";
            this.cboChqBankId.Size = new System.Drawing.Size(329, 30);
            this.cboChqBankId.SQLQuery.Add("select isnull(ChqBankName,\'\') ChqBankName,isnull(ChqBankId,0) ChqBankId");
            this.cboChqBankId.SQLQuery.Add("from CurrDb.ChqBankMst order by isnull(ChqBankName,\'\')");
            this.cboChqBankId.TabIndex = 11;
            this.cboChqBankId.Tag = "";
            this.cboChqBankId.ValueMember = "ChqBankId";
            this.cboChqBankId.Validated += new System.EventHandler(this.cboChqBankId_Validated);
            // 
            // zalverioLabel14
            // 
            this.zalverioLabel14.AutoSize = true;
            this.zalverioLabel14.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel14.Location = new System.Drawing.Point(238, 46);
            this.zalverioLabel14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel14.Name = "zalverioLabel14";
            this.zalverioLabel14.Size = new System.Drawing.Size(73, 17);
            this.zalverioLabel14.TabIndex = 46;
            this.zalverioLabel14.Text = "Cur.Bal. :";
            // 
            // TextBookCurBal
            // 
            this.TextBookCurBal.BackColor = System.Drawing.Color.White;
            this.TextBookCurBal.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBookCurBal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBookCurBal.DataType = Utility_M.enumDataType.Normal;
            this.TextBookCurBal.DisplayFormat = "";
            this.TextBookCurBal.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBookCurBal.Location = new System.Drawing.Point(318, 39);
            this.TextBookCurBal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextBookCurBal.MaxLength = 15;
            this.TextBookCurBal.Name = "TextBookCurBal";
            this.TextBookCurBal.Size = new System.Drawing.Size(145, 29);
            this.TextBookCurBal.TabIndex = 45;
            this.TextBookCurBal.TabStop = false;
            this.TextBookCurBal.ToolTip = "";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.BackColor = System.Drawing.Color.Transparent;
            this.lblDay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDay.ForeColor = System.Drawing.Color.Red;
            this.lblDay.Location = new System.Drawing.Point(1171, 44);
            this.lblDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(37, 17);
            this.lblDay.TabIndex = 47;
            this.lblDay.Text = "Day";
            // 
            // cboAreaId
            // 
            this.cboAreaId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAreaId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAreaId.BackColor = System.Drawing.Color.White;
            this.cboAreaId.ColsToDisp = 1;
            this.cboAreaId.Database = Utility_M.enumDatabase.Current;
            this.cboAreaId.DisplayMember = "AreaName";
            this.cboAreaId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAreaId.Enabled = false;
            this.cboAreaId.EntityName = "AreaMst";
            this.cboAreaId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaId.FormattingEnabled = true;
            this.cboAreaId.FormName_WithDll = "Liabrary.frmAreaMst";
            this.cboAreaId.Location = new System.Drawing.Point(94, 38);
            this.cboAreaId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboAreaId.Name = "cboAreaId";
            this.cboAreaId.Size = new System.Drawing.Size(148, 30);
            this.cboAreaId.SQLQuery.Add("select  AreaName as AreaName,  AreaId AreaId");
            this.cboAreaId.SQLQuery.Add("from CurrDb.AreaMst");
            this.cboAreaId.SQLQuery.Add("order by AreaName");
            this.cboAreaId.TabIndex = 8;
            this.cboAreaId.ValueMember = "AreaId";
            this.cboAreaId.Validated += new System.EventHandler(this.cboAreaId_Validated);
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArea.Location = new System.Drawing.Point(39, 44);
            this.lblArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(51, 17);
            this.lblArea.TabIndex = 64;
            this.lblArea.Text = "Area :";
            // 
            // lblAmountUSD
            // 
            this.lblAmountUSD.AutoSize = true;
            this.lblAmountUSD.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountUSD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountUSD.Location = new System.Drawing.Point(802, 162);
            this.lblAmountUSD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmountUSD.Name = "lblAmountUSD";
            this.lblAmountUSD.Size = new System.Drawing.Size(86, 17);
            this.lblAmountUSD.TabIndex = 72;
            this.lblAmountUSD.Text = "Amt(USD):";
            // 
            // txtAmountUSD
            // 
            this.txtAmountUSD.BackColor = System.Drawing.Color.White;
            this.txtAmountUSD.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmountUSD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmountUSD.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtAmountUSD.DisplayFormat = "N2";
            this.txtAmountUSD.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountUSD.Location = new System.Drawing.Point(892, 154);
            this.txtAmountUSD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAmountUSD.Name = "txtAmountUSD";
            this.txtAmountUSD.Size = new System.Drawing.Size(145, 29);
            this.txtAmountUSD.TabIndex = 16;
            this.txtAmountUSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmountUSD.ToolTip = "";
            this.txtAmountUSD.Validated += new System.EventHandler(this.txtAmountUSD_Validated);
            // 
            // lblExRate
            // 
            this.lblExRate.AutoSize = true;
            this.lblExRate.BackColor = System.Drawing.Color.Transparent;
            this.lblExRate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExRate.Location = new System.Drawing.Point(279, 162);
            this.lblExRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExRate.Name = "lblExRate";
            this.lblExRate.Size = new System.Drawing.Size(74, 17);
            this.lblExRate.TabIndex = 71;
            this.lblExRate.Text = "Ex.Rate :";
            // 
            // txtExRate
            // 
            this.txtExRate.BackColor = System.Drawing.Color.White;
            this.txtExRate.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExRate.DataType = Utility_M.enumDataType.NumericOnly;
            this.txtExRate.DisplayFormat = "N4";
            this.txtExRate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExRate.Location = new System.Drawing.Point(364, 154);
            this.txtExRate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExRate.Name = "txtExRate";
            this.txtExRate.Size = new System.Drawing.Size(99, 29);
            this.txtExRate.TabIndex = 15;
            this.txtExRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExRate.ToolTip = "";
            this.txtExRate.Validated += new System.EventHandler(this.txtExRate_Validated);
            // 
            // TextRndOff
            // 
            this.TextRndOff.BackColor = System.Drawing.Color.White;
            this.TextRndOff.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRndOff.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextRndOff.DataType = Utility_M.enumDataType.Normal;
            this.TextRndOff.DisplayFormat = "";
            this.TextRndOff.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextRndOff.Location = new System.Drawing.Point(1028, 105);
            this.TextRndOff.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextRndOff.MaxLength = 1;
            this.TextRndOff.Name = "TextRndOff";
            this.TextRndOff.Size = new System.Drawing.Size(27, 29);
            this.TextRndOff.TabIndex = 81;
            this.TextRndOff.ToolTip = "";
            this.TextRndOff.MouseLeave += new System.EventHandler(this.TextRndOff_MouseLeave);
            // 
            // lblRndof
            // 
            this.lblRndof.AutoSize = true;
            this.lblRndof.BackColor = System.Drawing.Color.Transparent;
            this.lblRndof.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRndof.Location = new System.Drawing.Point(954, 113);
            this.lblRndof.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRndof.Name = "lblRndof";
            this.lblRndof.Size = new System.Drawing.Size(68, 17);
            this.lblRndof.TabIndex = 82;
            this.lblRndof.Text = "Rnd.Of :";
            // 
            // cboCostProId
            // 
            this.cboCostProId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCostProId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCostProId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCostProId.BackColor = System.Drawing.Color.White;
            this.cboCostProId.ColsToDisp = 1;
            this.cboCostProId.Database = Utility_M.enumDatabase.Current;
            this.cboCostProId.DisplayMember = "CostProName";
            this.cboCostProId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCostProId.EntityName = "CostProMst";
            this.cboCostProId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCostProId.FormattingEnabled = true;
            this.cboCostProId.FormName_WithDll = "Liabrary.frmCostProMst";
            this.cboCostProId.Location = new System.Drawing.Point(774, 105);
            this.cboCostProId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboCostProId.Name = "cboCostProId";
            this.cboCostProId.Size = new System.Drawing.Size(173, 30);
            this.cboCostProId.SQLQuery.Add("select CostProMst.CostProName,CostProMst.CostProId ");
            this.cboCostProId.SQLQuery.Add("from CurrDb.CostProMst");
            this.cboCostProId.SQLQuery.Add("order by CostProMst.CostProId");
            this.cboCostProId.TabIndex = 17;
            this.cboCostProId.Tag = "";
            this.cboCostProId.ValueMember = "CostProId";
            // 
            // lblProject
            // 
            this.lblProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProject.AutoSize = true;
            this.lblProject.BackColor = System.Drawing.Color.Transparent;
            this.lblProject.Font = new System.Drawing.Font("Verdana", 9.25F);
            this.lblProject.Location = new System.Drawing.Point(699, 110);
            this.lblProject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(72, 18);
            this.lblProject.TabIndex = 159;
            this.lblProject.Text = "Project:";
            // 
            // frmBankEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1313, 603);
            this.Controls.Add(this.cboCostProId);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.TextRndOff);
            this.Controls.Add(this.lblRndof);
            this.Controls.Add(this.lblAmountUSD);
            this.Controls.Add(this.txtAmountUSD);
            this.Controls.Add(this.lblExRate);
            this.Controls.Add(this.txtExRate);
            this.Controls.Add(this.cboAreaId);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.zalverioLabel14);
            this.Controls.Add(this.TextBookCurBal);
            this.Controls.Add(this.cboChqBankId);
            this.Controls.Add(this.cboBookId);
            this.Controls.Add(this.zalverioLabel13);
            this.Controls.Add(this.TextCurBal);
            this.Controls.Add(this.TextAddress);
            this.Controls.Add(this.lblChqName);
            this.Controls.Add(this.txtChqName);
            this.Controls.Add(this.lblChqBank);
            this.Controls.Add(this.zalverioLabel6);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtAdjBill);
            this.Controls.Add(this.zalverioLabel12);
            this.Controls.Add(this.TextNextSlip);
            this.Controls.Add(this.zalverioLabel11);
            this.Controls.Add(this.grpFooter);
            this.Controls.Add(this.zalverioLabel10);
            this.Controls.Add(this.txtAdjAmt);
            this.Controls.Add(this.grdBankDet);
            this.Controls.Add(this.zalverioLabel9);
            this.Controls.Add(this.txtUnAdjAmt);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtClrDate);
            this.Controls.Add(this.lblClrDate);
            this.Controls.Add(this.txtChqDate);
            this.Controls.Add(this.lblChqDt);
            this.Controls.Add(this.lblChqno);
            this.Controls.Add(this.txtChqNo);
            this.Controls.Add(this.txtVoucherChr);
            this.Controls.Add(this.zalverioLabel5);
            this.Controls.Add(this.txtSlipNo);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.zalverioLabel4);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.cboAccId);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.zalverioLabel1);
            this.Controls.Add(this.txtVoucher);
            this.EntityName = "BankMst";
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MinimumSize = new System.Drawing.Size(881, 204);
            this.Name = "frmBankEntry";
            this.Text = "Bank Entry Module";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_InsertAfter_Click);
            this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_EditBefore_Click);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_EditAfter_Click);
            this.DeleteBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_DeleteBefore_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_SaveAfter_Click);
            this.CancelBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_CancelBefore_Click);
            this.CancelAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.FrmBankEntry_CancelAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_Print_Click);
            this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmBankEntry_View_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmBankEntry_OnLoadNav);
            this.Load += new System.EventHandler(this.frmBankEntry_Load);
            this.Controls.SetChildIndex(this.txtVoucher, 0);
            this.Controls.SetChildIndex(this.zalverioLabel1, 0);
            this.Controls.SetChildIndex(this.zalverioLabel2, 0);
            this.Controls.SetChildIndex(this.cboAccId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel3, 0);
            this.Controls.SetChildIndex(this.zalverioLabel4, 0);
            this.Controls.SetChildIndex(this.txtDate, 0);
            this.Controls.SetChildIndex(this.txtSlipNo, 0);
            this.Controls.SetChildIndex(this.zalverioLabel5, 0);
            this.Controls.SetChildIndex(this.txtVoucherChr, 0);
            this.Controls.SetChildIndex(this.txtChqNo, 0);
            this.Controls.SetChildIndex(this.lblChqno, 0);
            this.Controls.SetChildIndex(this.lblChqDt, 0);
            this.Controls.SetChildIndex(this.txtChqDate, 0);
            this.Controls.SetChildIndex(this.lblClrDate, 0);
            this.Controls.SetChildIndex(this.txtClrDate, 0);
            this.Controls.SetChildIndex(this.txtAmount, 0);
            this.Controls.SetChildIndex(this.zalverioLabel8, 0);
            this.Controls.SetChildIndex(this.txtUnAdjAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel9, 0);
            this.Controls.SetChildIndex(this.grdBankDet, 0);
            this.Controls.SetChildIndex(this.txtAdjAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel10, 0);
            this.Controls.SetChildIndex(this.grpFooter, 0);
            this.Controls.SetChildIndex(this.zalverioLabel11, 0);
            this.Controls.SetChildIndex(this.TextNextSlip, 0);
            this.Controls.SetChildIndex(this.zalverioLabel12, 0);
            this.Controls.SetChildIndex(this.txtAdjBill, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.zalverioLabel6, 0);
            this.Controls.SetChildIndex(this.lblChqBank, 0);
            this.Controls.SetChildIndex(this.txtChqName, 0);
            this.Controls.SetChildIndex(this.lblChqName, 0);
            this.Controls.SetChildIndex(this.TextAddress, 0);
            this.Controls.SetChildIndex(this.TextCurBal, 0);
            this.Controls.SetChildIndex(this.zalverioLabel13, 0);
            this.Controls.SetChildIndex(this.cboBookId, 0);
            this.Controls.SetChildIndex(this.cboChqBankId, 0);
            this.Controls.SetChildIndex(this.TextBookCurBal, 0);
            this.Controls.SetChildIndex(this.zalverioLabel14, 0);
            this.Controls.SetChildIndex(this.lblDay, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.cboAreaId, 0);
            this.Controls.SetChildIndex(this.txtExRate, 0);
            this.Controls.SetChildIndex(this.lblExRate, 0);
            this.Controls.SetChildIndex(this.txtAmountUSD, 0);
            this.Controls.SetChildIndex(this.lblAmountUSD, 0);
            this.Controls.SetChildIndex(this.lblRndof, 0);
            this.Controls.SetChildIndex(this.TextRndOff, 0);
            this.Controls.SetChildIndex(this.lblProject, 0);
            this.Controls.SetChildIndex(this.cboCostProId, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBankDet)).EndInit();
            this.grpFooter.ResumeLayout(false);
            this.grpFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

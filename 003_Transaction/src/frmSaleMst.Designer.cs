namespace Transaction
{
    partial class frmSaleMst
    {

        private void InitializeComponentPart2()
        {


            // 
            // txtTDiscAmt
            // 
            this.txtTDiscAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDiscAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDiscAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtTDiscAmt.DisplayFormat = "N2";
            this.txtTDiscAmt.Enabled = false;
            this.txtTDiscAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDiscAmt.Location = new System.Drawing.Point(744, 445);
            this.txtTDiscAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDiscAmt.MaxLength = 6;
            this.txtTDiscAmt.Name = "txtTDiscAmt";
            this.txtTDiscAmt.Size = new System.Drawing.Size(122, 29);
            this.txtTDiscAmt.TabIndex = 52;
            this.txtTDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDiscAmt.ToolTip = "";
            // 
            // zalverioLabel23
            // 
            this.zalverioLabel23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel23.AutoSize = true;
            this.zalverioLabel23.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel23.Location = new System.Drawing.Point(642, 450);
            this.zalverioLabel23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel23.Name = "zalverioLabel23";
            this.zalverioLabel23.Size = new System.Drawing.Size(101, 20);
            this.zalverioLabel23.TabIndex = 51;
            this.zalverioLabel23.Text = "Disc.Amt :";
            // 
            // txtTVatAmt
            // 
            this.txtTVatAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTVatAmt.BackColor = System.Drawing.Color.White;
            this.txtTVatAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVatAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTVatAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtTVatAmt.DisplayFormat = "N2";
            this.txtTVatAmt.Enabled = false;
            this.txtTVatAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTVatAmt.Location = new System.Drawing.Point(505, 465);
            this.txtTVatAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTVatAmt.MaxLength = 6;
            this.txtTVatAmt.Name = "txtTVatAmt";
            this.txtTVatAmt.Size = new System.Drawing.Size(122, 29);
            this.txtTVatAmt.TabIndex = 54;
            this.txtTVatAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTVatAmt.ToolTip = "";
            // 
            // zalverioLabel24
            // 
            this.zalverioLabel24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel24.AutoSize = true;
            this.zalverioLabel24.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel24.Location = new System.Drawing.Point(422, 471);
            this.zalverioLabel24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel24.Name = "zalverioLabel24";
            this.zalverioLabel24.Size = new System.Drawing.Size(80, 17);
            this.zalverioLabel24.TabIndex = 53;
            this.zalverioLabel24.Text = "Total Vat :";
            // 
            // zalverioLabel10
            // 
            this.zalverioLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel10.AutoSize = true;
            this.zalverioLabel10.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel10.Location = new System.Drawing.Point(19, 377);
            this.zalverioLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new System.Drawing.Size(87, 17);
            this.zalverioLabel10.TabIndex = 60;
            this.zalverioLabel10.Text = "Due.Days :";
            // 
            // txtDueDays
            // 
            this.txtDueDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDueDays.BackColor = System.Drawing.Color.White;
            this.txtDueDays.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDueDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDueDays.DataType = Liabrary.enumDataType.Numeric;
            this.txtDueDays.DisplayFormat = "N0";
            this.txtDueDays.Enabled = false;
            this.txtDueDays.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDueDays.Location = new System.Drawing.Point(114, 373);
            this.txtDueDays.Margin = new System.Windows.Forms.Padding(4);
            this.txtDueDays.MaxLength = 6;
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.Size = new System.Drawing.Size(48, 29);
            this.txtDueDays.TabIndex = 23;
            this.txtDueDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDueDays.ToolTip = "";
            this.txtDueDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDueDays_KeyDown);
            this.txtDueDays.Validated += new System.EventHandler(this.txtDueDays_Validated);
            // 
            // cboAreaId
            // 
            this.cboAreaId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAreaId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAreaId.BackColor = System.Drawing.Color.White;
            this.cboAreaId.ColsToDisp = 1;
            this.cboAreaId.Database = Liabrary.enumDatabase.Current;
            this.cboAreaId.DisplayMember = "AreaName";
            this.cboAreaId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAreaId.Enabled = false;
            this.cboAreaId.EntityName = "AreaMst";
            this.cboAreaId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAreaId.FormattingEnabled = true;
            this.cboAreaId.FormName_WithDll = "Liabrary.frmAreaMst";
            this.cboAreaId.Location = new System.Drawing.Point(104, 36);
            this.cboAreaId.Margin = new System.Windows.Forms.Padding(4);
            this.cboAreaId.Name = "cboAreaId";
            this.cboAreaId.Size = new System.Drawing.Size(354, 30);
            this.cboAreaId.SQLQuery.Add("select  AreaName as AreaName,  AreaId AreaId");
            this.cboAreaId.SQLQuery.Add("from CurrDb.AreaMst");
            this.cboAreaId.SQLQuery.Add("order by AreaName");
            this.cboAreaId.TabIndex = 2;
            this.cboAreaId.ValueMember = "AreaId";
            this.cboAreaId.SelectedIndexChanged += new System.EventHandler(this.cboAreaId_SelectedIndexChanged);
            this.cboAreaId.Validated += new System.EventHandler(this.cboAreaId_Validated);
            // 
            // zalverioLabel5
            // 
            this.zalverioLabel5.AutoSize = true;
            this.zalverioLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel5.Location = new System.Drawing.Point(49, 43);
            this.zalverioLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Size = new System.Drawing.Size(51, 17);
            this.zalverioLabel5.TabIndex = 62;
            this.zalverioLabel5.Text = "Area :";
            // 
            // txtTDisc1Amt
            // 
            this.txtTDisc1Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTDisc1Amt.BackColor = System.Drawing.Color.White;
            this.txtTDisc1Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc1Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc1Amt.DataType = Liabrary.enumDataType.Numeric;
            this.txtTDisc1Amt.DisplayFormat = "N2";
            this.txtTDisc1Amt.Enabled = false;
            this.txtTDisc1Amt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDisc1Amt.Location = new System.Drawing.Point(505, 435);
            this.txtTDisc1Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDisc1Amt.MaxLength = 6;
            this.txtTDisc1Amt.Name = "txtTDisc1Amt";
            this.txtTDisc1Amt.Size = new System.Drawing.Size(122, 29);
            this.txtTDisc1Amt.TabIndex = 64;
            this.txtTDisc1Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDisc1Amt.ToolTip = "";
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel6.Location = new System.Drawing.Point(410, 443);
            this.zalverioLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(91, 17);
            this.zalverioLabel6.TabIndex = 63;
            this.zalverioLabel6.Text = "Disc1.Amt :";
            // 
            // cboFromOrdChl
            // 
            this.cboFromOrdChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFromOrdChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFromOrdChl.BackColor = System.Drawing.Color.White;
            this.cboFromOrdChl.ColsToDisp = 1;
            this.cboFromOrdChl.Database = Liabrary.enumDatabase.Current;
            this.cboFromOrdChl.DisplayMember = "FromOrdChl";
            this.cboFromOrdChl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFromOrdChl.Enabled = false;
            this.cboFromOrdChl.EntityName = "";
            this.cboFromOrdChl.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFromOrdChl.FormattingEnabled = true;
            this.cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Order",
            "Challan",
            "Estimate",
            "Summary"});
            this.cboFromOrdChl.Location = new System.Drawing.Point(666, 37);
            this.cboFromOrdChl.Margin = new System.Windows.Forms.Padding(4);
            this.cboFromOrdChl.Name = "cboFromOrdChl";
            this.cboFromOrdChl.Size = new System.Drawing.Size(145, 30);
            this.cboFromOrdChl.TabIndex = 17;
            this.cboFromOrdChl.ValueMember = "FromOrdChl";
            this.cboFromOrdChl.Enter += new System.EventHandler(this.cboFromOrdChl_Enter);
            this.cboFromOrdChl.Leave += new System.EventHandler(this.cboFromOrdChl_Leave);
            // 
            // zalverioLabel27
            // 
            this.zalverioLabel27.AutoSize = true;
            this.zalverioLabel27.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel27.Location = new System.Drawing.Point(604, 43);
            this.zalverioLabel27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel27.Name = "zalverioLabel27";
            this.zalverioLabel27.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel27.TabIndex = 66;
            this.zalverioLabel27.Text = "From  :";
            // 
            // txtTCessAmt
            // 
            this.txtTCessAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTCessAmt.BackColor = System.Drawing.Color.White;
            this.txtTCessAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCessAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCessAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtTCessAmt.DisplayFormat = "N2";
            this.txtTCessAmt.Enabled = false;
            this.txtTCessAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCessAmt.Location = new System.Drawing.Point(505, 496);
            this.txtTCessAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCessAmt.MaxLength = 6;
            this.txtTCessAmt.Name = "txtTCessAmt";
            this.txtTCessAmt.Size = new System.Drawing.Size(122, 29);
            this.txtTCessAmt.TabIndex = 56;
            this.txtTCessAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCessAmt.ToolTip = "";
            // 
            // txtTAmt
            // 
            this.txtTAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTAmt.BackColor = System.Drawing.Color.White;
            this.txtTAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtTAmt.DisplayFormat = "N2";
            this.txtTAmt.Enabled = false;
            this.txtTAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAmt.Location = new System.Drawing.Point(505, 405);
            this.txtTAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTAmt.MaxLength = 6;
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.Size = new System.Drawing.Size(122, 29);
            this.txtTAmt.TabIndex = 69;
            this.txtTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAmt.ToolTip = "";
            // 
            // zalverioLabel14
            // 
            this.zalverioLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel14.AutoSize = true;
            this.zalverioLabel14.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel14.Location = new System.Drawing.Point(643, 518);
            this.zalverioLabel14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel14.Name = "zalverioLabel14";
            this.zalverioLabel14.Size = new System.Drawing.Size(100, 20);
            this.zalverioLabel14.TabIndex = 68;
            this.zalverioLabel14.Text = "Grs.Amt. :";
            // 
            // zalverioLabel15
            // 
            this.zalverioLabel15.AutoSize = true;
            this.zalverioLabel15.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel15.Location = new System.Drawing.Point(1040, 107);
            this.zalverioLabel15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel15.Name = "zalverioLabel15";
            this.zalverioLabel15.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel15.TabIndex = 71;
            this.zalverioLabel15.Text = "&Date :";
            // 
            // txtChlDt
            // 
            this.txtChlDt.BackColor = System.Drawing.Color.White;
            this.txtChlDt.DataType = Liabrary.enumDataType.Date;
            this.txtChlDt.DisplayFormat = "dd/MM/yyyy";
            this.txtChlDt.Enabled = false;
            this.txtChlDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChlDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtChlDt.Location = new System.Drawing.Point(1095, 97);
            this.txtChlDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtChlDt.Mask = "00/00/0000";
            this.txtChlDt.Name = "txtChlDt";
            this.txtChlDt.Size = new System.Drawing.Size(116, 29);
            this.txtChlDt.TabIndex = 17;
            // 
            // txtChlNo
            // 
            this.txtChlNo.BackColor = System.Drawing.Color.White;
            this.txtChlNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtChlNo.DisplayFormat = "";
            this.txtChlNo.Enabled = false;
            this.txtChlNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChlNo.Location = new System.Drawing.Point(914, 96);
            this.txtChlNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtChlNo.MaxLength = 30;
            this.txtChlNo.Name = "txtChlNo";
            this.txtChlNo.Size = new System.Drawing.Size(116, 29);
            this.txtChlNo.TabIndex = 16;
            this.txtChlNo.ToolTip = "";
            // 
            // zalverioLabel25
            // 
            this.zalverioLabel25.AutoSize = true;
            this.zalverioLabel25.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel25.Location = new System.Drawing.Point(841, 104);
            this.zalverioLabel25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel25.Name = "zalverioLabel25";
            this.zalverioLabel25.Size = new System.Drawing.Size(70, 17);
            this.zalverioLabel25.TabIndex = 70;
            this.zalverioLabel25.Text = "Chl No. :";
            // 
            // zalverioLabel26
            // 
            this.zalverioLabel26.AutoSize = true;
            this.zalverioLabel26.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel26.Location = new System.Drawing.Point(1039, 142);
            this.zalverioLabel26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel26.Name = "zalverioLabel26";
            this.zalverioLabel26.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel26.TabIndex = 75;
            this.zalverioLabel26.Text = "&Date :";
            // 
            // txtOrdDt
            // 
            this.txtOrdDt.BackColor = System.Drawing.Color.White;
            this.txtOrdDt.CurrentDateTime = true;
            this.txtOrdDt.DataType = Liabrary.enumDataType.Date;
            this.txtOrdDt.DisplayFormat = "";
            this.txtOrdDt.Enabled = false;
            this.txtOrdDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrdDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtOrdDt.Location = new System.Drawing.Point(1094, 130);
            this.txtOrdDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrdDt.Mask = "00/00/0000";
            this.txtOrdDt.Name = "txtOrdDt";
            this.txtOrdDt.Size = new System.Drawing.Size(116, 29);
            this.txtOrdDt.TabIndex = 19;
            // 
            // txtOrdNo
            // 
            this.txtOrdNo.BackColor = System.Drawing.Color.White;
            this.txtOrdNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrdNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrdNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtOrdNo.DisplayFormat = "";
            this.txtOrdNo.Enabled = false;
            this.txtOrdNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrdNo.Location = new System.Drawing.Point(914, 127);
            this.txtOrdNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrdNo.MaxLength = 30;
            this.txtOrdNo.Name = "txtOrdNo";
            this.txtOrdNo.Size = new System.Drawing.Size(116, 29);
            this.txtOrdNo.TabIndex = 18;
            this.txtOrdNo.ToolTip = "";
            this.txtOrdNo.TextChanged += new System.EventHandler(this.txtOrdNo_TextChanged);
            // 
            // lblOrdNo
            // 
            this.lblOrdNo.AutoSize = true;
            this.lblOrdNo.BackColor = System.Drawing.Color.Transparent;
            this.lblOrdNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrdNo.Location = new System.Drawing.Point(837, 134);
            this.lblOrdNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrdNo.Name = "lblOrdNo";
            this.lblOrdNo.Size = new System.Drawing.Size(74, 17);
            this.lblOrdNo.TabIndex = 74;
            this.lblOrdNo.Text = "Ord No. :";
            // 
            // txtInvChr
            // 
            this.txtInvChr.BackColor = System.Drawing.Color.White;
            this.txtInvChr.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvChr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvChr.DataType = Liabrary.enumDataType.VarChar;
            this.txtInvChr.DisplayFormat = "";
            this.txtInvChr.Enabled = false;
            this.txtInvChr.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvChr.Location = new System.Drawing.Point(1007, 35);
            this.txtInvChr.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvChr.MaxLength = 5;
            this.txtInvChr.Name = "txtInvChr";
            this.txtInvChr.Size = new System.Drawing.Size(23, 29);
            this.txtInvChr.TabIndex = 11;
            this.txtInvChr.ToolTip = "";
            this.txtInvChr.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvChr_Validating);
            // 
            // cboRdUrd
            // 
            this.cboRdUrd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboRdUrd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRdUrd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRdUrd.BackColor = System.Drawing.Color.White;
            this.cboRdUrd.ColsToDisp = 1;
            this.cboRdUrd.Database = Liabrary.enumDatabase.Current;
            this.cboRdUrd.DisplayMember = "RdUrd";
            this.cboRdUrd.Enabled = false;
            this.cboRdUrd.EntityName = "";
            this.cboRdUrd.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRdUrd.FormattingEnabled = true;
            this.cboRdUrd.Items.AddRange(new object[] {
            "SUPPLY",
            "EXPORT",
            "JOB WORK",
            "SKD / CKD",
            "RECIPIENT NOT KNOWN",
            "FOR OWN USE",
            "EXHIBITION OR FAIRS",
            "LINES SALES",
            "OTHERS",
            "RD",
            "URD"});
            this.cboRdUrd.Location = new System.Drawing.Point(744, 376);
            this.cboRdUrd.Margin = new System.Windows.Forms.Padding(4);
            this.cboRdUrd.Name = "cboRdUrd";
            this.cboRdUrd.Size = new System.Drawing.Size(122, 30);
            this.cboRdUrd.TabIndex = 26;
            this.cboRdUrd.ValueMember = "RdUrd";
            // 
            // cboLocalOgs
            // 
            this.cboLocalOgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboLocalOgs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLocalOgs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLocalOgs.BackColor = System.Drawing.Color.White;
            this.cboLocalOgs.ColsToDisp = 1;
            this.cboLocalOgs.Database = Liabrary.enumDatabase.Current;
            this.cboLocalOgs.DisplayMember = "LocalOgs";
            this.cboLocalOgs.Enabled = false;
            this.cboLocalOgs.EntityName = "";
            this.cboLocalOgs.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLocalOgs.FormattingEnabled = true;
            this.cboLocalOgs.Items.AddRange(new object[] {
            "Local",
            "Ogs",
            "Export",
            "Import"});
            this.cboLocalOgs.Location = new System.Drawing.Point(114, 464);
            this.cboLocalOgs.Margin = new System.Windows.Forms.Padding(4);
            this.cboLocalOgs.Name = "cboLocalOgs";
            this.cboLocalOgs.Size = new System.Drawing.Size(85, 30);
            this.cboLocalOgs.TabIndex = 29;
            this.cboLocalOgs.ValueMember = "LocalOgs";
            // 
            // cboTransportId
            // 
            this.cboTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTransportId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTransportId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTransportId.BackColor = System.Drawing.Color.White;
            this.cboTransportId.ColsToDisp = 1;
            this.cboTransportId.Database = Liabrary.enumDatabase.Current;
            this.cboTransportId.DisplayMember = "TransportName";
            this.cboTransportId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTransportId.Enabled = false;
            this.cboTransportId.EntityName = "TransportMst";
            this.cboTransportId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTransportId.FormattingEnabled = true;
            this.cboTransportId.FormName_WithDll = "Liabrary.frmTransport";
            this.cboTransportId.Location = new System.Drawing.Point(114, 403);
            this.cboTransportId.Margin = new System.Windows.Forms.Padding(4);
            this.cboTransportId.Name = "cboTransportId";
            this.cboTransportId.Size = new System.Drawing.Size(275, 30);
            this.cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
            this.cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
            this.cboTransportId.SQLQuery.Add("order by TransportName");
            this.cboTransportId.TabIndex = 27;
            this.cboTransportId.ValueMember = "TransportId";
            // 
            // cboDAccId
            // 
            this.cboDAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDAccId.BackColor = System.Drawing.Color.White;
            this.cboDAccId.ColsToDisp = 1;
            this.cboDAccId.Database = Liabrary.enumDatabase.Current;
            this.cboDAccId.DisplayMember = "DelName";
            this.cboDAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboDAccId.Enabled = false;
            this.cboDAccId.EntityName = "AccMst";
            this.cboDAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDAccId.FormattingEnabled = true;
            this.cboDAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboDAccId.Location = new System.Drawing.Point(104, 101);
            this.cboDAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboDAccId.Name = "cboDAccId";
            this.cboDAccId.Size = new System.Drawing.Size(354, 30);
            this.cboDAccId.SQLQuery.Add("select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,'') AreaName,");
            this.cboDAccId.SQLQuery.Add("CM.CityName,");
            this.cboDAccId.SQLQuery.Add("isnull(AgentMst.AccName,'') AgentName,isnull(CategoryMst.CategoryName,'') Category,");
            this.cboDAccId.SQLQuery.Add("isnull(TransportMst.TransportName,'') TransportName,isnull(StationMst.CityName,'') Station,");
            this.cboDAccId.SQLQuery.Add("isnull(StateMst.StateName,'') StateName, isnull(AM.Range,'') Range,AM.AccId as DAccId,");
            this.cboDAccId.SQLQuery.Add("isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId");
            this.cboDAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.AreaMst on AreaMst.AreaId = AM.AreaId");
            this.cboDAccId.SQLQuery.Add("where AM.AccType In ('COMMON','SALES','PURCHASE')");
            this.cboDAccId.SQLQuery.Add("order by AM.AccName");
            this.cboDAccId.TabIndex = 4;
            this.cboDAccId.Tag = "SUPPLIER";
            this.cboDAccId.ValueMember = "DAccId";
            this.cboDAccId.SelectedIndexChanged += new System.EventHandler(this.cboDAccId_SelectedIndexChanged);
            this.cboDAccId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboDAccId_KeyUp);
            this.cboDAccId.Validated += new System.EventHandler(this.cboDAccId_Validated);
            // 
            // zalverioLabel36
            // 
            this.zalverioLabel36.AutoSize = true;
            this.zalverioLabel36.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel36.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel36.Location = new System.Drawing.Point(3, 105);
            this.zalverioLabel36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel36.Name = "zalverioLabel36";
            this.zalverioLabel36.Size = new System.Drawing.Size(94, 17);
            this.zalverioLabel36.TabIndex = 77;
            this.zalverioLabel36.Text = "Delivery.To :";
            // 
            // cboCreditAccId
            // 
            this.cboCreditAccId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboCreditAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCreditAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCreditAccId.BackColor = System.Drawing.Color.White;
            this.cboCreditAccId.ColsToDisp = 1;
            this.cboCreditAccId.Database = Liabrary.enumDatabase.Current;
            this.cboCreditAccId.DisplayMember = "CreditName";
            this.cboCreditAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCreditAccId.Enabled = false;
            this.cboCreditAccId.EntityName = "AccMst";
            this.cboCreditAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCreditAccId.FormattingEnabled = true;
            this.cboCreditAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboCreditAccId.Location = new System.Drawing.Point(114, 495);
            this.cboCreditAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboCreditAccId.Name = "cboCreditAccId";
            this.cboCreditAccId.Size = new System.Drawing.Size(275, 30);
            this.cboCreditAccId.SQLQuery.Add("select  AM.AccName as CreditName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName,");
            this.cboCreditAccId.SQLQuery.Add("isnull(AM.GstNo,'') GstNo,AM.AccId as CreditAccId,isnull(AM.DueDays,0) DueDays");
            this.cboCreditAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboCreditAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboCreditAccId.SQLQuery.Add("where AM.AccType = 'SALES'");
            this.cboCreditAccId.SQLQuery.Add("And isnull(AM.AccName,'') <> ''");
            this.cboCreditAccId.SQLQuery.Add("order by AM.AccName");
            this.cboCreditAccId.TabIndex = 30;
            this.cboCreditAccId.Tag = "SUPPLIER";
            this.cboCreditAccId.ValueMember = "CreditAccId";
            this.cboCreditAccId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCreditAccId_KeyDown);
            // 
            // zalverioLabel37
            // 
            this.zalverioLabel37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel37.AutoSize = true;
            this.zalverioLabel37.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel37.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel37.Location = new System.Drawing.Point(13, 505);
            this.zalverioLabel37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel37.Name = "zalverioLabel37";
            this.zalverioLabel37.Size = new System.Drawing.Size(94, 17);
            this.zalverioLabel37.TabIndex = 79;
            this.zalverioLabel37.Text = "Debited To :";
            // 
            // zalverioLabel38
            // 
            this.zalverioLabel38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel38.AutoSize = true;
            this.zalverioLabel38.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel38.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel38.Location = new System.Drawing.Point(436, 379);
            this.zalverioLabel38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel38.Name = "zalverioLabel38";
            this.zalverioLabel38.Size = new System.Drawing.Size(66, 17);
            this.zalverioLabel38.TabIndex = 84;
            this.zalverioLabel38.Text = "&LrDate :";
            // 
            // txtLrDt
            // 
            this.txtLrDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLrDt.BackColor = System.Drawing.Color.White;
            this.txtLrDt.DataType = Liabrary.enumDataType.Date;
            this.txtLrDt.DisplayFormat = "dd/MM/yyyy";
            this.txtLrDt.Enabled = false;
            this.txtLrDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLrDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLrDt.Location = new System.Drawing.Point(507, 373);
            this.txtLrDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtLrDt.Mask = "00/00/0000";
            this.txtLrDt.Name = "txtLrDt";
            this.txtLrDt.Size = new System.Drawing.Size(121, 29);
            this.txtLrDt.TabIndex = 25;
            // 
            // txtLrNo
            // 
            this.txtLrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLrNo.BackColor = System.Drawing.Color.White;
            this.txtLrNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLrNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtLrNo.DisplayFormat = "";
            this.txtLrNo.Enabled = false;
            this.txtLrNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLrNo.Location = new System.Drawing.Point(114, 434);
            this.txtLrNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtLrNo.MaxLength = 50;
            this.txtLrNo.Name = "txtLrNo";
            this.txtLrNo.Size = new System.Drawing.Size(275, 29);
            this.txtLrNo.TabIndex = 28;
            this.txtLrNo.ToolTip = "";
            // 
            // zalverioLabel39
            // 
            this.zalverioLabel39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel39.AutoSize = true;
            this.zalverioLabel39.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel39.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel39.Location = new System.Drawing.Point(58, 442);
            this.zalverioLabel39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel39.Name = "zalverioLabel39";
            this.zalverioLabel39.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel39.TabIndex = 83;
            this.zalverioLabel39.Text = "LrNo :";
            // 
            // zalverioLabel40
            // 
            this.zalverioLabel40.AutoSize = true;
            this.zalverioLabel40.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel40.Location = new System.Drawing.Point(608, 75);
            this.zalverioLabel40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel40.Name = "zalverioLabel40";
            this.zalverioLabel40.Size = new System.Drawing.Size(55, 17);
            this.zalverioLabel40.TabIndex = 88;
            this.zalverioLabel40.Text = "C.Bal :";
            // 
            // TextCurBal
            // 
            this.TextCurBal.BackColor = System.Drawing.Color.White;
            this.TextCurBal.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.DataType = Liabrary.enumDataType.VarChar;
            this.TextCurBal.DisplayFormat = "";
            this.TextCurBal.Enabled = false;
            this.TextCurBal.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextCurBal.Location = new System.Drawing.Point(666, 69);
            this.TextCurBal.Margin = new System.Windows.Forms.Padding(4);
            this.TextCurBal.MaxLength = 6;
            this.TextCurBal.Name = "TextCurBal";
            this.TextCurBal.Size = new System.Drawing.Size(145, 29);
            this.TextCurBal.TabIndex = 87;
            this.TextCurBal.ToolTip = "";
            // 
            // txtCurrencyRate
            // 
            this.txtCurrencyRate.BackColor = System.Drawing.Color.White;
            this.txtCurrencyRate.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyRate.DataType = Liabrary.enumDataType.Numeric;
            this.txtCurrencyRate.DisplayFormat = "N2";
            this.txtCurrencyRate.Enabled = false;
            this.txtCurrencyRate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrencyRate.Location = new System.Drawing.Point(914, 160);
            this.txtCurrencyRate.Margin = new System.Windows.Forms.Padding(4);
            this.txtCurrencyRate.MaxLength = 9;
            this.txtCurrencyRate.Name = "txtCurrencyRate";
            this.txtCurrencyRate.Size = new System.Drawing.Size(116, 29);
            this.txtCurrencyRate.TabIndex = 21;
            this.txtCurrencyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrencyRate.ToolTip = "";
            this.txtCurrencyRate.Validated += new System.EventHandler(this.txtCurrencyRate_Validated);
            // 
            // lblCurrencyRate
            // 
            this.lblCurrencyRate.AutoSize = true;
            this.lblCurrencyRate.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencyRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrencyRate.Location = new System.Drawing.Point(849, 168);
            this.lblCurrencyRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrencyRate.Name = "lblCurrencyRate";
            this.lblCurrencyRate.Size = new System.Drawing.Size(62, 20);
            this.lblCurrencyRate.TabIndex = 126;
            this.lblCurrencyRate.Text = "Rate :";
            // 
            // cboCurrencyId
            // 
            this.cboCurrencyId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyId.BackColor = System.Drawing.Color.White;
            this.cboCurrencyId.ColsToDisp = 1;
            this.cboCurrencyId.Database = Liabrary.enumDatabase.Current;
            this.cboCurrencyId.DisplayMember = "CurrencyName";
            this.cboCurrencyId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurrencyId.Enabled = false;
            this.cboCurrencyId.EntityName = "CurrencyMst";
            this.cboCurrencyId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrencyId.FormattingEnabled = true;
            this.cboCurrencyId.FormName_WithDll = "Liabrary.frmCurrencyMst";
            this.cboCurrencyId.Location = new System.Drawing.Point(667, 130);
            this.cboCurrencyId.Margin = new System.Windows.Forms.Padding(4);
            this.cboCurrencyId.Name = "cboCurrencyId";
            this.cboCurrencyId.Size = new System.Drawing.Size(144, 30);
            this.cboCurrencyId.SQLQuery.Add("select  CurrencyName,  CurrencyId ");
            this.cboCurrencyId.SQLQuery.Add("from CurrDb.CurrencyMst");
            this.cboCurrencyId.SQLQuery.Add("order by CurrencyName");
            this.cboCurrencyId.TabIndex = 20;
            this.cboCurrencyId.ValueMember = "CurrencyId";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Location = new System.Drawing.Point(564, 135);
            this.lblCurrency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(100, 20);
            this.lblCurrency.TabIndex = 125;
            this.lblCurrency.Text = "Currency :";
            // 
            // txtCurrencyAmt
            // 
            this.txtCurrencyAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCurrencyAmt.BackColor = System.Drawing.Color.White;
            this.txtCurrencyAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyAmt.DataType = Liabrary.enumDataType.Numeric;
            this.txtCurrencyAmt.DisplayFormat = "N2";
            this.txtCurrencyAmt.Enabled = false;
            this.txtCurrencyAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrencyAmt.Location = new System.Drawing.Point(744, 411);
            this.txtCurrencyAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtCurrencyAmt.MaxLength = 9;
            this.txtCurrencyAmt.Name = "txtCurrencyAmt";
            this.txtCurrencyAmt.Size = new System.Drawing.Size(122, 29);
            this.txtCurrencyAmt.TabIndex = 127;
            this.txtCurrencyAmt.TabStop = false;
            this.txtCurrencyAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrencyAmt.ToolTip = "";
            // 
            // lblCurrencyAmt
            // 
            this.lblCurrencyAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCurrencyAmt.AutoSize = true;
            this.lblCurrencyAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencyAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrencyAmt.Location = new System.Drawing.Point(644, 418);
            this.lblCurrencyAmt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrencyAmt.Name = "lblCurrencyAmt";
            this.lblCurrencyAmt.Size = new System.Drawing.Size(100, 20);
            this.lblCurrencyAmt.TabIndex = 128;
            this.lblCurrencyAmt.Text = "Curr.Amt :";
            // 
            // zalverioLabel41
            // 
            this.zalverioLabel41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel41.AutoSize = true;
            this.zalverioLabel41.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel41.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel41.Location = new System.Drawing.Point(39, 620);
            this.zalverioLabel41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel41.Name = "zalverioLabel41";
        }

    }
}

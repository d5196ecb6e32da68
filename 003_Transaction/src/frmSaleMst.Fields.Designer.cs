namespace Transaction
{
    // The part of frmSaleMst's designer that InitializeComponent calls between Part2 and Part4
    // (no other piece holds it): it sets up the controls that InitializeComponent creates
    // and Part5 adds to the form but no other part configures, and wires their handlers.
    public partial class frmSaleMst : Liabrary.frmNavigation
    {
        private void InitializeComponentPart3()
        {
            // 
            // zalverioLabel41
            // 
            this.zalverioLabel41.Size = new System.Drawing.Size(64, 17);
            this.zalverioLabel41.TabIndex = 200;
            this.zalverioLabel41.Text = "S.Date :";
            // 
            // txtSDate
            // 
            this.txtSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSDate.BackColor = System.Drawing.Color.White;
            this.txtSDate.DataType = Liabrary.enumDataType.Date;
            this.txtSDate.DisplayFormat = "dd/MM/yyyy";
            this.txtSDate.Enabled = false;
            this.txtSDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtSDate.Location = new System.Drawing.Point(104, 616);
            this.txtSDate.Margin = new System.Windows.Forms.Padding(4);
            this.txtSDate.Mask = "00/00/0000";
            this.txtSDate.Name = "txtSDate";
            this.txtSDate.Size = new System.Drawing.Size(117, 29);
            this.txtSDate.TabIndex = 201;
            // 
            // zalverioLabel42
            // 
            this.zalverioLabel42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel42.AutoSize = true;
            this.zalverioLabel42.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel42.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel42.Location = new System.Drawing.Point(228, 620);
            this.zalverioLabel42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel42.Name = "zalverioLabel42";
            this.zalverioLabel42.Size = new System.Drawing.Size(64, 17);
            this.zalverioLabel42.TabIndex = 202;
            this.zalverioLabel42.Text = "E.Date :";
            // 
            // txtEDate
            // 
            this.txtEDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtEDate.BackColor = System.Drawing.Color.White;
            this.txtEDate.DataType = Liabrary.enumDataType.Date;
            this.txtEDate.DisplayFormat = "dd/MM/yyyy";
            this.txtEDate.Enabled = false;
            this.txtEDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtEDate.Location = new System.Drawing.Point(296, 616);
            this.txtEDate.Margin = new System.Windows.Forms.Padding(4);
            this.txtEDate.Mask = "00/00/0000";
            this.txtEDate.Name = "txtEDate";
            this.txtEDate.Size = new System.Drawing.Size(117, 29);
            this.txtEDate.TabIndex = 203;
            // 
            // zalverioLabel43
            // 
            this.zalverioLabel43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel43.AutoSize = true;
            this.zalverioLabel43.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel43.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel43.Location = new System.Drawing.Point(410, 533);
            this.zalverioLabel43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel43.Name = "zalverioLabel43";
            this.zalverioLabel43.Size = new System.Drawing.Size(56, 17);
            this.zalverioLabel43.TabIndex = 204;
            this.zalverioLabel43.Text = "Disc2 :";
            // 
            // txtTDisc2Amt
            // 
            this.txtTDisc2Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTDisc2Amt.BackColor = System.Drawing.Color.White;
            this.txtTDisc2Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc2Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc2Amt.DataType = Liabrary.enumDataType.Number;
            this.txtTDisc2Amt.DisplayFormat = "N2";
            this.txtTDisc2Amt.Enabled = false;
            this.txtTDisc2Amt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDisc2Amt.Location = new System.Drawing.Point(505, 528);
            this.txtTDisc2Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDisc2Amt.MaxLength = 12;
            this.txtTDisc2Amt.Name = "txtTDisc2Amt";
            this.txtTDisc2Amt.Size = new System.Drawing.Size(122, 29);
            this.txtTDisc2Amt.TabIndex = 205;
            this.txtTDisc2Amt.TabStop = false;
            this.txtTDisc2Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDisc2Amt.ToolTip = "";
            // 
            // zalverioLabel44
            // 
            this.zalverioLabel44.AutoSize = true;
            this.zalverioLabel44.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel44.Location = new System.Drawing.Point(20, 176);
            this.zalverioLabel44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel44.Name = "zalverioLabel44";
            this.zalverioLabel44.Size = new System.Drawing.Size(72, 17);
            this.zalverioLabel44.TabIndex = 206;
            this.zalverioLabel44.Text = "Vehicle :";
            // 
            // cboVehicleId
            // 
            this.cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVehicleId.BackColor = System.Drawing.Color.White;
            this.cboVehicleId.ColsToDisp = 1;
            this.cboVehicleId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboVehicleId.DisplayMember = "VehicleNumber";
            this.cboVehicleId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboVehicleId.Enabled = false;
            this.cboVehicleId.EntityName = "VehicleMst";
            this.cboVehicleId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVehicleId.FormattingEnabled = true;
            this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.cboVehicleId.Location = new System.Drawing.Point(104, 170);
            this.cboVehicleId.Margin = new System.Windows.Forms.Padding(4);
            this.cboVehicleId.Name = "cboVehicleId";
            this.cboVehicleId.Size = new System.Drawing.Size(180, 30);
            this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,\'\') VehicleNumber ,  ");
            this.cboVehicleId.SQLQuery.Add("isnull(VehicleMst.VehicleId,0)  VehicleId,isnull(VehicleMst.DriverId,0) DriverId");
            this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            this.cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,\'\')");
            this.cboVehicleId.TabIndex = 207;
            this.cboVehicleId.ValueMember = "VehicleId";
            this.cboVehicleId.Validated += new System.EventHandler(this.cboVehicleId_Validated);
            // 
            // zalverioLabel45
            // 
            this.zalverioLabel45.AutoSize = true;
            this.zalverioLabel45.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel45.Location = new System.Drawing.Point(292, 176);
            this.zalverioLabel45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel45.Name = "zalverioLabel45";
            this.zalverioLabel45.Size = new System.Drawing.Size(64, 17);
            this.zalverioLabel45.TabIndex = 208;
            this.zalverioLabel45.Text = "Driver :";
            // 
            // cboDriverId
            // 
            this.cboDriverId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDriverId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDriverId.BackColor = System.Drawing.Color.White;
            this.cboDriverId.ColsToDisp = 1;
            this.cboDriverId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboDriverId.DisplayMember = "DriverName";
            this.cboDriverId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboDriverId.Enabled = false;
            this.cboDriverId.EntityName = "DriverMst";
            this.cboDriverId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDriverId.FormattingEnabled = true;
            this.cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
            this.cboDriverId.Location = new System.Drawing.Point(360, 170);
            this.cboDriverId.Margin = new System.Windows.Forms.Padding(4);
            this.cboDriverId.Name = "cboDriverId";
            this.cboDriverId.Size = new System.Drawing.Size(180, 30);
            this.cboDriverId.SQLQuery.Add("select  DriverName,  DriverId ");
            this.cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
            this.cboDriverId.SQLQuery.Add("order by DriverName");
            this.cboDriverId.TabIndex = 209;
            this.cboDriverId.ValueMember = "DriverId";
            // 
            // zalverioLabel28
            // 
            this.zalverioLabel28.AutoSize = true;
            this.zalverioLabel28.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel28.Location = new System.Drawing.Point(1040, 72);
            this.zalverioLabel28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel28.Name = "zalverioLabel28";
            this.zalverioLabel28.Size = new System.Drawing.Size(40, 17);
            this.zalverioLabel28.TabIndex = 210;
            this.zalverioLabel28.Text = "Day :";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.BackColor = System.Drawing.Color.Transparent;
            this.lblDay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDay.Location = new System.Drawing.Point(1095, 72);
            this.lblDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(24, 17);
            this.lblDay.TabIndex = 211;
            this.lblDay.Text = "Day";
            // 
            // zalverioLabel29
            // 
            this.zalverioLabel29.AutoSize = true;
            this.zalverioLabel29.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel29.Location = new System.Drawing.Point(548, 176);
            this.zalverioLabel29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel29.Name = "zalverioLabel29";
            this.zalverioLabel29.Size = new System.Drawing.Size(48, 17);
            this.zalverioLabel29.TabIndex = 212;
            this.zalverioLabel29.Text = "Time :";
            // 
            // txtInvTime
            // 
            this.txtInvTime.BackColor = System.Drawing.Color.White;
            this.txtInvTime.DataType = Liabrary.enumDataType.Time;
            this.txtInvTime.DisplayFormat = "hh:mm tt";
            this.txtInvTime.Enabled = false;
            this.txtInvTime.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtInvTime.Location = new System.Drawing.Point(600, 170);
            this.txtInvTime.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvTime.Mask = "00:00 AM";
            this.txtInvTime.Name = "txtInvTime";
            this.txtInvTime.Size = new System.Drawing.Size(100, 29);
            this.txtInvTime.TabIndex = 213;
            this.txtInvTime.Enter += new System.EventHandler(this.txtInvTime_Enter);
            this.txtInvTime.Validated += new System.EventHandler(this.txtInvTime_Validated);
            // 
            // zalverioLabel31
            // 
            this.zalverioLabel31.AutoSize = true;
            this.zalverioLabel31.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel31.Location = new System.Drawing.Point(708, 176);
            this.zalverioLabel31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel31.Name = "zalverioLabel31";
            this.zalverioLabel31.Size = new System.Drawing.Size(88, 17);
            this.zalverioLabel31.TabIndex = 214;
            this.zalverioLabel31.Text = "Container :";
            // 
            // txtContainerNo
            // 
            this.txtContainerNo.BackColor = System.Drawing.Color.White;
            this.txtContainerNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtContainerNo.DisplayFormat = "";
            this.txtContainerNo.Enabled = false;
            this.txtContainerNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContainerNo.Location = new System.Drawing.Point(800, 170);
            this.txtContainerNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtContainerNo.MaxLength = 20;
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Size = new System.Drawing.Size(110, 29);
            this.txtContainerNo.TabIndex = 215;
            this.txtContainerNo.ToolTip = "";
            // 
            // zalverioLabel30
            // 
            this.zalverioLabel30.AutoSize = true;
            this.zalverioLabel30.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel30.Location = new System.Drawing.Point(918, 176);
            this.zalverioLabel30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel30.Name = "zalverioLabel30";
            this.zalverioLabel30.Size = new System.Drawing.Size(48, 17);
            this.zalverioLabel30.TabIndex = 216;
            this.zalverioLabel30.Text = "Seal :";
            // 
            // txtContainerSealNo
            // 
            this.txtContainerSealNo.BackColor = System.Drawing.Color.White;
            this.txtContainerSealNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerSealNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerSealNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtContainerSealNo.DisplayFormat = "";
            this.txtContainerSealNo.Enabled = false;
            this.txtContainerSealNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContainerSealNo.Location = new System.Drawing.Point(970, 170);
            this.txtContainerSealNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtContainerSealNo.MaxLength = 20;
            this.txtContainerSealNo.Name = "txtContainerSealNo";
            this.txtContainerSealNo.Size = new System.Drawing.Size(110, 29);
            this.txtContainerSealNo.TabIndex = 217;
            this.txtContainerSealNo.ToolTip = "";
            // 
            // cboTaxType
            // 
            this.cboTaxType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTaxType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTaxType.BackColor = System.Drawing.Color.White;
            this.cboTaxType.ColsToDisp = 1;
            this.cboTaxType.Database = Liabrary.enumDatabase.CurrDb;
            this.cboTaxType.DisplayMember = "TaxType";
            this.cboTaxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTaxType.Enabled = false;
            this.cboTaxType.EntityName = "";
            this.cboTaxType.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTaxType.FormattingEnabled = true;
            this.cboTaxType.Items.AddRange(new object[] {
            "TAX INVOICE",
            "BILL OF SUPPLY",
            "BILL OF ENTRY",
            "CHALLAN",
            "CREDIT NOTE",
            "OTHERS",
            "RETAIL",
            "TAX"});
            this.cboTaxType.Location = new System.Drawing.Point(914, 4);
            this.cboTaxType.Margin = new System.Windows.Forms.Padding(4);
            this.cboTaxType.Name = "cboTaxType";
            this.cboTaxType.Size = new System.Drawing.Size(110, 30);
            this.cboTaxType.TabIndex = 218;
            this.cboTaxType.ValueMember = "TaxType";
            this.cboTaxType.SelectedIndexChanged += new System.EventHandler(this.cboTaxType_SelectedIndexChanged);
            // 
            // zalverioLabel33
            // 
            this.zalverioLabel33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel33.AutoSize = true;
            this.zalverioLabel33.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel33.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel33.Location = new System.Drawing.Point(20, 656);
            this.zalverioLabel33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel33.Name = "zalverioLabel33";
            this.zalverioLabel33.Size = new System.Drawing.Size(80, 17);
            this.zalverioLabel33.TabIndex = 219;
            this.zalverioLabel33.Text = "eBill No :";
            // 
            // txteBillNo
            // 
            this.txteBillNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txteBillNo.BackColor = System.Drawing.Color.White;
            this.txteBillNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txteBillNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txteBillNo.DataType = Liabrary.enumDataType.VarChar;
            this.txteBillNo.DisplayFormat = "";
            this.txteBillNo.Enabled = false;
            this.txteBillNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txteBillNo.Location = new System.Drawing.Point(104, 650);
            this.txteBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txteBillNo.MaxLength = 20;
            this.txteBillNo.Name = "txteBillNo";
            this.txteBillNo.Size = new System.Drawing.Size(150, 29);
            this.txteBillNo.TabIndex = 220;
            this.txteBillNo.ToolTip = "";
            // 
            // zalverioLabel32
            // 
            this.zalverioLabel32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel32.AutoSize = true;
            this.zalverioLabel32.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel32.Location = new System.Drawing.Point(262, 656);
            this.zalverioLabel32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel32.Name = "zalverioLabel32";
            this.zalverioLabel32.Size = new System.Drawing.Size(80, 17);
            this.zalverioLabel32.TabIndex = 221;
            this.zalverioLabel32.Text = "eBill Dt :";
            // 
            // txteBillDt
            // 
            this.txteBillDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txteBillDt.BackColor = System.Drawing.Color.White;
            this.txteBillDt.DataType = Liabrary.enumDataType.Date;
            this.txteBillDt.DisplayFormat = "dd/MM/yyyy";
            this.txteBillDt.Enabled = false;
            this.txteBillDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txteBillDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txteBillDt.Location = new System.Drawing.Point(340, 650);
            this.txteBillDt.Margin = new System.Windows.Forms.Padding(4);
            this.txteBillDt.Mask = "00/00/0000";
            this.txteBillDt.Name = "txteBillDt";
            this.txteBillDt.Size = new System.Drawing.Size(117, 29);
            this.txteBillDt.TabIndex = 222;
            // 
            // zalverioLabel46
            // 
            this.zalverioLabel46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel46.AutoSize = true;
            this.zalverioLabel46.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel46.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel46.Location = new System.Drawing.Point(880, 380);
            this.zalverioLabel46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel46.Name = "zalverioLabel46";
            this.zalverioLabel46.Size = new System.Drawing.Size(48, 17);
            this.zalverioLabel46.TabIndex = 223;
            this.zalverioLabel46.Text = "SGST :";
            // 
            // txtTSGstAmt
            // 
            this.txtTSGstAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTSGstAmt.BackColor = System.Drawing.Color.White;
            this.txtTSGstAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTSGstAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTSGstAmt.DataType = Liabrary.enumDataType.Number;
            this.txtTSGstAmt.DisplayFormat = "N2";
            this.txtTSGstAmt.Enabled = false;
            this.txtTSGstAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTSGstAmt.Location = new System.Drawing.Point(960, 373);
            this.txtTSGstAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTSGstAmt.MaxLength = 12;
            this.txtTSGstAmt.Name = "txtTSGstAmt";
            this.txtTSGstAmt.Size = new System.Drawing.Size(100, 29);
            this.txtTSGstAmt.TabIndex = 224;
            this.txtTSGstAmt.TabStop = false;
            this.txtTSGstAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTSGstAmt.ToolTip = "";
            // 
            // zalverioLabel35
            // 
            this.zalverioLabel35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel35.AutoSize = true;
            this.zalverioLabel35.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel35.Location = new System.Drawing.Point(880, 408);
            this.zalverioLabel35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Size = new System.Drawing.Size(48, 17);
            this.zalverioLabel35.TabIndex = 225;
            this.zalverioLabel35.Text = "CGST :";
            // 
            // txtTCGstAmt
            // 
            this.txtTCGstAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTCGstAmt.BackColor = System.Drawing.Color.White;
            this.txtTCGstAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCGstAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCGstAmt.DataType = Liabrary.enumDataType.Number;
            this.txtTCGstAmt.DisplayFormat = "N2";
            this.txtTCGstAmt.Enabled = false;
            this.txtTCGstAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCGstAmt.Location = new System.Drawing.Point(960, 401);
            this.txtTCGstAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCGstAmt.MaxLength = 12;
            this.txtTCGstAmt.Name = "txtTCGstAmt";
            this.txtTCGstAmt.Size = new System.Drawing.Size(100, 29);
            this.txtTCGstAmt.TabIndex = 226;
            this.txtTCGstAmt.TabStop = false;
            this.txtTCGstAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCGstAmt.ToolTip = "";
            // 
            // zalverioLabel34
            // 
            this.zalverioLabel34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel34.AutoSize = true;
            this.zalverioLabel34.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel34.Location = new System.Drawing.Point(880, 436);
            this.zalverioLabel34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel34.Name = "zalverioLabel34";
            this.zalverioLabel34.Size = new System.Drawing.Size(48, 17);
            this.zalverioLabel34.TabIndex = 227;
            this.zalverioLabel34.Text = "IGST :";
            // 
            // txtTIGstAmt
            // 
            this.txtTIGstAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTIGstAmt.BackColor = System.Drawing.Color.White;
            this.txtTIGstAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTIGstAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTIGstAmt.DataType = Liabrary.enumDataType.Number;
            this.txtTIGstAmt.DisplayFormat = "N2";
            this.txtTIGstAmt.Enabled = false;
            this.txtTIGstAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTIGstAmt.Location = new System.Drawing.Point(960, 429);
            this.txtTIGstAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTIGstAmt.MaxLength = 12;
            this.txtTIGstAmt.Name = "txtTIGstAmt";
            this.txtTIGstAmt.Size = new System.Drawing.Size(100, 29);
            this.txtTIGstAmt.TabIndex = 228;
            this.txtTIGstAmt.TabStop = false;
            this.txtTIGstAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTIGstAmt.ToolTip = "";
            // 
            // zalverioLabel22
            // 
            this.zalverioLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel22.AutoSize = true;
            this.zalverioLabel22.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel22.Location = new System.Drawing.Point(880, 464);
            this.zalverioLabel22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel22.Name = "zalverioLabel22";
            this.zalverioLabel22.Size = new System.Drawing.Size(56, 17);
            this.zalverioLabel22.TabIndex = 229;
            this.zalverioLabel22.Text = "TCS % :";
            // 
            // txtTCSPer
            // 
            this.txtTCSPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTCSPer.BackColor = System.Drawing.Color.White;
            this.txtTCSPer.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSPer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSPer.DataType = Liabrary.enumDataType.Number;
            this.txtTCSPer.DisplayFormat = "N3";
            this.txtTCSPer.Enabled = false;
            this.txtTCSPer.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCSPer.Location = new System.Drawing.Point(960, 457);
            this.txtTCSPer.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCSPer.MaxLength = 6;
            this.txtTCSPer.Name = "txtTCSPer";
            this.txtTCSPer.Size = new System.Drawing.Size(70, 29);
            this.txtTCSPer.TabIndex = 230;
            this.txtTCSPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCSPer.ToolTip = "";
            this.txtTCSPer.Validated += new System.EventHandler(this.txtTCSPer_Validated);
            // 
            // txtTCSAmt
            // 
            this.txtTCSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTCSAmt.BackColor = System.Drawing.Color.White;
            this.txtTCSAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSAmt.DataType = Liabrary.enumDataType.Number;
            this.txtTCSAmt.DisplayFormat = "N2";
            this.txtTCSAmt.Enabled = false;
            this.txtTCSAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCSAmt.Location = new System.Drawing.Point(1035, 457);
            this.txtTCSAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCSAmt.MaxLength = 12;
            this.txtTCSAmt.Name = "txtTCSAmt";
            this.txtTCSAmt.Size = new System.Drawing.Size(90, 29);
            this.txtTCSAmt.TabIndex = 231;
            this.txtTCSAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCSAmt.ToolTip = "";
            this.txtTCSAmt.Leave += new System.EventHandler(this.txtTCSAmt_Leave);
            this.txtTCSAmt.Validated += new System.EventHandler(this.txtTCSAmt_Validated);
            // 
            // zalverioLabel47
            // 
            this.zalverioLabel47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel47.AutoSize = true;
            this.zalverioLabel47.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel47.Location = new System.Drawing.Point(880, 492);
            this.zalverioLabel47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel47.Name = "zalverioLabel47";
            this.zalverioLabel47.Size = new System.Drawing.Size(88, 17);
            this.zalverioLabel47.TabIndex = 232;
            this.zalverioLabel47.Text = "Final Amt :";
            // 
            // txtFinalAmt
            // 
            this.txtFinalAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFinalAmt.BackColor = System.Drawing.Color.White;
            this.txtFinalAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFinalAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFinalAmt.DataType = Liabrary.enumDataType.Number;
            this.txtFinalAmt.DisplayFormat = "N2";
            this.txtFinalAmt.Enabled = false;
            this.txtFinalAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalAmt.Location = new System.Drawing.Point(960, 485);
            this.txtFinalAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtFinalAmt.MaxLength = 12;
            this.txtFinalAmt.Name = "txtFinalAmt";
            this.txtFinalAmt.Size = new System.Drawing.Size(120, 29);
            this.txtFinalAmt.TabIndex = 233;
            this.txtFinalAmt.TabStop = false;
            this.txtFinalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinalAmt.ToolTip = "";
            // 
            // zalverioLabel48
            // 
            this.zalverioLabel48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel48.AutoSize = true;
            this.zalverioLabel48.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel48.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel48.Location = new System.Drawing.Point(1070, 380);
            this.zalverioLabel48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel48.Name = "zalverioLabel48";
            this.zalverioLabel48.Size = new System.Drawing.Size(40, 17);
            this.zalverioLabel48.TabIndex = 234;
            this.zalverioLabel48.Text = "RCM :";
            // 
            // txtIsRcm
            // 
            this.txtIsRcm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtIsRcm.BackColor = System.Drawing.Color.White;
            this.txtIsRcm.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsRcm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsRcm.DataType = Liabrary.enumDataType.VarChar;
            this.txtIsRcm.DisplayFormat = "";
            this.txtIsRcm.Enabled = false;
            this.txtIsRcm.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIsRcm.Location = new System.Drawing.Point(1130, 373);
            this.txtIsRcm.Margin = new System.Windows.Forms.Padding(4);
            this.txtIsRcm.MaxLength = 1;
            this.txtIsRcm.Name = "txtIsRcm";
            this.txtIsRcm.Size = new System.Drawing.Size(40, 29);
            this.txtIsRcm.TabIndex = 235;
            this.txtIsRcm.ToolTip = "";
            // 
            // lblFreePcs
            // 
            this.lblFreePcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFreePcs.AutoSize = true;
            this.lblFreePcs.BackColor = System.Drawing.Color.Transparent;
            this.lblFreePcs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreePcs.Location = new System.Drawing.Point(1070, 408);
            this.lblFreePcs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreePcs.Name = "lblFreePcs";
            this.lblFreePcs.Size = new System.Drawing.Size(72, 17);
            this.lblFreePcs.TabIndex = 236;
            this.lblFreePcs.Text = "FreePcs :";
            // 
            // textFreePcs
            // 
            this.textFreePcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textFreePcs.BackColor = System.Drawing.Color.White;
            this.textFreePcs.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFreePcs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFreePcs.DataType = Liabrary.enumDataType.VarChar;
            this.textFreePcs.DisplayFormat = "";
            this.textFreePcs.Enabled = false;
            this.textFreePcs.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textFreePcs.Location = new System.Drawing.Point(1150, 401);
            this.textFreePcs.Margin = new System.Windows.Forms.Padding(4);
            this.textFreePcs.MaxLength = 1;
            this.textFreePcs.Name = "textFreePcs";
            this.textFreePcs.Size = new System.Drawing.Size(40, 29);
            this.textFreePcs.TabIndex = 237;
            this.textFreePcs.ToolTip = "";
            // 
            // lblGrSrNo
            // 
            this.lblGrSrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGrSrNo.AutoSize = true;
            this.lblGrSrNo.BackColor = System.Drawing.Color.Transparent;
            this.lblGrSrNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrSrNo.Location = new System.Drawing.Point(1070, 436);
            this.lblGrSrNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGrSrNo.Name = "lblGrSrNo";
            this.lblGrSrNo.Size = new System.Drawing.Size(80, 17);
            this.lblGrSrNo.TabIndex = 238;
            this.lblGrSrNo.Text = "GR.Sr.No :";
            // 
            // txtGrSrNo
            // 
            this.txtGrSrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGrSrNo.BackColor = System.Drawing.Color.White;
            this.txtGrSrNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGrSrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGrSrNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtGrSrNo.DisplayFormat = "";
            this.txtGrSrNo.Enabled = false;
            this.txtGrSrNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrSrNo.Location = new System.Drawing.Point(1150, 429);
            this.txtGrSrNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtGrSrNo.MaxLength = 10;
            this.txtGrSrNo.Name = "txtGrSrNo";
            this.txtGrSrNo.Size = new System.Drawing.Size(65, 29);
            this.txtGrSrNo.TabIndex = 239;
            this.txtGrSrNo.ToolTip = "";
            this.txtGrSrNo.TextChanged += new System.EventHandler(this.txtGrSrNo_TextChanged);
            // 
            // lblCustMobNo
            // 
            this.lblCustMobNo.AutoSize = true;
            this.lblCustMobNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCustMobNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustMobNo.Location = new System.Drawing.Point(466, 108);
            this.lblCustMobNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustMobNo.Name = "lblCustMobNo";
            this.lblCustMobNo.Size = new System.Drawing.Size(80, 17);
            this.lblCustMobNo.TabIndex = 240;
            this.lblCustMobNo.Text = "Mob/Name :";
            // 
            // txtMobNo
            // 
            this.txtMobNo.BackColor = System.Drawing.Color.White;
            this.txtMobNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMobNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMobNo.DataType = Liabrary.enumDataType.VarChar;
            this.txtMobNo.DisplayFormat = "";
            this.txtMobNo.Enabled = false;
            this.txtMobNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobNo.Location = new System.Drawing.Point(560, 101);
            this.txtMobNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtMobNo.MaxLength = 15;
            this.txtMobNo.Name = "txtMobNo";
            this.txtMobNo.Size = new System.Drawing.Size(110, 29);
            this.txtMobNo.TabIndex = 241;
            this.txtMobNo.ToolTip = "";
            this.txtMobNo.Validated += new System.EventHandler(this.txtMobNo_Validated);
            // 
            // txtRefName
            // 
            this.txtRefName.BackColor = System.Drawing.Color.White;
            this.txtRefName.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefName.DataType = Liabrary.enumDataType.VarChar;
            this.txtRefName.DisplayFormat = "";
            this.txtRefName.Enabled = false;
            this.txtRefName.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefName.Location = new System.Drawing.Point(674, 101);
            this.txtRefName.Margin = new System.Windows.Forms.Padding(4);
            this.txtRefName.MaxLength = 50;
            this.txtRefName.Name = "txtRefName";
            this.txtRefName.Size = new System.Drawing.Size(160, 29);
            this.txtRefName.TabIndex = 242;
            this.txtRefName.ToolTip = "";
            // 
            // lbldeliveryfrom
            // 
            this.lbldeliveryfrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbldeliveryfrom.AutoSize = true;
            this.lbldeliveryfrom.BackColor = System.Drawing.Color.Transparent;
            this.lbldeliveryfrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldeliveryfrom.Location = new System.Drawing.Point(466, 650);
            this.lbldeliveryfrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeliveryfrom.Name = "lbldeliveryfrom";
            this.lbldeliveryfrom.Size = new System.Drawing.Size(80, 17);
            this.lbldeliveryfrom.TabIndex = 243;
            this.lbldeliveryfrom.Text = "Del.From :";
            // 
            // cboFAccId
            // 
            this.cboFAccId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboFAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFAccId.BackColor = System.Drawing.Color.White;
            this.cboFAccId.ColsToDisp = 1;
            this.cboFAccId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboFAccId.DisplayMember = "DelName";
            this.cboFAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFAccId.Enabled = false;
            this.cboFAccId.EntityName = "AccMst";
            this.cboFAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFAccId.FormattingEnabled = true;
            this.cboFAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboFAccId.Location = new System.Drawing.Point(550, 646);
            this.cboFAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboFAccId.Name = "cboFAccId";
            this.cboFAccId.Size = new System.Drawing.Size(300, 30);
            this.cboFAccId.SQLQuery.Add("select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,\'\') AreaName,");
            this.cboFAccId.SQLQuery.Add("CM.CityName,");
            this.cboFAccId.SQLQuery.Add("isnull(AgentMst.AccName,\'\') AgentName,isnull(CategoryMst.CategoryName,\'\') Category,");
            this.cboFAccId.SQLQuery.Add("isnull(TransportMst.TransportName,\'\') TransportName,isnull(StationMst.CityName,\'\') Station,");
            this.cboFAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName, isnull(AM.Range,\'\') Range,AM.AccId as FAccId,");
            this.cboFAccId.SQLQuery.Add("isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId");
            this.cboFAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            this.cboFAccId.SQLQuery.Add("left join CurrDb.AreaMst on AreaMst.AreaId = AM.AreaId");
            this.cboFAccId.SQLQuery.Add("where AM.AccType In (\'COMMON\',\'SALES\',\'PURCHASE\')");
            this.cboFAccId.SQLQuery.Add("order by AM.AccName");
            this.cboFAccId.TabIndex = 244;
            this.cboFAccId.Tag = "SUPPLIER";
            this.cboFAccId.ValueMember = "FAccId";
            // 
            // lblgst
            // 
            this.lblgst.AutoSize = true;
            this.lblgst.BackColor = System.Drawing.Color.Transparent;
            this.lblgst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblgst.Location = new System.Drawing.Point(466, 75);
            this.lblgst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblgst.Name = "lblgst";
            this.lblgst.Size = new System.Drawing.Size(24, 17);
            this.lblgst.TabIndex = 245;
            this.lblgst.Text = "GST";
            // 
            // ColSrNo
            // 
            this.ColSrNo.DataPropertyName = "SrNo";
            this.ColSrNo.DataType = Liabrary.enumDataType.Number;
            // 
            // grdSubDet (created in code; its deleting-row handler is wired here)
            // 
            this.grdSubDet.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.GrdSubDet_UserDeletingRow);
        }
    }
}

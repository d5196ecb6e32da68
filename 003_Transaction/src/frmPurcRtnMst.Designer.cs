namespace Transaction
{
    partial class frmPurcRtnMst
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurcRtnMst));
            this.TextDiffAmt.MaxLength = 9;
            this.TextDiffAmt.Name = "TextDiffAmt";
            this.TextDiffAmt.Size = new System.Drawing.Size(104, 29);
            this.TextDiffAmt.TabIndex = 129;
            this.TextDiffAmt.TabStop = false;
            this.TextDiffAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextDiffAmt.ToolTip = "";
            // 
            // zalverioLabel10
            // 
            this.zalverioLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel10.AutoSize = true;
            this.zalverioLabel10.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel10.Location = new System.Drawing.Point(798, 376);
            this.zalverioLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new System.Drawing.Size(88, 20);
            this.zalverioLabel10.TabIndex = 130;
            this.zalverioLabel10.Text = "Diff.Amt:";
            // 
            // txtTDisc2Amt
            // 
            this.txtTDisc2Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTDisc2Amt.BackColor = System.Drawing.Color.White;
            this.txtTDisc2Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc2Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc2Amt.DataType = Liabrary.enumDataType.Text;
            this.txtTDisc2Amt.DisplayFormat = "N2";
            this.txtTDisc2Amt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDisc2Amt.Location = new System.Drawing.Point(462, 578);
            this.txtTDisc2Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDisc2Amt.MaxLength = 6;
            this.txtTDisc2Amt.Name = "txtTDisc2Amt";
            this.txtTDisc2Amt.Size = new System.Drawing.Size(77, 29);
            this.txtTDisc2Amt.TabIndex = 132;
            this.txtTDisc2Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDisc2Amt.ToolTip = "";
            // 
            // zalverioLabel14
            // 
            this.zalverioLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel14.AutoSize = true;
            this.zalverioLabel14.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel14.Location = new System.Drawing.Point(362, 584);
            this.zalverioLabel14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel14.Name = "zalverioLabel14";
            this.zalverioLabel14.Size = new System.Drawing.Size(91, 17);
            this.zalverioLabel14.TabIndex = 131;
            this.zalverioLabel14.Text = "Disc.Amt2 :";
            // 
            // cboReason
            // 
            this.cboReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboReason.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboReason.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReason.BackColor = System.Drawing.Color.White;
            this.cboReason.ColsToDisp = 1;
            this.cboReason.Database = Liabrary.enumDatabase.Current;
            this.cboReason.DisplayMember = "Reason";
            this.cboReason.EntityName = "";
            this.cboReason.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReason.FormattingEnabled = true;
            this.cboReason.Items.AddRange(new object[] {
            "01-Sales Return",
            "02-Post Sale Discount",
            "03-Deficiency in services",
            "04-Correction in Invoice",
            "05-Change in POS",
            "06-Finalization of Provisional assessment",
            "07-Others"});
            this.cboReason.Location = new System.Drawing.Point(424, 366);
            this.cboReason.Margin = new System.Windows.Forms.Padding(4);
            this.cboReason.Name = "cboReason";
            this.cboReason.Size = new System.Drawing.Size(261, 30);
            this.cboReason.TabIndex = 20;
            this.cboReason.ValueMember = "Reason";
            // 
            // zalverioLabel15
            // 
            this.zalverioLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel15.AutoSize = true;
            this.zalverioLabel15.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel15.Location = new System.Drawing.Point(348, 372);
            this.zalverioLabel15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel15.Name = "zalverioLabel15";
            this.zalverioLabel15.Size = new System.Drawing.Size(71, 17);
            this.zalverioLabel15.TabIndex = 134;
            this.zalverioLabel15.Text = "Reason :";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocNo.BackColor = System.Drawing.Color.White;
            this.txtDocNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocNo.DataType = Liabrary.enumDataType.Text;
            this.txtDocNo.DisplayFormat = "";
            this.txtDocNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocNo.Location = new System.Drawing.Point(861, 106);
            this.txtDocNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtDocNo.MaxLength = 20;
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Size = new System.Drawing.Size(156, 29);
            this.txtDocNo.TabIndex = 15;
            this.txtDocNo.ToolTip = "";
            // 
            // zalverioLabel18
            // 
            this.zalverioLabel18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel18.AutoSize = true;
            this.zalverioLabel18.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel18.Location = new System.Drawing.Point(787, 118);
            this.zalverioLabel18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel18.Name = "zalverioLabel18";
            this.zalverioLabel18.Size = new System.Drawing.Size(65, 17);
            this.zalverioLabel18.TabIndex = 135;
            this.zalverioLabel18.Text = "DocNo :";
            // 
            // txteBillNo
            // 
            this.txteBillNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txteBillNo.BackColor = System.Drawing.Color.White;
            this.txteBillNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txteBillNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txteBillNo.DataType = Liabrary.enumDataType.Text;
            this.txteBillNo.DisplayFormat = "";
            this.txteBillNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txteBillNo.Location = new System.Drawing.Point(861, 75);
            this.txteBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txteBillNo.MaxLength = 20;
            this.txteBillNo.Name = "txteBillNo";
            this.txteBillNo.Size = new System.Drawing.Size(107, 27);
            this.txteBillNo.TabIndex = 12;
            this.txteBillNo.ToolTip = "";
            // 
            // zalverioLabel20
            // 
            this.zalverioLabel20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel20.AutoSize = true;
            this.zalverioLabel20.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel20.Location = new System.Drawing.Point(778, 82);
            this.zalverioLabel20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel20.Name = "zalverioLabel20";
            this.zalverioLabel20.Size = new System.Drawing.Size(74, 17);
            this.zalverioLabel20.TabIndex = 173;
            this.zalverioLabel20.Text = "eBill_No :";
            // 
            // zalverioLabel22
            // 
            this.zalverioLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel22.AutoSize = true;
            this.zalverioLabel22.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel22.Location = new System.Drawing.Point(994, 78);
            this.zalverioLabel22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel22.Name = "zalverioLabel22";
            this.zalverioLabel22.Size = new System.Drawing.Size(84, 17);
            this.zalverioLabel22.TabIndex = 172;
            this.zalverioLabel22.Text = "eBill.Date :";
            // 
            // txteBillDt
            // 
            this.txteBillDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txteBillDt.BackColor = System.Drawing.Color.White;
            this.txteBillDt.DataType = Liabrary.enumDataType.Date;
            this.txteBillDt.DisplayFormat = "dd/MM/yyyy";
            this.txteBillDt.Enabled = false;
            this.txteBillDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txteBillDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txteBillDt.Location = new System.Drawing.Point(1089, 72);
            this.txteBillDt.Margin = new System.Windows.Forms.Padding(4);
            this.txteBillDt.Mask = "00/00/0000";
            this.txteBillDt.Name = "txteBillDt";
            this.txteBillDt.Size = new System.Drawing.Size(116, 29);
            this.txteBillDt.TabIndex = 13;
            // 
            // cboEntryFor
            // 
            this.cboEntryFor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEntryFor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEntryFor.BackColor = System.Drawing.Color.White;
            this.cboEntryFor.ColsToDisp = 1;
            this.cboEntryFor.Database = Liabrary.enumDatabase.Current;
            this.cboEntryFor.DisplayMember = "EntryFor";
            this.cboEntryFor.EntityName = "";
            this.cboEntryFor.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEntryFor.FormattingEnabled = true;
            this.cboEntryFor.Items.AddRange(new object[] {
            "SALE",
            "PURCHASE"});
            this.cboEntryFor.Location = new System.Drawing.Point(512, 3);
            this.cboEntryFor.Margin = new System.Windows.Forms.Padding(4);
            this.cboEntryFor.Name = "cboEntryFor";
            this.cboEntryFor.Size = new System.Drawing.Size(116, 30);
            this.cboEntryFor.TabIndex = 5;
            this.cboEntryFor.ValueMember = "EntryFor";
            // 
            // lblAgainst
            // 
            this.lblAgainst.AutoSize = true;
            this.lblAgainst.BackColor = System.Drawing.Color.Transparent;
            this.lblAgainst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgainst.Location = new System.Drawing.Point(433, 10);
            this.lblAgainst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgainst.Name = "lblAgainst";
            this.lblAgainst.Size = new System.Drawing.Size(72, 17);
            this.lblAgainst.TabIndex = 175;
            this.lblAgainst.Text = "Against :";
            // 
            // zalverioLabel12
            // 
            this.zalverioLabel12.AutoSize = true;
            this.zalverioLabel12.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel12.Location = new System.Drawing.Point(609, 116);
            this.zalverioLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel12.Name = "zalverioLabel12";
            this.zalverioLabel12.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel12.TabIndex = 177;
            this.zalverioLabel12.Text = "DocDt";
            this.zalverioLabel12.Click += new System.EventHandler(this.zalverioLabel12_Click);
            // 
            // txtDocDt
            // 
            this.txtDocDt.BackColor = System.Drawing.Color.White;
            this.txtDocDt.DataType = Liabrary.enumDataType.Date;
            this.txtDocDt.DisplayFormat = "dd/MM/yyyy";
            this.txtDocDt.Enabled = false;
            this.txtDocDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDocDt.Location = new System.Drawing.Point(662, 110);
            this.txtDocDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtDocDt.Mask = "00/00/0000";
            this.txtDocDt.Name = "txtDocDt";
            this.txtDocDt.Size = new System.Drawing.Size(116, 29);
            this.txtDocDt.TabIndex = 14;
            // 
            // TextGstAmt
            // 
            this.TextGstAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TextGstAmt.BackColor = System.Drawing.Color.White;
            this.TextGstAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextGstAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextGstAmt.DataType = Liabrary.enumDataType.Integer;
            this.TextGstAmt.DisplayFormat = "N0";
            this.TextGstAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextGstAmt.Location = new System.Drawing.Point(463, 612);
            this.TextGstAmt.Margin = new System.Windows.Forms.Padding(4);
            this.TextGstAmt.MaxLength = 6;
            this.TextGstAmt.Name = "TextGstAmt";
            this.TextGstAmt.Size = new System.Drawing.Size(122, 29);
            this.TextGstAmt.TabIndex = 179;
            this.TextGstAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextGstAmt.ToolTip = "";
            // 
            // zalverioLabel17
            // 
            this.zalverioLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel17.AutoSize = true;
            this.zalverioLabel17.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel17.ForeColor = System.Drawing.Color.Red;
            this.zalverioLabel17.Location = new System.Drawing.Point(410, 618);
            this.zalverioLabel17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel17.Name = "zalverioLabel17";
            this.zalverioLabel17.Size = new System.Drawing.Size(50, 17);
            this.zalverioLabel17.TabIndex = 178;
            this.zalverioLabel17.Text = "GST :";
            // 
            // txtPaybleAmt
            // 
            this.txtPaybleAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPaybleAmt.BackColor = System.Drawing.Color.White;
            this.txtPaybleAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaybleAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaybleAmt.DataType = Liabrary.enumDataType.Integer;
            this.txtPaybleAmt.DisplayFormat = "N2";
            this.txtPaybleAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaybleAmt.Location = new System.Drawing.Point(1081, 649);
            this.txtPaybleAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtPaybleAmt.MaxLength = 6;
            this.txtPaybleAmt.Name = "txtPaybleAmt";
            this.txtPaybleAmt.Size = new System.Drawing.Size(133, 29);
            this.txtPaybleAmt.TabIndex = 200;
            this.txtPaybleAmt.TabStop = false;
            this.txtPaybleAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaybleAmt.ToolTip = "";
            // 
            // zalverioLabel37
            // 
            this.zalverioLabel37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel37.AutoSize = true;
            this.zalverioLabel37.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel37.Font = new System.Drawing.Font("Verdana", 8.75F);
            this.zalverioLabel37.Location = new System.Drawing.Point(972, 654);
            this.zalverioLabel37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel37.Name = "zalverioLabel37";
            this.zalverioLabel37.Size = new System.Drawing.Size(108, 18);
            this.zalverioLabel37.TabIndex = 199;
            this.zalverioLabel37.Text = "Payable Amt:";
            // 
            // zalverioLabel25
            // 
            this.zalverioLabel25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel25.AutoSize = true;
            this.zalverioLabel25.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel25.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel25.Location = new System.Drawing.Point(599, 657);
            this.zalverioLabel25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel25.Name = "zalverioLabel25";
            this.zalverioLabel25.Size = new System.Drawing.Size(56, 20);
            this.zalverioLabel25.TabIndex = 198;
            this.zalverioLabel25.Text = "(Y/N)";
            // 
            // txtTdsOnNetAmt
            // 
            this.txtTdsOnNetAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTdsOnNetAmt.BackColor = System.Drawing.Color.White;
            this.txtTdsOnNetAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTdsOnNetAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTdsOnNetAmt.DataType = Liabrary.enumDataType.Text;
            this.txtTdsOnNetAmt.DisplayFormat = "";
            this.txtTdsOnNetAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTdsOnNetAmt.Location = new System.Drawing.Point(559, 651);
            this.txtTdsOnNetAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTdsOnNetAmt.MaxLength = 1;
            this.txtTdsOnNetAmt.Name = "txtTdsOnNetAmt";
            this.txtTdsOnNetAmt.Size = new System.Drawing.Size(36, 29);
            this.txtTdsOnNetAmt.TabIndex = 30;
            this.txtTdsOnNetAmt.ToolTip = "";
            // 
            // zalverioLabel26
            // 
            this.zalverioLabel26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel26.AutoSize = true;
            this.zalverioLabel26.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel26.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel26.Location = new System.Drawing.Point(410, 656);
            this.zalverioLabel26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel26.Name = "zalverioLabel26";
            this.zalverioLabel26.Size = new System.Drawing.Size(148, 20);
            this.zalverioLabel26.TabIndex = 197;
            this.zalverioLabel26.Text = "TDSOnNetAmt :";
            // 
            // txtTDSAmt
            // 
            this.txtTDSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTDSAmt.BackColor = System.Drawing.Color.White;
            this.txtTDSAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSAmt.DataType = Liabrary.enumDataType.Integer;
            this.txtTDSAmt.DisplayFormat = "N2";
            this.txtTDSAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSAmt.Location = new System.Drawing.Point(838, 650);
            this.txtTDSAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDSAmt.MaxLength = 6;
            this.txtTDSAmt.Name = "txtTDSAmt";
            this.txtTDSAmt.Size = new System.Drawing.Size(133, 29);
            this.txtTDSAmt.TabIndex = 33;
            this.txtTDSAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSAmt.ToolTip = "";
            this.txtTDSAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTDSAmt_KeyDown);
            // 
            // txtTDSPer
            // 
            this.txtTDSPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTDSPer.BackColor = System.Drawing.Color.White;
            this.txtTDSPer.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSPer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSPer.DataType = Liabrary.enumDataType.Integer;
            this.txtTDSPer.DisplayFormat = "N2";
            this.txtTDSPer.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSPer.Location = new System.Drawing.Point(759, 650);
            this.txtTDSPer.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDSPer.MaxLength = 6;
            this.txtTDSPer.Name = "txtTDSPer";
            this.txtTDSPer.Size = new System.Drawing.Size(72, 29);
            this.txtTDSPer.TabIndex = 32;
            this.txtTDSPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSPer.ToolTip = "";
            this.txtTDSPer.Validated += new System.EventHandler(this.txtTDSPer_Validated);
            // 
            // zalverioLabel35
            // 
            this.zalverioLabel35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel35.AutoSize = true;
            this.zalverioLabel35.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel35.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel35.Location = new System.Drawing.Point(676, 656);
            this.zalverioLabel35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Size = new System.Drawing.Size(82, 20);
            this.zalverioLabel35.TabIndex = 196;
            this.zalverioLabel35.Text = "TDS % :";
            // 
            // zalverioLabel47
            // 
            this.zalverioLabel47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel47.AutoSize = true;
            this.zalverioLabel47.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel47.Location = new System.Drawing.Point(995, 618);
            this.zalverioLabel47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel47.Name = "zalverioLabel47";
            this.zalverioLabel47.Size = new System.Drawing.Size(79, 17);
            this.zalverioLabel47.TabIndex = 256;
            this.zalverioLabel47.Text = "Final Amt:";
            // 
            // txtFinalAmt
            // 
            this.txtFinalAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFinalAmt.BackColor = System.Drawing.Color.White;
            this.txtFinalAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFinalAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFinalAmt.DataType = Liabrary.enumDataType.Integer;
            this.txtFinalAmt.DisplayFormat = "N2";
            this.txtFinalAmt.Enabled = false;
            this.txtFinalAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalAmt.Location = new System.Drawing.Point(1080, 613);
            this.txtFinalAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtFinalAmt.MaxLength = 6;
            this.txtFinalAmt.Name = "txtFinalAmt";
            this.txtFinalAmt.Size = new System.Drawing.Size(133, 29);
            this.txtFinalAmt.TabIndex = 254;
            this.txtFinalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinalAmt.ToolTip = "";
            // 
            // txtTCSAmt
            // 
            this.txtTCSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTCSAmt.BackColor = System.Drawing.Color.White;
            this.txtTCSAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSAmt.DataType = Liabrary.enumDataType.Integer;
            this.txtTCSAmt.DisplayFormat = "N2";
            this.txtTCSAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCSAmt.Location = new System.Drawing.Point(836, 612);
            this.txtTCSAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCSAmt.MaxLength = 6;
            this.txtTCSAmt.Name = "txtTCSAmt";
            this.txtTCSAmt.Size = new System.Drawing.Size(134, 29);
            this.txtTCSAmt.TabIndex = 30;
            this.txtTCSAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCSAmt.ToolTip = "";
            this.txtTCSAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTCSAmt_KeyDown);
            // 
            // txtTCSPer
            // 
            this.txtTCSPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTCSPer.BackColor = System.Drawing.Color.White;
            this.txtTCSPer.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSPer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTCSPer.DataType = Liabrary.enumDataType.Integer;
            this.txtTCSPer.DisplayFormat = "N3";
            this.txtTCSPer.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTCSPer.Location = new System.Drawing.Point(759, 612);
            this.txtTCSPer.Margin = new System.Windows.Forms.Padding(4);
            this.txtTCSPer.MaxLength = 6;
            this.txtTCSPer.Name = "txtTCSPer";
            this.txtTCSPer.Size = new System.Drawing.Size(72, 29);
            this.txtTCSPer.TabIndex = 29;
            this.txtTCSPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTCSPer.ToolTip = "";
            this.txtTCSPer.Validated += new System.EventHandler(this.txtTCSPer_Validated);
            // 
            // zalverioLabel48
            // 
            this.zalverioLabel48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel48.AutoSize = true;
            this.zalverioLabel48.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel48.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel48.Location = new System.Drawing.Point(708, 617);
            this.zalverioLabel48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel48.Name = "zalverioLabel48";
            this.zalverioLabel48.Size = new System.Drawing.Size(51, 20);
            this.zalverioLabel48.TabIndex = 255;
            this.zalverioLabel48.Text = "TCS:";
            // 
            // txtIsRcm
            // 
            this.txtIsRcm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsRcm.BackColor = System.Drawing.Color.White;
            this.txtIsRcm.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsRcm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIsRcm.DataType = Liabrary.enumDataType.Text;
            this.txtIsRcm.DisplayFormat = "";
            this.txtIsRcm.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIsRcm.Location = new System.Drawing.Point(666, 615);
            this.txtIsRcm.Margin = new System.Windows.Forms.Padding(4);
            this.txtIsRcm.MaxLength = 1;
            this.txtIsRcm.Name = "txtIsRcm";
            this.txtIsRcm.Size = new System.Drawing.Size(44, 27);
            this.txtIsRcm.TabIndex = 257;
            this.txtIsRcm.ToolTip = "";
            // 
            // zalverioLabel38
            // 
            this.zalverioLabel38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel38.AutoSize = true;
            this.zalverioLabel38.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel38.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel38.Location = new System.Drawing.Point(588, 619);
            this.zalverioLabel38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel38.Name = "zalverioLabel38";
            this.zalverioLabel38.Size = new System.Drawing.Size(70, 17);
            this.zalverioLabel38.TabIndex = 258;
            this.zalverioLabel38.Text = "IS RCM :";
            // 
            // zalverioTextBox1
            // 
            this.zalverioTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioTextBox1.BackColor = System.Drawing.Color.White;
            this.zalverioTextBox1.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.zalverioTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.zalverioTextBox1.DataType = Liabrary.enumDataType.Text;
            this.zalverioTextBox1.DisplayFormat = "";
            this.zalverioTextBox1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioTextBox1.Location = new System.Drawing.Point(98, 653);
            this.zalverioTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.zalverioTextBox1.MaxLength = 20;
            this.zalverioTextBox1.Name = "zalverioTextBox1";
            this.zalverioTextBox1.Size = new System.Drawing.Size(107, 27);
            this.zalverioTextBox1.TabIndex = 259;
            this.zalverioTextBox1.ToolTip = "";
            this.zalverioTextBox1.TextChanged += new System.EventHandler(this.zalverioTextBox1_TextChanged);
            // 
            // zalverioLabel39
            // 
            this.zalverioLabel39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel39.AutoSize = true;
            this.zalverioLabel39.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel39.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel39.Location = new System.Drawing.Point(24, 660);
            this.zalverioLabel39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel39.Name = "zalverioLabel39";
            this.zalverioLabel39.Size = new System.Drawing.Size(74, 17);
            this.zalverioLabel39.TabIndex = 262;
            this.zalverioLabel39.Text = "eBill_No :";
            this.zalverioLabel39.Click += new System.EventHandler(this.zalverioLabel39_Click);
            // 
            // zalverioLabel40
            // 
            this.zalverioLabel40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel40.AutoSize = true;
            this.zalverioLabel40.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel40.Location = new System.Drawing.Point(234, 661);
            this.zalverioLabel40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel40.Name = "zalverioLabel40";
            this.zalverioLabel40.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel40.TabIndex = 261;
            this.zalverioLabel40.Text = "Date :";
            this.zalverioLabel40.Click += new System.EventHandler(this.zalverioLabel40_Click);
            // 
            // zalverioMaskTextBox1
            // 
            this.zalverioMaskTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioMaskTextBox1.BackColor = System.Drawing.Color.White;
            this.zalverioMaskTextBox1.DataType = Liabrary.enumDataType.Date;
            this.zalverioMaskTextBox1.DisplayFormat = "dd/MM/yyyy";
            this.zalverioMaskTextBox1.Enabled = false;
            this.zalverioMaskTextBox1.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioMaskTextBox1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.zalverioMaskTextBox1.Location = new System.Drawing.Point(294, 652);
            this.zalverioMaskTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.zalverioMaskTextBox1.Mask = "00/00/0000";
            this.zalverioMaskTextBox1.Name = "zalverioMaskTextBox1";
            this.zalverioMaskTextBox1.Size = new System.Drawing.Size(108, 29);
            this.zalverioMaskTextBox1.TabIndex = 260;
            this.zalverioMaskTextBox1.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.zalverioMaskTextBox1_MaskInputRejected);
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
            this.cboDAccId.Location = new System.Drawing.Point(85, 70);
            this.cboDAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboDAccId.Name = "cboDAccId";
            this.cboDAccId.Size = new System.Drawing.Size(323, 30);
            this.cboDAccId.SQLQuery.Add("select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,\'\'" +
        ") AreaName,");
            this.cboDAccId.SQLQuery.Add("CM.CityName,");
            this.cboDAccId.SQLQuery.Add("isnull(AgentMst.AccName,\'\') AgentName,isnull(CategoryMst.CategoryName,\'\') Category,");
            this.cboDAccId.SQLQuery.Add("isnull(TransportMst.TransportName,\'\') TransportName,isnull(StationMst.CityName,\'\') S" +
        "tation,");
            this.cboDAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName, isnull(AM.Range,\'\') Range,AM.AccId as DAccId" +
        ",");
            this.cboDAccId.SQLQuery.Add("isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId");
            this.cboDAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            this.cboDAccId.SQLQuery.Add("left join CurrDb.AreaMst on AreaMst.AreaId = AM.AreaId");
            this.cboDAccId.SQLQuery.Add("where AM.AccType In (\'COMMON\',\'SALES\',\'PURCHASE\')");
            this.cboDAccId.SQLQuery.Add("order by AM.AccName");
            this.cboDAccId.TabIndex = 3;
            this.cboDAccId.Tag = "SUPPLIER";
            this.cboDAccId.ValueMember = "DAccId";
            // 
            // zalverioLabel41
            // 
            this.zalverioLabel41.AutoSize = true;
            this.zalverioLabel41.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel41.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel41.Location = new System.Drawing.Point(14, 79);
            this.zalverioLabel41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel41.Name = "zalverioLabel41";
            this.zalverioLabel41.Size = new System.Drawing.Size(72, 17);
            this.zalverioLabel41.TabIndex = 264;
            this.zalverioLabel41.Text = "Deliv.To :";
            // 
            // zalverioLabel44
            // 
            this.zalverioLabel44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel44.AutoSize = true;
            this.zalverioLabel44.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel44.Location = new System.Drawing.Point(5, 590);
            this.zalverioLabel44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel44.Name = "zalverioLabel44";
            this.zalverioLabel44.Size = new System.Drawing.Size(61, 17);
            this.zalverioLabel44.TabIndex = 266;
            this.zalverioLabel44.Text = "Vehicle:";
            // 
            // cboVehicleId
            // 
            this.cboVehicleId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVehicleId.BackColor = System.Drawing.Color.White;
            this.cboVehicleId.ColsToDisp = 1;
            this.cboVehicleId.Database = Liabrary.enumDatabase.Current;
            this.cboVehicleId.DisplayMember = "VehicleNumber";
            this.cboVehicleId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboVehicleId.Enabled = false;
            this.cboVehicleId.EntityName = "VehicleMst";
            this.cboVehicleId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVehicleId.FormattingEnabled = true;
            this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.cboVehicleId.Location = new System.Drawing.Point(75, 584);
            this.cboVehicleId.Margin = new System.Windows.Forms.Padding(4);
            this.cboVehicleId.Name = "cboVehicleId";
            this.cboVehicleId.Size = new System.Drawing.Size(263, 30);
            this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleNumber,\'\') VehicleNumber, isnull(VehicleMst.DriverId,0) Driv" +
        "erId, VehicleId ");
            this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            this.cboVehicleId.SQLQuery.Add("order by VehicleNumber");
            this.cboVehicleId.TabIndex = 27;
            this.cboVehicleId.ValueMember = "VehicleId";
            // 
            // lbldeliveryfrom
            // 
            this.lbldeliveryfrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbldeliveryfrom.AutoSize = true;
            this.lbldeliveryfrom.BackColor = System.Drawing.Color.Transparent;
            this.lbldeliveryfrom.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.lbldeliveryfrom.Location = new System.Drawing.Point(-3, 626);
            this.lbldeliveryfrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldeliveryfrom.Name = "lbldeliveryfrom";
            this.lbldeliveryfrom.Size = new System.Drawing.Size(101, 16);
            this.lbldeliveryfrom.TabIndex = 276;
            this.lbldeliveryfrom.Text = "Delivery.From:";
            // 
            // cboFAccId
            // 
            this.cboFAccId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboFAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFAccId.BackColor = System.Drawing.Color.White;
            this.cboFAccId.ColsToDisp = 1;
            this.cboFAccId.Database = Liabrary.enumDatabase.Current;
            this.cboFAccId.DisplayMember = "DelName";
            this.cboFAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFAccId.EntityName = "AccMst";
            this.cboFAccId.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFAccId.FormattingEnabled = true;
            this.cboFAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboFAccId.Location = new System.Drawing.Point(98, 619);
            this.cboFAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboFAccId.Name = "cboFAccId";
            this.cboFAccId.Size = new System.Drawing.Size(304, 30);
            this.cboFAccId.SQLQuery.Add("select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName,\'\'" +
        ") AreaName,");
            this.cboFAccId.SQLQuery.Add("CM.CityName,");
            this.cboFAccId.SQLQuery.Add("isnull(AgentMst.AccName,\'\') AgentName,isnull(CategoryMst.CategoryName,\'\') Category,");
            this.cboFAccId.SQLQuery.Add("isnull(TransportMst.TransportName,\'\') TransportName,isnull(StationMst.CityName,\'\') S" +
        "tation,");
            this.cboFAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName, isnull(AM.Range,\'\') Range,AM.AccId as FAccId" +
        ",");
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
            this.cboFAccId.TabIndex = 28;
            this.cboFAccId.Tag = "SUPPLIER";
            this.cboFAccId.ValueMember = "FAccId";
            // 
            // ColSrNo
            // 
            this.ColSrNo.DataPropertyName = "SrNo";
            this.ColSrNo.DataType = Liabrary.enumDataType.Integer;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColSrNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColSrNo.HeaderText = "SNo";
            this.ColSrNo.MaxInputLength = 3;
            this.ColSrNo.MinimumWidth = 6;
            this.ColSrNo.Name = "ColSrNo";
            this.ColSrNo.ReadOnly = true;
            this.ColSrNo.SumThisColumn = false;
            this.ColSrNo.TabStop = false;
            this.ColSrNo.Width = 35;
            // 
            // ColItemCode
            // 
            this.ColItemCode.Database = Liabrary.enumDatabase.Current;
            this.ColItemCode.DataPropertyName = "ItemId";
            this.ColItemCode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemCode.DispMember = "ItemCode";
            this.ColItemCode.EntityName = "ItemMst";
            this.ColItemCode.Filter = "";
            this.ColItemCode.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemCode.HeaderText = "ItemCode";
            this.ColItemCode.MinimumWidth = 6;
            this.ColItemCode.Name = "ColItemCode";
            this.ColItemCode.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColItemCode.SQLQuery")));
            this.ColItemCode.TabStop = true;
            this.ColItemCode.ValMember = "ItemId";
            this.ColItemCode.Width = 80;
        }
    }
}

using Liabrary;
namespace Transaction
{
    public partial class frmPurcRtnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Assigns properties only, so each referenced control must already exist beforehand.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurcRtnMst));
            this.zalverioLabel27.Size = new System.Drawing.Size(91, 17);
            this.zalverioLabel27.TabIndex = 61;
            this.zalverioLabel27.Text = "Disc.Amt1 :";
            // 
            // cboFromOrdChl
            // 
            this.cboFromOrdChl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboFromOrdChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFromOrdChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFromOrdChl.BackColor = System.Drawing.Color.White;
            this.cboFromOrdChl.ColsToDisp = 1;
            this.cboFromOrdChl.Database = Liabrary.enumDatabase.LocalDataB;
            this.cboFromOrdChl.DisplayMember = "FromOrdChl";
            this.cboFromOrdChl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFromOrdChl.EntityName = "";
            this.cboFromOrdChl.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboFromOrdChl.FormattingEnabled = true;
            this.cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Bill"});
            this.cboFromOrdChl.Location = new System.Drawing.Point(1089, 106);
            this.cboFromOrdChl.Margin = new System.Windows.Forms.Padding(4);
            this.cboFromOrdChl.Name = "cboFromOrdChl";
            this.cboFromOrdChl.Size = new System.Drawing.Size(116, 30);
            this.cboFromOrdChl.TabIndex = 16;
            this.cboFromOrdChl.ValueMember = "FromOrdChl";
            this.cboFromOrdChl.Enter += new System.EventHandler(this.cboFromOrdChl_Enter);
            this.cboFromOrdChl.Leave += new System.EventHandler(this.cboFromOrdChl_Leave);
            this.cboFromOrdChl.Validated += new System.EventHandler(this.cboFromOrdChl_Validated);
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel6.Location = new System.Drawing.Point(1022, 112);
            this.zalverioLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel6.TabIndex = 68;
            this.zalverioLabel6.Text = "From  :";
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStatus.BackColor = System.Drawing.Color.White;
            this.cboStatus.ColsToDisp = 1;
            this.cboStatus.Database = Liabrary.enumDatabase.LocalDataB;
            this.cboStatus.DisplayMember = "Status";
            this.cboStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboStatus.EntityName = "";
            this.cboStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Items.AddRange(new object[] {
            "P",
            "C"});
            this.cboStatus.Location = new System.Drawing.Point(294, 392);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(49, 30);
            this.cboStatus.TabIndex = 22;
            this.cboStatus.ValueMember = "Status";
            // 
            // zalverioLabel21
            // 
            this.zalverioLabel21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel21.AutoSize = true;
            this.zalverioLabel21.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel21.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel21.Location = new System.Drawing.Point(222, 399);
            this.zalverioLabel21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel21.Name = "zalverioLabel21";
            this.zalverioLabel21.Size = new System.Drawing.Size(66, 17);
            this.zalverioLabel21.TabIndex = 70;
            this.zalverioLabel21.Text = "Status :";
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel8.Location = new System.Drawing.Point(909, 331);
            this.zalverioLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(53, 17);
            this.zalverioLabel8.TabIndex = 71;
            this.zalverioLabel8.Text = "Amt. :";
            // 
            // txtTGAmt
            // 
            this.txtTGAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTGAmt.BackColor = System.Drawing.Color.White;
            this.txtTGAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTGAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTGAmt.DataType = Liabrary.enumDataType.String;
            this.txtTGAmt.DisplayFormat = "N2";
            this.txtTGAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtTGAmt.Location = new System.Drawing.Point(607, 327);
            this.txtTGAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTGAmt.MaxLength = 6;
            this.txtTGAmt.Name = "txtTGAmt";
            this.txtTGAmt.Size = new System.Drawing.Size(97, 29);
            this.txtTGAmt.TabIndex = 72;
            this.txtTGAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTGAmt.ToolTip = "";
            // 
            // grpVat
            // 
            this.grpVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpVat.Controls.Add(this.txtCess12Amt);
            this.grpVat.Controls.Add(this.txtCess4Amt);
            this.grpVat.Controls.Add(this.txtCess0Amt);
            this.grpVat.Controls.Add(this.txtVat12Amt);
            this.grpVat.Controls.Add(this.txtVat4Amt);
            this.grpVat.Controls.Add(this.txtVat0Amt);
            this.grpVat.Controls.Add(this.txtgAmt12);
            this.grpVat.Controls.Add(this.txtgAmt4);
            this.grpVat.Controls.Add(this.txtgAmt0);
            this.grpVat.Controls.Add(this.zalverioLabel34);
            this.grpVat.Controls.Add(this.zalverioLabel33);
            this.grpVat.Controls.Add(this.zalverioLabel32);
            this.grpVat.Controls.Add(this.zalverioLabel31);
            this.grpVat.Controls.Add(this.zalverioLabel30);
            this.grpVat.Controls.Add(this.zalverioLabel29);
            this.grpVat.Controls.Add(this.zalverioLabel28);
            this.grpVat.Location = new System.Drawing.Point(6, 427);
            this.grpVat.Margin = new System.Windows.Forms.Padding(4);
            this.grpVat.Name = "grpVat";
            this.grpVat.Padding = new System.Windows.Forms.Padding(4);
            this.grpVat.Size = new System.Drawing.Size(339, 122);
            this.grpVat.TabIndex = 73;
            this.grpVat.TabStop = false;
            // 
            // txtCess12Amt
            // 
            this.txtCess12Amt.BackColor = System.Drawing.Color.White;
            this.txtCess12Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess12Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess12Amt.DataType = Liabrary.enumDataType.String;
            this.txtCess12Amt.DisplayFormat = "N2";
            this.txtCess12Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCess12Amt.Location = new System.Drawing.Point(249, 89);
            this.txtCess12Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtCess12Amt.MaxLength = 8;
            this.txtCess12Amt.Name = "txtCess12Amt";
            this.txtCess12Amt.Size = new System.Drawing.Size(85, 27);
            this.txtCess12Amt.TabIndex = 39;
            this.txtCess12Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess12Amt.ToolTip = "";
            // 
            // txtCess4Amt
            // 
            this.txtCess4Amt.BackColor = System.Drawing.Color.White;
            this.txtCess4Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess4Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess4Amt.DataType = Liabrary.enumDataType.String;
            this.txtCess4Amt.DisplayFormat = "N2";
            this.txtCess4Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCess4Amt.Location = new System.Drawing.Point(249, 59);
            this.txtCess4Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtCess4Amt.MaxLength = 8;
            this.txtCess4Amt.Name = "txtCess4Amt";
            this.txtCess4Amt.Size = new System.Drawing.Size(85, 27);
            this.txtCess4Amt.TabIndex = 38;
            this.txtCess4Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess4Amt.ToolTip = "";
            // 
            // txtCess0Amt
            // 
            this.txtCess0Amt.BackColor = System.Drawing.Color.White;
            this.txtCess0Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess0Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCess0Amt.DataType = Liabrary.enumDataType.String;
            this.txtCess0Amt.DisplayFormat = "N2";
            this.txtCess0Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtCess0Amt.Location = new System.Drawing.Point(249, 30);
            this.txtCess0Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtCess0Amt.MaxLength = 8;
            this.txtCess0Amt.Name = "txtCess0Amt";
            this.txtCess0Amt.Size = new System.Drawing.Size(85, 27);
            this.txtCess0Amt.TabIndex = 37;
            this.txtCess0Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess0Amt.ToolTip = "";
            // 
            // txtVat12Amt
            // 
            this.txtVat12Amt.BackColor = System.Drawing.Color.White;
            this.txtVat12Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat12Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat12Amt.DataType = Liabrary.enumDataType.String;
            this.txtVat12Amt.DisplayFormat = "N2";
            this.txtVat12Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtVat12Amt.Location = new System.Drawing.Point(159, 89);
            this.txtVat12Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtVat12Amt.MaxLength = 8;
            this.txtVat12Amt.Name = "txtVat12Amt";
            this.txtVat12Amt.Size = new System.Drawing.Size(85, 27);
            this.txtVat12Amt.TabIndex = 36;
            this.txtVat12Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVat12Amt.ToolTip = "";
            // 
            // txtVat4Amt
            // 
            this.txtVat4Amt.BackColor = System.Drawing.Color.White;
            this.txtVat4Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat4Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat4Amt.DataType = Liabrary.enumDataType.String;
            this.txtVat4Amt.DisplayFormat = "N2";
            this.txtVat4Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtVat4Amt.Location = new System.Drawing.Point(159, 59);
            this.txtVat4Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtVat4Amt.MaxLength = 8;
            this.txtVat4Amt.Name = "txtVat4Amt";
            this.txtVat4Amt.Size = new System.Drawing.Size(85, 27);
            this.txtVat4Amt.TabIndex = 35;
            this.txtVat4Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVat4Amt.ToolTip = "";
            // 
            // txtVat0Amt
            // 
            this.txtVat0Amt.BackColor = System.Drawing.Color.White;
            this.txtVat0Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat0Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVat0Amt.DataType = Liabrary.enumDataType.String;
            this.txtVat0Amt.DisplayFormat = "N2";
            this.txtVat0Amt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtVat0Amt.Location = new System.Drawing.Point(159, 30);
            this.txtVat0Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtVat0Amt.MaxLength = 8;
            this.txtVat0Amt.Name = "txtVat0Amt";
            this.txtVat0Amt.Size = new System.Drawing.Size(85, 27);
            this.txtVat0Amt.TabIndex = 34;
            this.txtVat0Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVat0Amt.ToolTip = "";
            // 
            // txtgAmt12
            // 
            this.txtgAmt12.BackColor = System.Drawing.Color.White;
            this.txtgAmt12.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt12.DataType = Liabrary.enumDataType.String;
            this.txtgAmt12.DisplayFormat = "N2";
            this.txtgAmt12.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtgAmt12.Location = new System.Drawing.Point(68, 88);
            this.txtgAmt12.Margin = new System.Windows.Forms.Padding(4);
            this.txtgAmt12.MaxLength = 8;
            this.txtgAmt12.Name = "txtgAmt12";
            this.txtgAmt12.Size = new System.Drawing.Size(85, 27);
            this.txtgAmt12.TabIndex = 33;
            this.txtgAmt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtgAmt12.ToolTip = "";
            // 
            // txtgAmt4
            // 
            this.txtgAmt4.BackColor = System.Drawing.Color.White;
            this.txtgAmt4.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt4.DataType = Liabrary.enumDataType.String;
            this.txtgAmt4.DisplayFormat = "N2";
            this.txtgAmt4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtgAmt4.Location = new System.Drawing.Point(68, 59);
            this.txtgAmt4.Margin = new System.Windows.Forms.Padding(4);
            this.txtgAmt4.MaxLength = 8;
            this.txtgAmt4.Name = "txtgAmt4";
            this.txtgAmt4.Size = new System.Drawing.Size(85, 27);
            this.txtgAmt4.TabIndex = 32;
            this.txtgAmt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtgAmt4.ToolTip = "";
            // 
            // txtgAmt0
            // 
            this.txtgAmt0.BackColor = System.Drawing.Color.White;
            this.txtgAmt0.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt0.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtgAmt0.DataType = Liabrary.enumDataType.String;
            this.txtgAmt0.DisplayFormat = "N2";
            this.txtgAmt0.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtgAmt0.Location = new System.Drawing.Point(68, 30);
            this.txtgAmt0.Margin = new System.Windows.Forms.Padding(4);
            this.txtgAmt0.MaxLength = 8;
            this.txtgAmt0.Name = "txtgAmt0";
            this.txtgAmt0.Size = new System.Drawing.Size(85, 27);
            this.txtgAmt0.TabIndex = 31;
            this.txtgAmt0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtgAmt0.ToolTip = "";
            // 
            // zalverioLabel34
            // 
            this.zalverioLabel34.AutoSize = true;
            this.zalverioLabel34.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel34.ForeColor = System.Drawing.Color.Red;
            this.zalverioLabel34.Location = new System.Drawing.Point(267, 13);
            this.zalverioLabel34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel34.Name = "zalverioLabel34";
            this.zalverioLabel34.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel34.TabIndex = 30;
            this.zalverioLabel34.Text = "A.Tax";
            // 
            // zalverioLabel33
            // 
            this.zalverioLabel33.AutoSize = true;
            this.zalverioLabel33.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel33.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel33.ForeColor = System.Drawing.Color.Red;
            this.zalverioLabel33.Location = new System.Drawing.Point(186, 13);
            this.zalverioLabel33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel33.Name = "zalverioLabel33";
            this.zalverioLabel33.Size = new System.Drawing.Size(40, 17);
            this.zalverioLabel33.TabIndex = 29;
            this.zalverioLabel33.Text = "VAT";
            // 
            // zalverioLabel32
            // 
            this.zalverioLabel32.AutoSize = true;
            this.zalverioLabel32.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel32.ForeColor = System.Drawing.Color.Red;
            this.zalverioLabel32.Location = new System.Drawing.Point(86, 13);
            this.zalverioLabel32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel32.Name = "zalverioLabel32";
            this.zalverioLabel32.Size = new System.Drawing.Size(55, 17);
            this.zalverioLabel32.TabIndex = 28;
            this.zalverioLabel32.Text = "G.Amt";
            // 
            // zalverioLabel31
            // 
            this.zalverioLabel31.AutoSize = true;
            this.zalverioLabel31.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel31.ForeColor = System.Drawing.Color.Red;
            this.zalverioLabel31.Location = new System.Drawing.Point(26, 13);
            this.zalverioLabel31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel31.Name = "zalverioLabel31";
            this.zalverioLabel31.Size = new System.Drawing.Size(26, 17);
            this.zalverioLabel31.TabIndex = 27;
            this.zalverioLabel31.Text = "%";
            // 
            // zalverioLabel30
            // 
            this.zalverioLabel30.AutoSize = true;
            this.zalverioLabel30.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel30.ForeColor = System.Drawing.Color.Blue;
            this.zalverioLabel30.Location = new System.Drawing.Point(6, 93);
            this.zalverioLabel30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel30.Name = "zalverioLabel30";
            this.zalverioLabel30.Size = new System.Drawing.Size(54, 17);
            this.zalverioLabel30.TabIndex = 26;
            this.zalverioLabel30.Text = "12.5 :";
            // 
            // zalverioLabel29
            // 
            this.zalverioLabel29.AutoSize = true;
            this.zalverioLabel29.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel29.ForeColor = System.Drawing.Color.Blue;
            this.zalverioLabel29.Location = new System.Drawing.Point(8, 63);
            this.zalverioLabel29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel29.Name = "zalverioLabel29";
            this.zalverioLabel29.Size = new System.Drawing.Size(54, 17);
            this.zalverioLabel29.TabIndex = 25;
            this.zalverioLabel29.Text = "4.00 :";
            // 
            // zalverioLabel28
            // 
            this.zalverioLabel28.AutoSize = true;
            this.zalverioLabel28.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.zalverioLabel28.ForeColor = System.Drawing.Color.Blue;
            this.zalverioLabel28.Location = new System.Drawing.Point(8, 34);
            this.zalverioLabel28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel28.Name = "zalverioLabel28";
            this.zalverioLabel28.Size = new System.Drawing.Size(54, 17);
            this.zalverioLabel28.TabIndex = 24;
            this.zalverioLabel28.Text = "0.00 :";
            // 
            // btnAdjust
            // 
            this.btnAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdjust.Location = new System.Drawing.Point(694, 372);
            this.btnAdjust.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(96, 30);
            this.btnAdjust.TabIndex = 24;
            this.btnAdjust.Text = "Adjust";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // grdAdjBill
            // 
            this.grdAdjBill.AllowUserToDeleteRows = false;
            this.grdAdjBill.AllowUserToOrderColumns = true;
            this.grdAdjBill.AllowUserToResizeColumns = false;
            this.grdAdjBill.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.grdAdjBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdAdjBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAdjBill.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Aqua;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAdjBill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdAdjBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAdjBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColInvNo,
            this.ColNetAmt,
            this.ColRecAmt,
            this.ColAdjAmt,
            this.ColBalAmt,
            this.ColStatus});
            this.grdAdjBill.ColumnToSkip = -1;
            this.grdAdjBill.EnableHeadersVisualStyles = false;
            this.grdAdjBill.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdAdjBill.Fields_TO_Display")));
            this.grdAdjBill.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdAdjBill.Fields_TO_SubDisplay")));
            this.grdAdjBill.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdAdjBill.Fields_TO_Update")));
            this.grdAdjBill.FooterTotal = false;
            this.grdAdjBill.GridColor = System.Drawing.Color.Red;
            this.grdAdjBill.Location = new System.Drawing.Point(694, 408);
            this.grdAdjBill.Margin = new System.Windows.Forms.Padding(4);
            this.grdAdjBill.Method_For_List = "";
            this.grdAdjBill.Method_For_SubList = "";
            this.grdAdjBill.Name = "grdAdjBill";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAdjBill.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdAdjBill.RowHeadersVisible = false;
            this.grdAdjBill.RowHeadersWidth = 51;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 9F);
            this.grdAdjBill.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdAdjBill.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 9F);
            this.grdAdjBill.SelectionList_Width = 0;
            this.grdAdjBill.Size = new System.Drawing.Size(521, 137);
            this.grdAdjBill.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdAdjBill.SubParameters")));
            this.grdAdjBill.TabIndex = 25;
            this.grdAdjBill.TabOnEnterKey = true;
            this.grdAdjBill.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAdjBill_CellValidated);
            this.grdAdjBill.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdAdjBill_CellValidating);
            this.grdAdjBill.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdAdjBill_RowsAdded);
            this.grdAdjBill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdAdjBill_KeyDown);
            this.grdAdjBill.Leave += new System.EventHandler(this.grdAdjBill_Leave);
            this.grdAdjBill.Validating += new System.ComponentModel.CancelEventHandler(this.grdAdjBill_Validating);
            // 
            // ColInvNo
            // 
            this.ColInvNo.DataType = Liabrary.enumDataType.String;
            this.ColInvNo.HeaderText = "InvNo";
            this.ColInvNo.MinimumWidth = 6;
            this.ColInvNo.Name = "ColInvNo";
            this.ColInvNo.ReadOnly = true;
            this.ColInvNo.SumThisColumn = false;
            this.ColInvNo.TabStop = true;
            this.ColInvNo.Width = 70;
            // 
            // ColNetAmt
            // 
            this.ColNetAmt.DataType = Liabrary.enumDataType.Double;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.ColNetAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColNetAmt.HeaderText = "NetAmt";
            this.ColNetAmt.MinimumWidth = 6;
            this.ColNetAmt.Name = "ColNetAmt";
            this.ColNetAmt.ReadOnly = true;
            this.ColNetAmt.SumThisColumn = false;
            this.ColNetAmt.TabStop = true;
            this.ColNetAmt.Width = 70;
            // 
            // ColRecAmt
            // 
            this.ColRecAmt.DataType = Liabrary.enumDataType.Double;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.ColRecAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColRecAmt.HeaderText = "RecAmt";
            this.ColRecAmt.MinimumWidth = 6;
            this.ColRecAmt.Name = "ColRecAmt";
            this.ColRecAmt.ReadOnly = true;
            this.ColRecAmt.SumThisColumn = false;
            this.ColRecAmt.TabStop = true;
            this.ColRecAmt.Width = 70;
            // 
            // ColAdjAmt
            // 
            this.ColAdjAmt.DataPropertyName = "AdjAmt";
            this.ColAdjAmt.DataType = Liabrary.enumDataType.Double;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.ColAdjAmt.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColAdjAmt.HeaderText = "AdjAmt";
            this.ColAdjAmt.MaxInputLength = 9;
            this.ColAdjAmt.MinimumWidth = 6;
            this.ColAdjAmt.Name = "ColAdjAmt";
            this.ColAdjAmt.SumThisColumn = false;
            this.ColAdjAmt.TabStop = true;
            this.ColAdjAmt.Width = 70;
            // 
            // ColBalAmt
            // 
            this.ColBalAmt.DataType = Liabrary.enumDataType.Double;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ColBalAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColBalAmt.HeaderText = "BalAmt";
            this.ColBalAmt.MinimumWidth = 6;
            this.ColBalAmt.Name = "ColBalAmt";
            this.ColBalAmt.ReadOnly = true;
            this.ColBalAmt.SumThisColumn = false;
            this.ColBalAmt.TabStop = true;
            this.ColBalAmt.Width = 70;
            // 
            // ColStatus
            // 
            this.ColStatus.DataType = Liabrary.enumDataType.String;
            this.ColStatus.HeaderText = "Status";
            this.ColStatus.MaxInputLength = 1;
            this.ColStatus.MinimumWidth = 6;
            this.ColStatus.Name = "ColStatus";
            this.ColStatus.ReadOnly = true;
            this.ColStatus.SumThisColumn = false;
            this.ColStatus.TabStop = true;
            this.ColStatus.Width = 50;
            // 
            // cboLocalOgs
            // 
            this.cboLocalOgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboLocalOgs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLocalOgs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLocalOgs.BackColor = System.Drawing.Color.White;
            this.cboLocalOgs.ColsToDisp = 1;
            this.cboLocalOgs.Database = Liabrary.enumDatabase.LocalDataB;
            this.cboLocalOgs.DisplayMember = "LocalOgs";
            this.cboLocalOgs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboLocalOgs.EntityName = "";
            this.cboLocalOgs.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboLocalOgs.FormattingEnabled = true;
            this.cboLocalOgs.Items.AddRange(new object[] {
            "Local",
            "Ogs"});
            this.cboLocalOgs.Location = new System.Drawing.Point(116, 392);
            this.cboLocalOgs.Margin = new System.Windows.Forms.Padding(4);
            this.cboLocalOgs.Name = "cboLocalOgs";
            this.cboLocalOgs.Size = new System.Drawing.Size(88, 30);
            this.cboLocalOgs.TabIndex = 21;
            this.cboLocalOgs.ValueMember = "LocalOgs";
            // 
            // cboTransportId
            // 
            this.cboTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTransportId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTransportId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTransportId.BackColor = System.Drawing.Color.White;
            this.cboTransportId.ColsToDisp = 1;
            this.cboTransportId.Database = Liabrary.enumDatabase.LocalDataB;
            this.cboTransportId.DisplayMember = "TransportName";
            this.cboTransportId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTransportId.EntityName = "TransportMst";
            this.cboTransportId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboTransportId.FormattingEnabled = true;
            this.cboTransportId.FormName_WithDll = "Liabrary.frmTransport";
            this.cboTransportId.Location = new System.Drawing.Point(116, 359);
            this.cboTransportId.Margin = new System.Windows.Forms.Padding(4);
            this.cboTransportId.Name = "cboTransportId";
            this.cboTransportId.Size = new System.Drawing.Size(228, 30);
            this.cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
            this.cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
            this.cboTransportId.SQLQuery.Add("order by TransportName");
            this.cboTransportId.TabIndex = 19;
            this.cboTransportId.ValueMember = "TransportId";
            // 
            // lblLrDt
            // 
            this.lblLrDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLrDt.AutoSize = true;
            this.lblLrDt.BackColor = System.Drawing.Color.Transparent;
            this.lblLrDt.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblLrDt.Location = new System.Drawing.Point(355, 333);
            this.lblLrDt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLrDt.Name = "lblLrDt";
            this.lblLrDt.Size = new System.Drawing.Size(66, 17);
            this.lblLrDt.TabIndex = 84;
            this.lblLrDt.Text = "&LrDate :";
            // 
            // txtLrDt
            // 
            this.txtLrDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLrDt.BackColor = System.Drawing.Color.White;
            this.txtLrDt.DataType = Liabrary.enumDataType.Date;
            this.txtLrDt.DisplayFormat = "dd/MM/yyyy";
            this.txtLrDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtLrDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLrDt.Location = new System.Drawing.Point(426, 327);
            this.txtLrDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtLrDt.Mask = "00/00/0000";
            this.txtLrDt.Name = "txtLrDt";
            this.txtLrDt.Size = new System.Drawing.Size(89, 29);
            this.txtLrDt.TabIndex = 18;
            // 
            // txtLrNo
            // 
            this.txtLrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLrNo.BackColor = System.Drawing.Color.White;
            this.txtLrNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLrNo.DataType = Liabrary.enumDataType.String;
            this.txtLrNo.DisplayFormat = "";
            this.txtLrNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtLrNo.Location = new System.Drawing.Point(116, 327);
            this.txtLrNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtLrNo.MaxLength = 50;
            this.txtLrNo.Name = "txtLrNo";
            this.txtLrNo.Size = new System.Drawing.Size(228, 29);
            this.txtLrNo.TabIndex = 18;
            this.txtLrNo.ToolTip = "";
            // 
            // lblLrNo
            // 
            this.lblLrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLrNo.AutoSize = true;
            this.lblLrNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLrNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblLrNo.Location = new System.Drawing.Point(58, 333);
            this.lblLrNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLrNo.Name = "lblLrNo";
            this.lblLrNo.Size = new System.Drawing.Size(52, 17);
            this.lblLrNo.TabIndex = 83;
            this.lblLrNo.Text = "LrNo :";
            // 
            // zalverioLabel36
            // 
            this.zalverioLabel36.AutoSize = true;
            this.zalverioLabel36.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel36.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel36.Location = new System.Drawing.Point(426, 82);
            this.zalverioLabel36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel36.Name = "zalverioLabel36";
            this.zalverioLabel36.Size = new System.Drawing.Size(62, 17);
            this.zalverioLabel36.TabIndex = 86;
            this.zalverioLabel36.Text = "Cur.Bal.";
            // 
            // TextCurBal
            // 
            this.TextCurBal.BackColor = System.Drawing.Color.White;
            this.TextCurBal.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.DataType = Liabrary.enumDataType.String;
            this.TextCurBal.DisplayFormat = "";
            this.TextCurBal.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.TextCurBal.Location = new System.Drawing.Point(501, 76);
            this.TextCurBal.Margin = new System.Windows.Forms.Padding(4);
            this.TextCurBal.MaxLength = 6;
            this.TextCurBal.Name = "TextCurBal";
            this.TextCurBal.Size = new System.Drawing.Size(122, 29);
            this.TextCurBal.TabIndex = 85;
            this.TextCurBal.ToolTip = "";
            // 
            // txtCurrencyRate
            // 
            this.txtCurrencyRate.BackColor = System.Drawing.Color.White;
            this.txtCurrencyRate.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyRate.DataType = Liabrary.enumDataType.Double;
            this.txtCurrencyRate.DisplayFormat = "N2";
            this.txtCurrencyRate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCurrencyRate.Location = new System.Drawing.Point(694, 77);
            this.txtCurrencyRate.Margin = new System.Windows.Forms.Padding(4);
            this.txtCurrencyRate.MaxLength = 9;
            this.txtCurrencyRate.Name = "txtCurrencyRate";
            this.txtCurrencyRate.Size = new System.Drawing.Size(82, 29);
            this.txtCurrencyRate.TabIndex = 11;
            this.txtCurrencyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrencyRate.ToolTip = "";
            this.txtCurrencyRate.Validated += new System.EventHandler(this.txtCurrencyRate_Validated);
            // 
            // lblCurrencyRate
            // 
            this.lblCurrencyRate.AutoSize = true;
            this.lblCurrencyRate.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencyRate.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCurrencyRate.Location = new System.Drawing.Point(634, 82);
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
            this.cboCurrencyId.Database = Liabrary.enumDatabase.LocalDataB;
            this.cboCurrencyId.DisplayMember = "CurrencyName";
            this.cboCurrencyId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurrencyId.EntityName = "CurrencyMst";
            this.cboCurrencyId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.cboCurrencyId.FormattingEnabled = true;
            this.cboCurrencyId.FormName_WithDll = "Liabrary.frmCurrencyMst";
            this.cboCurrencyId.Location = new System.Drawing.Point(501, 108);
            this.cboCurrencyId.Margin = new System.Windows.Forms.Padding(4);
            this.cboCurrencyId.Name = "cboCurrencyId";
            this.cboCurrencyId.Size = new System.Drawing.Size(99, 30);
            this.cboCurrencyId.SQLQuery.Add("select  CurrencyName,  CurrencyId ");
            this.cboCurrencyId.SQLQuery.Add("from CurrDb.CurrencyMst");
            this.cboCurrencyId.SQLQuery.Add("order by CurrencyName");
            this.cboCurrencyId.TabIndex = 10;
            this.cboCurrencyId.ValueMember = "CurrencyId";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCurrency.Location = new System.Drawing.Point(412, 113);
            this.lblCurrency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(86, 20);
            this.lblCurrency.TabIndex = 125;
            this.lblCurrency.Text = "Currency";
            // 
            // txtCurrencyAmt
            // 
            this.txtCurrencyAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrencyAmt.BackColor = System.Drawing.Color.White;
            this.txtCurrencyAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCurrencyAmt.DataType = Liabrary.enumDataType.Double;
            this.txtCurrencyAmt.DisplayFormat = "N2";
            this.txtCurrencyAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCurrencyAmt.Location = new System.Drawing.Point(804, 327);
            this.txtCurrencyAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtCurrencyAmt.MaxLength = 9;
            this.txtCurrencyAmt.Name = "txtCurrencyAmt";
            this.txtCurrencyAmt.Size = new System.Drawing.Size(98, 29);
            this.txtCurrencyAmt.TabIndex = 127;
            this.txtCurrencyAmt.TabStop = false;
            this.txtCurrencyAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrencyAmt.ToolTip = "";
            // 
            // lblCurrencyAmt
            // 
            this.lblCurrencyAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrencyAmt.AutoSize = true;
            this.lblCurrencyAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencyAmt.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblCurrencyAmt.Location = new System.Drawing.Point(711, 332);
            this.lblCurrencyAmt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrencyAmt.Name = "lblCurrencyAmt";
            this.lblCurrencyAmt.Size = new System.Drawing.Size(94, 20);
            this.lblCurrencyAmt.TabIndex = 128;
            this.lblCurrencyAmt.Text = "Curr.Amt:";
            // 
            // TextDiffAmt
            // 
            this.TextDiffAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TextDiffAmt.BackColor = System.Drawing.Color.White;
            this.TextDiffAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDiffAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextDiffAmt.DataType = Liabrary.enumDataType.Double;
            this.TextDiffAmt.DisplayFormat = "N2";
            this.TextDiffAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            this.TextDiffAmt.Location = new System.Drawing.Point(891, 371);
            this.TextDiffAmt.Margin = new System.Windows.Forms.Padding(4);
        }
    }
}
